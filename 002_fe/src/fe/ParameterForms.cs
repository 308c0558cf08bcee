/*
 * Builds, in code, the windows and controls that edit part, task and property parameters. The
 * list, axis and property windows and ParameterPartDetailControl all use the grid made by NewGrid.
 * ParameterForm, the axis window and the calculation help window hide instead of closing when the
 * user closes them, so the same instance can be shown again. The two editing controls filter typed
 * characters for numeric cells, and ChangePartsHelp maps a palette display name back to its
 * resource key to build a help path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace fe
{
    /// <summary>
    /// パーツパラメータウインドウ（panel1 にパーツ／タスクのコントロールを載せる）
    /// </summary>
    public class ParameterForm : Form
    {
        public Panel panel1;

        public ParameterForm()
        {
            panel1 = new Panel();
            // Fill docking lets the hosted part or task control grow with the window.
            panel1.Dock = DockStyle.Fill;
            Controls.Add(panel1);
            Text = Resources.GetString("IDS_PARAMETER");
            ClientSize = new Size(320, 360);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            // With Manual, the form appears at its Location property instead of a system-chosen
            // place.
            StartPosition = FormStartPosition.Manual;
            FormClosing += delegate(object sender, FormClosingEventArgs e)
            {
                // 閉じるボタンでは隠すだけ（MainForm の終了時にアプリ終了として閉じる）
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    // Cancelling keeps the window and its controls alive, so a later Show reuses
                    // them.
                    e.Cancel = true;
                    Hide();
                }
            };
        }

        /// <summary>
        /// パレットの項目名（リソースの表示名）からヘルプのトピックを求める
        /// 例：「演算式」（IDS_OPERATION_CALCEXP）→ Help\FlowChartEditor\Parts\OPERATION_CALCEXP.htm
        /// </summary>
        public static string ChangePartsHelp(string partsName)
        {
            // Loads the resource set for the current UI culture, creating it if needed and falling
            // back to parent cultures.
            System.Resources.ResourceSet set = Properties.Resources.ResourceManager.GetResourceSet(
                System.Globalization.CultureInfo.CurrentUICulture, true, true);
            if (set != null)
            {
                // Entries come in no defined order, so if two keys share one display text,
                // whichever is met first decides the topic.
                foreach (System.Collections.DictionaryEntry entry in set)
                {
                    string key = (string)entry.Key;
                    // Values that are not strings become null through 'as' and never match; the
                    // key must also start with IDS_.
                    if (key.StartsWith("IDS_") && (entry.Value as string) == partsName)
                    {
                        // Substring(4) strips "IDS_", e.g. a match on IDS_PARAMETER gives
                        // Help\FlowChartEditor\Parts\PARAMETER.htm.
                        return @"Help\FlowChartEditor\Parts\" + key.Substring(4) + ".htm";
                    }
                }
            }
            // Reached when the set is null or no string resource equals partsName; the name itself
            // then becomes the file name.
            return @"Help\FlowChartEditor\Parts\" + partsName + ".htm";
        }
    }

    /// <summary>
    /// 一覧形式のパラメータウインドウ
    /// </summary>
    public class ParameterForm_List : Form
    {
        public DataGridView dataGridView1;

        /// <summary>
        /// Unlike ParameterForm, no FormClosing handler is attached, so a user close is not turned
        /// into a hide.
        /// </summary>
        public ParameterForm_List()
        {
            dataGridView1 = ParameterPartDetailControl.NewGrid();
            Controls.Add(dataGridView1);
            Text = Resources.GetString("IDS_PARAMETER");
            ClientSize = new Size(360, 320);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
        }
    }

    /// <summary>
    /// 軸パーツのパラメータウインドウ（dataGridView1：パラメータ、dataGridView2：軸一覧）
    /// </summary>
    public class ParameterForm_Axis : Form
    {
        public DataGridView dataGridView1;
        public DataGridView dataGridView2;

        public ParameterForm_Axis()
        {
            // BindingContext は先に作る（Mono は初めて選択肢の編集を始めたときに作り、両グリッドの現在セルを先頭行へ戻すため、一覧の選択が変わって編集中のグリッドが作り直される）
            BindingContext = new BindingContext();
            dataGridView1 = ParameterPartDetailControl.NewGrid();
            // The axis list has one non-sortable column filling its 140 px width, and users cannot
            // add or delete rows.
            dataGridView2 = new DataGridView();
            dataGridView2.Dock = DockStyle.Left;
            dataGridView2.Width = 140;
            dataGridView2.AllowUserToAddRows = false;
            dataGridView2.AllowUserToDeleteRows = false;
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnCount = 1;
            dataGridView2.Columns[0].HeaderText = Resources.GetString("IDS_AXIS_SELECTION");
            dataGridView2.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView2.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            // Docking follows collection order from the back: the Left list, added last, claims
            // its 140 px first and the Fill grid takes the rest; the reverse order would let the
            // Fill grid overlap the list.
            Controls.Add(dataGridView1);
            Controls.Add(dataGridView2);
            Text = Resources.GetString("IDS_PARAMETER");
            ClientSize = new Size(520, 360);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            // Same hide-on-user-close handling as ParameterForm, so axis selections survive a
            // close.
            FormClosing += delegate(object sender, FormClosingEventArgs e)
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    Hide();
                }
            };
        }
    }

    /// <summary>
    /// パーツ割付詳細（パラメータ名・値・編集可否の3列）
    /// </summary>
    public class ParameterPartDetailControl : UserControl
    {
        public DataGridView dataGridView1;

        public ParameterPartDetailControl()
        {
            dataGridView1 = NewGrid();
            Controls.Add(dataGridView1);
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Every caller gets a new grid with fixed rows and no sorting, so row positions stay as
        /// the code filled them.
        /// </summary>
        internal static DataGridView NewGrid()
        {
            DataGridView dgv = new DataGridView();
            dgv.Dock = DockStyle.Fill;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.RowHeadersVisible = false;
            // Setting ColumnCount creates three text box columns, which indexes 0, 1 and 2 below
            // refer to.
            dgv.ColumnCount = 3;
            dgv.Columns[0].HeaderText = Resources.GetString("IDS_PARAMETER");
            dgv.Columns[1].HeaderText = Resources.GetString("IDS_VALUE");
            // The value column takes whatever width the name column leaves.
            dgv.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // 3列目は編集可／不可のフラグ（表示しない）
            dgv.Columns[2].Visible = false;
            // パラメータは行位置で読むため、ヘッダのクリックで並べ替えない
            foreach (DataGridViewColumn column in dgv.Columns)
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            return dgv;
        }
    }

    /// <summary>
    /// タスク設定（種別表示・起動時・非常停止時）
    /// </summary>
    public class ParameterTaskControl : UserControl
    {
        public Label label_TaskType;
        public ComboBox comboBoxStartup;
        public ComboBox comboBoxEmergency;

        public ParameterTaskControl()
        {
            label_TaskType = new Label();
            label_TaskType.SetBounds(8, 8, 280, 20);
            // Only the type label and the two combos are kept as fields; these captions never
            // change after construction.
            Label label_su = new Label();
            label_su.SetBounds(8, 36, 120, 20);
            label_su.Text = Resources.GetString("IDS_TS_AUTO_START");
            comboBoxStartup = new ComboBox();
            // DropDownList allows only the listed items, so SelectedIndex maps directly to the
            // TaskConfigForm constants.
            comboBoxStartup.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxStartup.SetBounds(130, 34, 150, 20);
            // TaskConfigForm.COMBOSU_STOP / COMBOSU_START の順
            comboBoxStartup.Items.AddRange(new object[] {
                Resources.GetString("IDS_TS_NOT_AUTO_START"), Resources.GetString("IDS_TS_AUTO_START") });
            Label label_ey = new Label();
            label_ey.SetBounds(8, 64, 120, 20);
            label_ey.Text = Resources.GetString("IDS_TS_EMERGENCY_STOP_SELECT");
            comboBoxEmergency = new ComboBox();
            comboBoxEmergency.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxEmergency.SetBounds(130, 62, 150, 20);
            // TaskConfigForm.COMBOEY_STOP / COMBOEY_CONTINUE の順
            comboBoxEmergency.Items.AddRange(new object[] {
                Resources.GetString("IDS_TS_STOP"), Resources.GetString("IDS_TS_CONTINUE") });
            Controls.AddRange(new Control[] { label_TaskType, label_su, comboBoxStartup, label_ey, comboBoxEmergency });
            Dock = DockStyle.Fill;
            // Starts hidden and shows only when its host sets it visible.
            Visible = false;
        }
    }

    /// <summary>
    /// 演算式パーツのヘルプ（使える演算子・関数の一覧）
    /// </summary>
    public class ParameterForm_CalcExpHelp : Form
    {
        public ParameterForm_CalcExpHelp()
        {
            TextBox text = new TextBox();
            text.Multiline = true;
            text.ReadOnly = true;
            text.Dock = DockStyle.Fill;
            text.ScrollBars = ScrollBars.Vertical;
            // Lines are joined with CR LF because a multiline TextBox breaks lines only on that
            // pair.
            text.Text = string.Join("\r\n", new string[] {
                "+  -  *  /  %", "&  |  ^  ~  <<  >>", "( )",
                "ABS( )  SQRT( )  SIN( )  COS( )  TAN( )  ASIN( )  ACOS( )  ATAN( )",
                "[code]name : UM (Ctrl+Space)" });
            Controls.Add(text);
            Text = Resources.GetString("IDS_OPERATION_CALCEXP");
            ClientSize = new Size(360, 160);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            // Hidden instead of closed, as in ParameterForm, so the help stays ready to reopen.
            FormClosing += delegate(object sender, FormClosingEventArgs e)
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    Hide();
                }
            };
        }
    }

    /// <summary>
    /// 数値（小数可）だけを受け付けるセル編集コントロール
    /// </summary>
    public class DataGridViewNVEditingControl : DataGridViewTextBoxEditingControl
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control characters such as Backspace pass, and char.IsDigit also accepts non-ASCII
            // digits such as full-width ones; each keystroke is judged alone, so sign and dot
            // positions are left to later handling.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && "+-.".IndexOf(e.KeyChar) < 0)
            {
                // Handled set to true drops the character, and return skips the base handler so
                // the text box never sees it.
                e.Handled = true;
                return;
            }
            base.OnKeyPress(e);
        }
    }

    /// <summary>
    /// 整数だけを受け付けるセル編集コントロール
    /// </summary>
    public class DataGridViewIVEditingControl : DataGridViewTextBoxEditingControl
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Same filter for integers: only control characters, digits and '-' pass, so '+' and
            // '.' are dropped.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-')
            {
                e.Handled = true;
                return;
            }
            base.OnKeyPress(e);
        }
    }
}

namespace fe
{
    /// <summary>
    /// プロパティウインドウ（選択パーツ／用紙の設定、button1 で適用）
    /// </summary>
    public class PropertyForm : Form
    {
        public DataGridView dataGridView1;
        public Button button1;

        public PropertyForm()
        {
            dataGridView1 = ParameterPartDetailControl.NewGrid();
            button1 = new Button();
            button1.Text = "OK";
            button1.Dock = DockStyle.Bottom;
            // The Fill grid is added before the Bottom button so the button docks first and the
            // grid fills the space above it.
            Controls.Add(dataGridView1);
            Controls.Add(button1);
            Text = Resources.GetString("IDS_PROPERTY");
            ClientSize = new Size(300, 240);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
        }
    }

    /// <summary>
    /// 文字列用のテキストセル（編集コントロールは DataGridViewStrEditingControl）
    /// </summary>
    public class DataGridViewStrCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            // The grid creates an editing control of this type whenever a cell of this class
            // enters edit mode.
            get { return typeof(DataGridViewStrEditingControl); }
        }
    }
}
