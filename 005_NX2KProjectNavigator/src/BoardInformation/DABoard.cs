/*
 * Sets up a DA extension board with two channels. Each channel gets a default name, comment,
 * display unit, limits, input range and emergency-stop output settings.
 */
using System;

namespace NX2K_Project_Navigator.BoardInformation
{
    /// <summary>
    /// DA拡張ボード
    /// </summary>
    [Serializable()]
    public class DABoard : ExtensionBoard
    {
        public DABoard()
        {
            boardTypeName = "DA";
            outputPrefix = "DA_";

            // CH1、CH2
            for (int i = 1; i <= 2; i++)
            {
                // Keys are the channel prefix plus the setting name, e.g. "ch2Max" for channel 2
                // with default "10".
                string chKey = "ch" + i.ToString("D");
                propertyList.Add(chKey + "Name", string.Empty);
                propertyList.Add(chKey + "Comment", string.Empty);
                propertyList.Add(chKey + "DispUnit", "V");
                propertyList.Add(chKey + "Max", "10");
                propertyList.Add(chKey + "Min", "-10");
                propertyList.Add(chKey + "Range", NX2KLibrary.DAInputRangeData[NX2KLibrary.INPUT_RANE.VM10_P10]);
                propertyList.Add(chKey + Msg.非常停止時出力保持有効, false);
                propertyList.Add(chKey + Msg.非常停止時出力, "0");

                // Only the name, comment and display unit are listed for the editor output; the
                // limits, range and emergency settings are not.
                outputForEditor.Add(chKey + "Name");
                outputForEditor.Add(chKey + "Comment");
                outputForEditor.Add(chKey + "DispUnit");
            }
        }

        public static class Msg
        {
            public const string 非常停止時出力保持有効 = "非常停止時出力保持有効";
            public const string 非常停止時出力 = "非常停止時出力";
        }
    }
}
