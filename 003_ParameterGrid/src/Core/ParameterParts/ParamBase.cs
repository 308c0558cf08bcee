/*
 * Base classes for the objects that fill and read back parameter windows. Each ParamBase subclass
 * binds to one of four window kinds through its constructor. The window then calls UpdateControl
 * to show values, UpdateParam to write them back and OnComboSelectionChanged when a grid combo
 * changes. The base versions do nothing, report success and compare by reference.
 */
using System;
using System.Windows.Forms;
using fe;

namespace Core.ParameterParts
{
    /// <summary>パラメータウインドウの表示内容を制御する基底クラス（表示先のウインドウを持つ）</summary>
    public abstract class ParamBase : IDisposable
    {
        /// <summary>パーツパラメータウインドウ（パーツ／タスク）</summary>
        protected ParameterForm m_parameter_form;
        /// <summary>軸パーツのパラメータウインドウ</summary>
        protected ParameterForm_Axis m_parameter_form_Axis;
        /// <summary>一覧形式のパラメータウインドウ</summary>
        protected ParameterForm_List m_parameter_form_list;
        /// <summary>演算式のパラメータウインドウ</summary>
        protected ParameterForm_CalcExp m_parameter_form_calcexp;

        /// <summary>
        /// Each constructor sets only the field for its window kind and the other three stay null,
        /// so a subclass must use the form it was built with.
        /// </summary>
        protected ParamBase()
        {
        }

        protected ParamBase(ParameterForm parameter_form)
        {
            m_parameter_form = parameter_form;
        }

        protected ParamBase(ParameterForm_Axis parameter_form)
        {
            m_parameter_form_Axis = parameter_form;
        }

        protected ParamBase(ParameterForm_List parameter_form)
        {
            m_parameter_form_list = parameter_form;
        }

        protected ParamBase(ParameterForm_CalcExp parameter_form)
        {
            m_parameter_form_calcexp = parameter_form;
        }

        /// <summary>グリッドのコンボで選択が変わったことを通知する</summary>
        public virtual void OnComboSelectionChanged(Object sender, EventArgs e)
        {
        }

        /// <summary>対象の値をウインドウに表示する</summary>
        public virtual void UpdateControl()
        {
        }

        /// <summary>ウインドウの入力を対象へ書き戻す（入力が正しくなければ知らせて false）</summary>
        public virtual bool UpdateParam()
        {
            // With this default, input is never refused.
            return true;
        }

        /// <summary>同じ対象を制御するオブジェクトか</summary>
        public virtual bool IsEqual(ParamBase @base)
        {
            // By default only the same instance counts as equal.
            return ReferenceEquals(this, @base);
        }

        /// <summary>軸一覧の有効表示を「実行」チェックに合わせる</summary>
        public virtual void UpdateAxisList_EnableState()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            // Subclasses release their resources by overriding Dispose(bool), which this calls
            // with true.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>プロパティウインドウの表示内容を制御する基底クラス</summary>
    public abstract class PropertyBase
    {
        protected PropertyForm m_prop_form;

        public virtual void Initialize()
        {
        }
    }
}
