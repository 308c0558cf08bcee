using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// ナビゲーション子画面の元画面。FormNaviBaseが子画面として表示し、Resultを監視します。
    /// </summary>
    public class FormNavi : Form
    {
        /// <summary>
        /// 0 while the page waits for input; a button sets 1 (OK / use), 2 (not use) or -1 (return).
        /// </summary>
        protected int m_result;
        /// <summary>入力値が変更されたか</summary>
        protected bool m_modified;

        /// <summary>押されたボタン</summary>
        public int Result
        {
            get { return m_result; }
        }
    }

    /// <summary>
    /// 子画面のResult値
    /// </summary>
    public static class FormNaviResult
    {
        public const int OK = 1;
        public const int Cancel = -1;
    }
}
