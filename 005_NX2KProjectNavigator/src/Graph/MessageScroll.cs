/*
 * Draws a repeating, left-scrolling text banner into a PictureBox. Init captures the target box,
 * its size, the text, colours, font and start position; each Tick then redraws the frame and moves
 * the message one pixel left. DrowMessage paints a fresh bitmap every call, tiles copies of the
 * text across the width and wraps the position once a whole copy has left the view, so the scroll
 * loops without a gap.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Graph
{
    public class MessageScroll
    {
        private int m_startPosX;
        private int m_startPosY;
        private int m_messagePosX;
        private int m_messagePosY;
        private string m_messageStr;
        private int m_space;
        private PictureBox m_picBox;
        private int m_picWidth;
        private int m_picHeight;
        private Color m_backGroundColor;
        private Color m_messageStrColor;
        private int m_widthMax;
        private int m_heightMax;
        private Font m_font;

        /// <summary>初期位置X座標</summary>
        public int StartPosX { get { return m_startPosX; } set { m_startPosX = value; } }
        /// <summary>初期位置Y座標</summary>
        public int StartPosY { get { return m_startPosY; } set { m_startPosY = value; } }
        /// <summary>メッセージ位置X座標</summary>
        public int MessagePosX { get { return m_messagePosX; } set { m_messagePosX = value; } }
        /// <summary>メッセージ位置Y座標</summary>
        public int MessagePosY { get { return m_messagePosY; } set { m_messagePosY = value; } }

        public MessageScroll() { }
        
        /// <summary>
        /// 初期化
        /// </summary>
        public void Init(ref PictureBox picBox, string message, int startPosX, int startPosY, int space, Color msgColor, Color backGroundColor, int widthMax, int heightMax, Font font)
        {
            m_picBox = picBox;
            // The picture size is read only here, so a later resize of the box is not seen until
            // Init runs again.
            m_picWidth = m_picBox.Width;
            m_picHeight = m_picBox.Height;
            m_messageStr = message;
            m_messagePosX = m_startPosX = startPosX;
            m_messagePosY = m_startPosY = startPosY;
            m_space = space;
            m_messageStrColor = msgColor;
            m_backGroundColor = backGroundColor;
            // A limit of zero or below falls back to 1000; these limits go to StringSize.Init for
            // text measurement.
            m_widthMax = (0 < widthMax) ? widthMax : 1000;
            m_heightMax = (0 < heightMax) ? heightMax : 1000;
            m_font = font;
        }

        /// <summary>
        /// メッセージ位置初期化
        /// </summary>
        public void ResetPos()
        {
            m_messagePosX = m_startPosX;
            m_messagePosY = m_startPosY;
        }

        /// <summary>
        /// 周期処理
        /// </summary>
        public void Tick()
        {
            // The frame is drawn at the current position before the decrement, so the first frame
            // after Init or ResetPos shows the start position exactly.
            DrowMessage();
            m_messagePosX--;
        }

        /// <summary>
        /// メッセージ描画
        /// </summary>
        public void DrowMessage()
        {
            Bitmap bmp = new Bitmap(m_picWidth, m_picHeight);
            Graphics g = Graphics.FromImage(bmp);

            using (Brush backBrush = new SolidBrush(m_backGroundColor)) g.FillRectangle(backBrush, new Rectangle(0, 0, m_picWidth, m_picHeight));
            
            // ピクセルから文字の幅を求める
            StringSize.Init(m_widthMax, m_heightMax, m_font);
            // The width is measured again on every frame, each time re-initialising StringSize
            // with this instance's limits and font.
            float stringLength = StringSize.GetStringWidth(m_messageStr);
            StringSize.IsInit = false;

            int startPosX = m_messagePosX;
            // One copy of the text plus the gap; for example, a 100-pixel string with space 20
            // gives an interval of 120.
            int interval = (int)(stringLength + m_space);

            // Copies are drawn from the current position rightward until one starts past the right
            // edge, so the view stays filled.
            while (startPosX < m_picWidth)
            {
                using (Brush msgBrush = new SolidBrush(m_messageStrColor)) g.DrawString(m_messageStr, m_font, msgBrush, startPosX, m_messagePosY);
                startPosX += interval;
            }

            // With width 100 and interval 120, the frame at -100 draws copies at -100 and 20, then
            // the position becomes 20. Tick's decrement makes the next frame start at 19,
            // continuing the second copy.
            if (m_messagePosX <= -stringLength)
                m_messagePosX += interval;

            // A clone is given to the box so the working bitmap can be disposed right after.
            m_picBox.Image = (Bitmap)bmp.Clone();
            g.Dispose();
            bmp.Dispose();
            GC.Collect();
        }
    }
}
