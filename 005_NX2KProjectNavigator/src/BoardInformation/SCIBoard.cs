/*
 * Describes a serial extension board with four channels and converts their start and end codes
 * between stored text and characters. Each channel's code is stored as one string of two-character
 * notations such as "\r". SplitCode cuts that string back into notations, and AsciiCodeDic maps
 * each notation to its control character. AsciiCodeDic2 reverses the table. This works because
 * every character in it is distinct, and because static initializers run in order, so the table is
 * built before it is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NX2K_Project_Navigator.BoardInformation
{
    /// <summary>
    /// SCI（シリアル通信）拡張ボード
    /// </summary>
    [Serializable()]
    public class SCIBoard : ExtensionBoard
    {
        /// <summary>
        /// 非常停止時の動作
        /// </summary>
        public enum EMERGENCY_MODE
        {
            NONE,
        }

        /// <summary>
        /// 制御文字の表記（"\r" など２文字）から文字への変換表
        /// </summary>
        public static Dictionary<string, char> AsciiCodeDic = new Dictionary<string, char>()
            {
                { "\\s", (char)0x02 },  // STX
                { "\\e", (char)0x03 },  // ETX
                { "\\0", (char)0x00 },
                { "\\a", (char)0x07 },
                { "\\b", (char)0x08 },
                { "\\t", (char)0x09 },
                { "\\n", (char)0x0A },
                { "\\v", (char)0x0B },
                { "\\f", (char)0x0C },
                { "\\r", (char)0x0D },
            };

        /// <summary>
        /// 文字から制御文字の表記への変換表
        /// </summary>
        public static Dictionary<char, string> AsciiCodeDic2 = AsciiCodeDic.ToDictionary(x => x.Value, x => x.Key);

        public SCIBoard()
        {
            boardTypeName = "SCI";
            outputPrefix = "SCI_";

            // CH1～CH4
            for (int i = 1; i <= 4; i++)
            {
                // Keys are "ch" plus the number plus the setting, e.g. channel 3's baud rate
                // defaults to 9600. The encoding is stored as the char 'A', and parity is stored
                // as the text 無し.
                string chKey = "ch" + i.ToString("D");
                propertyList.Add(chKey + "Name", string.Empty);
                propertyList.Add(chKey + "Comment", string.Empty);
                propertyList.Add(chKey + Msg.エンコード, 'A');
                propertyList.Add(chKey + Msg.スタートコード, string.Empty);
                propertyList.Add(chKey + Msg.エンドコード, string.Empty);
                propertyList.Add(chKey + Msg.ボーレート, 9600);
                propertyList.Add(chKey + Msg.データ長, 8);
                propertyList.Add(chKey + Msg.ストップビット, 1);
                propertyList.Add(chKey + Msg.パリティ, Msg.無し);

                outputForEditor.Add(chKey + "Name");
                outputForEditor.Add(chKey + "Comment");
            }
        }

        #region スタートコード、エンドコード
        // コードは表記（"\s" など２文字）を連結した文字列で保持する
        public List<string> GetStartCode(int chNo)
        {
            // The property is cast to string, so it must hold text. SplitCode turns "\s\r" into
            // "\s" and "\r".
            return SplitCode((string)GetProperty("ch" + chNo.ToString("D") + Msg.スタートコード));
        }

        public List<string> GetEndCode(int chNo)
        {
            return SplitCode((string)GetProperty("ch" + chNo.ToString("D") + Msg.エンドコード));
        }

        public void SetStartCode(List<string> codes, int chNo)
        {
            // Notations are joined with no separator, so each must be exactly two characters for
            // GetStartCode to split it back the same way.
            SetProperty("ch" + chNo.ToString("D") + Msg.スタートコード, string.Concat(codes.ToArray()));
        }

        public void SetEndCode(List<string> codes, int chNo)
        {
            SetProperty("ch" + chNo.ToString("D") + Msg.エンドコード, string.Concat(codes.ToArray()));
        }

        public List<char> GetStartCodeAsciiList(int chNo)
        {
            // Notations missing from AsciiCodeDic are dropped, so this list and the code lengths
            // count only known codes.
            return GetStartCode(chNo).Where(x => AsciiCodeDic.ContainsKey(x)).Select(x => AsciiCodeDic[x]).ToList();
        }

        public List<char> GetEndCodeAsciiList(int chNo)
        {
            return GetEndCode(chNo).Where(x => AsciiCodeDic.ContainsKey(x)).Select(x => AsciiCodeDic[x]).ToList();
        }

        public int GetStartCodeLength(int chNo)
        {
            return GetStartCodeAsciiList(chNo).Count;
        }

        public int GetEndCodeLength(int chNo)
        {
            return GetEndCodeAsciiList(chNo).Count;
        }

        private static List<string> SplitCode(string code)
        {
            List<string> list = new List<string>();
            // Steps two characters at a time and drops an odd trailing character; a 5-character
            // string gives two notations, and an empty string gives none.
            for (int i = 0; i + 1 < code.Length; i += 2)
            {
                list.Add(code.Substring(i, 2));
            }
            return list;
        }
        #endregion

        public static class Msg
        {
            public const string エンコード = "エンコード";
            public const string スタートコード = "スタートコード";
            public const string エンドコード = "エンドコード";
            public const string ボーレート = "ボーレート";
            public const string データ長 = "データ長";
            public const string ストップビット = "ストップビット";
            public const string パリティ = "パリティ";
            public const string 無し = "無し";
        }
    }
}
