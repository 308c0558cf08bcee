/*
 * Keeps user-memory entries in a dictionary keyed by FitAddress and handles their export and
 * persistence. SetNumberOfUnit fixes the valid volatile and non-volatile address ranges.
 * DeleteOutOfRange blanks entries that fall outside both ranges and records each change in
 * DiffInfo. Deleting only blanks an entry's name, initial value and comment, so the key stays and
 * IsEntry decides whether the entry still counts. OutputUserMemoryForEditor writes named entries
 * as text lines, Save writes every entry to XML through GetUserMemoryNameValueList, and Load reads
 * that layout back through AddUserMemory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using NX_Fit_Lib.Data;

namespace NX2K_Project_Navigator.BoardInformation
{
    public class UserMemoryList : Dictionary<UInt32, UserMemory>
    {
        /// <summary>
        /// Collects readable change lines from AddDiffInfo and AddDiffInfo2 and is emptied only by
        /// ClearDiffInfo.
        /// </summary>
        public List<string> DiffInfo { get; set; }
        public uint VolatileMemoryMinAdrs { get; set; }
        public uint VolatileMemoryMaxAdrs { get; set; }
        public uint NonVolatileMemoryMinAdrs { get; set; }
        public uint NonVolatileMemoryMaxAdrs { get; set; }

        public UserMemoryList()
        {
            DiffInfo = new List<string>();
            // Starts with the one-unit ranges: volatile 1 to 40000 and non-volatile 1000001 to
            // 1010000.
            this.SetNumberOfUnit(1);
        }

        /// <summary>
        /// Userメモリの追加
        /// キーが無い場合は 新しいエントリーを追加、キーがある場合は上書き
        /// 戻り値で上書きされたかどうかを確認できる
        /// </summary>
        /// <param name="um"></param>
        /// <returns></returns>
        public bool AddUserMemory(UserMemory um)
        {
            // The key is taken from um.FitAddress at call time. Changing FitAddress on a stored
            // object later does not move it to a new key.
            if (!this.ContainsKey(um.FitAddress))
            {
                this.Add(um.FitAddress, um);
                return true;
            }
            else
            {
                this[um.FitAddress] = um;
                return false;
            }
        }
        /// <summary>
        /// Userメモリの削除
        /// ref.13520 main.20150913 ユーザメモリ登録画面で設定したフラグを削除した際にフラグ.csvに出力されるバグを修正
        /// </summary>
        /// <param name="FitAddress"></param>
        /// <returns></returns>
        public bool DelUserMemory(uint FitAddress)
        {
            // The entry is kept rather than removed, so its address slot survives. Afterwards
            // IsEntry returns false and OutputUserMemoryForEditor skips it, but Save still writes
            // it with empty fields.
            if (this.ContainsKey(FitAddress))
            {
                this[FitAddress].Name = string.Empty;
                this[FitAddress].InitialValue = 0;
                this[FitAddress].Comment = string.Empty;
                return true;
            }
            return false;
        }

        public void SetNumberOfUnit(int NumberOfUnit)
        {
            // Each unit adds 40000 volatile and 10000 non-volatile addresses, and both ranges are
            // inclusive. With 2 units, volatile runs 1 to 80000 and non-volatile runs 1000001 to
            // 1020000.
            VolatileMemoryMinAdrs = 1; 
            VolatileMemoryMaxAdrs = (uint)(NumberOfUnit * 40000);
            NonVolatileMemoryMinAdrs = 1000000 + 1;
            NonVolatileMemoryMaxAdrs = (uint)(1000000 + 1 + (NumberOfUnit * 10000) - 1);
        }

        #region 差分情報を記録する関数
        public void AddDiffInfo(uint adrs,string propertyName, string oldValue, string newValue)
        {
            // Example: adrs 12 with "Name", old "a" and new "b" gives UM um00012Name="a" → "b".
            DiffInfo.Add("UM um" + adrs.ToString("D5") + propertyName + "=\"" + oldValue + "\" → \"" + newValue + "\"");
        }
        public void AddDiffInfo2(uint from_adrs, string from_propertyName,uint to_adrs,string to_propertyName , string value)
        {
            // Records a value that moved between addresses, for example UM um00012Name →
            // um00020Name="x".
            DiffInfo.Add("UM um" + from_adrs.ToString("D5") + from_propertyName + " → um" + to_adrs.ToString("D5") + to_propertyName + "=\"" + value + "\"");
        }
        public void ClearDiffInfo()
        {
            DiffInfo.Clear();
        }
        #endregion

        public List<String> OutputUserMemoryForEditor()
        {
            List<string> rtn = new List<string>();
            // The header is always added, so an empty list still yields one line.
            rtn.Add("[UM]");

            string output;


            foreach (uint key in this.Keys)
            {
                // Only entries with a name are written; an entry holding just a comment or an
                // initial value counts for IsEntry but is left out here. Each written entry gives
                // five lines, such as um00012Name=Foo, in dictionary enumeration order.
                if (this[key].Name != string.Empty && this[key].Name != null)
                {
                    output = this[key].Prefix + "Name=" + this[key].Name;
                    rtn.Add(output);
                    output = this[key].Prefix + "UnitID=" + this[key].UnitID;
                    rtn.Add(output);
                    output = this[key].Prefix + "Address=" + this[key].FitAddress;
                    rtn.Add(output);
                    output = this[key].Prefix + "InitialValue=" + this[key].InitialValue;
                    rtn.Add(output);
                    output = this[key].Prefix + "Comment=" + this[key].Comment;
                    rtn.Add(output);
                }
            }
            return rtn;
        }

        /// <summary>
        /// 2次元配列で返してあげるので、禁じ手！なのかも知れない。
        /// </summary>
        /// <returns></returns>
        public string[,] GetUserMemoryNameValueList()
        {
            // Builds one row per key, blank entries included. The columns are prefix, name,
            // comment, FitAddress and InitialValue, which Save writes as ID, Name, Comment,
            // Address and InitialValue.
            string[,] rtn = new string[this.Keys.Count, 5];
            int counter = 0;
            foreach (uint key in this.Keys)
            {
                rtn[counter, 0] = this[key].Prefix;
                rtn[counter, 1] = this[key].Name;
                rtn[counter, 2] = this[key].Comment;
                rtn[counter, 3] = this[key].FitAddress.ToString();
                rtn[counter, 4] = this[key].InitialValue.ToString();
                ++counter;
            }
            return rtn;
        }

        /// <summary>
        /// Initialのデータ登録かどうかを判定する
        /// 
        /// ユーザメモリ名称/
        /// 初期値 が 空だったり0だったりした場合はfalse
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public bool IsEntry(UInt32 address)
        {
            if(!this.ContainsKey(address))
            {
                return false;
            }

            // An entry counts if any one of these is set: a name, a nonzero initial value or a
            // comment.
            if(this[address].Name != null && this[address].Name != String.Empty)
            {
                return true;
            }
            if(this[address].InitialValue != 0)
            {
                return true;
            }
            if (this[address].Comment != null && this[address].Comment != String.Empty)
            {
                return true;
            }
                
            return false;    
        }

        public void DeleteOutOfRange()
        {
            // DelUserMemory changes only the stored objects, not the dictionary, so enumerating
            // Keys here is not disturbed.
            foreach (uint key in this.Keys)
            {
                // A key is cleared only if it lies outside both ranges. With one unit, 50000 is
                // past 40000 and below 1000001, so it is blanked if it holds data.
                if (this.VolatileMemoryMinAdrs > key || key > this.VolatileMemoryMaxAdrs)
                {
                    if (this.NonVolatileMemoryMinAdrs > key || key > this.NonVolatileMemoryMaxAdrs)
                    {
                        if (IsEntry(key))
                        {
                            DelUserMemory(key);
                            // The diff line has empty old and new values, for example UM
                            // um50000Name="" → "".
                            this.AddDiffInfo(key, "Name", string.Empty, string.Empty);
                        }
                    }
                }
            }
        }

        #region Xml
        public XmlElement Save(XmlDocument doc)
        {
            string[,] datalist = this.GetUserMemoryNameValueList();

            // The returned element is not attached to doc, so the caller must append it.
            XmlElement rootUserMemory = doc.CreateElement("UserMemory" );

            for(int i = 0; i < datalist.GetLength(0) ; i++ )
            {
                XmlElement defUserMemory = doc.CreateElement("UM" );
                #region UserMemoryの各要素を追加
                XmlElement id = doc.CreateElement("ID" );
                id.InnerText = datalist[i,0];
                XmlElement name = doc.CreateElement("Name" );
                name.InnerText = datalist[i,1];
                XmlElement comment =doc.CreateElement("Comment" );
                comment.InnerText = datalist[i,2];
                XmlElement address =doc.CreateElement("Address" );
                address.InnerText = datalist[i,3];
                XmlElement initialValue = doc.CreateElement("InitialValue");
                initialValue.InnerText = datalist[i,4];
                #endregion
                defUserMemory.AppendChild(id);
                defUserMemory.AppendChild(name);
                defUserMemory.AppendChild(comment);
                defUserMemory.AppendChild(address);
                defUserMemory.AppendChild(initialValue);
                rootUserMemory.AppendChild(defUserMemory);
            }
            return rootUserMemory ;
        }

        public void Load(XmlElement elm)
        {
            XmlElement parentNode = (XmlElement)elm;

            // GetElementsByTagName searches all descendants, so UM elements are found at any depth
            // below elm.
            XmlNodeList userMemoryNodeList = parentNode.GetElementsByTagName("UM");
            foreach (XmlElement elmUserMemory in userMemoryNodeList)
            {
                // ID, Name and Comment are read outside the try, so a UM element lacking any of
                // them throws out of Load.
                XmlNodeList elmID = elmUserMemory.GetElementsByTagName("ID");
                string id = elmID.Item(0).InnerText;
                XmlNodeList elmName = elmUserMemory.GetElementsByTagName("Name");
                string name = elmName.Item(0).InnerText;
                XmlNodeList elmComment = elmUserMemory.GetElementsByTagName("Comment");
                string comment = elmComment.Item(0).InnerText;

                uint address;
                double initialValue;
                try
                {
                    XmlNodeList elmAddress = elmUserMemory.GetElementsByTagName("Address");
                    // TryParse sets 0 on unparsable text without throwing. Only a missing Address
                    // or InitialValue element, whose Item(0) is null, reaches the catch.
                    UInt32.TryParse(elmAddress.Item(0).InnerText, out address);
                    XmlNodeList elmInitialValue = elmUserMemory.GetElementsByTagName("InitialValue");
                    double.TryParse(elmInitialValue.Item(0).InnerText, out initialValue);
                }
                catch
                {
                    // The fallback derives the address from ID: um00012 becomes 00012, which
                    // parses to 12.
                    String idValueOnly = id.Replace("um", "");
                    UInt32.TryParse(idValueOnly, out address);
                    initialValue = 0;
                }

                UserMemory um = new UserMemory();
                um.Name = name;
                um.Comment = comment;
                // Assigning FitAddress also derives UnitID and NX2KAddress.
                um.FitAddress = address;
                um.InitialValue = initialValue;
                // Address 0 means nothing parsed, so that element is dropped. A repeated address
                // overwrites the earlier entry, and existing entries absent from elm are kept.
                if (um.FitAddress != 0)
                {
                    this.AddUserMemory(um);
                }
            }
        }
        #endregion
    }
}
