/*
 * Queues up to 20 colored messages and shows timestamped lines in registered text boxes.
 * SetMessage shifts the buffers down and puts the newest message at index 0. GetMessage reads at
 * m_messageCounter, which is the oldest retained entry, so messages come out in arrival order. One
 * static lock guards the buffers of every instance. A 21st pending message pushes out the oldest
 * one. The DispMessage overloads write to the registered plain TextBoxes or RichTextBoxes
 * respectively.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace NX2K_Project_Navigator.Log
{
    public class LogMessage
    {
        // メッセージバッファのノード数
        private const int MESSAGE_BUFFER_NUM = 20;
        // メッセージバッファ
        private string[] m_messageBuffer;
        // ↑のメッセージの色情報
        private Color[] m_messageColorBuffer;
        // 書き込まれているメッセージ数
        private int m_messageCounter;

        // テキストボックスへのポインタ格納変数
        private List<TextBox> textBoxies;
        private List<RichTextBox> m_richTextBoxies;

        /// <summary>
        /// Static, so every LogMessage instance shares this one lock.
        /// </summary>
        public static readonly object _csLogMessage = new object();

        public LogMessage( )
        {
            textBoxies = new List<TextBox>();
            m_richTextBoxies = new List<RichTextBox>();
            // -1 means the queue is empty.
            m_messageCounter = -1;

            // メッセージバッファ初期化
            m_messageBuffer = new String[MESSAGE_BUFFER_NUM];
            m_messageColorBuffer = new Color[MESSAGE_BUFFER_NUM];
        }

        // プロパティ
        public int MessageCounter
        {
            get
            {
                return m_messageCounter;
            }
        }

        // メッセージ書き込み処理
        public void SetMessage( string message )
        {
            this.SetMessage( message, Color.Black );
        }
        public void SetMessage( string message, Color color )
        {
            Monitor.Enter(_csLogMessage);

            // バッファを下へシフトする
            for ( int count = MESSAGE_BUFFER_NUM - 1; 0 < count; count-- )
            {
                // Shifting the arrays moves the oldest entry to a higher index; the entry at index
                // 19 is overwritten.
                m_messageBuffer[count] = m_messageBuffer[count - 1];
                m_messageColorBuffer[count] = m_messageColorBuffer[count - 1];
            }
            m_messageBuffer[0] = message;
            m_messageColorBuffer[0] = color;
            // The counter is capped at 19, so it never points past the buffer end.
            if (m_messageCounter < MESSAGE_BUFFER_NUM - 1) m_messageCounter++;

            // An empty message is still queued; the stack trace is only written to the log file.
            if (message == "")
            {
                NX_Fit_Lib.Log.Logger.LogFileWrite("SetMessage メッセージが空 : "+Environment.StackTrace);
            }

            Monitor.Exit(_csLogMessage);
        }

        // メッセージ読み出し処理（直前にデータを書き込んでからでないといけない）
        public string GetMessage()
        {
            string rstr;
            Color c;
            this.GetMessage(out rstr, out c);
            return rstr;
        }

        public void GetMessage( out string message, out Color color )
        {
            Monitor.Enter(_csLogMessage);
            // Example: after SetMessage A then B, the buffer is [B, A] and the counter is 1, so
            // the first read returns A and the second returns B. Reading while the counter is -1
            // throws, and finally still releases the lock.
            try
            {
                // メッセージ取り出し
                message = m_messageBuffer[m_messageCounter];
                color = m_messageColorBuffer[m_messageCounter];
                m_messageCounter--;
            }
            finally
            {
                Monitor.Exit(_csLogMessage);
            }
        }

        /// <summary>
        /// テキストボックスをリストに追加
        /// </summary>
        /// <param name="box">フォームオブジェクト上のテキストボックス</param>
        public void AddTextBox( TextBox box )
        {
            textBoxies.Add( box );
        }
        public void AddTextBox(RichTextBox box)
        {
            m_richTextBoxies.Add(box);
        }

        /// <summary>
        /// テキストボックスを削除
        /// </summary>
        /// <param name="box">フォームオブジェクト上のテキストボックス</param>
        public void RemoveTextBox( TextBox box )
        {
            textBoxies.Remove(box);
        }
        public void RemoveTextBox(RichTextBox box)
        {
            m_richTextBoxies.Remove(box);
        }

        // メッセージをテキストボックスに表示
        public void DispMessage( string message )
        {
            // Each plain TextBox gets the line "HH:mm:ss : message" with CRLF, then scrolls to the
            // caret.
            textBoxies.ForEach(delegate(TextBox textBox)
            {
                //時刻取り出し
                DateTime ctime = System.DateTime.Now;
                string timeStr = string.Format("{0,0:D2}:{1,0:D2}:{2,0:D2}", ctime.Hour, ctime.Minute, ctime.Second);

                //ログ文字列
                string displine = timeStr + " : " + message + "\r\n";
                textBox.AppendText(displine);
                textBox.ScrollToCaret();
            } );
        }
        public void DispMessage(string message,Color color)
        {
            if (message == "")
            {
                NX_Fit_Lib.Log.Logger.LogFileWrite("DispMessage メッセージが空 : " + Environment.StackTrace);
            }
            m_richTextBoxies.ForEach(delegate(RichTextBox textBox)
            {
                //時刻取り出し
                DateTime ctime = System.DateTime.Now;
                string timeStr = string.Format("{0,0:D2}:{1,0:D2}:{2,0:D2}", ctime.Hour, ctime.Minute, ctime.Second);

                // Putting the caret at the end with zero length makes the SelectedText assignment
                // append instead of replace.
                textBox.SelectionStart = textBox.Text.Length;
                textBox.SelectionLength = 0;
                textBox.SelectionColor = color;
                System.Drawing.Font f = textBox.SelectionFont;
                System.Drawing.Font newFont = new System.Drawing.Font(f.FontFamily, f.Size, f.Style | System.Drawing.FontStyle.Bold);
                // Black text keeps the current font; any other color is also shown in bold.
                if (color != Color.Black) textBox.SelectionFont = newFont;
                textBox.SelectedText = timeStr + " : " + message + "\r\n";
                // f and newFont are not disposed: the text box may still draw with them (Mono's
                // SelectionFont returns the font in use, not a copy).

                textBox.ScrollToCaret();
            });
        }
    }
}
