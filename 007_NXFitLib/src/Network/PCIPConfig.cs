/*
 * Holds the PC's network settings (interface name, address, mask, DHCP and down flags, and a list
 * of further addresses) on top of IPConfig, and saves or loads them as PC_IP_Config.xml with
 * XmlSerializer. Every constructor runs Init first, so the Const defaults are in place before any
 * arguments override them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using NX_Fit_Lib.Log;

namespace NX_Fit_Lib.Network
{
    public class PCIPConfig : IPConfig, ICloneable
    {
        private string savePath
        {
            // Plain concatenation, so saveFolderPath must end in a separator.
            get { return saveFolderPath + "PC_IP_Config.xml"; }
        }
        [XmlElement]
        public String NetName { get; set; }
        [XmlElement]
        public List<IPConfig> IPAddressList { get; set; }
        [XmlElement]
        public bool IsUseDHCP { get; set; }
        [XmlElement]
        public bool IsDown { get; set; }

        //ネットワークインターフェイスの規定IPアドレスでのコンストラクタ
        public PCIPConfig()
            : base()
        {
            Init();
        }

        public PCIPConfig(IPConfig ip)
            : base()
        {
            Init();
            this.IPAdrsAsByteArray = ip.IPAdrsAsByteArray;
            this.Mask = ip.Mask;
        }

        public PCIPConfig(byte[] ip, byte[] mask)
            : base()
        {
            Init();
            this.IPAdrsAsByteArray = ip;
            this.Mask = mask;
        }

        /// <summary>
        /// The named-interface form is the only constructor here that turns DHCP on.
        /// </summary>
        public PCIPConfig(String _networkName):base()
        {
            Init();
            NetName = _networkName;
            this.IsUseDHCP = true;
        }

        private void Init()
        {
            this.IsUseDHCP = false;
            IPAddressList = new List<IPConfig>();
            this.IPAdrsAsByteArray = Const.PC_IPAdr;
            this.Mask = Const.PC_Mask;
        }

        public override string ToString()
        {
            return NetName;
        }

        public PCIPConfig Clone()
        {
            // The copy gets its address and mask from the base clone and its NetName and IsUseDHCP
            // from this instance; IPAddressList starts empty via Init and IsDown is false.
            return new PCIPConfig((IPConfig)base.Clone())
            {
                NetName = this.NetName,
                IsUseDHCP = this.IsUseDHCP,
            };
        }

        //XMLファイルに設定を保存
        public void SaveToXML()
        {
            SaveToXML(savePath);
        }

        //XMLファイルから設定を読込
        public void LoadFromXML()
        {
            LoadFromXML(savePath);
        }

        //パスを指定してXMLファイルから設定を読込
        private void LoadFromXML(String path)
        {
            //ファイルが存在しなければ、何もしない
            if (!File.Exists(path)) return;

            //読込
            try
            {
                Stream fs = new FileStream(path, FileMode.Open);
                XmlSerializer serializer =
                    new XmlSerializer(typeof(PCIPConfig));
                // Deserialising runs the parameterless constructor, and only the name, address and
                // mask are copied into this object; DHCP, IsDown and the list keep their current
                // values. A missing file is skipped, and any failure is logged rather than thrown.
                PCIPConfig p = (PCIPConfig)serializer.Deserialize(fs);
                fs.Close();
                this.NetName = p.NetName;
                this.IPAdrsAsByteArray = p.IPAdrsAsByteArray;
                this.Mask = p.Mask;
            }
            catch (Exception e)
            {
                Logger.LogFileWrite(e.Message + "\r\n" + e.StackTrace);//Logの登録
            }
        }

        //XMLファイルにアプリケーションの設定を保存
        private void SaveToXML(String path)
        {
            //シリアル化して書き込む
            Stream fs = new FileStream(path, FileMode.Create);
            //UTF-8で書き込む
            XmlWriter w = new XmlTextWriter(fs, Encoding.UTF8);
            // FileMode.Create overwrites any existing file, and no exception is caught here, so
            // I/O or serialisation errors reach the caller.
            XmlSerializer serializer =
                new XmlSerializer(typeof(PCIPConfig));
            serializer.Serialize(w, this);
            w.Close();

            fs.Close();
        }

        //ネットワークインターフェイスの規定IPアドレスにもどす
        public void Reset()
        {
            // Restores only the address and mask to the Const defaults; name, DHCP and the list
            // are untouched.
            IPAdrsAsByteArray = Const.PC_IPAdr;
            Mask = Const.PC_Mask;
        }
    }
}
