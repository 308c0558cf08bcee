/*
 * Cell-level helpers for ParamPart. They build combo and text rows in the grid from GetDGV, show a
 * stored IUMValue or IniValue in an existing row, and gather name lists from EventListener. Row
 * builders put the name in column 0, the value in column 1 and an edit flag in column 2. The
 * update helpers touch only column 1, and they leave it alone when the cell is not the expected
 * combo or the stored text is empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Instructions;
using fe;

namespace Core.ParameterParts
{
    /// <summary>ParamPart の残り半分（値の文字列化、入力名の一覧、値の表示更新）</summary>
    public abstract unsafe partial class ParamPart
    {
        /// <summary>コンストラクタ（表示先のウインドウを持たない命令用）</summary>
        public ParamPart()
        {
        }

        /// <summary>コンストラクタ（軸パーツ）</summary>
        /// <param name="parameter_form">パーツパラメータウインドウ</param>
        /// <param name="part">パーツへのポインタ</param>
        /// <param name="param_names">パラメータ名称の配列</param>
        public ParamPart(ParameterForm_Axis parameter_form, Part* part, string[] param_names)
            : this(parameter_form, part)
        {
        }

        /// <summary>コンボセルのドロップダウン幅を一番長い項目に合わせる</summary>
        protected void SetDropDownWidth(DataGridViewComboBoxCell combo_cell)
        {
            // 一覧が空でも列の幅で開く
            DataGridView dgv = GetDGV();
            // Starts from the larger of the current drop-down width and column 1's width, or 1
            // when there is no grid, then grows to the widest item. With column 1 at 120 and items
            // measuring 80 and 150, the result is 150.
            int width = Math.Max(combo_cell.DropDownWidth, (dgv == null) ? 1 : dgv.Columns[1].Width);
            foreach (object item in combo_cell.Items)
            {
                width = Math.Max(width, GetStringWidth(item.ToString()));
            }
            combo_cell.DropDownWidth = width;
        }

        /// <summary>機能種別の入力名称（ボード情報・UM）の一覧</summary>
        protected string[] GetInputStrings2(InputType.Value value)
        {
            return Core.EventListener.Instance.GetInputStrings(value);
        }

        /// <summary>機能種別の入力名称の一覧（current が一覧にないときは先頭に加える）</summary>
        protected string[] GetInputStrings3(InputType.Value value, string current)
        {
            // A current value missing from the list is put first so the combo can still show it.
            // For list A, B and current X the result is X, A, B; an empty current leaves the list
            // unchanged.
            List<string> list = new List<string>(GetInputStrings2(value));
            if (!string.IsNullOrEmpty(current) && !list.Contains(current))
            {
                list.Insert(0, current);
            }
            return list.ToArray();
        }

        /// <summary>机上パッド[n]のメモリマップテーブル名称の一覧（rw：読み込み／書き込み）</summary>
        protected string[] GetInputTPMemoryStrings(std.ArgBase* tp_name, int rw)
        {
            return Core.EventListener.Instance.GetInputStrings(InputType.Value.STRING);
        }

        /// <summary>値の文字列（数値またはUM名称）</summary>
        protected string GetValueString(IUMValue* value)
        {
            return value->Text;
        }

        /// <summary>単位種別（実値非依存、実値）の表示コンボセルを作成する</summary>
        protected DataGridViewComboBoxCell NewIUMKindCombo(string not_um, string um, IUMValue* value)
        {
            DataGridViewComboBoxCell combo_cell = new DataGridViewComboBoxCell();
            combo_cell.Items.Add(not_um);
            combo_cell.Items.Add(um);
            // Only kind 0 selects not_um; kinds 1 and 2 both show um.
            combo_cell.Value = (0 == value->kind) ? not_um : um;
            return combo_cell;
        }

        /// <summary>パーツパラメータコントロールに数値または机上パッド等の入力用コンボの行を追加する</summary>
        protected void AddTextOrUMComboRow2(string param_name, string selected_item, string not_um, string um, string um_indirect, IUMValue* value, int edit)
        {
            DataGridView dgv = GetDGV();
            // Column 1 starts as s_dummy and is replaced by SetupTextOrUMCombo2. Column 2 holds
            // the edit flag as text.
            dgv.Rows.Add(new object[3] { param_name, s_dummy, edit.ToString() });
            // Index of the row just added.
            int t = dgv.Rows.Count - 1;
            dgv[0, t].ReadOnly = true;
            string current = GetValueString(value);
            SetupTextOrUMCombo2(t, selected_item, not_um, um, um_indirect, current);
            // A numeric row gets the stored text unless it is empty. A name row selects the text
            // when SetupTextOrUMCombo2 made the cell a combo.
            if (not_um == selected_item)
            {
                if (current != "")
                {
                    dgv[1, t].Value = current;
                }
            }
            else if (dgv[1, t] is DataGridViewComboBoxCell)
            {
                SetSelection((DataGridViewComboBoxCell)dgv[1, t], current);
            }
        }

        /// <summary>二値コンボまたはUMコンボに値を表示する</summary>
        protected void UpdateBinaryComboOrUMCombo(int row, string on, string off, string on_value, string off_value, IUMValue* value)
        {
            DataGridView dgv = GetDGV();
            DataGridViewComboBoxCell combo_cell = dgv[1, row] as DataGridViewComboBoxCell;
            if (combo_cell == null)
            {
                return;
            }
            // A combo holding both on and off is the binary form: it shows on only when the stored
            // text equals on_value, and any other text shows off. Otherwise the combo lists names,
            // and the stored text is selected among them.
            if (combo_cell.Items.Contains(on) && combo_cell.Items.Contains(off))
            {
                // 実値非依存：ON相当の実値なら ON、それ以外は OFF
                combo_cell.Value = (value->Text == on_value) ? on : off;
            }
            else
            {
                SetSelection(combo_cell, value->Text);
            }
        }

        /// <summary>二値コンボまたはUMコンボ（UM間接を含む）に値を表示する</summary>
        protected void UpdateBinaryComboOrUMCombo2(int row, string on, string off, string on_value, string off_value, IUMValue* value)
        {
            UpdateBinaryComboOrUMCombo(row, on, off, on_value, off_value, value);
        }

        /// <summary>数値セルに値を表示する</summary>
        protected void UpdateTextRow(int row, IUMValue* value)
        {
            DataGridView dgv = GetDGV();
            // An empty stored value keeps whatever the cell already shows.
            if (value->Text != "")
            {
                dgv[1, row].Value = value->Text;
            }
        }

        /// <summary>机上パッド[n]またはUMのコンボに値を表示する</summary>
        protected void UpdateTPMemoryOrUMCombo(int row, IniValue* value)
        {
            DataGridView dgv = GetDGV();
            DataGridViewComboBoxCell combo_cell = dgv[1, row] as DataGridViewComboBoxCell;
            if (combo_cell != null)
            {
                SetSelection(combo_cell, value->value.Text);
            }
        }
    }
}
