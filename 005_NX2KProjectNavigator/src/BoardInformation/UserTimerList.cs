/*
 * Keeps the project's user timers in a dictionary keyed by IDs of the form "timer" plus a number,
 * with an address window [MinAddress, MaxAddress] sized by the unit count. SetNumberOfUnit fixes
 * the window, GetNewID hands out free IDs inside it round-robin, and DeleteOutOfRange removes keys
 * outside it and logs each removal into DiffInfo. The same dictionary feeds the XML written by
 * Save and read by Load, the editor import lines, and an HTML table.
 */
using System;
using System.Collections.Generic;
using System.Xml;


namespace NX2K_Project_Navigator.BoardInformation
{
    public class UserTimerList
    {
        /// <summary>
        /// Round-robin cursor for GetNewID: the next number to try, kept between calls so the
        /// search does not restart at MinAddress each time.
        /// </summary>
        private int m_id;
        private Dictionary<string, UserTimer> utList;    // ID,UserTimer
        /// <summary>
        /// Change lines appended through AddDiffInfo; they accumulate until ClearDiffInfo.
        /// </summary>
        private List<string> m_diffInfo;

        public Dictionary<string, UserTimer> UtList
        {
            get { return utList; }
            set { utList = value; }
        }
        public UInt32 MinAddress
        {
            get;
            set;
        }
        public UInt32 MaxAddress
        {
            get;
            set;
        }
        public List<string> DiffInfo
        {
            get { return m_diffInfo; }
            set { m_diffInfo = value; }
        }

        public UserTimerList()
        {
            utList = new Dictionary<string, UserTimer>();
            m_diffInfo = new List<string>();
            m_id = 0;
            this.SetNumberOfUnit(1);
        }

        /// <summary>
        /// ユニット設定数を指定し、ユーザタイマのアドレス上下限を設定する。
        /// </summary>
        /// <param name="NumberOfUnit">ユニット設定数</param>
        public void SetNumberOfUnit(int NumberOfUnit)
        {
            MinAddress = NX2KLibrary.MIN_TIMER_ID;
            if (NumberOfUnit > 0)
            {
                // Each unit adds 100 addresses: with MIN_TIMER_ID 0 and 3 units, MaxAddress =
                // 100*3 - 1 + 0 = 299.
                MaxAddress = (UInt32)(100 * NumberOfUnit - 1) + MinAddress;
            }
            else
            {
                // Zero or negative unit counts leave a one-address window at MinAddress rather
                // than an empty one.
                MaxAddress = MinAddress;
            }
        }

        /// <summary>
        /// 未使用IDを取得する
        /// </summary>
        /// <returns>払い出し可能なIDが存在しない場合はnull</returns>
        public string GetNewID()
        {
            string id;
            // If the window shrank since the last call, the cursor restarts at MinAddress.
            if ((UInt32)m_id > MaxAddress) m_id = (int)MinAddress;
            // The loop stops when the cursor comes back here, so at most one full lap of the
            // window is scanned.
            int firstM_id = m_id;

            do
            {
                // D3 pads to at least three digits: 7 gives "timer007", 150 gives "timer150", 1234
                // gives "timer1234".
                id = "timer" + m_id.ToString("D3");
                if (false == utList.ContainsKey(id))
                {
                    // Moves the cursor past the ID being handed out, wrapping at MaxAddress, so
                    // the next call starts at the following number.
                    m_id++;
                    if ((UInt32)m_id > MaxAddress) m_id = (int)MinAddress;
                    return id;
                }
                else
                {
                    m_id++;
                    if ((UInt32)m_id > MaxAddress) m_id = (int)MinAddress;
                }
            } while (m_id != firstM_id);

            // 払い出し可能なIDが存在しない場合
            return null;
        }

        /// <summary>
        /// ユーザタイマを追加する
        /// </summary>
        /// <param name="ID">ユーザタイマ領域</param>
        /// <param name="ut">ユーザタイマ</param>
        /// <returns></returns>
        public bool AddUserTimer(string ID, UserTimer ut)
        {
            // そのIDが存在しないなら挿入
            if (false == utList.ContainsKey(ID))
            {
                // The key is the ID argument, not ut.ID, so the two can differ; a null ID throws
                // ArgumentNullException in ContainsKey above.
                utList.Add(ID, ut);
                return true;
            }
            return false;
        }

        /// <summary>
        /// ユーザタイマを削除する
        /// </summary>
        /// <param name="ID">ユーザタイマ領域</param>
        /// <returns></returns>
        public bool DelUserTimer(string ID)
        {

            // そのIDが存在していれば削除
            if (utList.ContainsKey(ID))
            {
                utList.Remove(ID);
                return true;
            }
            return false;
        }

        public void AddDiffInfo(string ID, string propertyName, string oldValue, string newValue)
        {
            // Example: ID "timer150", propertyName "Name", newValue "" produce TIMER
            // timer150Name="" → "".
            m_diffInfo.Add("TIMER " + ID + propertyName + "=\"\"" + " → " + "\"" + newValue + "\"");
        }
        public void ClearDiffInfo()
        {
            m_diffInfo.Clear();
        }

        /// <summary>
        /// ユーザタイマのアドレスが範囲外であるものを削除する。
        /// </summary>
        public void DeleteOutOfRange()
        {
            UInt32 address;
            // Keys are copied to an array first because removing from the dictionary while
            // enumerating its Keys would throw InvalidOperationException.
            String[] keys = new string[utList.Keys.Count];
            utList.Keys.CopyTo(keys, 0);
            foreach (string key in keys)
            {
                // Only keys starting with "timer" and longer than it are checked; any other key is
                // kept whatever the window.
                if (key.Length > 5 && key.Substring(0, 5) == "timer")
                {
                    // A non-numeric suffix such as "timerA" fails TryParse and that entry is kept.
                    if (UInt32.TryParse(key.Substring(5), out address))
                    {
                        // Example: after SetNumberOfUnit(1) the window is 0..99, so "timer150"
                        // (150 > 99) is removed and a diff line is logged.
                        if (MinAddress > address || address > MaxAddress)
                        {
                            DelUserTimer(key);
                            AddDiffInfo(key, "Name", string.Empty, string.Empty);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ユーザタイマリストから，ID，Name，Commentの文字配列を取得する。
        /// </summary>
        /// <returns></returns>
        public string[,] GetUserTimerNameValueList()
        {
            // One row per timer with columns key, Name, Comment, in dictionary enumeration order;
            // an empty list gives a 0-by-3 array.
            string[,] result = new string[utList.Keys.Count, 3];
            int i = 0;
            foreach (string k in utList.Keys)
            {

                result[i, 0] = k;
                result[i, 1] = utList[k].Name;
                result[i, 2] = utList[k].Comment;

                ++i;
            }
            return result;
        }

        // デバッグツールのプロジェクトインポート用文字列を吐く
        public List<string> OutputUserTimerForEditor()
        {
            List<string> res = new List<string>();
            string tmp;
            string ID;

            // The header is always written, so an empty list yields just "[TIMER]".
            res.Add("[TIMER]");
            foreach (string k in utList.Keys)
            {
                ID = k;

                // Two lines per timer with the key prefixed directly to the property name, e.g.
                // "timer003Name=..." then "timer003Comment=...".
                tmp = ID + "Name=" + utList[k].Name ;
                res.Add(tmp);

                tmp = ID + "Comment=" + utList[k].Comment;
                res.Add(tmp);
            }
            return res;
        }

        /// <summary>
        /// ユーザータイマーリストを保存する
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public XmlElement Save(XmlDocument doc)
        {
            string[,] dList = GetUserTimerNameValueList();

            // Created by doc but not attached to it, so the caller must append the returned
            // element; its UT/ID/Name/Comment layout is what Load reads back.
            XmlElement baseNode = doc.CreateElement("UserTimer");

            for (int i = 0; i < dList.GetLength(0); ++i)
            {
                XmlElement utnode = doc.CreateElement("UT");

                XmlElement item = doc.CreateElement("ID");
                item.InnerText = dList[i, 0];
                XmlElement node = doc.CreateElement("Name");
                node.InnerText = dList[i, 1];
                XmlElement node2 = doc.CreateElement("Comment");
                node2.InnerText = dList[i, 2];


                utnode.AppendChild(item);
                utnode.AppendChild(node);
                utnode.AppendChild(node2);


                baseNode.AppendChild(utnode);
            }
            return baseNode;
        }

        /// <summary>
        /// ユーザタイマーリストを読み込む
        /// </summary>
        /// <param name="elm"></param>
        public void Load(XmlElement elm)
        {
            XmlElement ele = elm;

            // GetElementsByTagName searches all descendants, so UT elements at any depth under elm
            // are read.
            XmlNodeList list = ele.GetElementsByTagName("UT");

            foreach (XmlElement ut in list)
            {
                XmlNodeList nlist0 = ut.GetElementsByTagName("ID");
                XmlNodeList nlist = ut.GetElementsByTagName("Name");
                XmlNodeList nlist2 = ut.GetElementsByTagName("Comment");

                // Only the first ID, Name and Comment under each UT are used; if one is missing,
                // Item(0) returns null and reading InnerText throws NullReferenceException.
                String s = nlist0.Item(0).InnerText;
                String s0 = nlist.Item(0).InnerText;
                String s1 = nlist2.Item(0).InnerText;

                UserTimer ut_tmp = new UserTimer();
                ut_tmp.ID = s;
                ut_tmp.Name = s0;
                ut_tmp.Comment = s1;

                // Loaded entries join whatever the list already holds; an ID already present keeps
                // its earlier entry and the loaded one is dropped without notice.
                AddUserTimer(ut_tmp.ID, ut_tmp);


            }
        }

        /// <summary>
        /// ユーザタイマ情報をhtmlで出力する
        /// </summary>
        /// <param name="parentPath"></param>
        public void MakeDocument(string parentPath)
        {
            XmlDocument infoDoc = new XmlDocument();
            XmlElement root = infoDoc.CreateElement("html");
            infoDoc.AppendChild(root);
            XmlElement head = infoDoc.CreateElement("head");
            root.AppendChild(head);
            XmlElement body = infoDoc.CreateElement("body");
            root.AppendChild(body);

            XmlElement elm0 = infoDoc.CreateElement("H1");
            elm0.InnerText = "ユーザタイマ一覧";
            body.AppendChild(elm0);
            elm0 = infoDoc.CreateElement("table");
            elm0.SetAttribute("border", "2");
            elm0.SetAttribute("cellspacing", "5");
            elm0.SetAttribute("cellpadding", "5");

            XmlElement elm = infoDoc.CreateElement("tr");
            XmlElement elmhead = infoDoc.CreateElement("th");
            elmhead.InnerText = "タイマ名称";
            elm.AppendChild(elmhead);
            elmhead = infoDoc.CreateElement("th");
            elmhead.InnerText = "コメント";
            elm.AppendChild(elmhead);
            elm0.AppendChild(elm);
            // Rows show Name and Comment only, in dictionary enumeration order.
            foreach (UserTimer ut in utList.Values)
            {
                elm = infoDoc.CreateElement("tr");
                XmlElement elmdata = infoDoc.CreateElement("td");
                elmdata.InnerText = ut.Name;
                elm.AppendChild(elmdata);
                elmdata = infoDoc.CreateElement("td");
                elmdata.InnerText = ut.Comment;
                elm.AppendChild(elmdata);
                elm0.AppendChild(elm);
            }
            body.AppendChild(elm0);
            // XmlDocument.Save overwrites an existing UT.html and throws if the frm\bin\Info
            // folder under parentPath does not exist.
            string path = parentPath + string.Format("\\frm\\bin\\Info\\UT.html");
            infoDoc.Save(path);
        }

    }
}
