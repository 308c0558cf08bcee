/*
 * Builds parameter grid rows from a part's parameter list and writes grid input back into the
 * part's record. NewGridComponents turns each labelled parameter into a row description that holds
 * a pointer into the part. UpdateControlGrid adds the grid rows and records their indexes in those
 * descriptions. UpdateParamGrid, ReadValue and ReadDirection read the same rows back, validate
 * them with CheckValue and report errors through Refuse. EditRow decides whether an empty cell is
 * an error or just skipped. A changed kind row rebuilds the value row below it instead of writing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Instructions;
using NX_Fit_Lib.Data;
using ParameterParts;
using fe;

namespace Core.ParameterParts
{
    /// <summary>
    /// 行の記述（GridComponent）によるパーツパラメータの表示と書き戻し。
    /// 行はパーツのパラメータ（FlowDocument.ParamNames の並び）ごとに、選択肢は ComboRow0、ボード・メモリの名称は InputComboRow、
    /// 数値／UM／UM間接の値は NumericOrUM（種別の行と値の行）。
    /// </summary>
    public abstract unsafe partial class ParamPart
    {
        /// <summary>
        /// Error title and the messages shown through Refuse; the last message takes the variable
        /// name as {0}.
        /// </summary>
        public static class Msg
        {
            public const string エラー = "エラー";
            public const string 値が入力されていません = "値が入力されていません。";
            public const string 入力された値が数値ではありません = "入力された値が数値ではありません。";
            public const string 入力範囲外 = "入力範囲外";
            public const string 存在しない変数__です = "存在しない変数 \"{0}\" です。";
        }

        /// <summary>最後に編集された行（検査で空を誤りとするのはこの行だけ、-1：なし）</summary>
        public int EditRow = -1;

        /// <summary>名称を選ぶ行 → input.txt のセクション</summary>
        Dictionary<GridComponent, string[]> m_row_sections = new Dictionary<GridComponent, string[]>();

        /// <summary>ステップのパラメータの並び（Core.FlowDocument.ParamNames）から行の記述を作る（表示名のない項目は行にしない）</summary>
        protected GridComponent[] NewGridComponents()
        {
            List<GridComponent> rows = new List<GridComponent>();
            List<string> names = Core.FlowDocument.ParamNames(m_part->m_part_type);
            // Stops at the shorter of the name list and m_count. i advances even for skipped
            // parameters, so names[i] stays paired with m_values[i] and m_codes[i].
            for (int i = 0; i < names.Count && i < m_part->m_count; i++)
            {
                KeyValuePair<string, string> param = new KeyValuePair<string, string>(names[i], Core.FlowDocument.ParamLabel(m_part->m_part_type, names[i]));
                if (param.Value == null)
                {
                    continue;
                }
                string[] codes = Module1.GetParamCodes(param.Key);
                string[] sections = Module1.GetParamSections(param.Key);
                // Choices take precedence: a parameter with codes becomes a choice combo even if
                // it also has sections.
                if (codes != null)
                {
                    string[] items = new string[codes.Length];
                    for (int j = 0; j < codes.Length; j++)
                    {
                        // The combo's item index equals the position in codes, which is what
                        // m_codes[i] stores.
                        items[j] = PartsLibrary.ParamValueToName(param.Key, codes[j], 0);
                    }
                    // Rows keep raw pointers into the part's arrays, so the part's memory must
                    // stay in place while the rows are in use.
                    rows.Add(new ComboRow0(param.Value, items, null, &m_part->m_codes[i]));
                }
                else if (sections != null)
                {
                    InputComboRow row = new InputComboRow(param.Value, InputType.Value.SW, &m_part->m_values[i]);
                    // Sections are kept per row object so UpdateControlGrid can list the names
                    // later.
                    m_row_sections[row] = sections;
                    rows.Add(row);
                }
                else
                {
                    // A value parameter becomes two rows: the kind row, labelled name plus
                    // s_selection, and the value row, labelled name.
                    rows.Add(new NumericOrUM(param.Value + s_selection, param.Value, &m_part->m_values[i].value));
                }
            }
            return rows.ToArray();
        }

        /// <summary>行の記述どおりにグリッドを作り、レコードの値を表示する</summary>
        protected void UpdateControlGrid(GridComponent[] rows)
        {
            DataGridView dgv = GetDGV();
            dgv.Rows.Clear();
            foreach (GridComponent component in rows)
            {
                ComboRow0 combo = component as ComboRow0;
                InputComboRow input = component as InputComboRow;
                NumericOrUM value = component as NumericOrUM;
                if (combo != null)
                {
                    int index = *combo.m_value;
                    // An index outside the items, such as 5 with three items, shows the first
                    // item.
                    AddComboRow(combo.m_name, combo.m_combo_items,
                        (0 <= index && index < combo.m_combo_items.Length) ? combo.m_combo_items[index] : combo.m_combo_items[0], 1);
                    // UpdateParamGrid and the selection handler use these recorded indexes later,
                    // so the rows must not be reordered in between.
                    combo.m_row_index = dgv.Rows.Count - 1;
                }
                else if (input != null)
                {
                    string current = input.m_value->value.Text;
                    List<string> items = new List<string>();
                    foreach (string section in m_row_sections[input])
                    {
                        items.AddRange(Core.EventListener.Instance.GetInputStrings(section));
                    }
                    // A stored name that no section lists any more is put first so it still shows.
                    if (current != "" && !items.Contains(current))
                    {
                        items.Insert(0, current);
                    }
                    AddComboRow(input.m_name, items.ToArray(), current, 1);
                    input.m_row_index = dgv.Rows.Count - 1;
                }
                else if (value != null)
                {
                    AddIUMKindComboRow2(value.m_name0, s_numerical_value, s_um, s_um_indirect, &value.m_value->kind, 0);
                    value.m_row_index0 = dgv.Rows.Count - 1;
                    // The value row is built from the kind shown in the row just added, so the
                    // kind row must come first.
                    AddTextOrUMComboRow2(value.m_name1, dgv[1, value.m_row_index0].Value.ToString(),
                        s_numerical_value, s_um, s_um_indirect, value.m_value, 1);
                    value.m_row_index1 = dgv.Rows.Count - 1;
                }
            }
        }

        /// <summary>種別の行の選択が変わったら、その下の値の行を作り直す</summary>
        protected void OnGridComboSelectionChanged(GridComponent[] rows, object sender)
        {
            DataGridViewComboBoxEditingControl combo = sender as DataGridViewComboBoxEditingControl;
            if (combo == null || rows == null)
            {
                return;
            }
            foreach (GridComponent component in rows)
            {
                NumericOrUM value = component as NumericOrUM;
                // Only a change in a value parameter's kind row matters. The value row is rebuilt
                // with no current value.
                if (value != null && value.m_row_index0 == combo.EditingControlRowIndex && combo.SelectedItem != null)
                {
                    SetupTextOrUMCombo2(value.m_row_index1, (string)combo.SelectedItem, s_numerical_value, s_um, s_um_indirect, "");
                }
            }
        }

        /// <summary>グリッドの入力をレコードへ書き戻す（誤りがあれば知らせて false、その行から先は書かない）</summary>
        protected bool UpdateParamGrid(GridComponent[] rows)
        {
            DataGridView dgv = GetDGV();
            foreach (GridComponent component in rows)
            {
                ComboRow0 combo = component as ComboRow0;
                InputComboRow input = component as InputComboRow;
                NumericOrUM value = component as NumericOrUM;
                if (combo != null)
                {
                    UpdateValueFromCombo(combo.m_row_index, combo.m_combo_items, combo.m_value);
                }
                else if (input != null)
                {
                    object cell = dgv[1, input.m_row_index].Value;
                    string text = (cell == null) ? "" : cell.ToString();
                    // An empty name is an error only in the edited row; otherwise the stored value
                    // is left unchanged.
                    if (text == "")
                    {
                        if (EditRow == input.m_row_index)
                        {
                            return Refuse(Msg.値が入力されていません);
                        }
                        continue;
                    }
                    // A chosen name is always stored as kind 1.
                    input.m_value->value.kind = 1;
                    input.m_value->value.Text = text;
                }
                else if (value != null)
                {
                    // The kind is read into a local so the record stays untouched until the value
                    // passes CheckValue.
                    int kind = value.m_value->kind;
                    UpdateValueFromIniCombo2(value.m_row_index0, InputType.Value.SCAL, &kind);
                    if (EditRow == value.m_row_index0 && SetupValueCell(value.m_row_index0, kind))
                    {
                        // 種別を変えた：値の行を作り直し、値が入るまで書かない
                        continue;
                    }
                    object cell = dgv[1, value.m_row_index1].Value;
                    string text = (cell == null) ? "" : cell.ToString().Trim();
                    if (text == "" && EditRow != value.m_row_index1)
                    {
                        // 種別を変えたばかりの空の値は、値が選ばれるまで書かない
                        continue;
                    }
                    string message = CheckValue(kind, text);
                    if (message != null)
                    {
                        return Refuse(message);
                    }
                    // Kind and text are written together, and only after validation.
                    value.m_value->kind = kind;
                    value.m_value->Text = text;
                }
            }
            return true;
        }

        /// <summary>軸の種別の行と値の行（数値またはUM）から値を読む（値の行が編集された行でなく空なら書かない）</summary>
        protected bool ReadValue(int kind_row, int* kind, IUMValue* value)
        {
            DataGridView dgv = GetDGV();
            // Same steps as the value branch of UpdateParamGrid, except that the value row is
            // taken to be kind_row + 1 and skipped cases return true.
            int new_kind = *kind;
            UpdateValueFromIniCombo2(kind_row, InputType.Value.SCAL, &new_kind);
            if (EditRow == kind_row && SetupValueCell(kind_row, new_kind))
            {
                return true;
            }
            object cell = dgv[1, kind_row + 1].Value;
            string text = (cell == null) ? "" : cell.ToString().Trim();
            if (text == "" && EditRow != kind_row + 1)
            {
                return true;
            }
            string message = CheckValue(new_kind, text);
            if (message != null)
            {
                return Refuse(message);
            }
            *kind = new_kind;
            value->Text = text;
            return true;
        }

        /// <summary>方向（種別の行：選択／UM／UM間接、値の行：＋・−または UM）を読む。＋は 1、−は -1</summary>
        protected bool ReadDirection(int kind_row, int* kind, IUMValue* value)
        {
            DataGridView dgv = GetDGV();
            int new_kind = *kind;
            UpdateValueFromIniCombo2(kind_row, InputType.Value.SCAL, &new_kind);
            DataGridViewComboBoxCell cell = dgv[1, kind_row + 1] as DataGridViewComboBoxCell;
            // The value row is in binary form when it is a combo offering s_plus. Kind 0 needs
            // that form; kinds 1 and 2 need the name form.
            bool binary = cell != null && cell.Items.Contains(s_plus);
            if (EditRow == kind_row && binary != (new_kind == 0))
            {
                // 種別を変えた：値の行を作り直し、値が入るまで書かない
                SetupBinaryComboOrUMCombo2(kind_row + 1, dgv[1, kind_row].Value.ToString(), s_selection, s_um, s_um_indirect, s_plus, s_minus, "");
                return true;
            }
            object text = dgv[1, kind_row + 1].Value;
            if (text == null || text.ToString() == "")
            {
                // An empty value is skipped unless it is the edited row, where Refuse shows the
                // message and returns false.
                return (EditRow != kind_row + 1) || Refuse(Msg.値が入力されていません);
            }
            if (new_kind == 0)
            {
                *kind = 0;
                // s_plus stores s_one and any other selection stores s_minus_one.
                value->Text = (text.ToString() == s_plus) ? s_one : s_minus_one;
                return true;
            }
            string message = CheckValue(new_kind, text.ToString());
            if (message != null)
            {
                return Refuse(message);
            }
            *kind = new_kind;
            value->Text = text.ToString();
            return true;
        }

        /// <summary>種別の行（kind_row）に合わない値の行（数値のセル／UMの一覧）を作り直す（作り直したら true）</summary>
        protected bool SetupValueCell(int kind_row, int kind)
        {
            DataGridView dgv = GetDGV();
            // DataGridViewNVCell is the numeric cell, so it fits kind 0 and no other kind. Kind 1
            // over a numeric cell, or kind 0 over a name combo, is a mismatch and rebuilds the
            // row.
            if ((dgv[1, kind_row + 1] is DataGridViewNVCell) == (kind == 0))
            {
                return false;
            }
            SetupTextOrUMCombo2(kind_row + 1, dgv[1, kind_row].Value.ToString(), s_numerical_value, s_um, s_um_indirect, "");
            return true;
        }

        /// <summary>
        /// 値の検査（kind 0：数値、1・2：ユーザメモリの名称）。正しければ null、誤りならメッセージ
        /// </summary>
        public static string CheckValue(int kind, string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return Msg.値が入力されていません;
            }
            if (kind == 0)
            {
                double number;
                // Text must pass both feh.Api.IsNumeric and double.TryParse.
                if (!feh.Api.IsNumeric(text) || !double.TryParse(text, out number))
                {
                    return Msg.入力された値が数値ではありません;
                }
                // コントローラの値は32ビット
                if (number < int.MinValue || int.MaxValue < number)
                {
                    // For example, 3000000000 ends here, while 12.5 passes because only the range
                    // is checked.
                    return Msg.入力範囲外;
                }
            }
            else if (Array.IndexOf(Core.EventListener.Instance.GetInputStrings(InputType.Value.UM), text) < 0)
            {
                // Kinds 1 and 2 must name an existing user memory; for text X the message has X in
                // place of {0}.
                return string.Format(Msg.存在しない変数__です, text);
            }
            return null;
        }

        /// <summary>入力の誤りを知らせる</summary>
        protected static bool Refuse(string message)
        {
            // Shows a modal error box owned by the main form. Always returning false lets callers
            // write return Refuse(message).
            MessageBox.Show(Core.EventListener.Instance.GetMainForm(), message, Msg.エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
    }
}
