/*
 * Defines an axis-type extension board whose settings live in the inherited propertyList under
 * keys that carry a three-character ch1 prefix. The constructor seeds every key with a default and
 * marks the three keys meant for the sensor editor. OutputBoardInfoForEditor, Export and Import
 * strip or restore that prefix, so outside formats use bare names. Export writes each property as
 * a typed Property element under a FunctionBoard element tagged Axis, and Import reverses that,
 * refusing any other board type. Load goes through the ExtensionBoard version of Import and then
 * clears the diff info.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;


namespace NX2K_Project_Navigator.BoardInformation
{
    /// <summary>
    /// Empty class between ExtensionBoard and P1Board; it adds no state or behaviour of its own.
    /// </summary>
    [Serializable]
    public class PBoard : ExtensionBoard
    {
        public PBoard()
        {

        }
    }

    [Serializable]
    public class P1Board : PBoard
    {
        /// <summary>
        /// Every key must begin with exactly the three characters ch1, because Export and
        /// OutputBoardInfoForEditor cut off the first three characters and Import prepends ch1; a
        /// key without that prefix would lose real characters.
        /// </summary>
        public P1Board()
        {
            // The prefix is used in the editor section header, for example Axis_ giving
            // [Axis_2_3_1].
            this.boardTypeName = "P1";
            this.outputPrefix = "Axis_";
            this.propertyList.Add("ch1Name", string.Empty);
            this.propertyList.Add("ch1Comment", string.Empty);
            this.propertyList.Add("ch1DispUnit", string.Empty);
            this.propertyList.Add("ch1入力分解能", "0.001");
            this.propertyList.Add("ch1出力分解能", "0.001");
            this.propertyList.Add("ch1最小速度", "0.061");
            this.propertyList.Add("ch1最大速度", "1000");
            this.propertyList.Add("ch1出力パルスモード", "出力パルスパターン1");
            // Boolean settings are stored as bool values, while numeric settings such as the
            // resolutions above stay strings like 0.001.
            this.propertyList.Add("ch1FBカウント方向", true);
            this.propertyList.Add("ch1FB入力モード設定", "90度位相差4逓倍");
            this.propertyList.Add("ch1ALM入力信号論理", false);
            this.propertyList.Add("ch1ORG入力信号論理", true);
            this.propertyList.Add("ch1EL入力信号論理", false);
            this.propertyList.Add("ch1INP入力信号論理", true);
            this.propertyList.Add("ch1INP入力使用未使用", true);
            this.propertyList.Add("ch1Z相入力信号論理", false);
            this.propertyList.Add("ch1偏差クリア出力信号論理", true);
            this.propertyList.Add("ch1サーボON出力信号論理", true);
            this.propertyList.Add("ch1ALMクリア出力信号論理", true);
            this.propertyList.Add("ch1ブレーキ解除出力信号論理", true);
            this.propertyList.Add("ch1EL停止モード", false);
            this.propertyList.Add("ch1原点復帰方法", "動作3(Z相使用)");
            this.propertyList.Add("ch1原点復帰方向", false);
            // The homing speed and the two homing times start as empty strings, not numbers.
            this.propertyList.Add("ch1原点復帰速度", string.Empty);
            this.propertyList.Add("ch1原点復帰加速時間", string.Empty);
            this.propertyList.Add("ch1原点復帰減速時間", string.Empty);

            // Only these three keys are written by OutputBoardInfoForEditor; the other settings
            // leave only through Export.
            this.outputForEditor.Add("ch1Name");
            this.outputForEditor.Add("ch1Comment");
            this.outputForEditor.Add("ch1DispUnit");
        }

        /// <summary>
        /// センサエディタに出力できる形式に変形して返却
        /// </summary>
        /// <param name="id">ID</param>
        /// <remarks>
        /// センサエディタで使用するパラメータはch1Name等の値だが、
        /// CSVに出力する際はch1等のチャネル接頭辞を省く必要があるため、
        /// この処理を行っている
        /// </remarks>
        public override List<string> OutputBoardInfoForEditor(int id)
        {
            List<string> str = new List<string>();
            // Header built from the prefix, UnitID and BoardID with a fixed channel 1; unit 2 and
            // board 3 give [Axis_2_3_1].
            str.Add("[" + this.outputPrefix + this.UnitID + "_" + this.BoardID + "_1]");

            foreach (string propName in this.outputForEditor)
            {
                // ch1DispUnit holding mm becomes the line DispUnit=mm.
                String valueStr = propName.Substring(3);
                str.Add(valueStr + "=" + this.propertyList[propName]);
            }

            // The sort covers the header line too, so the whole list ends up in the default string
            // order rather than with the header fixed first.
            str.Sort();

            return str;
        }

        #region Expor/Import
        public override XmlElement Export(XmlDocument doc)
        {
            //取り出し
            string[,] state = this.GetPropertyNameValueList();

            //XML用の要素を作成
            XmlElement xElem = doc.CreateElement("FunctionBoard");
            // Fixed to Axis, the exact value Import checks for.
            xElem.SetAttribute("BoardType", "Axis");

            // state is read as rows holding name, value and type name in columns 0, 1 and 2.
            for (int i = 0; i < state.GetLength(0); i++)
            {
                //XML要素
                XmlElement xITemElem = doc.CreateElement("Property");
                // Strip ch1 so the XML holds bare names; Import adds it back.
                xITemElem.SetAttribute("Name", state[i, 0].Substring(3));
                // Import later passes this text to Type.GetType, so it has to be a name that
                // method can resolve.
                xITemElem.SetAttribute("Type", state[i, 2]);
                xITemElem.InnerText = state[i, 1];
                //要素を追加
                xElem.AppendChild(xITemElem);
            }

            return xElem;
        }

        public override bool Import(XmlElement elm)
        {
            XmlElement xElem = elm;
            //形式チェック、ボードに応じた復元を行う 
            string boardName = xElem.GetAttribute("BoardType");

            // Any other value, a missing attribute included, throws a FormatException before any
            // property is touched.
            if (boardName != "Axis")
            {
                FormatException e;
                e = new FormatException("ボード種別が違います");
                throw e;
            }

            // GetElementsByTagName searches all descendants, not only direct children, so nested
            // Property elements are read as well.
            XmlNodeList childNodes = xElem.GetElementsByTagName("Property");

            foreach (XmlElement elm2 in childNodes)
            {
                string propertyName = elm2.GetAttribute("Name");
                // Name=Comment becomes ch1Comment, which matches a constructor key.
                propertyName = "ch1" + propertyName;
                string typeName = elm2.GetAttribute("Type");
                string value = elm2.InnerText;
                // An unresolvable type name makes Type.GetType return null and ChangeType throw;
                // text that does not parse as the type also throws, and properties set before that
                // point keep their new values.
                Type t = Type.GetType(typeName);
                // For example, type System.Boolean with the text True yields the bool true.
                object o = Convert.ChangeType(value, t);
                this.SetProperty(propertyName, o);
            }

            return true;
        }
        #endregion

        public override bool Load(System.Xml.XmlElement elm)
        {
            // Calls the ExtensionBoard version of Import, not the override in this class, so the
            // Axis check and the ch1 re-prefixing above are not applied here.
            bool result = base.Import(elm);
            // Runs whether or not the import returned true.
            this.ClearDiffInfo();
            return result;
        }

        /// <summary>フォーム上のメッセージを保持する名前空間</summary>
        /// <remarks>値は本ファイルの翻訳結果を反映させる</remarks>
        public static class Msg
        {
            ///<summary>ボード種別が違います</summary>
            public const string ボード種別が違います = "ボード種別が違います";
            ///<summary>入力分解能</summary>
            public const string ch1入力分解能 = "ch1入力分解能";
            ///<summary>出力分解能</summary>
            public const string ch1出力分解能 = "ch1出力分解能";
            ///<summary>最小速度</summary>
            public const string ch1最小速度 = "ch1最小速度";
            ///<summary>最大速度</summary>
            public const string ch1最大速度 = "ch1最大速度";
            ///<summary>ch1出力パルスモード</summary>
            public const string ch1出力パルスモード = "ch1出力パルスモード";
            ///<summary>出力パルスパターン１</summary>
            public const string 出力パルスパターン1 = "出力パルスパターン1";
            ///<summary>FBカウント方向</summary>
            public const string ch1FBカウント方向 = "ch1FBカウント方向";
            ///<summary>FB入力モード設定</summary>
            public const string ch1FB入力モード設定 = "ch1FB入力モード設定";
            ///<summary>90度位相差4逓倍</summary>
            public const string 角度90度位相差4逓倍 = "90度位相差4逓倍";
            ///<summary>ALM入力信号論理</summary>
            public const string ch1ALM入力信号論理 = "ch1ALM入力信号論理";
            ///<summary>ORG入力信号論理</summary>
            public const string ch1ORG入力信号論理 = "ch1ORG入力信号論理";
            ///<summary>EL入力信号論理</summary>
            public const string ch1EL入力信号論理  = "ch1EL入力信号論理";
            ///<summary>INP入力信号論理</summary>
            public const string ch1INP入力信号論理 = "ch1INP入力信号論理";
            ///<summary>ch1INP入力使用未使用</summary>
            public const string ch1INP入力使用未使用 = "ch1INP入力使用未使用";
            ///<summary>Z相入力信号論理</summary>
            public const string ch1Z相入力信号論理 = "ch1Z相入力信号論理";
            ///<summary>偏差クリア出力信号論理</summary>
            public const string ch1偏差クリア出力信号論理 = "ch1偏差クリア出力信号論理";
            ///<summary>サーボON出力信号論理</summary>
            public const string ch1サーボON出力信号論理 = "ch1サーボON出力信号論理";
            ///<summary>ALMクリア出力信号論理</summary>
            public const string ch1ALMクリア出力信号論理 = "ch1ALMクリア出力信号論理";
            ///<summary>ブレーキ解除出力信号論理</summary>
            public const string ch1ブレーキ解除出力信号論理 = "ch1ブレーキ解除出力信号論理";
            ///<summary>ch1EL停止モード</summary>
            public const string ch1EL停止モード = "ch1EL停止モード";
            ///<summary>原点復帰方法</summary>
            public const string ch1原点復帰方法 = "ch1原点復帰方法";
            ///<summary>動作３（Z相使用)</summary>
            public const string 動作3Z相使用 = "動作3(Z相使用)";
            ///<summary>ch1原点復帰方向</summary>
            public const string ch1原点復帰方向 = "ch1原点復帰方向";
            ///<summary>原点復帰速度</summary>
            public const string ch1原点復帰速度 = "ch1原点復帰速度";
            ///<summary>ch1原点復帰加速時間</summary>
            public const string ch1原点復帰加速時間 = "ch1原点復帰加速時間";
            ///<summary>原点復帰減速時間</summary>
            public const string ch1原点復帰減速時間 = "ch1原点復帰減速時間";
        }
    }
}
