/*
 * Implements the calculation-expression parameter dialog: a multi-line expression box with a
 * Ctrl+Space completion list, a unit combo box whose entries have the form "[digits]name", and a
 * comment box. Ctrl+Space takes the word left of the caret, fills listBox1 with matching comboBox1
 * entries, and places the list near the caret. Enter or double-click on the list writes the chosen
 * name back in place of that word. Closing only hides the form, so the same instance is kept and
 * shown again. The unit combo box is checked and rebuilt whenever Enter is pressed in it or it
 * loses focus.
 */
using System;
using System.Windows.Forms;

using System.Collections.Generic;
using System.Drawing;
using Form = System.Windows.Forms.Form;

namespace fe
{
    public partial class ParameterForm_CalcExp : Form
    {
        /// <summary>
        /// Win32 extended window style bit that is ORed into the window's creation parameters
        /// below.
        /// </summary>
        private const int WS_EX_TOOLWINDOW = 0x00000080;

        //カーソルの現在位置
        private int m_textCursorPos;

        private ParameterForm_CalcExpHelp m_helpForm;

        /// <summary>
        /// Layout values captured right after InitializeComponent: MoveListBox uses the saved Y as
        /// the top of the first text row and the saved width as the list's minimum width.
        /// </summary>
        private Point m_listBox1_InitPoint;
        private Size m_liseBox1_InitSize;

        public ParameterForm_CalcExp()
        {
            //必要なデザインの作成
            InitializeComponent();

            //初期位置・サイズを保存
            m_listBox1_InitPoint = this.listBox1.Location;
            m_liseBox1_InitSize = this.listBox1.Size;
            m_helpForm = new ParameterForm_CalcExpHelp();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;

                // Because this is applied in CreateParams, it takes effect only when the window
                // handle is created.
                param.ExStyle |= WS_EX_TOOLWINDOW; // タスクバーに表示しないようにするには「|= 0x00000080」とする。

                return param;
            }
        }



        //--------------
        //Cancelボタン
        //--------------
        private void button2_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which cancels the close and hides the form instead.
            this.Close();
        }

        //---------------
        //クローズボタン
        //--------------
        private void ParameterForm_CalcExp_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling keeps the form and its controls alive, so values set in them stay until
            // InitCtrl resets them.
            e.Cancel = true;
            FormHide();
        }

        //-------------------
        //形状が非表示になったとき
        //-------------------
        public void FormHide()
        {
            this.Visible = false;

            //リストを非表示に
            listBox1.Visible = false;
        }

        //Ctrl＋Spaceを押すと補助リストを表示
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // SuppressKeyPress below stops the space itself from being typed into the expression.
            if ((e.KeyCode == Keys.Space) && (e.Control == true))
            {
                m_textCursorPos = textBox1.SelectionStart;

                // Only the text left of the caret is used as the prefix, so a caret in mid-word
                // completes just the left part.
                string strFind = SearchInputString(textBox1.Text, m_textCursorPos);

                listBox1.Items.Clear();
                // An empty prefix matches every entry, since every string starts with "".
                listBox1.Items.AddRange(SearchUM(strFind));

                // The list is sized and placed after it is filled, because its width depends on
                // the longest item.
                MoveListBox(textBox1.Text, m_textCursorPos);
                listBox1.Visible = true;
                listBox1.Focus();

                e.SuppressKeyPress = true;
            }
        }

        // リストボックス内でEnterキーが押されたら
        private void listBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
            {
                // Double-click takes the same path, so both ways of choosing behave alike.
                ListBox_EnterKeyDown();
            }
        }

        //フォーカスを失ったら
        private void listBox1_Leave(object sender, EventArgs e)
        {
            // Also runs after a choice is made, because ListBox_EnterKeyDown moves focus back to
            // the text box.
            listBox1.Visible = false;
            textBox1.Focus();
        }

        //ダブルクリック時
        private void listBox1_DoubleClick(object sender, EventArgs e)
        {
            ListBox_EnterKeyDown();
        }

        //候補リストにカーソルまでに入力されている文字列を返す。
        private string SearchInputString(string text, int cursor)
        {
            string ret = "";

            if (0 < cursor)
            {
                // Walks left from the character before the caret and prepends each character until
                // an operator, space or line break is met. Example: text "a+bc", cursor 4 reads
                // 'c', then 'b', stops at '+', and returns "bc"; cursor 0 returns "".
                for (int i = cursor - 1; 0 <= i; --i)
                {
                    string str = text.Substring(i, 1);

                    if ((str == "+") ||
                        (str == "-") ||
                        (str == "/") ||
                        (str == "*") ||
                        (str == "(") ||
                        (str == ")") ||
                        (str == "$") ||
                        (str == "%") ||
                        (str == "^") ||
                        (str == "@") ||
                        (str == " ") ||
                        (str == "\r") ||
                        (str == "\n"))
                    {
                        break;
                    }

                    ret = str + ret;
                }
            }

            return ret;
        }


        private string[] SearchUM(string text)
        {
            List<string> ul = new List<string>();

            int len = text.Length;
            int itemCount = this.comboBox1.Items.Count;
            for (int i = 0; i < itemCount; i++)
            {
                string temp = this.comboBox1.Items[i].ToString();
                // Keeps only the part after the first ']'. "[0000012]kg" becomes "kg", so the
                // prefix is matched against the name and not the code, but the full entry is what
                // gets listed.
                temp = temp.Substring(temp.IndexOf(']') + 1, temp.Length - temp.IndexOf(']') - 1);
                if ((len <= temp.Length) && temp.StartsWith(text))
                {
                    ul.Add(this.comboBox1.Items[i].ToString());
                }
            }

            return ul.ToArray();
        }

        //選択された項目を TextBox に反映すると同時に、リストを非表示にする
        private int SetSelectedUMName()
        {
            int newCursor = m_textCursorPos;

            if (listBox1.SelectedItem != null)
            {
                string strSelect = listBox1.SelectedItem.ToString();

                if ("" != strSelect)
                {
                    int cursor = m_textCursorPos;
                    string text = this.textBox1.Text;
                    // Holds the text from the caret to the end; despite the name it is the part
                    // right of the caret, and it is appended after the inserted name.
                    string leftText = text.Substring(cursor, text.Length - cursor);

                    strSelect = strSelect.Substring(strSelect.IndexOf(']') + 1, strSelect.Length - strSelect.IndexOf(']') - 1);

                    if (0 < cursor)
                    {
                        // Finds the start of the word being replaced. The i == 0 condition makes
                        // this loop always break, so newCursor is always set once the cursor is
                        // positive.
                        for (int i = cursor - 1; 0 <= i; --i)
                        {
                            string str = text.Substring(i, 1);
                            if ((str == "+") ||
                                (str == "-") ||
                                (str == "/") ||
                                (str == "*") ||
                                (str == "(") ||
                                (str == ")") ||
                                (str == "%") ||
                                (str == "^") ||
                                (str == "@") ||
                                (str == "$") ||
                                (str == " ") ||
                                (str == "\r") ||
                                (str == "\n") ||
                                (i == 0))
                            {
                                if ((str == "+") ||
                                    (str == "-") ||
                                    (str == "/") ||
                                    (str == "*") ||
                                    (str == "(") ||
                                    (str == ")") ||
                                    (str == "%") ||
                                    (str == "^") ||
                                    (str == "@") ||
                                    (str == "$") ||
                                    (str == " ") ||
                                    (str == "\r") ||
                                    (str == "\n"))
                                {
                                    // A separator found: keep it and everything before it.
                                    // Example: "a+bc+d", cursor 4, pick "[0000003]bcd": the prefix
                                    // is "a+", the text becomes "a+bcd" plus "+d", and newCursor
                                    // is 5.
                                    text = text.Substring(0, i + 1);
                                    text += strSelect;
                                }
                                else
                                {
                                    // Reached the first character without a separator, so the
                                    // whole word from index 0 is replaced.
                                    text = text.Substring(0, i);
                                    text += strSelect;
                                }

                                newCursor = text.Length;
                                text += leftText;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Caret at the start: the name is placed before the entire existing text.
                        text = strSelect;
                        newCursor = text.Length;
                        text += leftText;
                    }
                    this.textBox1.Text = text;
                }
            }

            // If nothing was selected, the caret goes back to where it was when the list opened.
            return newCursor;
        }

        //Enterキーを押された時の処理
        private void ListBox_EnterKeyDown()
        {
            // Assigning textBox1.Text resets the caret, so SelectionStart is set only after the
            // text has been replaced and focus returned.
            listBox1.Visible = false;
            int newCursor = SetSelectedUMName();
            textBox1.Focus();
            textBox1.SelectionStart = newCursor;
        }

        //リストボックスを移動
        private void MoveListBox(string text, int cursor)
        {
            int i;
            string str;

            int startIndex = 0;
            SizeF strSize = new SizeF();

            //サイズを初期化
            int maxStrWidth = m_liseBox1_InitSize.Width;

            //表示文字列を最大文字列から幅調整
            for (i = 0; i < listBox1.Items.Count; ++i)
            {
                // Widens the list to the widest item but caps it at 50 pixels narrower than the
                // form, stopping once the cap is reached.
                strSize = GetStringSize(500, "MS UI Gothic", 9, listBox1.Items[i].ToString());

                if (maxStrWidth < strSize.Width)
                {
                    maxStrWidth = (int)strSize.Width;
                }

                if ((this.Size.Width - 50) < maxStrWidth)
                {
                    maxStrWidth = this.Size.Width - 50;
                    break;
                }
            }

            // Adds 23 pixels to the measured text width.
            listBox1.Size = new Size(maxStrWidth + 23, listBox1.Size.Height);

            //位置を再設定
            //TextBox 内の改行コードから1行で最初のリストボックス表示位置を決定する。
            string[] textLine = text.Split('\n');       //行ごとに取得

            //カーソルがどの行にあるかを探しながら、Ｙ方向の移動先を探す。
            int calcCursor = cursor;
            // Finds the line holding the caret and the caret's column in it. Example: "ab\r\ncd"
            // splits into "ab\r" and "cd"; for cursor 5 the first line takes 4 (its length plus
            // the '\n'), leaving row 1, column 1. Line lengths include any '\r'.
            for (i = 0; i < textLine.Length; ++i)
            {
                //カーソルが行内に
                if (calcCursor <= textLine[i].Length)
                {
                    startIndex = i;
                    break;
                }
                //カーソルが行外にあるとき
                calcCursor -= (textLine[i].Length + 1);      //カーソル移動分マイナス
            }

            // This size, of the whole caret line, sets both the horizontal offset and the row
            // height used below.
            strSize = GetStringSize(500, "MS UI Gothic", 9, textLine[startIndex]);

            //文字列が空のとき
            if (strSize.Height == 0)
            {
                SizeF tmp = GetStringSize(500, "MS UI Gothic", 9, textLine[0]);
                strSize = new SizeF(strSize.Width, tmp.Height);
            }

            //カーソルより件数が大きいとき
            //リストを表示する場合は単語途中で
            if (0 < calcCursor)
            {
                // This separator set has no space or line breaks, unlike SearchInputString's.
                for (i = calcCursor - 1; 0 <= i; --i)
                {
                    str = textLine[startIndex].Substring(i, 1);

                    if ((str == "+") ||
                        (str == "-") ||
                        (str == "/") ||
                        (str == "*") ||
                        (str == "(") ||
                        (str == ")") ||
                        (str == "$") ||
                        (str == "%") ||
                        (str == "^") ||
                        (str == "@") ||
                        (i == 0))
                    {
                        //文字列を調整して左端で検索済みの文字列の次＋左端から
                        textLine[startIndex] = textLine[startIndex].Substring(0, ((i == 0) ? i : i + 1));

                        int x = textBox1.Location.X;
                        x += ((int)strSize.Width - 3);

                        // If the list would pass the right edge of the form, it is pulled back to
                        // end 20 pixels inside it.
                        if ((this.Size.Width - this.listBox1.Size.Width) < x)
                        {
                            x = this.Size.Width - this.listBox1.Size.Width - 20;
                        }

                        // Vertical placement stops at the third row. Example: caret on row 4 with
                        // rows 12 pixels high gives saved Y plus 24.
                        if (2 < startIndex)
                        {
                            startIndex = 2;
                        }


                        listBox1.Location = new Point(x, m_listBox1_InitPoint.Y + (int)(strSize.Height * startIndex));

                        break;
                    }
                }
            }
            else
            {
                {
                    // Caret at column 0: the same placement, without the word scan.
                    int x = textBox1.Location.X;
                    x += ((int)strSize.Width - 3);

                    if ((this.Size.Width - this.listBox1.Size.Width) < x)
                    {
                        x = this.Size.Width - this.listBox1.Size.Width - 20;
                    }

                    if (2 < startIndex)
                    {
                        startIndex = 2;
                    }

                    listBox1.Location = new Point(x, m_listBox1_InitPoint.Y + (int)(strSize.Height * startIndex));
                }
            }
        }

        //文字列の横幅を調べる
        public SizeF GetStringSize(int max, string fontStr, int charSize, string text)
        {
            // Measures on a max-by-max scratch bitmap. MeasureString wraps at a layout width of
            // max, so text wider than that comes back taller rather than wider. All GDI objects
            // are disposed before returning.
            Bitmap bm = new Bitmap(max, max);
            Graphics g = Graphics.FromImage(bm);
            Font font = new Font(fontStr, charSize);
            //汎用的な StringFormat オブジェクト
            StringFormat sf = new StringFormat();
            //0,0 の地点に、文字列を、書式を適応して仮描画してみる
            g.DrawString(text, font, Brushes.Black, 0, 0, sf);
            //MeasureStringで、最初に貰ったサイズと、書いた結果のサイズより縦と横の大きさを算出
            //MeasureString(stringText, fonts, 描きたい領域横サイズ(横書きの場合)分からない場合はint.MaxValue, sf)
            SizeF strSize = g.MeasureString(text, font, max, sf);

            sf.Dispose();
            font.Dispose();
            g.Dispose();
            bm.Dispose();
            sf = null;
            font = null;
            g = null;
            bm = null;

            return strSize;
        }

        //単位文字列と単位文字列配列を入力
        //単位名を返す
        //ユニークな文字列を返したコンボボックスに上乗せする。
        private string UMInputCheck(string newUM, ref ComboBox cbc)
        {
            // Checks typed unit text against the combo entries and rebuilds the list. It returns
            // the matching entry, or "" when nothing matches, and callers put that into the combo
            // text.
            string addItemStr = "";
            // One spare slot at the end holds a newly created code entry; otherwise it stays ""
            // and is skipped when the list is rebuilt.
            string[] items = new string[cbc.Items.Count + 1];
            string[] tmps = new string[cbc.Items.Count];   //単位定義の取り出し用
            string[] codes = new string[cbc.Items.Count];  //コード定義の取り出し用
            int i;
            int code = -1;                //入力した単位のコード番号（0～9999999）
            int findCode = -1;            //単位リストの各単位のコード番号（0～9999999）
            bool find = false;            //入力値の達成フラグ
            string tmp;

            string[] tmp2;
            string text = newUM;

            for (i = 0; i < (items.Length - 1); ++i)
            {
                items[i] = cbc.Items[i].ToString();
                // Drops the leading character and splits at ']': "[0000012]kg" gives code
                // "0000012" and name "kg". Any other shape stores "" for both.
                tmp2 = items[i].Substring(1, items[i].Length - 1).Split(']');
                codes[i] = ((tmp2.Length == 2) ? tmp2[0] : "");
                tmps[i] = ((tmp2.Length == 2) ? tmp2[1] : "");
            }
            items[i] = "";

            text = text.Replace("[", "");
            text = text.Replace("]", "");

            // Brackets are removed first, so "[42]" and "42" both parse as code 42.
            find = int.TryParse(text, out code);

            //コードチェック
            if (find)
            {
                // A code of zero or below matches nothing, and "" is returned.
                if (1 <= code)
                {
                    for (i = 0; i < codes.Length; ++i)
                    {
                        // Codes are compared as numbers, so 42 matches "[0000042]".
                        find = int.TryParse(codes[i], out findCode);
                        if (find && (code == findCode))
                        {
                            addItemStr = items[i];
                            break;
                        }
                    }

                    if (addItemStr == "")
                    {
                        // An unknown code is added as a code-only entry padded to seven digits,
                        // "[0000042]", and the array is sorted so it takes its place in order.
                        items[items.Length - 1] = "[" + code.ToString("0000000") + "]";
                        addItemStr = items[items.Length - 1];
                        Array.Sort(items);
                    }
                }
            }
            else
            {
                for (i = 0; i < tmps.Length; ++i)
                {
                    // Text that is not a number matches either an entry's name part or the whole
                    // entry string.
                    if ((tmps[i] == newUM) || (items[i] == newUM))
                    {
                        addItemStr = items[i];
                        break;
                    }
                }
            }

            cbc.Items.Clear();
            for (i = 0; i < items.Length; ++i)
            {
                tmp = items[i];
                int len = tmp.IndexOf(']');

                // Code-only entries, where ']' is the last character, are dropped unless they are
                // the one just returned. Entering a new code therefore removes any earlier unnamed
                // code entry.
                if ((len == (tmp.Length - 1)) && (addItemStr != tmp))
                {
                    continue;
                }

                if (("" != tmp))
                {
                    cbc.Items.Add(items[i]);
                }
            }

            return addItemStr;
        }

        /// <summary>
        /// 単位が入力されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
            {
                // Replaces what was typed with the entry it resolved to, or clears it.
                comboBox1.Text = UMInputCheck(comboBox1.Text, ref comboBox1);
            }
        }

        /// <summary>
        /// フォーカス設定が外れた時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox1_Leave(object sender, EventArgs e)
        {
            comboBox1.Text = UMInputCheck(comboBox1.Text, ref comboBox1);
        }

        private void comboBox1_DropDown(object sender, EventArgs e)
        {
            int i;
            SizeF strSize = new SizeF();

            // The drop-down is never narrower than the combo box, and widens to the widest item
            // plus 20 pixels.
            int maxStrWidth = comboBox1.Size.Width;

            int itemCount = comboBox1.Items.Count;
            for (i = 0; i < itemCount; ++i)
            {
                strSize = GetStringSize(1000, "MS UI Gothic", 9, comboBox1.Items[i].ToString());

                if (maxStrWidth < strSize.Width + 20)
                {
                    maxStrWidth = (int)strSize.Width + 20;
                }
            }

            comboBox1.DropDownWidth = maxStrWidth;
        }

        /// <summary>
        /// ESCキーが押されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBox1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Hides the list without inserting anything, so the expression is left unchanged.
                listBox1.Visible = false;
                textBox1.Focus();
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // Opens a compiled help file at a relative path, on the topic page for this dialog.
            Help.ShowHelp(null, @"Manual\Help.chm", HelpNavigator.Topic, @"Help\FlowChartEditor\Parts\OPERATION_CALCEXP.htm");
            return;
        }

        private void ParameterForm_CalcExp_VisibleChanged(object sender, EventArgs e)
        {
            // When this form is hidden, a help form that is still showing is closed as well.
            if (this.Visible == false && m_helpForm != null && m_helpForm.Visible == true)
            {
                m_helpForm.Close();
            }
        }

        public void InitCtrl()
        {
            listBox1.Visible = false;
            this.comboBox1.Text = "";
            // Index 0 needs comboBox2 to have at least one item, or setting it throws.
            this.comboBox2.SelectedIndex = 0;
            this.textBox1.Text = "";
            this.textBox_comment.Text = "";
        }
    }
}
