/*
 * Defines the analog-input expansion board types shown in the solution explorer, with per-channel
 * properties registered through init and a shared table that maps stored moving-average codes to
 * the counts shown in the UI. ADBoard registers channels 1 and 2 plus a board-wide Range entry,
 * and AD2Board registers channels 1 to 8; both rely on the base class to seed defaults. The static
 * helpers convert between a stored byte code and its display string in both directions and throw
 * when either side is not in the table.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Xml.Serialization;

namespace NX2K_Project_Navigator.BoardInformation
{
    /// <summary>
    /// AD拡張ボードをアプリケーションソリューションエクスプローラーに表示するために使用するクラス
    /// </summary>
    [Serializable()]
    public abstract class BaseADBoard : ExtensionBoard
    {

        /// <summary>
        /// UIの移動平均値　
        /// ADBoardとAD2Boardで共通の値なので、共通クラスで定義する
        /// </summary>
        private static List<string> MoveAvgUI
        {
            get { return moveAvgDic.Values.ToList<string>(); }
        }

        /// <summary>
        /// Codes 0x01 to 0x08 map to 2 raised to the code, so 0x05 shows as "32", while code 0x00
        /// means averaging is off; display strings are all distinct, which keeps the reverse lookup
        /// unambiguous.
        /// </summary>
        static Dictionary<byte, string> moveAvgDic = new Dictionary<byte, string>() 
            { 
                { 0x00 , Msg.使用しない},
                { 0x01 , "2"},
                { 0x02 , "4"},
                { 0x03 , "8"},
                { 0x04 , "16"},
                { 0x05 , "32"},
                { 0x06 , "64"},
                { 0x07 , "128"},
                { 0x08 , "256"}
            };

        public BaseADBoard()
        {
        }

        /// <summary>
        /// チャンネルごとのプロパティを初期化する
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        protected void init(int chNo)
        {
            outputPrefix = "AD_";
            // Keys are the channel number prefixed with "ch", so channel 3 yields "ch3Name",
            // "ch3Comment" and so on.
            string chKey = "ch" + chNo.ToString("D");
            propertyList.Add(chKey + "Name", string.Empty);
            propertyList.Add(chKey + "Comment", string.Empty);
            propertyList.Add(chKey + "DispUnit", "V");
            // Stored as a byte code, not a display string, using the first key enumerated from the
            // table.
            propertyList.Add(chKey + "MoveAvgCnt", moveAvgDic.Keys.ToList<byte>()[0]);
            propertyList.Add(chKey + "Max", "10");
            propertyList.Add(chKey + "Min", "-10");
            propertyList.Add(chKey + "InputRange", NX2KLibrary.ADInputRangeData[NX2KLibrary.INPUT_RANE.VM10_P10]);
            // Only the name, comment and unit entries are listed for the editor; the range, limits
            // and averaging entries are not.
            outputForEditor.Add(chKey + "Name");
            outputForEditor.Add(chKey + "Comment");
            outputForEditor.Add(chKey + "DispUnit");
        }

        /// <summary>
        /// UIからの値を変換する
        /// </summary>
        public static byte GetMoveAvgFromUIValue (string value)
        {
            if (moveAvgDic.ContainsValue(value))
            {
                // Reverse lookup by display text, for example "32" returns 0x05; the check above
                // means the default key is never returned for an unknown string.
                return moveAvgDic.FirstOrDefault(t => t.Value == value).Key;
            }
            else
            {
                throw new Exception(Msg.存在しない移動平均回数のUI値です);
            }
        }

        /// <summary>
        /// 移動平均設定値からUIの値を返す*
        /// </summary>
        public static string GetMoveAvgUIValue(byte value)
        {
            if (moveAvgDic.ContainsKey(value))
            {
                return moveAvgDic[value];
            }
            else
            {
                throw new Exception(Msg.存在しない移動平均回数の値です);
            }
        }

        public static List<string> GetMoveAvgUIValues()
        {
            return moveAvgDic.Values.ToList<string>();
        }

        /// <summary>
        /// 各国語化用
        /// </summary>
        public static class Msg
        {
            public const string 使用しない ="使用しない";
            public const string 存在しない移動平均回数のUI値です = "存在しない移動平均回数のUI値です。";
            public const string 存在しない移動平均回数の値です = "存在しない移動平均回数の値です。";
        }
    }

    /// <summary>
    /// AD拡張ボード
    /// </summary>
    [Serializable()]
    public class ADBoard : BaseADBoard
    {

        public ADBoard()
        {

            boardTypeName = "AD";

            init(1);
            init(2);
            propertyList.Add("Range", NX2KLibrary.ADInputRangeData[NX2KLibrary.INPUT_RANE.VM10_P10]);
        }



    }

    /// <summary>
    /// AD2拡張ボード
    /// </summary>
    [Serializable()]
    public class AD2Board : BaseADBoard
    {

        public AD2Board()
        {

            boardTypeName = "AD2";

            for (int i = 1; i <= 8; i++)
            {
                init(i);
            }
        }

    }
}
