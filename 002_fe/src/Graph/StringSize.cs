using System;
using System.Drawing;

namespace Graph
{
    /// <summary>
    /// Measures the drawn size of a string in a font, wrapped at the width given to Init.
    /// Callers Init it, measure, then clear IsInit; a measurement without Init uses the
    /// default control font and a 1000 x 1000 area.
    /// </summary>
    public static class StringSize
    {
        private static int m_width = 1000;
        private static int m_height = 1000;
        private static Font m_font;
        private static bool m_isInit;

        /// <summary>
        /// 初期化済みか
        /// </summary>
        public static bool IsInit
        {
            get { return m_isInit; }
            set { m_isInit = value; }
        }

        /// <summary>
        /// 初期化（描画領域の最大幅・最大高さとフォント）
        /// </summary>
        public static void Init(int width, int height, Font font)
        {
            m_width = (0 < width) ? width : 1000;
            m_height = (0 < height) ? height : 1000;
            m_font = font;
            m_isInit = true;
        }

        /// <summary>
        /// 文字列の描画幅（ピクセル）
        /// </summary>
        public static float GetStringWidth(string str)
        {
            return Measure(str).Width;
        }

        /// <summary>
        /// 文字列の描画高さ（ピクセル）
        /// </summary>
        public static float GetStringHeight(string str)
        {
            return Measure(str).Height;
        }

        private static SizeF Measure(string str)
        {
            if (!m_isInit)
            {
                Init(1000, 1000, System.Windows.Forms.Control.DefaultFont);
            }
            using (Bitmap bmp = new Bitmap(m_width, m_height))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                return g.MeasureString(str ?? string.Empty, m_font, m_width);
            }
        }
    }
}
