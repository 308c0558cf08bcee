/*
 * Models one touch panel: its identity, connection settings, maker, a map of memory entries keyed
 * by address, and a running list of diff lines describing changes. Each constructor call scans a
 * parameter folder beside the assembly for maker CSV files and fills the shared static maker list
 * and folder path. Setting a non-empty MakerKind clears all non-USER memories and reloads that
 * maker's CSV map, which may also change MaxAddress, so the maker should be set before memories
 * are range-checked or added. Save and Load round-trip the panel through XML elements with
 * matching tag names, and MakeDocument writes an HTML summary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;

namespace NX2K_Project_Navigator.BoardInformation
{
	[Serializable]
	public class TouchPanel
	{
		private string m_name;
		private string m_comment;
		private string m_makerKind;
		/// <summary>
		/// This list is static and shared by all instances; each constructor call replaces it with
		/// a freshly scanned list.
		/// </summary>
		public static List<string> m_makerKindCandidates;
		/// <summary>
		/// Every constructor sets this to the maker CSV folder, and loadMakerMemoryMap builds file
		/// paths from it, so at least one panel must be constructed before a map is loaded.
		/// </summary>
		private static string m_memoryMapFolderPath;
		private const string PORT_DEF = "8086";

		private int m_minAddress;
		/// <summary>
		/// Upper bound used by AddUserMemory, 9999 by default; a MAX_ADDRESS line in the maker CSV
		/// overrides it.
		/// </summary>
		private int m_maxAddress = 9999;
		/// <summary>
		/// Maps the maker name to a kind code: "DIGITAL" and "MITSUBISHI" both give 0, and any
		/// other value, null included, gives -1.
		/// </summary>
		public int TPkind()
		{
			// メーカー判定
			int tpKind = -1;
			switch (this.MakerKind)
			{
				case "DIGITAL":
					tpKind = 0;
					break;

				case "MITSUBISHI":
					tpKind = 0;
					break;
			}

			return tpKind;
		}

		private string m_ipAddress;
		/// <summary>
		/// Splits IPAddress on dots into integers. A part that fails to parse stays 0, and a null
		/// address yields four zeros.
		/// </summary>
		public int[] GET_IP()
		{
			int[] ret = new int[4];
			string[] ip = new string[] {"","","",""};

			if (this.IPAddress != null) {
				ip = this.IPAddress.Split('.');
				for (int i = 0; i < ip.Length; ++i) {
					int.TryParse(ip[i], out ret[i]);
				}
			}

			return ret;
		}
		private string m_port;

		private int m_unitID;
		private int m_touchPanelID;
		private Dictionary<int, TouchPanelMemory> m_userMemories;


		/// <summary>
		/// Holds the change lines appended by AddDiffInfo; ClearDiffInfo empties it.
		/// </summary>
		private List<string> diffInfo;		// diff情報とことの操作記録

		/// <summary>
		/// タッチパネル名称
		/// </summary>
		public string Name
		{
			get{return this.m_name;}
			set { this.m_name = value; }
		}

		public string Comment
		{
			get{return this.m_comment;}
			set { this.m_comment = value; }
		}

		public string MakerKind
		{
			get{return this.m_makerKind;}
			// Clearing comes before loading so that system entries from a previous maker do not
			// survive, while USER entries are kept. A null or empty value stores the maker without
			// touching memories.
			set {
                this.m_makerKind = value;
                if (!String.IsNullOrEmpty(value))
                {
                    DeleteAllMemory_System();
                    loadMakerMemoryMap();
                }
            }
		}

		public static List<string> MakerKindCandidates
		{
			get { return m_makerKindCandidates; }
			set { m_makerKindCandidates = value; }
		}

		/// <summary>
		/// タッチパネルメモリ アドレス最大値
		/// </summary>
		public int MaxAddress { get { return this.m_maxAddress; } set { this.m_maxAddress = value; } }
		
		/// <summary>
		/// タッチパネルメモリ アドレス最小値
		/// </summary>
		public int MinAddress { get { return this.m_minAddress; } set { this.m_minAddress = value; } }

		public string IPAddress
		{
			get{return this.m_ipAddress;}
			set { this.m_ipAddress = value; }
		}

		public string Port
		{
			// An empty stored port reads as the default "8086", and the getter writes that default
			// back into m_port.
			get
			{
				if (m_port == "")
				{
					m_port = PORT_DEF;	// デフォルト
				}
				return m_port;
			}
			set
			{
				// Blank input stores "", so the getter falls back to the default. Non-numeric
				// input is ignored and the previous port stays. Numbers are clamped to 0..65535,
				// so "70000" becomes "65535" and "-3" becomes "0".
				int tcpPort;
				string input_port = value.Trim();

				if (String.IsNullOrEmpty(input_port))
				{
					m_port = "";	// デフォルト
					return;
				}

				if(!Int32.TryParse(value, out tcpPort))
				{
					return;
				}

				if ( tcpPort < 0 )
				{
					tcpPort = 0;
				}
				else if (tcpPort > 65535)
				{
					tcpPort = 65535;
				}

				m_port = tcpPort.ToString();
			}
		}

		/// <summary>
		/// ユニット番号
		/// </summary>
		public int UnitID
		{
			get { return this.m_unitID; }
			set { this.m_unitID = value; }
		}

		/// <summary>
		/// タッチパネル番号
		/// </summary>
		public int TouchPanelID
		{
			get { return this.m_touchPanelID; }
			set { this.m_touchPanelID = value; }
		}

		/// <summary>
		/// ユーザメモリ一覧
		/// </summary>
		public Dictionary<int, TouchPanelMemory> UserMemories { get { return this.m_userMemories; } set { this.m_userMemories = value; } }

		/// <summary>
		/// diff情報
		/// </summary>
		public List<string> DiffInfo { get { return diffInfo; } set { this.diffInfo = value; } }

		public TouchPanel()
		{
			this.m_userMemories = new Dictionary<int, TouchPanelMemory>();
			this.diffInfo = new List<string>();

			//--- メーカ選択リスト作成 ---->>>>
			// Memory Map folder ------->>>
			string curDir = typeof(TouchPanel).Assembly.Location;
			// Cuts the file name off the assembly's full path to get its directory.
			curDir = curDir.Substring(0, curDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
			m_memoryMapFolderPath = curDir + @"\Param\TouchPanelMemoryMap\";
			// <<<------- Memory Map folder

			// Get Csv File
			m_makerKindCandidates = new List<string>();
            // Directory.GetFiles throws if the folder does not exist, so a missing map folder
            // stops construction.
            foreach (string f in Directory.GetFiles(m_memoryMapFolderPath))
            {
                 if (f.EndsWith(".csv") || f.EndsWith(".CSV"))
                 {
                     //拡張子なしの取得(インチキだけど)
                     string csvstr = f.Substring(0, f.Length - 4);
                     // csvstr already lacks its four-character extension. The text from the
                     // character after the last separator to the end is the bare name, so a file
                     // ending in \DIGITAL.csv adds "DIGITAL".
                     int strStart = csvstr.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1;
                     int strLen = csvstr.Length - strStart + 1;
                     m_makerKindCandidates.Add(csvstr.Substring(strStart,strLen - 1));
                 }
            }
			// The port starts at the default; the Port setter may later replace it.
			m_port = PORT_DEF;
		}

		/// <summary>
		/// Reads the tab-separated map for the current MakerKind in two passes over one reader. The
		/// first pass covers a header section up to an "INFO_END" line, where a "MAX_ADDRESS" line
		/// sets MaxAddress; the second reads one memory per line. The method returns true whenever
		/// it completes, and a missing file makes the StreamReader constructor throw.
		/// </summary>
		public bool loadMakerMemoryMap()
		{
            string filePath = m_memoryMapFolderPath + MakerKind + ".csv";
            char separator = '\t';

            StreamReader sr = new StreamReader(filePath);
            // Peek returns -1 at the end of the stream, which ends this loop and the one below.
            while (sr.Peek() > 0)
            {
                string[] items = sr.ReadLine().Split(separator);
                if (items[0] == "MAX_ADDRESS")
                {
                    int val;
                    if (Int32.TryParse(items[1], out val))
                    {
                        MaxAddress = val;
                    }
                    continue;
                }
                if (items[0] == "INFO_END")
                {
                    break;
                }
            }
            while (sr.Peek() > 0)
            {
                string textLine = sr.ReadLine();
                string[] items = textLine.Split(separator);
                // The columns are address, kind, name and comment; an address that fails to parse
                // becomes 0.
                TouchPanelMemory newMemory = new TouchPanelMemory();
                int num = 0;
                foreach (var item in items)
                {
                    item.Trim(' ');
                    item.Trim('\"');
                    item.Trim('\t');

                    switch (num)
                    {
                        case 0:
                            int val;
                            Int32.TryParse(item, out val);
                            newMemory.Address = val;
                            break;
                        case 1:
                            newMemory.setKind(item);
                            break;
                        case 2:
                            newMemory.Name = item;
                            break;
                        case 3:
                            newMemory.Comment = item;
                            num = 0;
                            break;
                    }
                    num++;
                }

                // A later line with the same address replaces the earlier entry.
                m_userMemories[newMemory.Address] = newMemory;
            }
			
            return true;
		}

		/// <summary>
		/// Creates a USER-kind memory with an empty name at the given address.
		/// </summary>
		public bool AddUserMemory(int address)
		{
			TouchPanelMemory um = new TouchPanelMemory();
			um.Address = address;
			um.Kind = TouchPanelMemory.MEMORY_KIND.USER;
			um.Name = String.Empty;

			return AddUserMemory(address, um);
		}

		/// <summary>
		/// Accepts addresses from 0 to MaxAddress inclusive and replaces any entry already stored
		/// there. Any other address returns false and changes nothing.
		/// </summary>
		public bool AddUserMemory(int address, TouchPanelMemory um)
		{
			if (address > MaxAddress || address < 0)
			{
				return false;
			}

			this.m_userMemories[address] = um;
			return true;
		}

		public bool DeleteUserMemory(int address)
		{
			bool ret = false;

			if (this.m_userMemories.ContainsKey(address))
			{
				this.m_userMemories.Remove(address);
				ret = true;
			}

			return ret;
		}
		public void DeleteAllMemory()
		{
			if (this.m_userMemories == null)
			{
				return;
			}
			this.m_userMemories.Clear();
		}

		public void DeleteAllMemory_System()
		{
			if (this.m_userMemories == null)
			{
				return;
			}
            List<int> lDel = new List<int>();
            // Addresses are collected first and removed afterwards, because removing from the
            // dictionary while enumerating its Values would throw.
            foreach (TouchPanelMemory tm in this.m_userMemories.Values)
            {
                if (tm.Kind != TouchPanelMemory.MEMORY_KIND.USER)
                {
                    lDel.Add(tm.Address);
                }
            }
            for (int i = 0, C = lDel.Count; i < C; i++)
            {
                DeleteUserMemory(lDel[i]);
            }
		}

		public void ClearDiffInfo()
		{
			this.DiffInfo.Clear();
		}

		/// <summary>
		/// Builds a line such as TP_1_2 tpName="" → "new". For Comment, CR-LF pairs become the
		/// literal text \r\n so each diff stays on one line.
		/// </summary>
		public void AddDiffInfo(string propertyName, string oldValue, string newValue)
		{
			string header = "TP_" + this.m_unitID.ToString() + "_" + this.m_touchPanelID.ToString() + " ";

			if (propertyName == "Comment" && newValue != null)
			{
				newValue = newValue.Replace("\r\n" , @"\r\n");
			}

			header += "tp" + propertyName + "=\"\" → \"" + newValue + "\"";
			this.DiffInfo.Add(header);
		}

		public void AddDiffInfo(int address, string propertyName, string oldValue, string newValue)
		{
			string header = "TP_" + this.m_unitID.ToString() + "_" + this.m_touchPanelID.ToString() + " ";
			// The address is zero-padded to five digits, so address 42 gives "mem00042Name".
			header += "mem" + address.ToString("D5") + propertyName + "=\"\" → \"" + newValue + "\"";
			this.DiffInfo.Add(header);
		}

		/// <summary>
		/// Records each panel property as changed to an empty value, then adds memory Name lines
		/// for entries whose Name is null or empty.
		/// </summary>
		public void DelTPDiffInfo()
		{
			this.AddDiffInfo("Name", this.Name, String.Empty);
			this.AddDiffInfo("Comment", this.Comment, String.Empty);
			this.AddDiffInfo("IPAddress", this.IPAddress, String.Empty);
			this.AddDiffInfo("Port", this.Port, String.Empty);
			this.AddDiffInfo("MakerKind", this.MakerKind, String.Empty);

			foreach (int tpmadr in this.m_userMemories.Keys)
			{
				if (String.IsNullOrEmpty(this.m_userMemories[tpmadr].Name))
				{
					this.AddDiffInfo(tpmadr, "Name", this.m_userMemories[tpmadr].Name, String.Empty);
				}
			}
		}
		
		/// <summary>
		/// Compares Name, Comment, MakerKind, IPAddress and Port, then compares memories by
		/// address, Name and Comment; Kind is not compared. Port is read through its getter, so an
		/// empty port on one side equals "8086" on the other. Two null memory maps count as equal.
		/// </summary>
		public bool IsEqual(BoardInformation.TouchPanel tp)
		{
			if (this.Name != tp.Name)
			{
				return false;
			}

			if (this.Comment != tp.Comment)
			{
				return false;
			}

			if (this.MakerKind != tp.MakerKind)
			{
				return false;
			}

			if (this.IPAddress != tp.IPAddress)
			{
				return false;
			}

			if (this.Port != tp.Port)
			{
				return false;
			}

			if (this.m_userMemories != null || tp.m_userMemories != null)
			{
				if (this.m_userMemories == null || tp.m_userMemories == null)
				{
					return false;
				}
				else
				{
					if (this.m_userMemories.Count != tp.m_userMemories.Count)
					{
						return false;
					}

					foreach(int m in this.m_userMemories.Keys)
					{
						// A key present here but missing from tp makes the panels unequal.
						if (!tp.m_userMemories.ContainsKey(m))
						{
							return false;
						}

						if (this.m_userMemories[m].Name != tp.m_userMemories[m].Name)
						{
							return false;
						}

						if (this.m_userMemories[m].Comment != tp.m_userMemories[m].Comment)
						{
							return false;
						}
					}
				}
			}

			return true;
		}
		
		public TouchPanel Clone()
		{
			return ClassOperations.CloneCreater.BinarySerializeClone(this);
		}

		public string[,] GetUserMemoryNameValueList()
		{
			// Produces one row per memory in dictionary enumeration order, with columns address,
			// name, comment and kind text; Save depends on this column order.
			string[,] ret = new string[this.m_userMemories.Keys.Count, 4];
			int count = 0;

			foreach (int address in this.m_userMemories.Keys)
			{
					ret[count, 0] = address.ToString();
					ret[count, 1] = this.m_userMemories[address].Name;
					ret[count, 2] = this.m_userMemories[address].Comment;
					ret[count, 3] = this.m_userMemories[address].Kind.ToString();
					count++;
			}

			return ret;
		}

		public List<string> OutputTouchPanelForEditor()
		{
			List<string> st = new List<string>();
			// Section and key formats match those used by AddDiffInfo, for example [TP_1_2] and
			// mem00042Name=.
			st.Add(@"[TP_" + this.UnitID + "_" + this.TouchPanelID + "]");
			st.Add("tpName=" + this.Name);
			foreach (int address in this.m_userMemories.Keys)
			{
				string dat = "mem" + address.ToString("D5") + "Name=" + this.m_userMemories[address].Name;
				st.Add(dat);
				dat = "mem" + address.ToString("D5") + "Comment=" + this.m_userMemories[address].Comment;
				st.Add(dat);
			}

			return st;
		}

		public XmlElement Save(XmlDocument doc)
		{
			// Memory elements are appended after the panel fields. Load depends on this order,
			// because its tag searches take the first match in document order.
			string[,] str = GetUserMemoryNameValueList();

			XmlElement dtop = doc.CreateElement("TouchPanel");
			XmlElement unit = doc.CreateElement("UnitNo");
			unit.InnerText = this.UnitID.ToString();
			dtop.AppendChild(unit);
			XmlElement tp = doc.CreateElement("TouchPanelNo");
			tp.InnerText = this.TouchPanelID.ToString();
			dtop.AppendChild(tp);
			XmlElement tpName = doc.CreateElement("Name");
			tpName.InnerText = this.Name;
			dtop.AppendChild(tpName);
			XmlElement tpComment = doc.CreateElement("Comment");
			tpComment.InnerText = this.Comment;
			dtop.AppendChild(tpComment);
			XmlElement tpMaker = doc.CreateElement("MakerKind");
			tpMaker.InnerText = this.MakerKind;
			dtop.AppendChild(tpMaker);
			XmlElement tpIP = doc.CreateElement("IPAddress");
			tpIP.InnerText = this.IPAddress;
			dtop.AppendChild(tpIP);
			XmlElement tpPort = doc.CreateElement("Port");
			tpPort.InnerText = this.Port;
			dtop.AppendChild(tpPort);

			for (int i = 0; i < str.GetLength(0); ++i)
			{
				XmlElement um = doc.CreateElement("TouchPanelUserMemory");
				{
					XmlElement elm = doc.CreateElement("Address");
					elm.InnerText = str[i,0];
					um.AppendChild(elm);
					elm = doc.CreateElement("Name");
					elm.InnerText = str[i,1];
					um.AppendChild(elm);
					elm = doc.CreateElement("Comment");
					elm.InnerText = str[i, 2];
					um.AppendChild(elm);
					elm = doc.CreateElement("Kind");
					elm.InnerText = str[i, 3];
					um.AppendChild(elm);

					dtop.AppendChild(um);
				}
			}

			return dtop;
		}

		/// <summary>
		/// Setting MakerKind runs its setter, which clears system memories and loads the maker map
		/// before the saved memories are merged in. UnitNo or TouchPanelNo text that fails to parse
		/// leaves 0, and Port goes through its clamping setter.
		/// </summary>
		public void Load(XmlElement elm)
		{
			int.TryParse(elm.GetElementsByTagName("UnitNo").Item(0).InnerText, out this.m_unitID);
			int.TryParse(elm.GetElementsByTagName("TouchPanelNo").Item(0).InnerText, out this.m_touchPanelID);
			this.Name = elm.GetElementsByTagName("Name").Item(0).InnerText;
			this.Comment = elm.GetElementsByTagName("Comment").Item(0).InnerText;
			this.MakerKind = elm.GetElementsByTagName("MakerKind").Item(0).InnerText;
			this.IPAddress = elm.GetElementsByTagName("IPAddress").Item(0).InnerText;
			this.Port = elm.GetElementsByTagName("Port").Item(0).InnerText;

			XmlNodeList umList = elm.GetElementsByTagName("TouchPanelUserMemory");

			foreach (XmlElement tpum in umList)
			{
				int adr;
				string name, cmt, kind;
				int.TryParse(tpum.GetElementsByTagName("Address").Item(0).InnerText, out adr);
				name = tpum.GetElementsByTagName("Name").Item(0).InnerText;
				cmt = tpum.GetElementsByTagName("Comment").Item(0).InnerText;
				kind = tpum.GetElementsByTagName("Kind").Item(0).InnerText;
				TouchPanelMemory tp = new TouchPanelMemory();
				tp.Address = adr;
				tp.Name = name;
				tp.Comment = cmt;
				tp.setKind(kind);
				// When the maker map already holds this address, the map's name and kind replace
				// the saved ones. Any difference is recorded in DiffInfo, with a change to
				// SYSTEM_USE recorded as RW "Read".
				if (this.m_userMemories.ContainsKey(adr))
				{
					tp.Name = this.m_userMemories[adr].Name;
					if (tp.Name != name)
					{
						this.AddDiffInfo(adr, "Name", name, tp.Name);
					}
					if (tp.Kind != this.m_userMemories[adr].Kind)
					{
						tp.Kind = this.m_userMemories[adr].Kind;
						if (tp.Kind == TouchPanelMemory.MEMORY_KIND.SYSTEM_USE)
						{
							this.AddDiffInfo(adr, "RW", String.Empty, "Read");
						}
						else
						{
							this.AddDiffInfo(adr, "RW", String.Empty, String.Empty);
						}
					}
				}
				// Goes through the range check, so saved memories above MaxAddress, which the
				// maker map may have changed, or below 0 are dropped.
				this.AddUserMemory(adr, tp);
			}
		}

		/// <summary>
		/// Writes nothing when Name is empty; otherwise it builds an HTML page as an XmlDocument
		/// with a property table and a memory table.
		/// </summary>
		public void MakeDocument(string path)
		{
			if (this.Name == String.Empty)
			{
				return;
			}

			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("html"); ;
			doc.AppendChild(root);
			root.AppendChild(doc.CreateElement("head"));
			XmlElement elmBody = doc.CreateElement("body");
			root.AppendChild(elmBody);

			XmlElement elm = doc.CreateElement("H1");
			elm.InnerText = "ハードウェア設定情報";
			elmBody.AppendChild(elm);

			elm = doc.CreateElement("H2");
			elm.InnerText = string.Format("ユニット{0}‐タッチパネル{1}", this.UnitID, this.m_touchPanelID);
			elmBody.AppendChild(elm);

			elm = doc.CreateElement("table");
			elm.SetAttribute("border", "2");
			elm.SetAttribute("cellspacing", "5");
			elm.SetAttribute("cellpadding", "5");
			XmlElement elmTr;
			XmlElement elmTd;

			// ヘッダ作成
			{
				elmTr = doc.CreateElement("tr");
				elmTd = doc.CreateElement("th");
				elmTd.InnerText = "プロパティ名称";
				elmTr.AppendChild(elmTd);
				elmTd = doc.CreateElement("th");
				elmTd.InnerText = "プロパティ設定値";
				elmTr.AppendChild(elmTd);
				elm.AppendChild(elmTr);
			}

			// 名前作成
			{
				elmTr = doc.CreateElement("tr");
				elmTd = doc.CreateElement("td");
				elmTd.InnerText = "名前";
				elmTr.AppendChild(elmTd);
				elmTd = doc.CreateElement("td");
				elmTd.InnerText = this.Name;
				elmTr.AppendChild(elmTd);
				elm.AppendChild(elmTr);
			}
			// コメント作成
			{
				elmTr = doc.CreateElement("tr");
				elmTd = doc.CreateElement("td");
				elmTd.InnerText = "コメント";
				elmTr.AppendChild(elmTd);
				elmTd = doc.CreateElement("td");
				elmTd.InnerText = this.Comment;
				elmTr.AppendChild(elmTd);
				elm.AppendChild(elmTr);
			}
			// メーカー作成
			{
				elmTr = doc.CreateElement("tr");
				elmTd = doc.CreateElement("td");
				elmTd.InnerText = "メーカー";
				elmTr.AppendChild(elmTd);
				elmTd = doc.CreateElement("td");
				elmTd.InnerText = this.MakerKind;
				elmTr.AppendChild(elmTd);
				elm.AppendChild(elmTr);
			}
			// IP作成
			{
				elmTr = doc.CreateElement("tr");
				elmTd = doc.CreateElement("td");
				elmTd.InnerText = "IP";
				elmTr.AppendChild(elmTd);
				elmTd = doc.CreateElement("td");
				elmTd.InnerText = this.IPAddress;
				elmTr.AppendChild(elmTd);
				elm.AppendChild(elmTr);
			}
			// Port作成
			{
				elmTr = doc.CreateElement("tr");
				elmTd = doc.CreateElement("td");
				elmTd.InnerText = "Port";
				elmTr.AppendChild(elmTd);
				elmTd = doc.CreateElement("td");
				elmTd.InnerText = this.Port;
				elmTr.AppendChild(elmTd);
				elm.AppendChild(elmTr);
			}

			elmBody.AppendChild(elm);

			// メモリー作成
			elm = doc.CreateElement("table");
			elm.SetAttribute("border", "2");
			elm.SetAttribute("cellspacing", "5");
			elm.SetAttribute("cellpadding", "5");

			// ヘッダ作成
			{
				elmTr = doc.CreateElement("tr");
				elmTd = doc.CreateElement("th");
				elmTd.InnerText = "メモリアドレス";
				elmTr.AppendChild(elmTd);
				elmTd = doc.CreateElement("th");
				elmTd.InnerText = "メモリ名称";
				elmTr.AppendChild(elmTd);
				elmTd = doc.CreateElement("th");
				elmTd.InnerText = "メモリコメント";
				elmTr.AppendChild(elmTd);

				elm.AppendChild(elmTr);
			}

			foreach (BoardInformation.TouchPanelMemory mem in this.m_userMemories.Values)
			{
				elmTr = doc.CreateElement("tr");
				elmTd = doc.CreateElement("td");
				elmTd.InnerText = mem.Address.ToString();
				elmTr.AppendChild(elmTd);
				elmTd = doc.CreateElement("td");
				elmTd.InnerText = mem.Name;
				elmTr.AppendChild(elmTd);
				elmTd = doc.CreateElement("td");
				elmTd.InnerText = mem.Comment;
				elmTr.AppendChild(elmTd);
				// A row is built for every memory, but only rows whose name is not empty are added
				// to the table.
				if (mem.Name != String.Empty)
				{
					elm.AppendChild(elmTr);
				}
			}
			elmBody.AppendChild(doc.CreateElement("br"));
			elmBody.AppendChild(elm);

			// For UnitID 1 and panel 2 the file is path\frm\bin\Info\board\1-t2.html; the folder
			// must already exist for Save to succeed.
			doc.Save(path + string.Format(@"\frm\bin\Info\board\{0}-t{1}.html", this.UnitID, this.m_touchPanelID));
		}
	}
}
