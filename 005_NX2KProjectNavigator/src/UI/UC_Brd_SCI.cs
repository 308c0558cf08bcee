/*
 * Edits one serial channel's settings: the channel name and comment go to the embedded uC_Ch1,
 * while the data category, baud rate, data length, stop bit and parity come from fixed lists bound
 * in the constructor. Four start-code and four end-code boxes hold text codes, and their table is
 * shown only while the ASCII category is selected. Callers read and write the properties, then
 * call ValidateStartCode and ValidateEndCode. Both feed one shared check that builds a user-facing
 * error message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    public partial class UC_Brd_SCI : UserControl
    {
        /// <summary>
        /// User-facing texts; ValidateCode prefixes each error sentence with スタート or エンド to build
        /// its message lines.
        /// </summary>
        private static class Msg
        {
            public const string バイナリ = "バイナリ";
            public const string 無し = "無し";
            public const string スタート = "スタート";
            public const string エンド = "エンド";
            public const string コードが左詰めになっていません = "コードが左詰めになっていません。";
            public const string コードに不正な値が入っています = "コードに不正な値が入っています。";
        }
        /// <summary>
        /// Maps the single-character category used by callers to the combo text; the DataCategory
        /// getter relies on the values being distinct to map text back to a key.
        /// </summary>
        private Dictionary<char, string> DataCategoryDic
            = new Dictionary<char, string>() {
                {'A', "ASCII" },
                {'B', Msg.バイナリ }
            };

        public UC_Brd_SCI()
        {
            InitializeComponent();

            // Used only to put each start and end box on its first item below.
            var allStartEndCodeComboBoxs = new List<ComboBox>() { cbStartCode1, cbStartCode2, cbStartCode3, cbStartCode4, cbEndCode1, cbEndCode2, cbEndCode3, cbEndCode4 };

            // Attached before DataSource is set, so the selection made by binding the list also
            // sets tblAscii's visibility for the initial category.
            cbDataCategory.SelectedIndexChanged += (sender, e) => { tblAscii.Visible = cbDataCategory.Text == DataCategoryDic['A']; };

            cbDataCategory.DataSource = DataCategoryDic.Values.ToList();
            cbBaudrate.DataSource = new List<int>() { 2400, 4800, 9600, 19200, 38400 };
            cbDataLength.DataSource = new List<int>() { 7, 8 };
            cbStopBit.DataSource = new List<int>() { 1, 2 };
            cbParity.DataSource = new List<string>() { "EVEN", "ODD", Msg.無し };
            foreach (var cb in allStartEndCodeComboBoxs) { cb.SelectedIndex = 0; }
        }

        public string ChName { get { return uC_Ch1.ChName; } set { uC_Ch1.ChName = value; } }

        public string ChComment { get { return uC_Ch1.ChComment; } set { uC_Ch1.ChComment = value; } }

        public char DataCategory
        {
            get
            {
                // Text matching no entry, such as an empty box, yields lowercase 'a', which is
                // neither key.
                if (!DataCategoryDic.ContainsValue(cbDataCategory.Text))
                {
                    return 'a';
                }
                return DataCategoryDic
                    .First(ele => ele.Value == cbDataCategory.Text).Key;
            }
            set
            {
                if (DataCategoryDic.ContainsKey(value))
                {
                    cbDataCategory.Text = DataCategoryDic[value];
                }
                else
                {
                    // An unknown key falls back to the first dictionary entry rather than leaving
                    // the box unchanged.
                    cbDataCategory.Text = DataCategoryDic.First().Value;
                }
            }
        }

        public List<string> StartCode
        {
            get
            {
                // Always four entries in box order; unused positions come back as empty strings.
                var results = new List<string>() { cbStartCode1.Text, cbStartCode2.Text, cbStartCode3.Text, cbStartCode4.Text };
                return results;
            }
            set
            {
                // A shorter list clears the remaining boxes, e.g. two entries fill boxes 1 and 2
                // and set 3 and 4 to ""; entries past the fourth are ignored, and a null list
                // throws on value.Count.
                for (int i = 1; i <= 4; i++)
                {
                    string setValue = "";
                    if (i - 1 < value.Count)
                    {
                        setValue = value[i - 1];
                    }

                    switch (i)
                    {
                        case 1: cbStartCode1.Text = setValue; break;
                        case 2: cbStartCode2.Text = setValue; break;
                        case 3: cbStartCode3.Text = setValue; break;
                        case 4: cbStartCode4.Text = setValue; break;
                    }
                }
            }
        }

        public List<string> EndCode
        {
            get
            {
                var results = new List<string>() { cbEndCode1.Text, cbEndCode2.Text, cbEndCode3.Text, cbEndCode4.Text };
                return results;
            }
            set
            {
                // Same padding and truncation rules as StartCode, applied to the end boxes.
                for (int i = 1; i <= 4; i++)
                {
                    string setValue = "";
                    if (i - 1 < value.Count)
                    {
                        setValue = value[i - 1];
                    }

                    switch (i)
                    {
                        case 1: cbEndCode1.Text = setValue; break;
                        case 2: cbEndCode2.Text = setValue; break;
                        case 3: cbEndCode3.Text = setValue; break;
                        case 4: cbEndCode4.Text = setValue; break;
                    }
                }
            }
        }

        /// <summary>
        /// The bound lists hold plain values, so SelectedValue is the item itself; the cast would
        /// throw if nothing were selected.
        /// </summary>
        public int Baudrate { get { return (int)cbBaudrate.SelectedValue; } set { cbBaudrate.SelectedItem = value; } }

        public int DataLength { get { return (int)cbDataLength.SelectedValue; } set { cbDataLength.SelectedItem = value; } }

        public int StopBit { get { return (int)cbStopBit.SelectedValue; } set { cbStopBit.SelectedItem = value; } }

        public string Parity { get { return (string)cbParity.SelectedValue; } set { cbParity.SelectedItem = value; } }

        public bool ValidateStartCode(out string errorMsg)
        {
            return ValidateCode(Msg.スタート, out errorMsg, new List<ComboBox>() { cbStartCode1, cbStartCode2, cbStartCode3, cbStartCode4 });
        }

        public bool ValidateEndCode(out string errorMsg)
        {
            return ValidateCode(Msg.エンド, out errorMsg, new List<ComboBox>() { cbEndCode1, cbEndCode2, cbEndCode3, cbEndCode4 });
        }

        /// <summary>
        /// Both checks always run, so the message can hold two lines, each starting with codeKind
        /// and ending in a newline; errorMsg stays empty when valid.
        /// </summary>
        private bool ValidateCode(string codeKind, out string errorMsg, List<ComboBox> startCodes)
        {
            bool isValid = true;
            errorMsg = string.Empty;

            if (!checkLeftAligned(startCodes))
            {
                errorMsg += codeKind + Msg.コードが左詰めになっていません + Environment.NewLine;
                isValid = false;
            }

            string errorCodes;
            if (!checkCode(startCodes, out errorCodes))
            {
                // Any invalid codes are wrapped in dashes, e.g. codeKind + sentence + " -\"AB\",
                // -".
                errorMsg += codeKind + Msg.コードに不正な値が入っています + " -" + errorCodes + "-" + Environment.NewLine;
                isValid = false;
            }
            return isValid;
        }

        private bool checkCode(List<ComboBox> codeList, out string errorCodes)
        {
            bool isValid = true;
            errorCodes = string.Empty;
            foreach (ComboBox cb in codeList)
            {
                var code = cb.Text;
                // Texts of zero or one character pass without lookup; only longer texts must be
                // keys of SCIBoard.AsciiCodeDic, and each one that is not gets appended quoted
                // with a trailing comma.
                if (code.Length <= 1)
                {
                    //loopを続ける。
                }
                else if (!NX2K_Project_Navigator.BoardInformation.SCIBoard.AsciiCodeDic.ContainsKey(code))
                {
                    errorCodes += "\"" + code + "\", ";
                    isValid = false;
                }
            }
            return isValid;
        }

        //コードが左つめで入力されているか
        private bool checkLeftAligned(List<ComboBox> codeList)
        {
            // Once an empty box is seen, any later non-empty box fails the check: {"A","","B",""}
            // fails, {"A","B","",""} passes, and all-empty passes.
            bool isValid = true;
            bool isBlanked = false;
            foreach (ComboBox cb in codeList)
            {
                if (cb.Text != string.Empty)
                {
                    if (isBlanked)
                    {
                        isValid = false;
                    }
                }
                else
                {
                    isBlanked = true;
                }
            }
            return isValid;
        }
    }
}
