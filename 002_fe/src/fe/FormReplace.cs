/*
 * Lets the user pick which programs to process and a block of UM or USM addresses to move from a
 * search address to a replace address. Callers fill m_UMName and m_USMName, then call SetData.
 * SetData loads the three program grids and re-fires the target selection, so the address combo
 * boxes are refilled from those lists. Every edit ends in checkEnableReplaceButton, which keeps
 * button_replace enabled only while a program is checked and two distinct addresses can be read.
 * Check reports range errors. GetTargetProgram returns the checked programs, and GetDiffData
 * returns four parallel lists with one entry per address in the block.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace fe
{
    public partial class FormReplace : Form
    {
        /// <summary>
        /// Text shown in the target list and in error messages.
        /// </summary>
        private static class Msg
        {
            public const string ユーザメモリ = "ユーザメモリ";
            public const string ユーザ文字列メモリ = "ユーザ文字列メモリ";
            public const string エラー = "エラー";
            public const string アドレスの範囲を超えています = "アドレスの範囲を超えています。";
            public const string アドレス範囲 = "アドレス範囲";
            public const string __が範囲を超えています = "が範囲を超えています。";
        }

        /// <summary>
        /// Order must match enumSearchTarget (index 0 is UM, index 1 is USM), because the handlers
        /// compare comboBox_Target.SelectedIndex against casts of the enum values.
        /// </summary>
        private string[] search_target = { Msg.ユーザメモリ, Msg.ユーザ文字列メモリ };
        private enum enumSearchTarget
        {
            UM,
            USM
        }

        /// <summary>
        /// Win32 extended style for a tool window; CreateParams adds it to the window's styles.
        /// </summary>
        const int WS_EX_TOOLWINDOW = 0x00000080;

        /// <summary>
        /// Items shown in both address boxes while the target is UM. str2address can only read an
        /// address from an item that starts with "[", seven digits and "]". Filled by the caller;
        /// changes appear the next time the target selection changes.
        /// </summary>
        public List<string> m_UMName;
        public List<string> m_USMName;

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                CreateParams prms = base.CreateParams;
                // OR keeps any extended styles the base class already set.
                prms.ExStyle |= WS_EX_TOOLWINDOW;
                return prms;
            }
        }

        public FormReplace()
        {
            InitializeComponent();
            // Runs after InitializeComponent because setting comboBox_Target.SelectedIndex fires
            // comboBox_Target_SelectedIndexChanged, which uses the combo boxes and grids created
            // there.
            Init();

        }
        private void Init()
        {
            m_UMName = new List<string>();
            m_USMName = new List<string>();
            comboBox_Target.Items.Clear();
            for (int i = 0; i < search_target.Length; i++)
            {
                comboBox_Target.Items.Add(search_target[i]);
            }
            comboBox_Target.SelectedIndex = 0;
        }

        /// <summary>
        /// Each list must be non-null, since setDataList reads Count. Setting SelectedIndex to -1
        /// and then to 0 makes SelectedIndexChanged fire even when 0 was already selected. The -1
        /// pass only clears the fields; the 0 pass reloads the address lists from m_UMName.
        /// </summary>
        public void SetData(List<string> nor, List<string> sub, List<string> emg)
        {
            setDataList(this.checkBox_Nor, this.dataGridView_Nor, nor);
            setDataList(this.checkBox_Sub, this.dataGridView_Sub, sub);
            setDataList(this.checkBox_Emg, this.dataGridView_Emg, emg);
            comboBox_Target.SelectedIndex = -1;
            comboBox_Target.SelectedIndex = 0;
        }

        /// <summary>
        /// New rows start checked. When data has entries, the header checkbox is enabled and
        /// checked; because Rows were just cleared, any CheckedChanged this raises touches no rows.
        /// With no entries the checkbox is only disabled and keeps its previous Checked state.
        /// </summary>
        private void setDataList(CheckBox all, DataGridView list, List<string> data)
        {
            list.Rows.Clear();
            if (data.Count > 0)
            {
                all.Enabled = true;
                all.Checked = true;
                for (int i = 0; i < data.Count; i++)
                {
                    list.Rows.Add(true, data[i]);
                }
            }
            else
            {
                all.Enabled = false;

            }
        }

        private void comboBox_Target_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.comboBox_search.Text = "";
            this.comboBox_replace.Text = "";
            // Both fields are emptied before the switch, so an address typed for one memory kind
            // is not carried into the other. Index -1 matches no case and leaves the items in
            // place.
            switch (comboBox_Target.SelectedIndex)
            {
                case (int)enumSearchTarget.UM:
                    this.comboBox_search.Items.Clear();
                    this.comboBox_replace.Items.Clear();
                    this.comboBox_search.Items.AddRange(m_UMName.ToArray());
                    this.comboBox_replace.Items.AddRange(m_UMName.ToArray());
                    setDropDownWidth(comboBox_search);
                    setDropDownWidth(comboBox_replace);
                    break;
                case (int)enumSearchTarget.USM:
                    this.comboBox_search.Items.Clear();
                    this.comboBox_replace.Items.Clear();
                    this.comboBox_search.Items.AddRange(m_USMName.ToArray());
                    this.comboBox_replace.Items.AddRange(m_USMName.ToArray());
                    setDropDownWidth(comboBox_search);
                    setDropDownWidth(comboBox_replace);
                    break;
            }
            this.button_replace.Enabled = checkEnableReplaceButton();
        }

        /// <summary>
        /// Dropdown width is the larger of the box width and the widest item plus 20 pixels. For
        /// example, a box of 120 with items measuring 90 and 150 gives 170. The box itself is not
        /// resized.
        /// </summary>
        private void setDropDownWidth(ComboBox combo)
        {
            int maxW = combo.Width;

            for (int i = 0; i < combo.Items.Count; i++)
            {
                //文字列の幅を取得
                Size sz = TextRenderer.MeasureText(combo.Items[i].ToString(), combo.Font);
                sz.Width += 20;
                //widthがより大きいか確認
                if (sz.Width > maxW)
                {
                    maxW = sz.Width;
                }
            }
            combo.DropDownWidth = maxW;
        }

        /// <summary>
        /// The ref parameters are replaced, not appended to. With no target selected, all four
        /// lists come back empty.
        /// </summary>
        public void GetDiffData(ref List<string> section,ref List<string>from, ref List<string>to, ref List<string>value)
        {
            List<string>[] list = new List<string>[4];
            for (int i = 0; i < list.Length; i++)
            {
                list[i] = new List<string>();
            }
            switch (comboBox_Target.SelectedIndex)
            {
                case (int)enumSearchTarget.UM:
                    getDiffData_UM(ref list);
                    break;
                case (int)enumSearchTarget.USM:
                    getDiffData_USM(ref list);
                    break;
            }
            section = list[0];
            from =  list[1];
            to =  list[2];
            value =  list[3];
        }

        private void getDiffData_UM(ref List<string>[] list)
        {
            uint addr_from = str2address(this.comboBox_search.Text);
            uint addr_to = str2address(this.comboBox_replace.Text);
            uint num = (uint)numericUpDown_number.Value;

            // Moving to higher addresses emits pairs from the top of the block down. For example,
            // from 10 to 12 with count 3 gives (12,14), (11,13), (10,12), so an overlapping
            // address appears as a source before it appears as a destination. Moving to lower
            // addresses emits pairs upward, which keeps the same property.
            if (addr_from < addr_to)
            {
                // i is unsigned, so i >= 0 never fails; the break at i == 0 ends the loop after
                // the pair at offset 0.
                for (uint i = (num - 1); i >= 0; i--)
                {
                    getDiffData_UM1(ref list, (addr_from + i), (addr_to + i));
                    if (i == 0)
                    {
                        break;
                    }
                }
            }
            else
            {
                for (uint i = 0; i < num; i++)
                {
                    getDiffData_UM1(ref list, (addr_from + i), (addr_to + i));
                }
            }
        }

        /// <summary>
        /// Keys are "um", the address padded to at least five digits, then "Name": 42 gives
        /// um00042Name, and addresses over 99999 print all their digits. The value is the text
        /// after the nine-character "[nnnnnnn]" prefix of the search-box item for the destination
        /// address, so "[0000012]abc" gives "abc". If no item matches, the value is empty.
        /// </summary>
        private void getDiffData_UM1(ref List<string>[] list,uint from, uint to)
        {   
            list[0].Add("UM");
            list[1].Add("um" + from.ToString("D5") + "Name");
            list[2].Add("um" + to.ToString("D5") + "Name");
            // FindString matches by prefix, so the item for the destination address is found
            // without knowing its name.
            int idx = comboBox_search.FindString("[" + to.ToString("D7"));
            if (idx >= 0 && comboBox_search.Items[idx].ToString().Length >= 9)
            {
                list[3].Add(comboBox_search.Items[idx].ToString().Substring(9));
            }
            else
            {
                list[3].Add("");
            }
        }

        /// <summary>
        /// Same block walk and ordering as getDiffData_UM, producing USM entries.
        /// </summary>
        private void getDiffData_USM(ref List<string>[] list)
        {
            uint addr_from = str2address(this.comboBox_search.Text);
            uint addr_to = str2address(this.comboBox_replace.Text);
            uint num = (uint)numericUpDown_number.Value;

            if (addr_from < addr_to)
            {
                for (uint i = (num - 1); i >= 0; i--)
                {
                    getDiffData_USM1(ref list, (addr_from + i), (addr_to + i));
                    if (i == 0)
                    {
                        break;
                    }
                }
            }
            else
            {
                for (uint i = 0; i < num; i++)
                {
                    getDiffData_USM1(ref list, (addr_from + i), (addr_to + i));
                }
            }
        }

        /// <summary>
        /// Same format as getDiffData_UM1, with the "USM" tag and "usm" keys.
        /// </summary>
        private void getDiffData_USM1(ref List<string>[] list, uint from, uint to)
        {
            list[0].Add("USM");
            list[1].Add("usm" + from.ToString("D5") + "Name");
            list[2].Add("usm" + to.ToString("D5") + "Name");
            int idx = comboBox_search.FindString("[" + to.ToString("D7"));
            if (idx >= 0 && comboBox_search.Items[idx].ToString().Length >= 9)
            {
                list[3].Add(comboBox_search.Items[idx].ToString().Substring(9));
            }
            else
            {
                list[3].Add("");
            }
        }


        /// <summary>
        /// Names of checked rows, Nor grid first, then Sub, then Emg, keeping row order within each
        /// grid.
        /// </summary>
        public void GetTargetProgram(ref List<string> Program)
        {
            List<string> list = new List<string>();
            for (int i = 0; i < dataGridView_Nor.RowCount; i++)
            {
                if ((bool)dataGridView_Nor[0, i].Value)
                {
                    list.Add(dataGridView_Nor[1, i].Value.ToString());
                }
            }
            for (int i = 0; i < dataGridView_Sub.RowCount; i++)
            {
                if ((bool)dataGridView_Sub[0, i].Value)
                {
                    list.Add(dataGridView_Sub[1, i].Value.ToString());
                }
            }
            for (int i = 0; i < dataGridView_Emg.RowCount; i++)
            {
                if ((bool)dataGridView_Emg[0, i].Value)
                {
                    list.Add(dataGridView_Emg[1, i].Value.ToString());
                }
            }
            Program = list;
        }

        /// <summary>
        /// Shows the first range error in a message box and returns false; returns true when
        /// checkRange finds none.
        /// </summary>
        public bool Check(int unitNum)
        {
            string str = checkRange(unitNum);
            if (str != "")
            {
                MessageBox.Show(str, Msg.エラー, MessageBoxButtons.OK);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Only the last address of each block (start + count - 1) is tested. The lower bound of 1
        /// is left to checkEnableReplaceButton, which rejects address 0. Returns "" when the block
        /// fits and when no target is selected.
        /// </summary>
        private string checkRange(int unitNum)
        {
            string str = "";
            uint addr_from;
            uint addr_to;
            uint num;
            switch (comboBox_Target.SelectedIndex)
            {
                case (int)enumSearchTarget.UM:
                case (int)enumSearchTarget.USM:
                    str = Msg.アドレスの範囲を超えています + "\n" + Msg.アドレス範囲 + "：" + "1～";
                    addr_from = str2address(this.comboBox_search.Text);
                    addr_to = str2address(this.comboBox_replace.Text);
                    num = (uint)numericUpDown_number.Value;
                    if (comboBox_Target.SelectedIndex == (int)enumSearchTarget.UM)
                    {
                        // The UM source must lie in 1–600000 or 1000001–1600000, and a block
                        // starting below 1000001 must end by 600000. For example, 599999 with
                        // count 5 ends at 600003 and fails; 700000 with count 1 also fails.
                        str = label_search.Text + Msg.__が範囲を超えています + "\n" + Msg.アドレス範囲 + "：" + "1～600000,1000001～1600000";
                        if (addr_from + num - 1 > 1600000)
                        {
                            return str;
                        }
                        else if ((addr_from + num - 1 > 600000) && addr_from < 1000001)
                        {
                            return str;
                        }

                        // Destination bands scale with unitNum. For 3 units they are 1–30000 and
                        // 1000001–1030000, so 29999 with count 5 ends at 30003 and fails.
                        str = label_replace.Text + Msg.__が範囲を超えています + "\n" + Msg.アドレス範囲 + "："  + "1～" + (unitNum * 10000).ToString() + ",1000001～" + (unitNum*10000 + 1000000).ToString();
                        if ((unitNum * 10000 + 1000000) < (addr_to + num - 1))
                        {
                            return str;
                        }
                        else if ((unitNum * 10000 < (addr_to + num - 1)) && addr_to < 1000001)
                        {
                            return str;
                        }
                    }
                    else
                    {
                        // A USM source block must end at or below 6000.
                        str = label_search.Text + Msg.__が範囲を超えています + "\n" + Msg.アドレス範囲 + "："  + "1～6000";
                        if (addr_from + num - 1 > 6000)
                        {
                            return str;
                        }

                        // The USM destination limit is 100 per unit, for example 300 for 3 units.
                        str = label_replace.Text + Msg.__が範囲を超えています + "\n" + Msg.アドレス範囲 + "："  + "1～" + (unitNum * 100).ToString();
                        if ((unitNum * 100) < (addr_to + num - 1))
                        {
                            return str;
                        }
                    }
                    break;
            }
            return "";
        }
        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            this.button_replace.Enabled = checkEnableReplaceButton();
        }

        /// <summary>
        /// Each cell write raises CellValueChanged, so the button state is also recomputed row by
        /// row before the final update.
        /// </summary>
        private void checkBox_Nor_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < this.dataGridView_Nor.RowCount; i++)
            {
                this.dataGridView_Nor[0, i].Value = this.checkBox_Nor.Checked;
            }
            this.button_replace.Enabled = checkEnableReplaceButton();

        }

        private void checkBox_Sub_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < this.dataGridView_Sub.RowCount; i++)
            {
                this.dataGridView_Sub[0, i].Value = this.checkBox_Sub.Checked;
            }
            this.button_replace.Enabled = checkEnableReplaceButton();

        }

        private void checkBox_Emg_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < this.dataGridView_Emg.RowCount; i++)
            {
                this.dataGridView_Emg[0, i].Value = this.checkBox_Emg.Checked;
            }
            this.button_replace.Enabled = checkEnableReplaceButton();

        }
        /// <summary>
        /// Clicking anywhere in a row toggles its check. Header clicks arrive with index -1 and are
        /// ignored. The new value raises CellValueChanged, which updates the button.
        /// </summary>
        private void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }

            DataGridView dgv = (DataGridView)sender;
            dgv[0, e.RowIndex].Value = !(bool)dgv[0, e.RowIndex].Value;
        }

        /// <summary>
        /// Typed text that is not already an item is normalized. A number within the target's range
        /// becomes "[nnnnnnn]" (42 under UM gives "[0000042]"), which selects the item starting
        /// with it or is added as a new item; anything else clears the field. The bracketed form is
        /// exactly nine characters, the minimum str2address accepts.
        /// </summary>
        private void comboBox_Leave(object sender, EventArgs e)
        {
            ComboBox box = (ComboBox)sender;
            if (box.Text != "" && box.Items.Contains(box.Text) == false)
            {
                uint addr;
                if (uint.TryParse(box.Text, out addr))
                {
                    switch (comboBox_Target.SelectedIndex)
                    {
                        case (int)enumSearchTarget.UM:
                            if ((addr >= 1 && addr <= 600000) || (addr >= 1000001 && addr <= 1600000))
                            {
                                string add = "[" + addr.ToString("D7") + "]";
                                int idx = box.FindString(add);
                                if (idx >= 0)
                                {
                                    box.SelectedIndex = idx;
                                }
                                else
                                {
                                    box.Text = add;
                                    // The box is Sorted, so the new item is placed in order among
                                    // the others.
                                    box.Items.Add(box.Text);
                                }
                            }
                            else
                            {
                                box.Text = "";
                            }
                            break;
                        case (int)enumSearchTarget.USM:
                            if (addr >= 1 && addr <= 6000)
                            {
                                string add = "[" + addr.ToString("D7") + "]";
                                int idx = box.FindString(add);
                                if (idx >= 0)
                                {
                                    box.SelectedIndex = idx;
                                }
                                else
                                {
                                    box.Text = add;
                                    box.Items.Add(box.Text);
                                }
                            }
                            else
                            {
                                box.Text = "";
                            }
                            break;
                    }
                }
                else
                {
                    box.Text = "";
                }
            }
            this.button_replace.Enabled = checkEnableReplaceButton();

        }

        /// <summary>
        /// Enter moves focus to the next tab stop, wrapping around, which raises Leave and so
        /// normalizes the typed address.
        /// </summary>
        private void comboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.SelectNextControl((ComboBox)sender, true, true, true, true);
            }
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox box = (ComboBox)sender;
            // Items.Clear and the -1 pass in SetData produce index -1; those are skipped.
            if (box.SelectedIndex < 0) { return; }
            this.button_replace.Enabled = checkEnableReplaceButton();
        }

        /// <summary>
        /// The address check reads the field text, so an address is accepted only in its bracketed
        /// form. str2address returns 0 when the text holds no readable address, which this treats
        /// like an empty field.
        /// </summary>
        private bool checkEnableReplaceButton()
        {
            if (checkProgramCheck() == false)
            {
                return false;
            }
            switch (comboBox_Target.SelectedIndex)
            {
                case (int)enumSearchTarget.UM:
                case (int)enumSearchTarget.USM:
                    uint aadr_from = str2address(this.comboBox_search.Text);
                    uint aadr_to = str2address(this.comboBox_replace.Text);
                    if (aadr_from == 0) return false;
                    if (aadr_to == 0) return false;
                    if (aadr_from == aadr_to) return false;
                    return true;
                default:
                    return false;

            }
        }

        private bool checkProgramCheck()
        {
            for (int i = 0; i < dataGridView_Nor.RowCount; i++)
            {
                if ((bool)dataGridView_Nor[0, i].Value)
                {
                    return true;
                }
            }
            for (int i = 0; i < dataGridView_Sub.RowCount; i++)
            {
                if ((bool)dataGridView_Sub[0, i].Value)
                {
                    return true;
                }
            }
            for (int i = 0; i < dataGridView_Emg.RowCount; i++)
            {
                if ((bool)dataGridView_Emg[0, i].Value)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Reads the seven characters after the first, so "[0000042]abc" gives 42. Text shorter
        /// than nine characters, or not numeric in that span, gives 0.
        /// </summary>
        private uint str2address(string str)
        {
            uint addr = 0;
            if (str.Length >= 9)
            {
                uint.TryParse(str.Substring(1, 7), out addr);
            }
            return addr;
        }
    }
}
