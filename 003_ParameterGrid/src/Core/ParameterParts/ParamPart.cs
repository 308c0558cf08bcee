/*
 * Builds and reads back the value column of a parameter DataGridView for one part, which it
 * reaches through a raw Part pointer. The Add...Row methods append a row with a read-only name in
 * column 0 and a placeholder in column 1. They then swap column 1 for a check box, combo or
 * numeric-entry cell made by the New... and Setup... helpers, and several of them then call an
 * Update... method on the new row. The UpdateValueFrom... methods read column 1 back, write the
 * mapped value through a pointer, and report whether it changed. Every grid access goes through
 * GetDGV, which picks the grid by which parameter form field is set. Display labels come from
 * static resource strings shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Instructions;
using fe;
using DelegateKey = System.UInt32;


namespace Core.ParameterParts
{
    /// <summary>パーツの表示内容を制御するパラメータの基底クラス</summary>
    public abstract unsafe partial class ParamPart : ParamBase
    {
        /// <summary>パーツへのポインタ</summary>
        protected Part* m_part;

        /// <summary>コンストラクタ</summary>
        /// <param name="parameter_form">パーツパラメータウインドウのポインタ</param>
        /// <param name="part">パーツへのポインタ</param>
        public ParamPart(ParameterForm_Axis parameter_form, Part* part)
            : base(parameter_form)
        {
            // Only the address is kept: this class neither checks it for null nor frees it.
            // IsEqual later compares this address to decide whether two parameter objects control
            // the same part.
            m_part = part;
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="parameter_form">パーツパラメータウインドウのポインタ</param>
        /// <param name="part">パーツへのポインタ</param>
        public ParamPart(ParameterForm_List parameter_form, Part* part)
            : base(parameter_form)
        {
            // Identical to the other overloads except for the static type of the form, which picks
            // the matching base constructor; the part pointer is stored the same way.
            m_part = part;
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="parameter_form">パーツパラメータウインドウのポインタ</param>
        /// <param name="part">パーツへのポインタ</param>
        public ParamPart(ParameterForm_CalcExp parameter_form, Part* part)
            : base(parameter_form)
        {
            m_part = part;
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="parameter_form">パーツパラメータウインドウのポインタ</param>
        /// <param name="part">パーツへのポインタ</param>
        public ParamPart(ParameterForm parameter_form, Part* part)
            : base(parameter_form)
        {
            // The overload for the plain ParameterForm; GetDGV and GetPartControl read
            // m_parameter_form, so when that field is set rows go to the grid inside the detail
            // control.
            m_part = part;
        }

        /// <summary>通常コンボボックスの、選択項目が変更されたことを通知するメソッド</summary>
        /// <param name="sender"> イベント送信元</param>
        /// <param name="e">イベント引数</param>
        public override void OnComboSelectionChanged(Object sender, EventArgs e)
        {

        }

        /// <summary>同じパーツを制御するParamPartオブジェクトか否かを判定する</summary>
        /// <param name="base">オブジェクト</param>
        /// <returns>同じパーツを制御するならtrue、そうでないならfalse</returns>
        public override bool IsEqual(ParamBase @base)
        {
            bool ret;
            ParamPart param_part = null;

            // The as-cast yields null for a null argument or for any ParamBase that is not a
            // ParamPart, so both cases take the first branch and return false.
            param_part = @base as ParamPart;
            if (null == param_part)
            {
                ret = false;
            }
            else if (m_part != param_part.m_part)
            {
                // Equality is by pointer address only. Two objects built for the same Part compare
                // equal even through different form types or subclasses, while two parts with
                // identical content at different addresses do not.
                ret = false;
            }
            else

                ret = true;
            return ret;
        }

        /// <summary>文字列の表示幅を取得する</summary>
        /// <param name="text">表示を求めたい文字列</param>
        /// <returns>文字列の長さに応じた表示幅</returns>
        protected int GetStringWidth(string text)
        {
            // Width grows linearly with the character count and the int cast truncates toward
            // zero. For example, 5 characters give 81.7675685, returned as 81, and an empty string
            // gives 0. A null text throws on Length.
            int ret = (int)(16.3535137 * text.Length);

            return ret;
        }

        /// <summary>パーツパラメータウインドウのパーツパラメータコントロールを取得する</summary>
        /// <returns>パーツパラメータコントロール</returns>
        protected ParameterPartControl GetPartControl()
        {
            // Searches panel1 of m_parameter_form, so this needs that field to be non-null; the
            // result is whatever Module1.FindParameterPartControl returns for that panel.
            ParameterPartControl pc = Module1.FindParameterPartControl(m_parameter_form.panel1);
            return pc;
        }

        /// <summary>パーツパラメータコントロールのパーツ割付詳細コントロールを取得する</summary>
        /// <returns>パーツ割付詳細コントロール</returns>
        protected ParameterPartDetailControl GetPartDetailControl()
        {
            ParameterPartControl pc = null;

            pc = GetPartControl();
            // Two-step lookup: the part control found in panel1 is searched again through its
            // panel_detail, and a null pc here would throw before the second search runs.
            ParameterPartDetailControl dpc = Module1.FindParameterPartDetailControl(pc.panel_detail);
            return dpc;
        }

        /// <summary>パーツパラメータコントロールのDataGridViewコントロールを取得する</summary>
        /// <returns>DataGridViewコントロール</returns>
        protected DataGridView GetDGV()
        {
            DataGridView dgv;
            ParameterPartDetailControl dpc = null;

            // m_parameter_form is tested first, so when both form fields are set the detail
            // control's grid wins over the Axis form's own dataGridView1.
            if (null != m_parameter_form)
            {
                dpc = GetPartDetailControl();
                dgv = dpc.dataGridView1;
            }
            else if (null != m_parameter_form_Axis)
            {
                dgv = m_parameter_form_Axis.dataGridView1;
            }
            else
            {
                // With neither form field set the result is null, and the Add... and
                // UpdateValueFrom... methods that add or index rows on it would then throw
                // NullReferenceException.
                dgv = null;
            }
            return dgv;
        }

        /// <summary>机上パッド[n]のp_namesを調べる</summary>
        /// <param name="current">机上パッドの名称文字列</param>
        /// <returns>調べた結果の名称文字列</returns>
        protected string CheckInputComboCurrent(string current)
        {
            string up_name = null;
            string ret = "";
            string s = null;


            up_name=current;
            ret = "";
            // t is the index just after '[' and n the index just before ']'; for "A[12]" t = 2 and
            // n = 3, so the substring below is "12". A missing '[' makes t = 0, which still passes
            // the check, while a missing ']' makes n = -2 and skips it.
            int t = up_name.IndexOf("[") + 1;
            int n = up_name.IndexOf("]") - 1;

            // Only the text between the brackets is tested, with int.TryParse: "A[12]" returns the
            // whole input unchanged, while "A[]" or "A[x]" returns the empty string. If ']' sits
            // before '[' but not at index 0, the length n - t + 1 is negative and Substring throws
            // ArgumentOutOfRangeException.
            if (0 <= t && 0 <= n)
            {
                up_name = up_name.Substring(t, n - t + 1);
                int k;
                if (true == int.TryParse(up_name, out k))
                {
                    // The caller receives the original string, not the extracted number. The empty
                    // string is the only other result, and the callers shown test for it to choose
                    // between GetInputStrings3 and GetInputStrings2.
                    ret = current;  
                }
            }

            s = ret;

            return s;
        }

        /// <summary>机上パッド等の入力用のコンボセルを作成する</summary>
        /// <param name="value">機能種別</param>
        /// <param name="current">設定名称文字列</param>
        /// <returns>作成したコンボセルのポインタ</returns>
        protected DataGridViewComboBoxCell NewInputCombo(InputType.Value value, string current)
        {

            DataGridViewComboBoxCell combo_cell = null;
            string up_name = null;

            combo_cell = new DataGridViewComboBoxCell();

            // Only the SW and STRING kinds look at the bracketed form of current; every other kind
            // always gets the GetInputStrings2 list for that kind.
            if (InputType.Value.SW == value || InputType.Value.STRING == value)
            {

                up_name = CheckInputComboCurrent(current);
                // A non-empty result means current carried a numeric bracket index, so the list
                // comes from GetInputStrings3 with the full current string as its second argument.
                if (up_name != "")
                {
                    combo_cell.Items.AddRange(GetInputStrings3(value, up_name));
                    // Setting Sorted to true sorts the items already added once; switching it
                    // straight back to false keeps that order but leaves the cell unsorted, so
                    // later additions would not be re-sorted.
                    combo_cell.Sorted = true;
                    combo_cell.Sorted = false;
                }
                else
                {
                    combo_cell.Items.AddRange(GetInputStrings2(value));

                }

            }
            else
            {
                combo_cell.Items.AddRange(GetInputStrings2(value));
            }

            // The width is set once the items exist, and SetSelection runs last so it searches the
            // filled list; if current matches no item the cell's Value stays unset.
            SetDropDownWidth(combo_cell);
            SetSelection(combo_cell, current);
            return combo_cell;
        }

        /// <summary>単位種別（実値、実値＜机上パッド[nn]＞）の表示コンボセルを作成する</summary>
        /// <param name="um">表示文字列（実値）</param>
        /// <param name="um_indirect">表示文字列（実値＜机上パッド[nn]＞）</param>
        /// <param name="value">[in]単位種別</param>
        /// <returns>作成したコンボセルのポインタ</returns>
        protected DataGridViewComboBoxCell NewIUMKindCombo2(string um, string um_indirect, Int32* value)
        {
            DataGridViewComboBoxCell combo_cell = null;

            combo_cell = new DataGridViewComboBoxCell();
            combo_cell.Items.Add(um);
            combo_cell.Items.Add(um_indirect);
            // Item 0 (um) is assigned first as a default, though the branch below always
            // overwrites it.
            combo_cell.Value = combo_cell.Items[0].ToString();

            // Kind 2 shows um_indirect and every other kind shows um. A kind of 0 is written back
            // through the pointer as 1, so the caller's value changes even though the parameter is
            // documented as input; a kind of 3 shows um but stays 3.
            if (2 == *value)
            {
                combo_cell.Value = um_indirect;
            }
            else
            {
                combo_cell.Value = um;
                if (0 == *value)
                {
                    *value = 1;
                }
            }

            return combo_cell;
        }

        /// <summary>単位種別（実値非依存、実値、実値＜机上パッド[nn]＞）の表示コンボセルを作成する</summary>
        /// <param name="not_um">表示文字列（実値非依存）</param>
        /// <param name="um">表示文字列（実値）</param>
        /// <param name="um_indirect">表示文字列実値＜机上パッド[nn]＞</param>
        /// <param name="value">[in]単位種別</param>
        /// <returns>作成したコンボセルのポインタ</returns>
        protected DataGridViewComboBoxCell NewIUMKindCombo3(string not_um, string um, string um_indirect, Int32* value)
        {
            DataGridViewComboBoxCell combo_cell = null;

            combo_cell = new DataGridViewComboBoxCell();
            combo_cell.Items.Add(not_um);
            combo_cell.Items.Add(um);
            combo_cell.Items.Add(um_indirect);
            // This default survives only for kinds outside 0 to 2; for example *value = 3 or -1
            // leaves not_um shown. Unlike NewIUMKindCombo2, nothing is written back through the
            // pointer.
            combo_cell.Value = combo_cell.Items[0].ToString();

            // The kind maps to item position, 0 not_um, 1 um, 2 um_indirect, matching the order
            // the items were added.
            if (0 == *value)
            {
                combo_cell.Value = not_um;
            }
            else if (1 == *value)
            {
                combo_cell.Value = um;
            }
            else if (2 == *value)
            {
                combo_cell.Value = um_indirect;
            }

            return combo_cell;

        }

        /// <summary>単位種別（実値非依存、実値＜メモリマップテーブル＞、実値＜机上パッド[nn]＞）の表示コンボセルを作成する</summary>
        /// <param name="not_mm">表示文字列（実値非依存）</param>
        /// <param name="mm">表示文字列（実値＜メモリマップテーブル＞）</param>
        /// <param name="um_indirect">表示文字列（実値＜机上パッド[nn]＞）</param>
        /// <param name="value">[in]単位種別</param>
        /// <returns>作成したコンボセルのポインタ</returns>
        protected DataGridViewComboBoxCell NewIMMKindCombo(string not_mm, string mm, string um_indirect, Int32* value)
        {
            DataGridViewComboBoxCell combo_cell = null;

            combo_cell = new DataGridViewComboBoxCell();
            combo_cell.Items.Add(not_mm);
            combo_cell.Items.Add(mm);
            combo_cell.Items.Add(um_indirect);
            // Same layout as NewIUMKindCombo3 with the middle item replaced by mm; kinds outside 0
            // to 2 keep not_mm shown and *value is only read.
            combo_cell.Value = combo_cell.Items[0].ToString();

            // UpdateValueFromIniComboMM maps the texts back, giving 1 for s_mm and 2 for
            // s_um_indirect, so the round trip holds when those static labels are passed here as
            // mm and um_indirect.
            if (0 == *value)
            {
                combo_cell.Value = not_mm;
            }
            else if (1 == *value)
            {
                combo_cell.Value = mm;
            }
            else if (2 == *value)
            {
                combo_cell.Value = um_indirect;
            }

            return combo_cell;
        }

        /// <summary>パーツパラメータコントロールにチェックボックスの行を追加する</summary>
        /// <param name="param_name">パラメータ名称</param>
        /// <param name="check">チェック状態</param>
        protected virtual void AddCheckRow(string param_name, bool check)
        {
            DataGridView dgv = null;
            DataGridViewCheckBoxCell check_cell;
            object[] strings = null;

            check_cell = null;
            dgv = GetDGV();
            // Column 0 gets the name and column 1 the s_dummy placeholder; with only two values
            // supplied, a third column, if the grid has one, keeps its default.
            strings = new object[2] { param_name, s_dummy };
            dgv.Rows.Add(strings);
            // The new row is taken to be the last one, and its name cell is made read-only so only
            // column 1 stays editable.
            var t = dgv.Rows.Count - 1;
            dgv[0, t].ReadOnly = true;

            // The placeholder text cell is replaced by a check box cell whose Value is a boxed
            // bool, the type UpdateValueFromCheck later casts back.
            check_cell = new DataGridViewCheckBoxCell();
            check_cell.Value = check;
            check_cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv[1, t] = check_cell;
        }

        /// <summary>パーツパラメータコントロールにコンボ[通常色]の行を追加する</summary>
        /// <param name="param_name">パラメータ名称</param>
        /// <param name="combo_items">比較に使用するパラメータ名称の配列</param>
        /// <param name="selected">初期状態でハイライト表示するパラメータ名称</param>
        /// <param name="edit">編集可／不可（SetRowText参照）</param>
        protected virtual void AddComboRow(string param_name, string[] combo_items, string selected, int edit)
        {
            DataGridViewComboBoxCell combo_cell;
            var strings = new object[3];
            DataGridView dgv = null;

            strings = null;
            combo_cell = null;
            dgv = GetDGV();
            // Unlike the other Add methods, column 1 starts as an empty string rather than
            // s_dummy, and the edit flag is stored as text in column 2.
            strings = new object[3] { param_name, "", edit.ToString() };
            dgv.Rows.Add(strings);
            int t = dgv.Rows.Count - 1;
            dgv[0, t].ReadOnly = true;
            combo_cell = new DataGridViewComboBoxCell();
            // UpdateValueFromCombo turns the chosen text back into a position with Find, so the
            // index it writes is a position in the array passed there, not in this once-sorted
            // item list.
            combo_cell.Items.AddRange(combo_items);
            combo_cell.Sorted = true;
            combo_cell.Sorted = false;
            SetDropDownWidth(combo_cell);
            // SetSelection runs on the detached cell before it is put in the grid; selected may
            // match an item exactly or by the text after the item's first ']'.
            SetSelection(combo_cell, selected);
            dgv[1, t] = combo_cell;
        }

        /// <summary>パーツパラメータコントロールに机上パッド等の入力用コンボの行を追加する</summary>
        /// <param name="param_name">パラメータ名称</param>
        /// <param name="input_type">機能種別</param>
        /// <param name="value">[in]値および単位種別</param>
        /// <param name="edit">編集可／不可（SetRowText参照）</param>
        protected void AddInputComboRow(string param_name, InputType.Value input_type, IUMValue* value, int edit)
        {
            var strings = new object[3];
            DataGridView dgv = null;
            dgv = GetDGV();
            strings = new object[3] { param_name, s_dummy, edit.ToString() };
            dgv.Rows.Add(strings);
            int t = dgv.Rows.Count - 1;
            dgv[0, t].ReadOnly = true;
            DataGridViewComboBoxCell combo_cell = null;
            // GetValueString supplies the current text that NewInputCombo both inspects for a
            // bracket index and uses as the initial selection.
            combo_cell = NewInputCombo(input_type, GetValueString(value));
            dgv[1, t] = combo_cell;
        }

        /// <summary>パーツパラメータコントロールに単位種別（実値、実値＜机上パッド[nn]＞）の表示コンボの行を追加する</summary>
        /// <param name="param_name">パラメータ名称</param>
        /// <param name="um">表示文字列（実値）</param>
        /// <param name="um_indirect">表示文字列（実値＜机上パッド[nn]＞）</param>
        /// <param name="value">[in]単位種別</param>
        /// <param name="edit">編集可／不可（SetRowText参照）</param>
        protected void AddInputComboRow2(string param_name, string um, string um_indirect, Int32* value, int edit)
        {
            var strings = new object[3];
            DataGridView dgv = null;
            dgv = GetDGV();
            strings = new object[3] { param_name, s_dummy, edit.ToString() };
            dgv.Rows.Add(strings);
            int t = dgv.Rows.Count - 1;
            dgv[0, t].ReadOnly = true;
            DataGridViewComboBoxCell combo_cell = null;
            // NewIUMKindCombo2 may rewrite a kind of 0 to 1 through value, so adding this row can
            // change the caller's data.
            combo_cell = NewIUMKindCombo2(um, um_indirect, value);
            dgv[1, t] = combo_cell;
        }

        /// <summary>パーツパラメータコントロールに単位種別（実値非依存、実値）の表示コンボの行を追加する</summary>
        /// <param name="param_name">パラメータ名称</param>
        /// <param name="not_um">表示文字列（実値非依存）</param>
        /// <param name="um">表示文字列（実値）></param>
        /// <param name="value">[in]値および単位種別</param>
        /// <param name="edit">編集可／不可（SetRowText参照）</param>
        protected void AddIUMKindComboRow(string param_name, string not_um, string um, IUMValue* value, int edit)
        {
            var strings = new object[3];
            DataGridView dgv = null;
            dgv = GetDGV();
            strings = new object[3] { param_name, s_dummy, edit.ToString() };
            dgv.Rows.Add(strings);
            int t = dgv.Rows.Count - 1;
            dgv[0, t].ReadOnly = true;
            DataGridViewComboBoxCell combo_cell = null;
            // NewIUMKindCombo takes the IUMValue pointer directly, whereas the other kind-combo
            // builders take an Int32 kind.
            combo_cell = NewIUMKindCombo(not_um, um, value);
            dgv[1, t] = combo_cell;
        }

        /// <summary>パーツパラメータコントロールの単位種別（実値非依存、実値、実値＜机上パッド[nn]＞）の表示コンボの行を追加する</summary>
        /// <param name="param_name">パラメータ名称</param>
        /// <param name="not_um">表示文字列（実値非依存）</param>
        /// <param name="um">表示文字列（実値）</param>
        /// <param name="um_indirect">表示文字列（実値＜机上パッド[nn]＞）</param>
        /// <param name="value">[in]単位種別</param>
        /// <param name="edit">編集可／不可（SetRowText参照）</param>
        protected virtual void AddIUMKindComboRow2(string param_name, string not_um, string um, string um_indirect, Int32* value, int edit)
        {
            var strings = new object[3];
            DataGridView dgv = null;
            dgv = GetDGV();
            strings = new object[3] { param_name, s_dummy, edit.ToString() };
            dgv.Rows.Add(strings);
            int t = dgv.Rows.Count - 1;
            dgv[0, t].ReadOnly = true;
            DataGridViewComboBoxCell combo_cell = null;
            // The three-label builder reads *value without changing it, so any kind outside 0 to 2
            // is shown as not_um.
            combo_cell = NewIUMKindCombo3(not_um, um, um_indirect, value);
            dgv[1, t] = combo_cell;
        }

        /// <summary>パーツパラメータコントロールの単位種別（実値非依存、実値＜メモリマップテーブル＞、実値＜机上パッド[nn]＞）の表示コンボの行を追加する</summary>
        /// <param name="param_name">パラメータ名称</param>
        /// <param name="not_mm">表示文字列（実値非依存）</param>
        /// <param name="mm">表示文字列（実値＜メモリマップテーブル＞）</param>
        /// <param name="um_indirect">表示文字列（実値＜机上パッド[nn]＞）</param>
        /// <param name="value">[in]単位種別</param>
        protected void AddIMMKindComboRow(string param_name, string not_mm, string mm, string um_indirect, Int32* value)
        {
            DataGridView dgv = null;
            var stlings = new object[2];
            dgv = GetDGV();
            // Only two values are supplied, so unlike the three-value Add methods no edit flag is
            // written to column 2 for this row.
            stlings = new object[2] { param_name, s_dummy };
            dgv.Rows.Add(stlings);
            int t = dgv.Rows.Count - 1;
            dgv[0, t].ReadOnly = true;
            DataGridViewComboBoxCell combo_cell = null;
            combo_cell = NewIMMKindCombo(not_mm, mm, um_indirect, value);
            dgv[1, t] = combo_cell;
        }

        /// <summary>パーツパラメータコントロールに二値コンボまたは単位種別（実値非依存、実値）の表示コンボの行を追加する </summary>
        /// <param name="param_name">パラメータ名称</param>
        /// <param name="selected_item">初期状態でハイライト表示するパラメータ名称</param>
        /// <param name="not_um">表示文字列（実値非依存）</param>
        /// <param name="um">表示文字列（実値）</param>
        /// <param name="on">表示文字列（ON）</param>
        /// <param name="off">表示文字列（OFF）</param>
        /// <param name="on_value">ON相当の実値</param>
        /// <param name="off_value">OFF相当の実値</param>
        /// <param name="value">[in]値および単位種別</param>
        protected void AddBinaryComboOrUMComboRow(string param_name, string selected_item, string not_um, string um, string on, string off, string on_value, string off_value, IUMValue* value)
        {
            var stlings = new object[2];
            DataGridView dgv = null;
            dgv = GetDGV();
            stlings = new object[2] { param_name, s_dummy };
            dgv.Rows.Add(stlings);
            int t = dgv.Rows.Count - 1;
            dgv[0, t].ReadOnly = true;
            // Setup runs before Update: Setup picks the cell type from selected_item and puts it
            // in column 1, then UpdateBinaryComboOrUMCombo works on row t. If selected_item
            // matches neither not_um nor um, Setup leaves the s_dummy text cell in place.
            SetupBinaryComboOrUMCombo(t, selected_item, not_um, um, on, off, GetValueString(value));
            UpdateBinaryComboOrUMCombo(t, on, off, on_value, off_value, value);
        }

        /// <summary>パーツパラメータコントロールに二値コンボまたは単位種別（実値非依存、実値）の表示コンボの行を追加する </summary>
        /// <param name="param_name">パラメータ名称</param>
        /// <param name="selected_item">初期状態でハイライト表示するパラメータ名称</param>
        /// <param name="not_um">表示文字列（実値非依存）</param>
        /// <param name="um">表示文字列（実値）</param>
        /// <param name="um_indirect">表示文字列（実値＜机上パッド[nn]＞）</param>
        /// <param name="on">表示文字列（ON）</param>
        /// <param name="off">表示文字列（OFF）</param>
        /// <param name="on_value">ON相当の実値</param>
        /// <param name="off_value">OFF相当の実値</param>
        /// <param name="value">[in]値および単位種別</param>
        /// <param name="edit">編集可／不可（SetRowText参照）</param> 
        protected virtual void AddBinaryComboOrUMComboRow2(string param_name, string selected_item, string not_um, string um, string um_indirect, string on, string off, string on_value, string off_value, IUMValue* value, int edit)
        {
            var strings = new object[3];
            DataGridView dgv = null;
            dgv = GetDGV();
            strings = new object[3] { param_name, s_dummy, edit.ToString() };
            dgv.Rows.Add(strings);
            int t = dgv.Rows.Count - 1;
            dgv[0, t].ReadOnly = true;
            // Same two-step order as AddBinaryComboOrUMComboRow, with um_indirect accepted
            // alongside um in the setup step and the edit flag written to column 2.
            SetupBinaryComboOrUMCombo2(t, selected_item, not_um, um, um_indirect, on, off, GetValueString(value));
            UpdateBinaryComboOrUMCombo2(t, on, off, on_value, off_value, value);
        }

        /// <summary>コンボセルを作成時に初期表示を設定する</summary>
        /// <param name="combocell">コンボセル</param>
        /// <param name="current">設定名称文字列</param>
        protected void SetSelection(DataGridViewComboBoxCell combocell, string current)
        {
            string str2 = null;
            string str3 = null;
            int i, j;

            // Items are scanned in their current order, so after a sort the earliest sorted match
            // is selected; when nothing matches, Value keeps whatever it held before.
            for (i = 0; i < combocell.Items.Count; ++i)
            {
                // Each item is cast to string, so a cell holding non-string items would throw
                // InvalidCastException here.
                str2=(string)combocell.Items[i];
                if (str2 == current)
                {
                    combocell.Value = str2;
                    break;
                }
                else
                {
                    // Fallback match on the text after the first ']': item "A[3]B" matches current
                    // "B", since j = 3 and the substring from index 4 is "B". The loop stops at
                    // the first item that matches either way.
                    j = str2.IndexOf(']');
                    if (0 <= j)

                    {
                        str3 = str2.Substring(j + 1, str2.Length - j - 1);
                        if (str3 == current)
                            {
                                combocell.Value = str2;
                            break;
                            }
                    }
                }
            }
        }

        /// <summary>パーツパラメータコントロールに[文字列]または机上パッド等の入力用コンボの行を追加する</summary>
        /// <param name="row">行</param>
        /// <param name="selected_item">初期状態でハイライト表示するパラメータ名称</param>
        /// <param name="not_um">表示文字列（実値非依存）</param>
        /// <param name="um">表示文字列（実値）</param>
        /// <param name="current">入力文字列</param>
        protected void SetupTextOrUMCombo(int row, string selected_item, string not_um, string um, string current)
        {
            DataGridViewComboBoxCell combo_cell;
            DataGridView dgv = null;
            string up_name = null;
            fe.DataGridViewNVCell dvgnc = null;
            combo_cell = null;
            dgv = GetDGV();
            // Plain string equality chooses the cell type. If not_um and um are the same text the
            // not_um branch wins, and a selected_item equal to neither leaves the existing cell in
            // row untouched.
            if (not_um == selected_item)
            {

                // A numeric-entry cell replaces column 1 and starts at the s_zero label,
                // right-aligned, whatever current holds.
                dvgnc = new fe.DataGridViewNVCell();
                dgv[1, row] = dvgnc;
                dgv[1, row].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgv[1, row].Value = s_zero;

            }
            else
            {
                if (um == selected_item)
                {
                    combo_cell = new DataGridViewComboBoxCell();
                    // current only decides which item list is loaded; there is no SetSelection
                    // call, so the new combo starts without a chosen value.
                    up_name = CheckInputComboCurrent(current);
                    if (up_name != "")
                    {
                        combo_cell.Items.AddRange(GetInputStrings3(InputType.Value.SW, up_name));
                    }
                    else
                    {
                        combo_cell.Items.AddRange(GetInputStrings2(InputType.Value.SW));
                    }
                    SetDropDownWidth(combo_cell);
                    dgv[1, row] = combo_cell;
                }
            }
        }

        /// <summary>パーツパラメータコントロールに[文字列]または机上パッド等の入力用コンボの行を追加する</summary>
        /// <param name="row">行</param>
        /// <param name="selected_item">初期状態でハイライト表示するパラメータ名称</param>
        /// <param name="not_um">表示文字列（実値非依存）</param>
        /// <param name="um">表示文字列（実値）</param>
        /// <param name="um_indirect">表示文字列（実値＜机上パッド[nn]＞）</param>
        /// <param name="current">入力文字列</param>
        protected void SetupTextOrUMCombo2(int row, string selected_item, string not_um, string um, string um_indirect, string current)
        {

            DataGridViewComboBoxCell combo_cell;
            DataGridView dgv = null;
            string up_name = null;
            fe.DataGridViewNVCell dvgnc = null;
            combo_cell = null;
            dgv = GetDGV();
            if (not_um == selected_item)
            {

                dvgnc = new fe.DataGridViewNVCell();
                dgv[1, row] = dvgnc;
                dgv[1, row].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgv[1, row].Value = s_zero;

            }
            else
            {
                // Differs from SetupTextOrUMCombo only in accepting um_indirect as well as um for
                // the combo branch; both labels get the same SW-kind list.
                if (um == selected_item || um_indirect == selected_item)
                {
                    combo_cell = new DataGridViewComboBoxCell();
                    up_name = CheckInputComboCurrent(current);
                    if (up_name != "")
                    {
                        combo_cell.Items.AddRange(GetInputStrings3(InputType.Value.SW, up_name));
                    }
                    else
                    {
                        combo_cell.Items.AddRange(GetInputStrings2(InputType.Value.SW));
                    }
                    SetDropDownWidth(combo_cell);
                    dgv[1, row] = combo_cell;
                }
            }
        }

        /// <summary>パーツパラメータコントロールに[文字列]または机上パッド等の入力用コンボの行を追加する</summary>
        /// <param name="row">行</param>
        /// <param name="selected_item">初期状態でハイライト表示するパラメータ名称</param>
        /// <param name="not_um">表示文字列（実値非依存）</param>
        /// <param name="um">表示文字列（実値）</param>
        /// <param name="um_indirect">表示文字列（実値＜机上パッド[nn]＞）</param>
        /// <param name="current">入力文字列</param>
        protected virtual void SetupTextOrUMCombo3(int row, string selected_item, string not_um, string um, string um_indirect, string current)
        {

            DataGridViewComboBoxCell combo_cell;
            DataGridView dgv = null;
            fe.DataGridViewNVCell dvgnc = null;
            combo_cell = null;

            dgv = GetDGV();

            if (not_um == selected_item)
            {

                dvgnc = new fe.DataGridViewNVCell();
                dgv[1, row] = dvgnc;
                dgv[1, row].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgv[1, row].Value = s_zero;

            }
            else
            {
                if (um == selected_item || um_indirect == selected_item)
                {
                    combo_cell = new DataGridViewComboBoxCell();
                    // Unlike the other two variants, a non-empty current goes to GetInputStrings3
                    // as is, without the CheckInputComboCurrent test. The list is then sorted
                    // once. A null current also takes this path, since null differs from the empty
                    // string.
                    if (current != "" )
                    {
                        combo_cell.Items.AddRange(GetInputStrings3(InputType.Value.SW, current));
                        combo_cell.Sorted = true;
                        combo_cell.Sorted = false;
                    }
                    else
                    {
                        combo_cell.Items.AddRange(GetInputStrings2(InputType.Value.SW));
                    }
                    SetDropDownWidth(combo_cell);
                    dgv[1, row] = combo_cell;
                }
            }
        }

        /// <summary>パーツパラメータコントロールに数値または机上パッド等の入力用コンボの行を追加する</summary>
        /// <param name="row">行</param>
        /// <param name="selected_item">初期状態でハイライト表示するパラメータ名称</param>
        /// <param name="not_um">表示文字列（実値非依存）</param>
        /// <param name="um">表示文字列（実値）></param>
        /// <param name="um_indirect">表示文字列（実値＜机上パッド[nn]＞）</param>
        /// <param name="current">入力文字列</param>
        /// <param name="start_num">コンボの開始数値</param>
        /// <param name="end_num">コンボの終了数値</param>
        protected void SetupNumericOrUMCombo(int row, string selected_item, string not_um, string um, string um_indirect, string current, int start_num, int end_num)
        {
            DataGridViewComboBoxCell combo_cell;
            DataGridView dgv = null;
            string[] strings = null;
            int i;
            combo_cell = null;
            dgv = GetDGV();
            // The combo cell is created before the branch, so when selected_item matches none of
            // the three labels it is simply dropped and column 1 is left as it was.
            combo_cell = new DataGridViewComboBoxCell();

            if (not_um == selected_item)
            {
                // One item per integer from start_num through end_num inclusive; for example 1 and
                // 3 give "1", "2", "3". Equal bounds give one item, end_num = start_num - 1 gives
                // an empty list, and a smaller end_num makes a negative array size, which throws
                // OverflowException.
                strings = new string[end_num-start_num+1];
                for (i=start_num; i<=end_num; i++)
                {
                    strings[i-start_num] = i.ToString();
                }
                combo_cell.Items.AddRange(strings);
                SetDropDownWidth(combo_cell);
                dgv[1, row] = combo_cell;
            }

            else
            {
                if (um == selected_item || um_indirect == selected_item)
                {
                    // This branch passes current straight to GetInputStrings3, even when it is
                    // empty, and neither branch selects an item.
                    combo_cell.Items.AddRange(GetInputStrings3(InputType.Value.SW, current));
                    SetDropDownWidth(combo_cell);
                    dgv[1, row] = combo_cell;
                }
            }
        }

        /// <summary>パーツパラメータコントロールに[文字列]または机上パッド等の入力用行を追加する</summary>
        /// <param name="row">行</param>
        /// <param name="selected_item">初期状態でハイライト表示するパラメータ名称</param>
        /// <param name="not_mm">表示文字列（実値非依存）</param>
        /// <param name="mm">表示文字列（実値＜メモリマップテーブル＞）</param>
        /// <param name="um_indirect">表示文字列（実値＜机上パッド[nn]＞）</param>
        /// <param name="current">入力文字列</param>
        protected void SetupTextOrMMCombo(int row, string selected_item, string not_mm, string mm, string um_indirect, string current)
        {
            DataGridViewComboBoxCell combo_cell;
            DataGridView dgv = null;
            fe.DataGridViewStrCell dvsc = null;
            combo_cell = null;

            dgv = GetDGV();
            // The not_mm case gives a string-entry cell starting empty, where the UM variants use
            // a numeric cell starting at s_zero.
            if (not_mm == selected_item)
            {
                dvsc = new fe.DataGridViewStrCell();
                dgv[1, row] = dvsc;
                dgv[1, row].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgv[1, row].Value = "";
            }
            else if (mm == selected_item || um_indirect == selected_item)
            {

                combo_cell = new DataGridViewComboBoxCell();
                // A non-empty current is passed as is and the list is sorted once, while an empty
                // current gets the list without it and unsorted. A null current takes the
                // non-empty path.
                if (current != "")
                {
                    {
                        InputType.Value value;
                        // mm selects the STRING kind and um_indirect the SW kind; if mm and
                        // um_indirect are the same text, mm is tested first and STRING wins.
                        if (mm == selected_item)
                        {
                            value = InputType.Value.STRING;
                        }
                        else
                        {
                            value = InputType.Value.SW;
                        }
                        combo_cell.Items.AddRange(GetInputStrings3(value, current));
                    }
                    combo_cell.Sorted = true;
                    combo_cell.Sorted = false;

                }
                else
                {
                    InputType.Value value;
                    if (mm == selected_item)
                    {
                        value = InputType.Value.STRING;
                    }
                    else
                    {
                        value = InputType.Value.SW;
                    }
                    combo_cell.Items.AddRange(GetInputStrings2(value));
                }

                SetDropDownWidth(combo_cell);
                dgv[1, row] = combo_cell;

            }
        }

        /// <summary>パーツパラメータコントロールに二値コンボ（ON/OFF）または単位種別（実値非依存、実値）の表示コンボの行を追加する</summary>
        /// <param name="row">行</param>
        /// <param name="selected_item">初期状態でハイライト表示するパラメータ名称</param>
        /// <param name="not_um">表示文字列（実値非依存）</param>
        /// <param name="um">表示文字列（実値）></param>
        /// <param name="on">表示文字列（ON）</param>
        /// <param name="off">表示文字列（OFF）</param>
        /// <param name="current">入力文字列</param>
        protected void SetupBinaryComboOrUMCombo(int row, string selected_item, string not_um, string um, string on, string off, string current)
        {
            DataGridViewComboBoxCell combo_cell_B_num, combo_cell_U_num;
            string up_name;
            DataGridView dgv = null;
            combo_cell_B_num = null;
            combo_cell_U_num = null;
            up_name = null;
            dgv = GetDGV();
            if (not_um == selected_item)
            {
                // The on/off combo always starts on the on label, whatever current holds; current
                // only matters in the um branch.
                combo_cell_B_num=new DataGridViewComboBoxCell();
                combo_cell_B_num.Items.Add(on);
                combo_cell_B_num.Items.Add(off);
                SetDropDownWidth(combo_cell_B_num);
                dgv[ 1 , row]= combo_cell_B_num;
                SetSelection(combo_cell_B_num, on);
            }
            else if (um ==selected_item)
            {
                combo_cell_U_num = new DataGridViewComboBoxCell();
                // As in NewInputCombo, a numeric bracket index in current switches the source to
                // GetInputStrings3 with the full current text.
                up_name = CheckInputComboCurrent(current);
                if (up_name != "")
                {
                    combo_cell_U_num.Items.AddRange(GetInputStrings3(InputType.Value.SW, up_name));

                }
                else
                {
                    combo_cell_U_num.Items.AddRange(GetInputStrings2(InputType.Value.SW));

                }
                SetDropDownWidth(combo_cell_U_num);
                // Both item sources are sorted once here, unlike NewInputCombo, where only the
                // GetInputStrings3 list is sorted.
                combo_cell_U_num.Sorted = true;
                combo_cell_U_num.Sorted = false;
                dgv[1, row] = combo_cell_U_num;
            }
        }

        /// <summary>パーツパラメータコントロールに二値コンボ（ON/OFF）または単位種別（実値非依存、実値、実値<机上パッド[nn]>）の表示コンボの行を追加する</summary>
        /// <param name="row">行</param>
        /// <param name="selected_item">初期状態でハイライト表示するパラメータ名称</param>
        /// <param name="not_um">表示文字列（実値非依存）</param>
        /// <param name="um">表示文字列（実値）></param>
        /// <param name="um_indirect">表示文字列（実値<机上パッド[nn]>）</param>
        /// <param name="on">表示文字列（ON）</param>
        /// <param name="off">表示文字列（OFF）</param>
        /// <param name="current">入力文字列</param>
        protected virtual void SetupBinaryComboOrUMCombo2(int row, string selected_item, string not_um, string um, string um_indirect, string on, string off, string current)
        {
            DataGridViewComboBoxCell combo_cell_B_num, combo_cell_U_num;
            string up_name;
            DataGridView dgv = null;
            combo_cell_B_num = null;
            combo_cell_U_num = null;
            up_name = null;
            dgv = GetDGV();
            if (not_um == selected_item)
            {
                combo_cell_B_num = new DataGridViewComboBoxCell();
                combo_cell_B_num.Items.Add(on);
                combo_cell_B_num.Items.Add(off);
                SetDropDownWidth(combo_cell_B_num);
                dgv[1, row] = combo_cell_B_num;
                SetSelection(combo_cell_B_num, on);
            }
            else if (um == selected_item || um_indirect == selected_item)
            {
                // um and um_indirect share this branch and build the same SW-kind list, so the
                // combo's items do not show which of the two labels was chosen.
                combo_cell_U_num = new DataGridViewComboBoxCell();
                up_name = CheckInputComboCurrent(current);
                if (up_name != "")
                {
                    combo_cell_U_num.Items.AddRange(GetInputStrings3(InputType.Value.SW, up_name));

                }
                else
                {
                    combo_cell_U_num.Items.AddRange(GetInputStrings2(InputType.Value.SW));

                }
                SetDropDownWidth(combo_cell_U_num);
                combo_cell_U_num.Sorted = true;
                combo_cell_U_num.Sorted = false;
                dgv[1, row] = combo_cell_U_num;
            }
        }

        /// <summary>（チェックボックスの状態から値を更新する）</summary>
        /// <param name="row">行</param>
        /// <param name="check">[out]チェックボックスの状態</param>
        protected virtual void UpdateValueFromCheck(int row, bool* check)
        {
            DataGridView dgv = null;
            dgv = GetDGV();
            // A null cell value leaves *check as it was. Otherwise the value is unboxed as bool,
            // which throws InvalidCastException if the cell holds anything else, such as the
            // s_dummy text of a row whose cell was never replaced.
            if (dgv[1, row].Value == null)
            {
            }
            else
            {
                *check = (bool)dgv[1, row].Value;
            }

        }

        /// <summary>（二値コンボまたは単位種別コンボから値を更新する）</summary>
        /// <param name="row">行</param>
        /// <param name="true_str">ON相当の値の表示文字列</param>
        /// <param name="check">[out]チェックボックスの状態</param>
        protected virtual bool UpdateValueFromBinaryCombo(int row, string true_str, bool* check)
        {
            bool ret;
            DataGridView dgv = null;
            bool value;
            dgv = GetDGV();
            // A null value returns false and leaves *check untouched.
            if (dgv[1, row].Value == null)
            {
                ret = false;
            }
            else
            {
                var saved_pack = *check;
                // Any text other than true_str, including the off label or an unexpected string,
                // counts as false. The result tells whether *check changed: with *check false and
                // the cell showing true_str, *check becomes true and the call returns true, while
                // a second call returns false.
                if (dgv[1, row].Value.ToString() == true_str)
                {
                    value = true;
                }
                else
                {
                    value = false;
                }
                *check = value;
                if (saved_pack != *check)
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>（通常コンボから値を更新する）</summary>
        /// <param name="row">行</param>
        /// <param name="combo_items">選択項目の表示文字列</param>
        /// <param name="index">[out]選択項目の配列添え字</param>
        protected bool UpdateValueFromCombo(int row, string[] combo_items, int* index)
        {
            bool ret;
            DataGridView dgv = null;
            string str = null;
            dgv = GetDGV();
            if (dgv[1,row].Value == null)
            {
                ret = false;
            }
            else
            {
                
                // The index is re-derived from the displayed text with Find, so text absent from
                // combo_items writes -1; that still counts as a change unless *index was already
                // -1.
                str=dgv[1,row].Value.ToString();
                int saved_pack = *index;
                *index = Find(str,combo_items);
                if (saved_pack != *index)
                {
                    ret = true;

                }
                else
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>（ini固定値コンボから値を更新する）</summary>
        /// <param name="row">行</param>
        /// <param name="input_type">機能種別</param>
        /// <param name="value">[out]値および単位種別</param>
        protected bool UpdateValueFromIniCombo2(int row, InputType.Value input_type, Int32* value)
        {
            string str = null;
            bool ret;
            DataGridView dgv = null;
            str = null;
            dgv = GetDGV();
            if (dgv[1,row].Value==null)
            {
                ret = false;
            }
            else
            {
                int saved_pack;
                saved_pack = *value;
                str = dgv[1, row].Value.ToString();
               // Labels map to kinds 1 for s_um, 2 for s_um_indirect and 3 for s_tpm, and any
               // other text, including a not-um label, gives 0. The tests run in this order, so if
               // two resource strings had equal text the earlier kind would be chosen.
               if (str == s_um)
                {
                    *value = 1;
                }
                else if (str==s_um_indirect)
                {
                    *value = 2;
                }
                else if (str==s_tpm)
                {
                    *value = 3;
                }
                else
                {
                    *value = 0;
                }
                // Returns true only when the stored kind differs from its value on entry; for
                // example 1 to 2 returns true and 2 to 2 returns false.
                if (saved_pack != *value)
                {
                    ret = true;

                }
                else
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// Reads column 1 of row back into a memory-map kind: s_mm gives 1, s_um_indirect gives 2
        /// and any other text gives 0. A null cell value returns false without writing.
        /// </summary>
        protected bool UpdateValueFromIniComboMM(int row, InputType.Value input_type, Int32* value)
        {

            bool ret;
            DataGridView dgv = null;
            string str = null;
            dgv = GetDGV();
            if (dgv[1,row].Value==null)
            {
                ret = false;
            }
            else
            {
                int saved_value = *value;
                str = dgv[1, row].Value.ToString();
                if (str == s_mm)
                {
                    *value = 1;
                }
                else if (str==s_um_indirect)
                {
                    *value = 2;
                }
                else
                {
                    *value = 0;
                }
                // As with the other readers, the return value reports only whether *value differs
                // from what it held on entry.
                if (saved_value != *value)
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>（CALC_EXP数式にて表現できない値から値を更新する）</summary>
        /// <param name="info">[in]パーツ情報</param>
        protected void UpdateValueFromCalcExp(PartInfo* info)
        {
        }

        /// <summary>定数の配列から指定の定数と一致する定数のインデックスを求める</summary>
        /// <param name="item">インデックスを求めたい定数</param>
        /// <param name="strings">定数の配列</param>
        /// <returns>求めたインデックス</returns>
        protected int Find(string item, string[] strings)
        {
            int ret;
            int i;
            ret = -1;
            // Linear scan with ordinal string equality. The first match wins, so with duplicates
            // the lower index is returned, -1 means no match, and a null strings array throws on
            // Length.
            for (i = 0; i < strings.Length; i++)
            {
                if (strings[i] == item)
                {
                    ret = i;
                    break;
                }
            }
                return ret;

        }

        /// <summary>パーツパラメータコントロールに机上パッド[n]の行を追加する</summary>
        /// <param name="param_name">パラメータ名称</param>
        /// <param name="selected_item">初期状態でハイライト表示するパラメータ名称</param>
        /// <param name="um">表示文字列（実値）</param>
        /// <param name="value">[in]値および単位種別</param>
        /// <param name="edit">編集可／不可（SetRowText参照）</param>
        protected void AddTPMemoryOrUMComboRow(string param_name, string selected_item, string um, string tpm, std.ArgBase* tp_name, IniValue* value, int rw, int edit)
        {
            var stlings = new object[3];
            DataGridView dgv = null;
            dgv = GetDGV();
            stlings = new object[3] { param_name, s_dummy, edit.ToString() };
            dgv.Rows.Add(stlings);
            int t = dgv.Rows.Count - 1;
            dgv[0, t].ReadOnly = true;
            // tpm, tp_name and rw only feed the setup step, and value only the
            // UpdateTPMemoryOrUMCombo step, which runs after the cell for row t is in place.
            SetupTPMemoryOrUMCombo(t, selected_item,um,tpm, tp_name,rw);
            UpdateTPMemoryOrUMCombo(t, value);
        }

        /// <summary>机上パッド[n]の表示コンボセルを作成する</summary>
        /// <param name="row">行</param>
        /// <param name="selected_item">初期状態でハイライト表示するパラメータ名称</param>
        /// <param name="um">表示文字列（実値）</param>
        /// <param name="tpm">表示文字列（実値＜メモリマップテーブル＞[n]）</param>
        /// <param name="tp_name">机上パッド[n]の配列</param>
        /// <param name="rw">機能種別</param>
        protected unsafe void SetupTPMemoryOrUMCombo(int row, string selected_item, string um, string tpm, std.ArgBase* tp_name, int rw)
        {
            DataGridViewComboBoxCell combo_cell_UPM, combo_cell_U;
            DataGridView dgv = null;
            combo_cell_UPM = null;
            combo_cell_U = null;
            dgv = GetDGV();
            // tpm is tested before um, so equal labels build the tp_name list, and a selected_item
            // matching neither leaves column 1 unchanged.
            if (tpm==selected_item)
            {
                combo_cell_UPM=new DataGridViewComboBoxCell();
                // Items come from GetInputTPMemoryStrings for the tp_name array and rw, not from
                // the GetInputStrings lists.
                combo_cell_UPM.Items.AddRange(GetInputTPMemoryStrings(tp_name, rw));
                SetDropDownWidth(combo_cell_UPM);
                dgv[1, row] = combo_cell_UPM;
            }
            else if (um == selected_item)
            {
                combo_cell_U = new DataGridViewComboBoxCell();
                // The um branch ignores tp_name and rw and uses the SW-kind list without any
                // current text.
                combo_cell_U.Items.AddRange(GetInputStrings2(InputType.Value.SW));
                    SetDropDownWidth(combo_cell_U);
                dgv[1, row] = combo_cell_U;
            }
        }

        /// <summary>パーツパラメータコントロールに単位種別（実値＜CALC_EXP[nn]＞）のコンボの行を追加する</summary>
        /// <param name="param_name">パラメータ名称</param>
        /// <param name="value">[in]値および単位種別</param>
        protected unsafe void AddTextRow(string param_name, IUMValue* value)
        {
            DataGridView dgv = null;
            int t;
            string[] strings = null;
            dgv = GetDGV();
            // Only the name is supplied, so column 1 starts empty until SetupTextRow puts the
            // numeric cell there and UpdateTextRow is called with value.
            strings = new string[1] { param_name };
            dgv.Rows.Add(strings);
            t = dgv.Rows.Count - 1;
            dgv[0, t].ReadOnly = true;
            SetupTextRow(t);
            UpdateTextRow(t, value);
        }

        /// <summary>単位種別（実値＜CALC_EXP[nn]＞）のコンボセルを作成する</summary>
        /// <param name="row">行</param>
        protected void SetupTextRow(int row)
        {

            DataGridView dgv = null;
            fe.DataGridViewNVCell dvgnc = null;
            dgv = GetDGV();
            // Same numeric cell as the not-um branches of the SetupTextOrUMCombo methods:
            // right-aligned and starting at s_zero.
            dvgnc = new fe.DataGridViewNVCell();
            dgv[1, row] = dvgnc;
            dgv[1, row].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv[1, row].Value = s_zero;
        }

        /// <summary>
        /// Placeholder text for column 1 of new rows until the real cell replaces it; a row whose
        /// setup matched no branch keeps showing it.
        /// </summary>
        public static string s_dummy = "----";
        /// <summary>
        /// These labels are looked up once through Module1.GetResourceString2 during type
        /// initialization, in declaration order. The branches above compare them by plain string
        /// equality, so two labels with equal text make the earlier branch win.
        /// </summary>
        public static string s_selection = Module1.GetResourceString2("IDS_SELECTION");
        /// <summary>表示文字列（実値）</summary>
        public static string s_um = Module1.GetResourceString2("IDS_UM");
        /// <summary>表示文字列（実値＜机上パッド[nn]＞）</summary>
        public static string s_um_indirect = Module1.GetResourceString2("IDS_UM_INDIRECT");
        /// <summary>表示文字列（実値＜メモリマップテーブル＞）</summary>
        public static string s_tpm = Module1.GetResourceString2("IDS_TPM");
        /// <summary>表示文字列（数値）</summary>
        public static string s_numerical_value = Module1.GetResourceString2("IDS_NUMERICAL_VALUE");
        /// <summary>表示文字列（ON相当の実値）</summary>
        public static string s_one = Module1.GetResourceString2("IDS_NUMERICALVALUE_ONE");
        /// <summary>表示文字列（OFF相当の実値）</summary>
        public static string s_zero = Module1.GetResourceString2("IDS_NUMERICALVALUE_ZERO");
        /// <summary>表示文字列（ON相当の実値以外）</summary>
        public static string s_minus_one = Module1.GetResourceString2("IDS_NUMERICALVALUE_MINUS_ONE");
        /// <summary>表示文字列（ON）</summary>
        public static string s_on = Module1.GetResourceString2("IDS_ON");
        /// <summary>表示文字列（OFF）</summary>
        public static string s_off = Module1.GetResourceString2("IDS_OFF");
        /// <summary>表示文字列（「＋」記号）</summary>
        public static string s_plus = Module1.GetResourceString2("IDS_SIGN_PLUS");
        /// <summary>表示文字列（「－」記号）</summary>
        public static string s_minus = Module1.GetResourceString2("IDS_SIGN_MINUS");
        /// <summary>表示文字列（メモリマップテーブル名称）</summary>
        public static string s_mm = Module1.GetResourceString2("IDS_MM");
        /// <summary>表示文字列（文字列）</summary>
        public static string s_string = Module1.GetResourceString2("IDS_STR");
    }
}
