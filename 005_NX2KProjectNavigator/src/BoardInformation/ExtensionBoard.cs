/*
 * Holds an extension board's named property values in a dictionary and records each change to an
 * editor-visible property as a human-readable diff line. SetProperty is the single write path: it
 * checks the name and the value's runtime type, appends a diff through AddDiffInfo when the value
 * changes, and then stores it. Save writes every property as a child element carrying its name,
 * full type name and text, and Import reverses this by converting the text back with that type
 * name and passing it through SetProperty. Load runs Import and then clears the diffs, so the
 * loaded values become the baseline for later change tracking.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace NX2K_Project_Navigator.BoardInformation
{
    [Serializable]
    public abstract class ExtensionBoard : ICloneable
    {
        #region 変数宣言
        /// <summary>
        /// Values keyed by property name; the keys fixed here are the only names SetProperty and
        /// GetProperty accept.
        /// </summary>
        protected Dictionary<string, object> propertyList;
        /// <summary>
        /// Names shown in the editor output; only changes to these names produce diff lines.
        /// </summary>
        protected List<string> outputForEditor;

        protected string boardTypeName;        //出力時の、ボード種類
        protected string outputPrefix;            //出力時の、モジュール番号に付く前に付く文字列
        protected int unitNo;                          //モジュール(ユニット)番号
        protected int boardID;                          //ボード番号（スロットID）

        /// <summary>差分情報</summary>
        private List<string> m_diffInfo;
        #endregion

        #region プロパティ
        /// <summary>ボードの種類</summary>
        public string BoardTypeName
        {
            get { return boardTypeName; }
            set { boardTypeName = value; }
        }

        /// <summary>
        /// コメント
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// ユニットID(モジュール番号)
        /// </summary>
        public int UnitID
        {
            get { return unitNo; }
            set { unitNo = value; }
        }

        /// <summary>ボードID(スロットID)</summary>
        public int BoardID
        {
            get { return boardID; }
            set { boardID = value; }
        }

        /// <summary>差分情報</summary>
        public List<string> DiffInfo
        {
            get { return m_diffInfo; }
            set { m_diffInfo = value; }
        }

        #endregion

        #region コンストラクタ
        public ExtensionBoard()
        {
            propertyList = new Dictionary<string, object>();
            outputForEditor = new List<string>();
            m_diffInfo = new List<string>();
        }
        #endregion

        #region ボード処理
        /// <summary>
        /// 差分設定を追加
        /// </summary>
        /// <param name="propertyName">プロパティ名</param>
        /// <param name="setVal">変更する値</param>
        public virtual void AddDiffInfo(string propertyName, string setVal)
        {
            // コメントの改行文字列変換処理
            if (propertyName.Contains("Comment"))
                setVal = setVal.Replace("\r\n", "\\r\\n");

            // For ordinary boards a line reads like "{prefix}1_2 Name="" → "v"", with unit 1 and
            // board 2; the old value is always written as an empty string.
            if (!(this.boardTypeName == "P1" || this.boardTypeName == "P4"))
            {
                // 「(Unit{moduleNo}_{UnitID}) {propertyName}="" → "{setValue}"」
                this.m_diffInfo.Add(this.outputPrefix + this.UnitID.ToString() + "_" + this.BoardID.ToString() + " " + propertyName + "=\"\" → \"" + setVal + "\"");
            }
            else    // P1,P4の場合の差分は、ボードID(枝番)が違う
            {
                // For P1 and P4 boards the third character of the property name is a sub-board
                // number, so the name needs at least three characters; e.g. "xx3Foo" gives x=3 and
                // the line "{prefix}1_2_3 Foo="" → "v"". A non-digit leaves x at 0.
                int x;
                int.TryParse(propertyName.Substring(2, 1), out x);
                
                // （Unit{ModuleNo}_{複合UnitID}） {PropertyName}="" → "{変更後の値}"
                m_diffInfo.Add(this.outputPrefix + this.UnitID.ToString() + "_" + this.BoardID.ToString() + "_" + x.ToString("0") + " " + propertyName.Substring(3) + "=\"\" → \"" + setVal + "\"");
            }
        }

        /// <summary>
        /// 差分設定をクリアする
        /// </summary>
        public void ClearDiffInfo()
        {
            this.m_diffInfo.Clear();
        }

        /// <summary>
        /// ボード存在不正の差分情報
        /// </summary>
        public virtual void DelBoardDiffInfo()
        {
            // Records a change to empty for every editor property that currently holds a non-empty
            // value, describing the board's settings as removed.
            foreach (string propertyName in this.outputForEditor)
            {
                if (this.propertyList[propertyName].ToString() != string.Empty)
                    AddDiffInfo(propertyName, string.Empty);
            }
        }

        /// <summary>
        /// ボードにプロパティを設定する。
        /// 設定に成功したらtrue
        /// </summary>
        public virtual bool SetProperty(string propertyName, object setValue)
        {
            if (!propertyList.ContainsKey(propertyName))
            {
                throw new FormatException();
            }

            // A value whose runtime type differs from the stored one is rejected without change;
            // Import depends on this to drop converted values of the wrong type.
            if (propertyList[propertyName].GetType() != setValue.GetType())
                return false;

            //差分比較
            if (outputForEditor.Contains(propertyName) && propertyList[propertyName].ToString() != (string)setValue)
            {
                AddDiffInfo(propertyName, (string)setValue);
            }

            propertyList[propertyName] = setValue;
            return true;
        }


        public virtual object GetProperty(string propertyName)
        {
            if (!propertyList.ContainsKey(propertyName))
            {
                throw new FormatException();
            }

            return propertyList[propertyName];
        }


        //プロパティ名をリストで返す。
        public virtual List<string> GetPropertyNameList()
        {
            List<string> list = new List<string>();

            foreach (string propertyName in propertyList.Keys)
            {
                list.Add(propertyName);
            }

            // ソートの必要なし

            return list;
        }

        //2次元配列で返す。
        //パラメータ名、データ、型の順で返す。
        public virtual string[,] GetPropertyNameValueList()
        {
            // One row per property in dictionary enumeration order: name, value text, and full
            // type name such as "System.String".
            string[,] ar = new string[propertyList.Keys.Count, 3];

            int index = 0;

            foreach (string name in propertyList.Keys)
            {
                ar[index, 0] = name;
                ar[index, 1] = propertyList[name].ToString();
                // The full type name is what Import later hands to Type.GetType to rebuild the
                // value.
                ar[index, 2] = propertyList[name].GetType().ToString();

                index++;
            }

            return ar;
        }


        public virtual List<string> OutputBoardInfoForEditor(int id)    //エディタ画面上の情報を出力
        {
            List<string> retList = new List<string>();

            // Section header built from the prefix, unit and board IDs; it goes through the same
            // sort as the property lines.
            retList.Add("[" + outputPrefix + UnitID.ToString() + "_" + BoardID.ToString() + "]");

            foreach (string name in outputForEditor)
                retList.Add(name + "=" + propertyList[name]);


            retList.Sort();

            return retList;
        }


        public virtual List<string> OutputBoardInfoForCompiler()    //コンパイラ向けの情報を出力
        {
            List<string> retList = new List<string>();

            // Unlike the editor output, this includes every property, not only the editor-visible
            // ones.
            foreach (string propertyName in propertyList.Keys)
            {
                retList.Add(propertyName + "=" + propertyList[propertyName]);
            }

            retList.Sort();

            return retList;
        }
        #endregion
        

        #region シリアライザ
        /// <summary>
        /// XMLに変換する。
        /// </summary>
        public XmlElement Save(XmlDocument doc)
        {

            string[,] properties = GetPropertyNameValueList();

            //親になる、このクラスのXMLタグ作成
            XmlElement board = doc.CreateElement(DefineData.XmlTag.FunctionBoard.ToString());
            // The runtime type name of the concrete subclass is stored so Import can refuse an
            // element saved from a different board class.
            board.SetAttribute(DefineData.XmlTag.BoardType.ToString(), this.GetType().ToString());
            board.SetAttribute(DefineData.XmlTag.UnitNo.ToString(), this.UnitID.ToString());
            board.SetAttribute(DefineData.XmlTag.BoardNo.ToString(), this.BoardID.ToString());

            //PropertyNameとPropertyValueを設定
            for (int i = 0; i < properties.GetLength(0); i++)
            {
                XmlElement property = doc.CreateElement(DefineData.XmlTag.Property.ToString());
                property.SetAttribute(DefineData.XmlTag.Name.ToString(), properties[i, 0]);
                property.SetAttribute(DefineData.XmlTag.Type.ToString(), properties[i, 2]);
                property.InnerText = properties[i, 1];

                board.AppendChild(property);
            }

            return board;
        }

        /// <summary>
        /// エクスポート
        /// </summary>
        /// <param name="doc">XMLドキュメント</param>
        /// <returns>エクスポートしたXMLエレメント</returns>
        public virtual XmlElement Export(XmlDocument doc)
        {
            return this.Save(doc);
        }

        /// <summary>
        /// コンフィグにロード
        /// </summary>
        /// <param name="elm">Board情報</param>
        /// <returns></returns>
        public virtual bool Load(System.Xml.XmlElement elm)
        {
            // Import writes through SetProperty and therefore records diffs for every changed
            // value; clearing them afterwards makes the loaded state count as unchanged.
            bool retBool = this.Import(elm);

            this.ClearDiffInfo();

            return retBool;
        }

        /// <summary>
        /// XMLから値取得
        /// </summary>
        /// <param name="elm">ボード情報が格納されているXMLエレメント</param>
        /// <returns>取得に成功したらtrue</returns>
        public virtual bool Import(System.Xml.XmlElement elm)
        {
            XmlElement board = elm;

            string type = board.GetAttribute(DefineData.XmlTag.BoardType.ToString());

            // Prevents loading an element saved by a different concrete board type.
            if (type != this.GetType().ToString())
            {
                throw new FormatException(Msg.ボード種別が違います);
            }

            // GetElementsByTagName matches Property elements at any depth below the board element,
            // not only direct children.
            XmlNodeList nodeLists = board.GetElementsByTagName(DefineData.XmlTag.Property.ToString());

            foreach (XmlElement node in nodeLists)
            {
                string name = node.GetAttribute(DefineData.XmlTag.Name.ToString());
                string typeName = node.GetAttribute(DefineData.XmlTag.Type.ToString());
                string strValue = node.InnerText;

                //string型からプロパティの型に変換
                Type valueType = Type.GetType(typeName);

                // Converts the saved text back to the recorded type; a property name not in
                // propertyList makes SetProperty throw FormatException, and its false return is
                // ignored here.
                object setValue = Convert.ChangeType(strValue, valueType);

                SetProperty(name, setValue);
            }

            return true;
        }
        #endregion

        #region ToString()
        public override string ToString()
        {
            // The board type name is used as the display text.
            return this.boardTypeName;
        }
        #endregion

        #region シャローコピー
        /// <summary>
        ///  シャローコピーを行う
        /// </summary>
        /// <returns>このインスタンスのコピー</returns>
        public object Clone()
        {
            // A new dictionary lets the copy's property values change independently of the
            // original.
            Dictionary<string, object> propList = new Dictionary<string, object>();
            foreach (string propertyName in this.propertyList.Keys)
                propList[propertyName] = this.propertyList[propertyName];

            // MemberwiseClone shares outputForEditor and m_diffInfo with the original, so diffs
            // added on either object appear on both.
            ExtensionBoard retObj = (ExtensionBoard)this.MemberwiseClone();
            retObj.propertyList = propList;

            return retObj;
        }
        #endregion

        #region メッセージ
        private static class Msg
        {
            public const string ボード種別が違います = "ボード種別が違います";
        }
        #endregion
    }





}
