/*
 * Scrolls a text message leftwards across a PictureBox as a repeating ticker. Init captures the
 * target box, its current size, the text, colours, font and start position. Each Tick renders one
 * frame through DrowMessage and then moves the message one pixel left. DrowMessage paints one copy
 * per text width plus gap until the box's right edge. Once the first copy has fully left view, it
 * moves the position forward by one copy so the loop looks continuous. ResetPos returns the
 * message to the start position given to Init.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Graph
{
    /// <summary>
    /// Init must be called before Tick or DrowMessage, since drawing reads the picture box, font
    /// and size stored by Init.
    /// </summary>
    public class MessageScroll
    {
        /// <summary>
        /// 描画メッセージの横の位置
        /// </summary>
        private int m_startPosX;
        /// <summary>
        /// 描画メッセージの縦の位置
        /// </summary>
        private int m_startPosY;
        /// <summary>
        /// 描画メッセージの横の位置
        /// </summary>
        private int m_messagePosX;
        /// <summary>
        /// 描画メッセージの縦の位置
        /// </summary>
        private int m_messagePosY;
        /// <summary>
        /// 描画するメッセージの文字
        /// </summary>
        private string m_messageStr;
        /// <summary>
        /// メッセージとメッセージの間隔
        /// </summary>
        private int m_space;
        /// <summary>
        /// 描画領域
        /// </summary>
        private PictureBox m_picBox;
        /// <summary>
        /// 描画領域_幅
        /// </summary>
        private int m_picWidth;
        /// <summary>
        /// 描画領域_高さ
        /// </summary>
        private int m_picHeight;
        /// <summary>
        /// 描画領域做色
        /// </summary>
        private Color m_backGroundColor;
        /// <summary>
        /// メッセージの色
        /// </summary>
        private Color m_messageStrColor;
        /// <summary>
        /// StringSize初期化用最大幅
        /// </summary>
        private int m_widthMax;
        /// <summary>
        /// StringSize初期化用最大高さ
        /// </summary>
        private int m_heightMax;
        /// <summary>
        /// 描画文字の大きさ
        /// </summary>
        private Font m_font;

        /// <summary>
        /// 描画メッセージの横の位置 プロパティ
        /// </summary>
        public int StartPosX { get { return this.m_startPosX; } set { this.m_startPosX = value; } }

        /// <summary>
        /// 描画メッセージの縦の位置 プロパティ
        /// </summary>
        public int StartPosY { get { return this.m_startPosY; } set { this.m_startPosY = value; } }

        /// <summary>
        /// 描画メッセージの横の位置 プロパティ
        /// </summary>
        public int MessagePosX { get { return this.m_messagePosX; } set { this.m_messagePosX = value; } }

        /// <summary>
        /// 描画メッセージの縦の位置 プロパティ
        /// </summary>
        public int MessagePosY { get { return this.m_messagePosY; } set { this.m_messagePosY = value; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MessageScroll() { }
        
        /// <summary>
        /// 初期化メソッド（引数アリ）
        /// </summary>
        public void Init(ref PictureBox picBox, string message, int startPosX, int startPosY, int space, Color msgColor,Color backGroundColor, int widthMax, int heightMax, Font font)
        {
            this.m_picBox = picBox;
            // The box's size is read once here, so a later resize of the PictureBox is not picked
            // up until Init runs again.
            this.m_picWidth = this.m_picBox.Width;
            this.m_picHeight = this.m_picBox.Height;
            this.m_messageStr = message;
            this.m_messagePosX = this.m_startPosX = startPosX;
            this.m_messagePosY = this.m_startPosY = startPosY;
            this.m_space = space;
            this.m_messageStrColor = msgColor;
            this.m_backGroundColor = backGroundColor;
            // Non-positive maxima fall back to 1000; these values only feed StringSize.Init before
            // measuring.
            this.m_widthMax = (0 < widthMax) ? widthMax : 1000;
            this.m_heightMax = (0 < heightMax) ? heightMax : 1000;
            this.m_font = font;
        }

        /// <summary>
        /// 描画メッセージ・横の開始位置のリセット
        /// </summary>
        public void ResetPos()
        {
            this.m_messagePosX = this.m_startPosX;
            this.m_messagePosY = this.m_startPosY;
        }

        /// <summary>
        /// １ティック
        /// </summary>
        public void Tick()
        {
            // The frame is drawn at the current position before stepping, so the first Tick shows
            // the start position itself.
            DrowMessage();
            this.m_messagePosX--;                 
        }

        /// <summary>
        /// メッセージ描画
        /// </summary>
        public void DrowMessage()
        {
            Bitmap bmp = new Bitmap(this.m_picWidth, this.m_picHeight);
            Graphics g = Graphics.FromImage(bmp);
            using (SolidBrush backBrush = new SolidBrush(this.m_backGroundColor)) g.FillRectangle(backBrush, new Rectangle(0, 0, this.m_picWidth, this.m_picHeight));
            // The measuring helper is initialised with the stored maxima and font before each
            // measurement, and its IsInit flag is cleared again right after.
            StringSize.Init(this.m_widthMax, this.m_heightMax, this.m_font);
            float strWidth = StringSize.GetStringWidth(this.m_messageStr);
            StringSize.IsInit = false;
            // A local copy shadows the field so the drawing loop can step through the copies
            // without moving the scroll position itself.
            int m_messagePosX = this.m_messagePosX;
            int strOneSetWight = (int)(strWidth + this.m_space); //メッセージ一式の描画幅（文字列の描画幅＋文字列と文字列の間を開ける隙間）
            // Example: text 80 wide, space 20, box 250 wide, position -30; copies are drawn at
            // -30, 70 and 170, and the loop stops at 270.
            while (m_messagePosX < this.m_picWidth)
            {
                using (SolidBrush msgBrush = new SolidBrush(this.m_messageStrColor)) g.DrawString(this.m_messageStr, this.m_font, msgBrush, m_messagePosX, this.m_messagePosY);
                m_messagePosX += strOneSetWight;
            }
            // Once the first copy is entirely off the left edge, the position jumps forward by one
            // copy width. With the numbers above, -80 becomes 20, exactly where the second copy
            // already was, so the jump is invisible.
            if (this.m_messagePosX <= -strWidth) {
                this.m_messagePosX += strOneSetWight;                
            }
            // A clone is handed to the PictureBox so the working bitmap and its Graphics can be
            // disposed right after.
            this.m_picBox.Image = (Bitmap)bmp.Clone();
            g.Dispose();
            bmp.Dispose();
            GC.Collect();
        }
    }    
}
