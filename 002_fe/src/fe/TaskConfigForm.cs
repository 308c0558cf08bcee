/*
 * A fixed dialog that edits a flow's name, kind, startup and emergency-stop settings through
 * public controls the caller reads after it closes. Each combo starts at its first item, and
 * AddRow places a label and its control on 28 px rows. OK stays disabled until
 * Module1.IsValidFileName accepts the name; OK and Cancel close the dialog through their
 * DialogResult values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace fe
{
    /// <summary>
    /// フロー（タスク）の設定：名称・種別・起動時・非常停止時
    /// </summary>
    public partial class TaskConfigForm : Form
    {
        /// <summary>起動時コンボの添え字（停止／起動）</summary>
        public const int COMBOSU_STOP = 0;
        /// <summary>
        /// Matches the item order of comboBoxStartup below: not auto start is 0, auto start is 1.
        /// </summary>
        public const int COMBOSU_START = 1;
        /// <summary>非常停止時コンボの添え字（停止／継続）</summary>
        public const int COMBOEY_STOP = 0;
        /// <summary>
        /// Matches comboBoxEmergency: stop is 0, continue is 1.
        /// </summary>
        public const int COMBOEY_CONTINUE = 1;

        /// <summary>
        /// Fixed captions for the labels and the cancel button; the other texts come from
        /// resources.
        /// </summary>
        static class Msg
        {
            public const string 名称 = "名称";
            public const string 種別 = "種別";
            public const string 起動時 = "起動時";
            public const string 非常停止時 = "非常停止時";
            public const string キャンセル = "キャンセル";
        }

        public TextBox textBox_task_name;
        /// <summary>種別（通常／非常停止／サブルーチン：FlowDocument.TS_* の順）</summary>
        public ComboBox comboBoxType;
        public ComboBox comboBoxStartup;
        public ComboBox comboBoxEmergency;
        public Button buttonOK;

        public TaskConfigForm()
        {
            Text = Resources.GetString("IDS_FLOWCHART_EDITOR");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 160);

            textBox_task_name = new TextBox();
            comboBoxType = NewCombo(new string[] {
                Resources.GetString("IDS_TS_NORMAL"), Resources.GetString("IDS_TS_EMERGENCY_STOP"),
                Resources.GetString("IDS_TS_SUBROUTINE") });
            comboBoxStartup = NewCombo(new string[] {
                Resources.GetString("IDS_TS_NOT_AUTO_START"), Resources.GetString("IDS_TS_AUTO_START") });
            comboBoxEmergency = NewCombo(new string[] {
                Resources.GetString("IDS_TS_STOP"), Resources.GetString("IDS_TS_CONTINUE") });
            AddRow(Msg.名称, textBox_task_name, 0);
            AddRow(Msg.種別, comboBoxType, 1);
            AddRow(Msg.起動時, comboBoxStartup, 2);
            AddRow(Msg.非常停止時, comboBoxEmergency, 3);

            buttonOK = new Button();
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.SetBounds(130, 128, 75, 24);
            // Starts disabled because the name box starts empty; assigning a different Text from
            // code raises TextChanged and re-evaluates it.
            buttonOK.Enabled = false;
            Button buttonCancel = new Button();
            buttonCancel.Text = Msg.キャンセル;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(215, 128, 75, 24);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            // Enter and Esc press these buttons, and their DialogResult closes the dialog with
            // that result.
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;

            // 名称はファイル名になるので、使えない文字は打てず、空や不正な名称では OK できない
            textBox_task_name.KeyPress += delegate(object sender, KeyPressEventArgs e) { Module1.FilterFileNameKeyPress(e); };
            // Every change re-checks the whole name, so pasted text is judged too.
            textBox_task_name.TextChanged += delegate { buttonOK.Enabled = Module1.IsValidFileName(textBox_task_name.Text); };
        }

        ComboBox NewCombo(string[] items)
        {
            ComboBox combo = new ComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Items.AddRange(items);
            // Index 0 is preselected, so a new flow defaults to the normal kind, no auto start and
            // stop on emergency.
            combo.SelectedIndex = 0;
            return combo;
        }

        void AddRow(string label_text, Control control, int row)
        {
            Label label = new Label();
            label.Text = label_text;
            // Rows step 28 px: labels sit at y 12, 40, 68 and 96 with controls 2 px higher, the
            // last row starting at 94 above the buttons at 128.
            label.SetBounds(10, 12 + row * 28, 90, 20);
            control.SetBounds(105, 10 + row * 28, 185, 20);
            Controls.Add(label);
            Controls.Add(control);
        }
    }
}
