/*
 * Static helpers for a WinForms UI. They reduce a path to its file name without extension, check
 * whether text parses as a number or an integer, and check whether a combo box's items differ from
 * a string array. SplitFileName depends on Module1.SplitPathName to fill the file name through its
 * ref argument.
 */
using System;
using System.Windows.Forms;

namespace feh
{
    public partial class Api
    {
        public static String SplitFileName(string path_name)
        {
            String result;
            string[] temps = null;
            {
                string currentDir = "";
                string fileName = "";
                Module1.SplitPathName(path_name, ref currentDir, ref fileName);
                // Only the text before the first dot is kept, so "report.tar.gz" yields "report".
                temps = fileName.Split('.');
                if (0 < temps.Length)
                {
                    result = temps[0];
                }
                else
                {
                    result = "";
                }
            }

            return result;
        }

        public static bool IsNumeric(String stTarget)
        {
            double result;
            // NumberStyles.Any with a null provider uses the current culture, so signs, group
            // separators, currency symbols and exponents are accepted.
            return double.TryParse(
                stTarget,
                System.Globalization.NumberStyles.Any,
                null,
                out result
            );
        }

        public static bool IsInteger(String stTarget)
        {
            int result;
            return int.TryParse(
                stTarget,
                System.Globalization.NumberStyles.Any,
                null,
                out result
            );
        }

        public static bool ContentChanged(ComboBox comboBox, string[] strings)
        {
            // A different count counts as a change. Otherwise the items are compared pairwise by
            // position.
            if (comboBox.Items.Count != strings.Length)
            {
                return true;
            }
            string content = null;
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                // The cast requires every item to be a string, and Equals is ordinal and
                // case-sensitive.
                content = (string)comboBox.Items[i];
                if (!(content.Equals(strings[i])))
                {
                    return true;
                }
            }
            return false;
        }

    }
}
