/*
 * Shared static fonts, MS Gothic at 12 and 9 points in regular and bold. Static initializers run
 * in textual order, so the family and sizes must stay declared above the fonts.
 */
using System.Drawing;

namespace NX2K_Project_Navigator.UI
{
    public static class UISettings
    {
        private static string FONT_FAMILRY = "MS Gothic";
        private static int FONT_SIZE_L = 12;
        private static int FONT_SIZE_M = 9;

        public static Font FONT_L = new Font(FONT_FAMILRY, FONT_SIZE_L);
        public static Font FONT_L_B = new Font(FONT_FAMILRY, FONT_SIZE_L, FontStyle.Bold);
        public static Font FONT_M = new Font(FONT_FAMILRY, FONT_SIZE_M);
        public static Font FONT_M_B = new Font(FONT_FAMILRY, FONT_SIZE_M, FontStyle.Bold);
    }
}
