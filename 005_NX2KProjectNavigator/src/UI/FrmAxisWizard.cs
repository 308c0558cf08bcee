/*
 * Edits an ExtensionBoard's properties page by page. The constructor copies every property value
 * into m_values and groups the property names by their "chN" prefix, one page per distinct prefix,
 * in order of first appearance. ShowPage always stores the visible page back into m_values before
 * it fills the grid with the next page, so edits survive paging. Finishing stores the last page,
 * clones the board and writes every collected value into the clone, which becomes BoardInfo;
 * cancelling leaves BoardInfo null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NX2K_Project_Navigator.BoardInformation;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// 軸設定ウィザード。軸（ch1～）ごとに1ページずつ、ボードの設定項目を順に確認・変更する。
    /// 完了で変更を写したボード（BoardInfo）を返す。キャンセルでは渡されたボードに手を付けない。
    /// </summary>
    public class FrmAxisWizard : Form
    {
        private static class Msg
        {
            public const string 軸設定ウィザード = "軸設定ウィザード";
            public const string 軸 = "軸";
            public const string 設定項目 = "設定項目";
            public const string 設定値 = "設定値";
            public const string 戻る = "< 戻る";
            public const string 次へ = "次へ >";
            public const string 完了 = "完了";
            public const string キャンセル = "キャンセル";
        }

        private ExtensionBoard m_board;
        /// <summary>
        /// Distinct channel keys in first-seen order. The index into this list is the page number,
        /// and the empty key stands for names without a channel number.
        /// </summary>
        private List<string> m_channels = new List<string>();
        /// <summary>
        /// Working copy of every property, keyed by full property name; the grid shows only one
        /// page of it at a time.
        /// </summary>
        private Dictionary<string, object> m_values = new Dictionary<string, object>();
        private int m_page;
        private Label lblPage;
        private DataGridView dgvProp;
        private Button btnBack;
        private Button btnNext;
        private Button btnFinish;

        /// <summary>
        /// 完了時に返すボード（元のボードの複製に変更を写したもの）
        /// </summary>
        public ExtensionBoard BoardInfo { get; private set; }

        public FrmAxisWizard(ExtensionBoard board)
        {
            m_board = board;
            foreach (string name in board.GetPropertyNameList())
            {
                m_values[name] = board.GetProperty(name);
                string ch = ChannelOf(name);
                if (!m_channels.Contains(ch))
                    m_channels.Add(ch);
            }

            this.Text = Msg.軸設定ウィザード;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Font = UISettings.FONT_M;
            this.ClientSize = new Size(520, 460);

            lblPage = new Label();
            lblPage.Font = UISettings.FONT_L_B;
            lblPage.SetBounds(12, 10, 496, 24);

            dgvProp = new DataGridView();
            dgvProp.SetBounds(12, 40, 496, 370);
            // Without the new-row placeholder, every grid row carries a property name in its Tag,
            // which StorePage relies on.
            dgvProp.AllowUserToAddRows = false;
            dgvProp.AllowUserToDeleteRows = false;
            dgvProp.RowHeadersVisible = false;
            DataGridViewTextBoxColumn colName = new DataGridViewTextBoxColumn();
            colName.HeaderText = Msg.設定項目;
            colName.ReadOnly = true;
            colName.Width = 240;
            DataGridViewTextBoxColumn colValue = new DataGridViewTextBoxColumn();
            colValue.HeaderText = Msg.設定値;
            colValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvProp.Columns.Add(colName);
            dgvProp.Columns.Add(colValue);

            btnBack = NewButton(Msg.戻る, 136);
            btnBack.Click += (s, e) => ShowPage(m_page - 1);
            btnNext = NewButton(Msg.次へ, 230);
            btnNext.Click += (s, e) => ShowPage(m_page + 1);
            btnFinish = NewButton(Msg.完了, 324);
            btnFinish.Click += btnFinish_Click;
            Button btnCancel = NewButton(Msg.キャンセル, 418);
            btnCancel.DialogResult = DialogResult.Cancel;
            this.CancelButton = btnCancel;

            this.Controls.Add(lblPage);
            this.Controls.Add(dgvProp);
            // On this first call the grid is still empty, so StorePage saves nothing.
            ShowPage(0);
        }

        private Button NewButton(string text, int x)
        {
            Button btn = new Button();
            btn.Text = text;
            btn.SetBounds(x, 422, 90, 28);
            this.Controls.Add(btn);
            return btn;
        }

        /// <summary>
        /// "ch3原点復帰方向" belongs to "ch3"; a name without a channel number forms its own page.
        /// </summary>
        private static string ChannelOf(string name)
        {
            // Only the first three characters count as the channel, e.g. "ch3原点復帰方向" gives "ch3".
            // A name of two characters or less, or one with no digit after "ch", gives the empty
            // key.
            if (name.Length > 2 && name.StartsWith("ch") && char.IsDigit(name[2]))
                return name.Substring(0, 3);
            return string.Empty;
        }

        private void ShowPage(int page)
        {
            StorePage();
            // Clamps the request to a valid page: Back on page 0 stays on 0. With no channels at
            // all, min(-1, page) gives -1, which the outer Max lifts to 0.
            m_page = Math.Max(0, Math.Min(m_channels.Count - 1, page));
            string ch = m_channels.Count > 0 ? m_channels[m_page] : string.Empty;
            // A channel page is titled from its digit plus its position, e.g. channels ch1 to ch4
            // on page index 2 read "軸3  (3/4)". The page of names without a channel shows the
            // board type name.
            lblPage.Text = (ch == string.Empty) ? m_board.BoardTypeName : (Msg.軸 + ch.Substring(2) + "  (" + (m_page + 1) + "/" + m_channels.Count + ")");

            dgvProp.Rows.Clear();
            foreach (KeyValuePair<string, object> kv in m_values)
            {
                if (ChannelOf(kv.Key) != ch)
                    continue;
                int index = dgvProp.Rows.Add();
                DataGridViewRow row = dgvProp.Rows[index];
                row.Tag = kv.Key;
                // Channel names lose their "chN" prefix, so "ch3原点復帰方向" is listed as "原点復帰方向"; the
                // full name stays in Tag.
                row.Cells[0].Value = (ch == string.Empty) ? kv.Key : kv.Key.Substring(3);
                if (kv.Value is bool)
                {
                    // Boolean settings are edited with a check box; the stored type is kept.
                    DataGridViewCheckBoxCell cell = new DataGridViewCheckBoxCell();
                    row.Cells[1] = cell;
                }
                row.Cells[1].Value = kv.Value;
            }
            btnBack.Enabled = m_page > 0;
            // With one page or none, both navigation buttons are disabled.
            btnNext.Enabled = m_page < m_channels.Count - 1;
        }

        private void StorePage()
        {
            // Commits a cell still in edit mode so its value is read below rather than lost.
            dgvProp.EndEdit();
            foreach (DataGridViewRow row in dgvProp.Rows)
            {
                string name = (string)row.Tag;
                // Boolean properties stay bool. Every other value is stored in its string form, so
                // a non-string value becomes a string once its page has been stored.
                if (m_values[name] is bool)
                    m_values[name] = Convert.ToBoolean(row.Cells[1].Value);
                else
                    m_values[name] = Convert.ToString(row.Cells[1].Value);
            }
        }

        private void btnFinish_Click(object sender, EventArgs e)
        {
            StorePage();
            // Changes go to a clone, so the board passed in is untouched; every value in m_values
            // is written, changed or not.
            ExtensionBoard board = (ExtensionBoard)m_board.Clone();
            foreach (KeyValuePair<string, object> kv in m_values)
                board.SetProperty(kv.Key, kv.Value);
            BoardInfo = board;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
