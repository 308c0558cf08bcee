/*
 * Specializes the IP settings for NX-2K units, picking a default address from a table in Const by
 * a unit number from 1 to 25 and adding a unit ID. The configuration is persisted as XML in a
 * fixed file next to the executable: SaveToXML serializes the whole object, and LoadFromXML reads
 * it back but copies only the address, mask and port into the current instance. Reset puts the
 * table address for the current unit ID back.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace NX_Fit_Lib.Network
{
    /// <summary>
    /// NX-2K専用IP情報クラス
    /// </summary>
    public class NX2KIPConfig : IPConfig, ICloneable
    {
        #region 変数

        private int m_unitID = 1;

        #endregion ********←( 変数 )→********

        #region プロパティ

        /// <summary>
        /// ユニットIDを取得
        /// </summary>
        public int UnitID
        {
            get
            {
                return m_unitID;
            }
            set
            {
                m_unitID = value;
            }
        }

        /// <summary>
        /// 設定保存パス
        /// </summary>
        public string savePath
        {
            get
            {
                // With the executable in folder C:\App, the file is C:\App\NX2K_IP_Config.xml.
                return saveFolderPath + "NX2K_IP_Config.xml";
            }
        }

        #endregion ********←( プロパティ )→********

        #region public

        /// <summary>
        /// 先頭ユニットのIPで初期化
        /// </summary>
        public NX2KIPConfig()
        {
            // The base constructor has already run with zeroed arrays and the default port; only
            // address and mask are replaced, and the table's array references themselves are
            // stored.
            IPAdrsAsByteArray = Const.NX2K_IPAdr[0];
            Mask = Const.NX2K_Mask;
        }

        /// <summary>
        /// NX-2K用のIPを取得
        /// </summary>
        public NX2KIPConfig(int unitID)
        {
            int index = 0;

            // For unitID 3, index is 2; outside 1 to 25 the first table entry is used and m_unitID
            // stays 1.
            if (1 <= unitID && unitID <= 25)
            {
                index = unitID - 1;
                m_unitID = unitID;
            }

            IPAdrsAsByteArray = Const.NX2K_IPAdr[index];
            Mask = Const.NX2K_Mask;

        }

        public NX2KIPConfig(IPConfig ip)
            : base(ip)
        {
        }

        public NX2KIPConfig(byte[] _IPAddress, byte[] _SubnetMask, ushort _port)
            : base(_IPAddress, _SubnetMask, _port)
        {
        }

        public NX2KIPConfig(byte[] _IPAddress, byte[] _SubnetMask)
            : base(_IPAddress, _SubnetMask)
        {
        }

        /// <summary>
        /// 指定のユニットIDで文字列化
        /// </summary>
        public string ToString(int unitID)
        {
            string str = string.Empty;

            // unitID only decides whether the address part is written; it does not pick which
            // address is shown.
            if (1 <= unitID && unitID <= 25)
            {
                foreach (byte bt in IPAdrsAsByteArray)
                {
                    str += bt.ToString() + " .";
                }
            }

            // Each byte is followed by " .", so trimming the last dot leaves {192,168,0,10} with
            // mask {255,255,255,0} as "192 .168 .0 .10  / 255 .255 .255 .0 "; an out-of-range
            // unitID gives just " / " followed by the mask.
            str = str.TrimEnd('.');

            str += " / ";

            foreach (byte b in Mask)
            {
                str += b.ToString() + " .";
            }

            str = str.TrimEnd('.');

            return str;
        }

        /// <summary>
        /// 複製
        /// </summary>
        public new NX2KIPConfig Clone()
        {
            // The wrapping constructor clones the result again, and UnitID is copied over
            // afterwards.
            NX2KIPConfig ipClone = new NX2KIPConfig((IPConfig)base.Clone());
            // The base clone knows nothing of the unit ID, so it is copied here.
            ipClone.m_unitID = m_unitID;
            return ipClone;
        }

        /// <summary>
        /// XMLから情報を読み込む
        /// </summary>
        public void LoadFromXML()
        {
            LoadFromXML(savePath);
        }

        /// <summary>
        /// ファイル指定でXMLから情報を読み込む
        /// </summary>
        /// <param name="path"></param>
        private void LoadFromXML(string path)
        {
            // 存在しなければ返却
            if (!File.Exists(path))
                return;

            Stream s = new FileStream(path, FileMode.Open);
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(NX2KIPConfig));
            XmlReaderSettings settings = new XmlReaderSettings();
            // Documents with a DTD are rejected, and with no resolver no external resources are
            // fetched while reading.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            XmlReader r = XmlReader.Create(s, settings);
            NX2KIPConfig ipc = (NX2KIPConfig)xmlSerializer.Deserialize(r);

            r.Close();
            s.Close();

            // Only these three values are taken over; this instance's UnitID is left unchanged.
            IPAdrsAsByteArray = ipc.IPAdrsAsByteArray;
            Mask = ipc.Mask;
            Port = ipc.Port;

        }

        /// <summary>
        /// 現在の情報をXMLへ保存
        /// </summary>
        public void SaveToXML()
        {
            SaveToXML(savePath);
        }

        /// <summary>
        /// ファイル指定でXMLへ保存
        /// </summary>
        private void SaveToXML(string path)
        {
            // FileMode.Create overwrites any existing file.
            Stream s = new FileStream(path, FileMode.Create);
            XmlWriter w = new XmlTextWriter(s, System.Text.Encoding.UTF8);
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(NX2KIPConfig));
            // XmlSerializer writes the public read-write properties, so the address bytes, mask,
            // port and UnitID are saved, while read-only ones such as IPAdrs and savePath are not.
            xmlSerializer.Serialize(w, this);
            w.Close();
            s.Close();
        }



        /// <summary>
        /// NX2K用IPを復元
        /// </summary>
        public void Reset()
        {
            // UnitID must be 1 to 25 here, or the index falls outside the table and an exception
            // is thrown.
            IPAdrsAsByteArray = Const.NX2K_IPAdr[m_unitID - 1];
            Mask = Const.NX2K_Mask;
        }

        #endregion ********←( public )→********
    }
}
