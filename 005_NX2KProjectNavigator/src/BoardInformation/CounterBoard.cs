/*
 * Sets up the default settings of a four-channel counting input board. The constructor fills the
 * inherited propertyList with eleven entries per channel, each keyed by a channel prefix plus a
 * setting name. It also lists three of those keys per channel in outputForEditor. The nested Msg
 * constants hold the Japanese setting names, so each key is spelled in one place.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using NX2K_Project_Navigator.Doc;

#endregion

namespace NX2K_Project_Navigator.BoardInformation
{
    /// <summary>
    /// カウント入力ボード情報
    /// </summary>
    [Serializable()]
    public class CounterBoard : ExtensionBoard
    {
        // ボード情報の初期化
        public CounterBoard()
        {
            this.boardTypeName = "CNT";

            this.outputPrefix = "CNT_";

            // ボードの各インターフェースにおけるプロパティを生成
            for (int i = 1; i <= 4; i++)
            {
                // i.ToString("D") gives plain digits, so i = 2 yields keys such as "ch2Name" and
                // "ch2Comment". Names and comments start empty, and the display unit starts as mm.
                this.propertyList.Add("ch" + i.ToString("D") + "Name", string.Empty);
                this.propertyList.Add("ch" + i.ToString("D") + "Comment", string.Empty);
                this.propertyList.Add("ch" + i.ToString("D") + "DispUnit", "mm");

                this.propertyList.Add("ch" + i.ToString("D") + Msg.逓倍設定, Msg.逓倍4);
                this.propertyList.Add("ch" + i.ToString("D") + Msg.表示単位, string.Empty);
                this.propertyList.Add("ch" + i.ToString("D") + Msg.分解能, "0.001");
                this.propertyList.Add("ch" + i.ToString("D") + Msg.カウント方向, true);
                this.propertyList.Add("ch" + i.ToString("D") + Msg.入力インパルスモード, string.Empty);
                this.propertyList.Add("ch" + i.ToString("D") + Msg.入力信号論理, true);
                this.propertyList.Add("ch" + i.ToString("D") + Msg.Z相カウンタクリア, false);
                this.propertyList.Add("ch" + i.ToString("D") + Msg.Z相入力論理, true);
            }
            
            // Only the Name, Comment and DispUnit keys of each channel go into this list; the
            // eight Msg-keyed setting entries are left out.
            for (int i = 1; i <= 4; i++)
            {
                this.outputForEditor.Add("ch" + i.ToString("D") + "Name");
                this.outputForEditor.Add("ch" + i.ToString("D") + "Comment");
                this.outputForEditor.Add("ch" + i.ToString("D") + "DispUnit");

            }
        }

        #region 汚いが定数直で指定するよりマシだよね
        public static class Msg
        {
            public const string 逓倍設定 = "逓倍設定";
            public const string 逓倍4 = "4逓倍";
            public const string 表示単位 = "表示単位";
            public const string 分解能 = "分解能";
            public const string カウント方向 = "カウント方向";
            public const string 入力インパルスモード = "入力インパルスモード";
            public const string 入力信号論理 = "入力信号論理";
            public const string Z相カウンタクリア = "Z相カウンタクリア";
            public const string Z相入力論理 = "Z相入力論理";
        }
        #endregion
    }
}
