/*
 * Keeps user-defined string-memory entries keyed by address, each with a name and a comment, and
 * moves them between an editor text section, XML elements and change messages. UserStringMemory
 * holds one entry and derives its "usm" prefix from the address, padded to five digits (7 gives
 * "usm00007"). UserStringMemoryList is the dictionary of entries plus the valid address window and
 * the accumulated diff lines. SetNumberOfUnit fixes that window, and DeleteOutOfRange then blanks
 * every registered entry outside it and logs each one to DiffInfo. Deletion never removes a key:
 * it empties Name and Comment, and IsEntry and the editor output then treat the entry as absent.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace NX2K_Project_Navigator.BoardInformation
{
    /// <summary>
    /// The list stores each entry under the Address it had when it was added, so changing Address
    /// afterwards does not move the entry to another key.
    /// </summary>
    public class UserStringMemory
    {
        /// <summary>
        /// ユニットID（1〜）
        /// </summary>
        public int UnitID { get; set; }

        /// <summary>
        /// アドレス（1〜）
        /// </summary>
        public uint Address { get; set; }

        /// <summary>
        /// ユーザ定義変数名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// コメント
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// プレフィックス
        /// </summary>
        public string Prefix { get { return "usm" + (this.Address).ToString("D5"); } }

        /// <summary>
        /// Shallow copy: the fields are an int, a uint and strings, so assigning new text to the
        /// copy leaves the original unchanged.
        /// </summary>
        public UserStringMemory Clone() { return (UserStringMemory)this.MemberwiseClone(); }

    }

    public class UserStringMemoryList : Dictionary<uint, UserStringMemory>
    {
        /// <summary>
        /// Readable change lines built by AddDiffInfo and AddDiffInfo2; they accumulate across
        /// calls until ClearDiffInfo.
        /// </summary>
        public List<string> DiffInfo { get; set; }

        /// <summary>
        /// テンプレート編集時の、USMの最小アドレス
        /// </summary>
        public uint MinAddress { get; set; }

        /// <summary>
        /// テンプレート編集時の、USMの最大アドレス
        /// </summary>
        public uint MaxAddress { get; set; }

        public UserStringMemoryList()
        {
            DiffInfo = new List<string>();
            // Starts with the one-unit window, addresses 1 to 100.
            SetNumberOfUnit(1);
        }

        public void SetNumberOfUnit(int NumberOfUnit)
        {
            MinAddress = 1;
            // Each unit contributes 100 addresses, so 3 units give 1 to 300; zero units give
            // MaxAddress 0, and DeleteOutOfRange would then blank every entry.
            MaxAddress = 100 * (uint)NumberOfUnit;
        }

        /// <summary>
        /// ユーザ定義変数の追加
        /// </summary>
        /// <param name="usm">ユーザ定義変数</param>
        /// <returns>True 追加　False 上書き</returns>
        public bool AddUserStringMemory(UserStringMemory usm)
        {
            // Returns true when the address is new and false when an existing entry is replaced;
            // in both cases the caller's object itself is stored under the key.
            if (!this.ContainsKey(usm.Address))
            {
                this.Add(usm.Address, usm);
                return true;
            }
            this[usm.Address] = usm;
            return false;

        }

        /// <summary>
        /// ユーザ定義変数の削除
        /// </summary>
        /// <param name="adrs">厳密には削除しないで、空欄をセットする。</param>
        /// <returns>True 削除　False 失敗</returns>
        public bool DelUserStringMemory(uint adrs)
        {
            // The key and object stay, only their text is emptied, so later lookups still find the
            // address; false only when the address was never added.
            if (this.ContainsKey(adrs))
            {
                this[adrs].Name = String.Empty;
                this[adrs].Comment = String.Empty;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Diffに新規作成を追加する
        /// </summary>
        /// <param name="adrs">プロパティが登録されたアドレス</param>
        /// <param name="propertyName">Name or Comment</param>
        /// <param name="oldValue">結果的にStringEmptyになる 表記上はNewと同じだけど…一応</param>
        /// <param name="newValue">更新した結果</param>
        public void AddDiffInfo(uint adrs, string propertyName, string oldValue, string newValue)
        {
            // Example: address 7, property "Name", new value "abc" appends USM usm00007Name="" →
            // "abc". The address must already be in the list, because the prefix is read from the
            // stored entry.
            DiffInfo.Add("USM "+this[adrs].Prefix + propertyName + "=\"\"" + " → \"" + newValue + "\"");
        }

        /// <summary>
        /// Diffを追加する
        /// </summary>
        /// <param name="from_adrs">移動元のアドレス</param>
        /// <param name="from_propertyName">移動元のプロパティ名</param>
        /// <param name="to_adrs">移動先のアドレス</param>
        /// <param name="to_propertyName">移動先のプロパティ名</param>
        /// <param name="value">値</param>
        public void AddDiffInfo2(uint from_adrs, string from_propertyName, uint to_adrs, string to_propertyName, string value)
        {
            // Both prefixes come from the raw addresses, so neither has to be in the list: moving
            // Comment from 3 to 12 with value "x" appends USM usm00003Comment →
            // usm00012Comment="x".
            DiffInfo.Add("USM usm" + from_adrs.ToString("D5") + from_propertyName + " → usm" + to_adrs.ToString("D5") + to_propertyName + "=\"" + value + "\"");
        }

        /// <summary>
        /// Diff情報をクリアする
        /// </summary>
        public void ClearDiffInfo()
        {
            DiffInfo.Clear();
        }

        /// <summary>
        /// USM情報をエディタ用の文字列リストとして出力する
        /// </summary>
        /// <returns>出力行のリスト</returns>
        public List<string> OutputUserMemoryForEditor()
        {
            // Emits a "[USM]" header and then a Name line and a Comment line per entry, in
            // dictionary enumeration order. Entries with a null or empty Name are skipped even if
            // they still have a comment; a null Comment is written as "usm00005Comment=" with
            // nothing after it.
            List<String> rec = new List<string>();
            rec.Add("[USM]");
            String record;
            foreach (uint item in this.Keys)
            {
                if (this[item].Name == String.Empty || this[item].Name == null) continue;
                record = this[item].Prefix + "Name=" + this[item].Name;
                rec.Add(record);
                record = this[item].Prefix + "Comment=" + this[item].Comment;
                rec.Add(record);
            }
            return rec;
        }

        /// <summary>
        /// XMLファイル出力用の配列を返す
        /// </summary>
        /// <returns>
        /// 1次元：UserMemoryの値
        /// 2次元：　 [UserMemoryの名前,Name,Comment,Address]
        /// </returns>
        public String[,] GetUserStringMemoryNameValueList()
        {
            // Unlike the editor output, every key is included, blanked ones too, so a saved file
            // keeps deleted addresses with empty Name and Comment. Row i holds prefix, name,
            // comment and decimal address in columns 0 to 3.
            String[,] result = new String[this.Keys.Count, 4];
            int i = 0;
            foreach (uint item in this.Keys)
            {
                result[i, 0] = this[item].Prefix;
                result[i, 1] = this[item].Name;
                result[i, 2] = this[item].Comment;
                result[i, 3] = this[item].Address.ToString();
                i++;
            }
            return result;
        }

        /// <summary>
        /// 登録されているか確認する
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public bool IsEntry(uint address)
        {
            // An address counts as registered only if it is present and has a non-empty Name or
            // Comment; an entry blanked by DelUserStringMemory returns false.
            if (this.ContainsKey(address) == false) return false;
            if (this[address].Name != null && this[address].Name != String.Empty) return true;
            if (this[address].Comment != null && this[address].Comment != String.Empty) return true;
            return false;
        }

        /// <summary>
        /// 範囲外に登録されたデータを削除する。
        /// </summary>
        public void DeleteOutOfRange()
        {
            // Only entry fields change inside the loop, never the key set, so deleting while
            // enumerating Keys is allowed. Example with MaxAddress 100: a named entry at 150 is
            // blanked and logged as USM usm00150Name="" → "", while entries that are already blank
            // produce no line.
            foreach (uint key in this.Keys)
            {
                if (this.MinAddress > key || key > this.MaxAddress)
                {
                    if (true == this.IsEntry(key))
                    {
                        this.DelUserStringMemory(key);
                        this.AddDiffInfo(key, "Name", String.Empty, String.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// XMLファイルに出力する
        /// </summary>
        /// <param name="doc"></param>
        public XmlElement Save(XmlDocument doc)
        {
            // Builds one USM element per row of GetUserStringMemoryNameValueList, with ID, Name,
            // Comment and Address children in that order; the root is created in doc but not
            // attached, so the caller must append it.
            String[,] list = this.GetUserStringMemoryNameValueList();
            XmlElement root = doc.CreateElement("UserStringMemory");
            for (int i = 0; i < list.GetLength(0); i++)
            {
                XmlElement row = doc.CreateElement("USM");
                XmlElement ID = doc.CreateElement("ID");
                ID.InnerText = list[i, 0];
                XmlElement name = doc.CreateElement("Name");
                name.InnerText = list[i, 1];
                XmlElement comment = doc.CreateElement("Comment");
                comment.InnerText = list[i, 2];
                XmlElement address = doc.CreateElement("Address");
                address.InnerText = list[i, 3];

                row.AppendChild(ID);
                row.AppendChild(name);
                row.AppendChild(comment);
                row.AppendChild(address);

                root.AppendChild(row);
            }

            return root;
        }

        /// <summary>
        /// XMLデータから復元する
        /// </summary>
        /// <param name="elm"></param>
        public void Load(XmlElement elm)
        {
            // Each USM descendant must have ID, Name and Comment children; only Address has a
            // fallback.
            XmlElement root = elm;
            XmlNodeList llist = root.GetElementsByTagName("USM");

            string id;
            string name;
            string comment;
            uint address;
            XmlNodeList items;

            foreach (XmlElement localElm in llist)
            {
                items = localElm.GetElementsByTagName("ID");
                id = items.Item(0).InnerText;

                items = localElm.GetElementsByTagName("Name");
                name = items.Item(0).InnerText;

                items = localElm.GetElementsByTagName("Comment");
                comment = items.Item(0).InnerText;

                // When the Address child is absent, Item(0) returns null and reading InnerText
                // throws, so the catch derives the address from the ID instead: "usm00012" becomes
                // "00012" and then 12.
                try
                {
                    items = localElm.GetElementsByTagName("Address");
                    // An Address that is present but not a number leaves address at 0 without
                    // reaching the catch.
                    UInt32.TryParse(items.Item(0).InnerText, out address);
                }
                catch
                {
                    string adrs = id.Replace("usm", "");
                    UInt32.TryParse(adrs, out address);
                }

                UserStringMemory usm = new UserStringMemory();
                usm.Name = name;
                usm.Comment = comment;
                usm.Address = address;
                // Address 0 means neither source parsed, and such rows are dropped; an existing
                // entry at the same address is replaced.
                if (usm.Address != 0) this.AddUserStringMemory(usm);
            }
        }
    }
}
