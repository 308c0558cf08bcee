/*
 * Builds the IO board's property set. The constructor fills the inherited propertyList with port
 * name and comment, filter settings and, for each of 16 bits, input and output name and comment
 * keys plus an output Msg.非常停止時出力 entry. It then adds to outputForEditor only the port and per-bit
 * name and comment keys. IOPNPBoard reuses all of this and changes only the type name.
 */
using System;
using NX_Fit_Lib.Data;

namespace NX2K_Project_Navigator.BoardInformation
{
    [Serializable]
    public class IOBoard : ExtensionBoard
    {
        public IOBoard()
        {
            Init();
        }
        private void Init()
        {
            this.boardTypeName = "IO";
            this.outputPrefix = "IO_";

            //内部への追加項目
            this.propertyList.Add("portName", String.Empty);
            this.propertyList.Add("portComment", String.Empty);
            this.propertyList.Add(Msg.フィルタ使用, false);
            this.propertyList.Add(Msg.フィルタ値, "10");

            // Bit keys use two-digit indices, so bit 3 gives in_bit03Name and the loop covers 00
            // to 15. Each out bit's Msg.非常停止時出力 entry starts at Msg.保持.
            for (int i = 0; i < 16; ++i)
            {
                this.propertyList.Add("in_bit" + i.ToString("D2") + "Name", String.Empty);
                this.propertyList.Add("in_bit" + i.ToString("D2") + "Comment", String.Empty);
                this.propertyList.Add("out_bit" + i.ToString("D2") + "Name", String.Empty);
                this.propertyList.Add("out_bit" + i.ToString("D2") + "Comment", String.Empty);
                this.propertyList.Add("out_bit" + i.ToString("D2") + Msg.非常停止時出力, Msg.保持);
            }

            //外部出力する項目       
            outputForEditor.Add("portName");
            outputForEditor.Add("portComment");

            for (int i = 0; i < 16; ++i)
            {
                this.outputForEditor.Add("in_bit" + i.ToString("D2") + "Name");
                this.outputForEditor.Add("in_bit" + i.ToString("D2") + "Comment");
                this.outputForEditor.Add("out_bit" + i.ToString("D2") + "Name");
                this.outputForEditor.Add("out_bit" + i.ToString("D2") + "Comment");
            }

        }

        /// <summary>
        /// Each Msg value equals its identifier. The values serve as propertyList keys and, for
        /// Msg.保持, as a default value.
        /// </summary>
        public static class Msg
        {
            public const string フィルタ値 = "フィルタ値";
            public const string フィルタ使用 = "フィルタ使用";
            public const string 非常停止時出力 = "非常停止時出力";
            public const string 保持 = "保持";
        }
    }

    [Serializable]
    public class IOPNPBoard : IOBoard
    {
        /// <summary>
        /// The base IOBoard constructor runs first and fills every entry, so this one only
        /// overwrites boardTypeName. Both Init methods are private, so each constructor calls its
        /// own Init and not the other's.
        /// </summary>
        public IOPNPBoard()
        {
            Init();
        }
        private void Init()
        {
            this.boardTypeName = "IO(PNP)";
        }
    }
}
