/*
 * Holds the settings of a four-channel axis board in a table keyed by name, and converts them to
 * an editor text format and to XML. The constructor creates every key as "ch", a channel digit and
 * a setting suffix. Each key gets a default whose runtime type fixes what SetProperty will accept
 * later. SetProperty records a diff for the Comment, DispUnit and Name entries before storing, and
 * Import writes through it. Export writes one channel as a FunctionBoard element, and Import reads
 * such an element back into any chosen channel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace NX2K_Project_Navigator.BoardInformation
{
    [Serializable]
    public class P4Board : PBoard
    {
        /// <summary>
        /// Names for the setting suffixes and for the default text values the constructor uses;
        /// ボード種別が違います is also the message Import throws when the board type is wrong.
        /// </summary>
        public static class Msg
        {
            public const string ボード種別が違います = "ボード種別が違います";

            public const string 入力分解能 = "入力分解能";
            public const string 出力分解能 = "出力分解能";
            public const string 最小速度 = "最小速度";
            public const string 最大速度 = "最大速度";
            public const string 出力パルスモード = "出力パルスモード";

            public const string FBカウント方向 = "FBカウント方向";
            public const string FB入力モード設定 = "FB入力モード設定";
            public const string 角度90度位相差4逓倍 = "90度位相差4逓倍";
            public const string ALM入力信号論理 = "ALM入力信号論理";
            public const string ORG入力信号論理 = "ORG入力信号論理";
            public const string EL入力信号論理 = "EL入力信号論理";
            public const string INP入力信号論理 = "INP入力信号論理";
            public const string INP入力使用未使用 = "INP入力使用未使用";
            public const string Z相入力信号論理 = "Z相入力信号論理";
            public const string 偏差クリア出力信号論理 = "偏差クリア出力信号論理";
            public const string サーボON出力信号論理 = "サーボON出力信号論理";
            public const string ALMクリア出力信号論理 = "ALMクリア出力信号論理";
            public const string ブレーキ解除出力信号論理 = "ブレーキ解除出力信号論理";
            public const string EL停止モード = "EL停止モード";

            public const string 原点復帰方法 = "原点復帰方法";
            public const string 原点復帰方向 = "原点復帰方向";
            public const string 原点復帰速度 = "原点復帰速度";
            public const string 原点復帰加速時間 = "原点復帰加速時間";
            public const string 原点復帰減速時間 = "原点復帰減速時間";

            public const string 出力パルスパターン1 = "出力パルスパターン1";
            public const string 動作3Z相使用 = "動作3(Z相使用)";
        }

        /// <summary>
        /// Adds 26 keys for each of channels 1 to 4 and then lists the suffixes that the editor
        /// output and diff recording use.
        /// </summary>
        public P4Board()
        {
            boardTypeName = "P4";
            outputPrefix = "Axis_";
            // For 1 to 4, i.ToString("D") is a single digit, so every key starts with a
            // three-character prefix such as "ch3", which SetProperty and Export remove with
            // Substring(3).
            for (int i = 1; i <= 4; i++)
            {
                // Each default is either a string or a bool, and SetProperty rejects a value of
                // the other type, so a flag such as FBカウント方向 can only ever take a bool.
                propertyList.Add("ch" + i.ToString("D") + "Name", string.Empty);
                propertyList.Add("ch" + i.ToString("D") + "Comment", string.Empty);
                propertyList.Add("ch" + i.ToString("D") + "DispUnit", string.Empty);
                propertyList.Add("ch" + i.ToString("D") + "入力分解能", "0.001");
                propertyList.Add("ch" + i.ToString("D") + "出力分解能", "0.001");
                propertyList.Add("ch" + i.ToString("D") + "最小速度", "0.061");
                propertyList.Add("ch" + i.ToString("D") + "最大速度", "1000");
                propertyList.Add("ch" + i.ToString("D") + "出力パルスモード", "出力パルスパターン1");
                propertyList.Add("ch" + i.ToString("D") + "FBカウント方向", true);
                propertyList.Add("ch" + i.ToString("D") + "FB入力モード設定", "90度位相差4逓倍");
                propertyList.Add("ch" + i.ToString("D") + "ALM入力信号論理", false);
                propertyList.Add("ch" + i.ToString("D") + "ORG入力信号論理", true);
                propertyList.Add("ch" + i.ToString("D") + "EL入力信号論理", false);
                propertyList.Add("ch" + i.ToString("D") + "INP入力信号論理", true);
                propertyList.Add("ch" + i.ToString("D") + "INP入力使用未使用", true);
                propertyList.Add("ch" + i.ToString("D") + "Z相入力信号論理", false);
                propertyList.Add("ch" + i.ToString("D") + "偏差クリア出力信号論理", true);
                propertyList.Add("ch" + i.ToString("D") + "サーボON出力信号論理", true);
                propertyList.Add("ch" + i.ToString("D") + "ALMクリア出力信号論理", true);
                propertyList.Add("ch" + i.ToString("D") + "ブレーキ解除出力信号論理", true);
                propertyList.Add("ch" + i.ToString("D") + "EL停止モード", false);

                propertyList.Add("ch" + i.ToString("D") + "原点復帰方法", "動作3(Z相使用)");
                propertyList.Add("ch" + i.ToString("D") + "原点復帰方向", false);
                propertyList.Add("ch" + i.ToString("D") + "原点復帰速度", string.Empty);
                propertyList.Add("ch" + i.ToString("D") + "原点復帰加速時間", string.Empty);
                propertyList.Add("ch" + i.ToString("D") + "原点復帰減速時間", string.Empty);
            }
            // Only these suffixes produce diff records and editor lines, and their order here is
            // the order of the lines written for each channel.
            outputForEditor.Add("Comment");
            outputForEditor.Add("DispUnit");
            outputForEditor.Add("Name");
        }
        /// <summary>
        /// Returns false, without storing anything, when the key is unknown or the value's runtime
        /// type differs from the stored one.
        /// </summary>
        public override bool SetProperty(string propertyName, object setValue)
        {
            if (!propertyList.ContainsKey(propertyName))
            {
                return false;
            }
            // The type must match exactly, so the string "true" for a bool key returns false; a
            // null setValue throws, because GetType is called on it.
            if (propertyList[propertyName].GetType() != setValue.GetType())
            {
                return false;
            }
            // For "ch2Name" this gives "Name".
            string s = propertyName.Substring(3);
            if (outputForEditor.Contains(s))
            {
                // A diff is added only when the text really changes, and it is recorded before the
                // new value replaces the old one.
                if (propertyList[propertyName].ToString() != (string)setValue)
                {
                    AddDiffInfo(propertyName, (string)setValue);
                }
            }
            propertyList[propertyName] = setValue;
            return true;
        }
        /// <summary>
        /// Writes one section per channel; with UnitID 1 and BoardID 2, the third header is
        /// "[Axis_1_2_3]", followed by the Comment=, DispUnit= and Name= lines.
        /// </summary>
        public override List<string> OutputBoardInfoForEditor(int id)
        {
            List<string> OutString = new List<string>();

            for (int i = 0; i < 4; i++)
            {
                OutString.Add("[" + outputPrefix + UnitID.ToString() + "_" + BoardID.ToString() + "_" + (i + 1).ToString() + "]");
                foreach (var str in this.outputForEditor)
                {
                    string propName = "ch" + (i + 1).ToString("D") + str;
                    OutString.Add(str + "=" + propertyList[propName]);
                }
            }

            return OutString;
        }
        /// <summary>
        /// For every Comment, DispUnit or Name value that is not empty, records a change to the
        /// empty string; the values in propertyList are not changed here.
        /// </summary>
        public override void DelBoardDiffInfo()
        {
            foreach (var str in this.outputForEditor)
            {
                for (int i = 0; i < 4; i++)
                {
                    string propName = "ch" + (i + 1).ToString("D") + str;
                    if (this.propertyList[propName].ToString() != string.Empty)
                    {
                        this.AddDiffInfo(propName,string.Empty);
                    }
                }
            }
        }
        /// <summary>
        /// Returns null for a channel outside 1 to 4. Rows of GetPropertyNameValueList are read as
        /// name, value, type, and each row whose name contains "ch" and the channel digit is
        /// written with its prefix removed, so "ch2最小速度" becomes a Property named 最小速度.
        /// </summary>
        public XmlElement Export(XmlDocument doc, int Pn)
        {
            if (Pn < 1 || 4 < Pn)
            {
                return null;
            }
            string[,] outStr = GetPropertyNameValueList();
            XmlElement elm = doc.CreateElement("FunctionBoard");
            elm.SetAttribute("BoardType", "Axis");
            for (int i = 0; i < outStr.GetLength(0); i++)
            {
                if (outStr[i, 0].Contains("ch" + Pn.ToString()))
                {
                    XmlElement prop = doc.CreateElement("Property");
                    prop.SetAttribute("Name", outStr[i, 0].Substring(3));
                    prop.SetAttribute("Type", outStr[i, 2]);
                    prop.InnerText = outStr[i, 1];
                    elm.AppendChild(prop);
                }
            }
            return elm;
        }

        public bool Import(XmlElement elm, int Pn)
        {
            if (Pn < 1 || 4 < Pn)
            {
                return false;
            }
            XmlElement func = elm;
            // A BoardType other than "Axis" throws FormatException; false is returned only for a
            // channel outside 1 to 4.
            string boardType = func.GetAttribute("BoardType");
            if (boardType != "Axis")
            {
                FormatException ex = new FormatException(Msg.ボード種別が違います);
                throw ex;
            }
            // GetElementsByTagName matches Property elements at any depth under elm, not only
            // direct children.
            XmlNodeList props = func.GetElementsByTagName("Property");
            foreach (XmlElement prop in props)
            {
                string name = prop.GetAttribute("Name");
                name = "ch" + Pn.ToString() + name;
                string typeName = prop.GetAttribute("Type");
                string val = prop.InnerText;
                // The Type text must be a name that Type.GetType can resolve; if it returns null,
                // Convert.ChangeType throws, and a value text that cannot be converted also
                // throws.
                Type type = Type.GetType(typeName);
                object obj = Convert.ChangeType(val, type);
                // The result of SetProperty is ignored, so unknown names or mismatched types are
                // skipped silently and Import still returns true.
                SetProperty(name, obj);
            }
            return true;
        }
    }
}
