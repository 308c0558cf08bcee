using System;
using System.Windows.Forms;
using System.Drawing;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// 共通ComboBox
    /// </summary>
    public class CC_CmbBox : ComboBox
    {
        /// <summary>
        /// Index captured on Enter and updated at each SelectedIndexChangedEX; the event fires
        /// only when the current index differs from it.
        /// </summary>
        private int m_enterSelectedIndex;
        /// <summary>
        /// Backing delegate for SelectedIndexChangedEX; null until a handler is added.
        /// </summary>
        private EventHandler dl;

        /// <summary>
        /// 値の変更
        /// </summary>
        public event EventHandler SelectedIndexChangedEX
        {
            // Synchronized locks the instance so concurrent add and remove cannot lose a handler.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add => dl += (value);
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove => dl -= (value);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CC_CmbBox()
        {
            // Set through base because the Font override below ignores all writes.
            base.Font = UISettings.FONT_M;
            this.Height = 21;
            this.Margin = new Padding(0);
            this.BackColor = Color.White;
            base.FlatStyle = FlatStyle.Standard;
            // Set through base because the DropDownStyle override ignores writes, so the list
            // stays DropDownList.
            base.DropDownStyle = ComboBoxStyle.DropDownList;
            // Enter and Leave drive the focus highlight and the index snapshot used by the EX
            // event.
            this.Enter += new EventHandler(txtBox_Enter);
            this.Leave += new EventHandler(txtBox_Leave);
            this.SelectedIndexChanged += new EventHandler(txtBox_SelectedIndexChanged);
            this.TextChanged += new EventHandler(txtBox_TextChanged);
        }

        /// <summary>
        /// コントロールの描画
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// FlatStyle
        /// </summary>
        public new FlatStyle FlatStyle
        {
            get { return base.FlatStyle; }
            //常にFlatStyle.Standardで固定とするので変更できないようにする
            set { }
        }

        /// <summary>
        /// フォント
        /// </summary>
        public new Font Font
        {
            get { return base.Font; }
            //常に固定にするので変更できないようにする
            set { }
        }

        /// <summary>
        /// DropDownStyle
        /// </summary>
        public new ComboBoxStyle DropDownStyle
        {
            get { return base.DropDownStyle; }
            //常にComboBoxStyle.DropDownListで固定とするので変更できないようにする
            set { }
        }

        /// <summary>
        /// GotFocusイベント
        /// </summary>
        private void txtBox_Enter(object sender, EventArgs e)
        {
            // フォーカスを取得したときのComboBoxの選択しているindexを保存しておく
            m_enterSelectedIndex = this.SelectedIndex;
            // Focus is shown by a Cornsilk background, restored to White on Leave.
            this.BackColor = Color.Cornsilk;
        }

        /// <summary>
        /// LostFocusイベント
        /// </summary>
        private void txtBox_Leave(object sender, EventArgs e)
        {
            this.BackColor = Color.White;
        }

        /// <summary>
        /// 選択インデックス変更イベント
        /// </summary>
        private void txtBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 選択しているComboBoxの値が変更されていたら通知する
            if (m_enterSelectedIndex != this.SelectedIndex)
            {
                m_enterSelectedIndex = this.SelectedIndex;
                // SelectedIndexChangedEx()を呼び出す
                if (dl != null)
                {
                    // Compared against the last notified index: with A selected at Enter,
                    // picking B then A again fires for B and again for A.
                    dl(this, e);
                }
            }
        }


        /// <summary>
        /// TextChangedイベント
        /// </summary>
        private void txtBox_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// OnTextChangedイベント
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
        }

    }
}
