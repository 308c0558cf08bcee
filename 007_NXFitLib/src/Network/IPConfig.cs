/*
 * Holds an IPv4 address, subnet mask and port as byte arrays and a number, and formats or packs
 * them as dotted strings and 32-bit values. Every constructor funnels through Init, which stores
 * the values and records the entry assembly's location that saveFolderPath is later built from.
 * Clone builds a default instance, whose fresh four-byte arrays it then fills, and the copying
 * constructor relies on it, so a copied instance holds its own arrays. Equality looks only at the
 * address and mask bytes.
 */
using System;
using System.Net;
using System.Xml;
using System.Xml.Serialization;
using System.Reflection;

namespace NX_Fit_Lib.Network
{
    /// <summary>
    /// IP情報共通クラス
    /// </summary>
    public class IPConfig : ICloneable
    {
        #region 変数

        /// <summary>
        /// 実行ファイルのパス
        /// </summary>
        private string m_ExePath = "";

        /// <summary>
        /// 設定保存パス
        /// </summary>
        protected string saveFolderPath
        {
            get
            {
                // Everything before the last directory separator is kept, and the folder ends
                // with "\". With no entry assembly the path stays empty, LastIndexOf returns -1
                // and Substring throws.
                return m_ExePath.Substring(0, m_ExePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar)) + "\\";
            }
        }

        #endregion ********←( 変数 )→********

        #region プロパティ

        /// <summary>
        /// IPアドレス
        /// </summary>
        public IPAddress IPAdrs
        {
            get
            {
                // A new IPAddress is built on every read; a four-byte array yields an IPv4 address
                // and a sixteen-byte one IPv6.
                return new IPAddress(IPAdrsAsByteArray);
            }
        }

        /// <summary>
        /// IPアドレス数値型
        /// </summary>
        [XmlElement]
        public byte[] IPAdrsAsByteArray { get; set; }

        /// <summary>
        /// IPマスク
        /// </summary>
        [XmlArrayItem(typeof(byte))]
        public byte[] Mask { get; set; }

        /// <summary>
        /// ポート
        /// </summary>
        [XmlElement]
        public ushort Port { get; set; }

        #endregion ********←( プロパティ )→********

        #region public

        /// <summary>
        /// デフォルトのポート
        /// </summary>
        public IPConfig()
        {
            //NX-2K用のポートで初期化
            Init(new byte[4], new byte[4], Const.NX2K_Port_TO_FIT);
        }

        /// <summary>
        /// 別のIPConfigインスタンスからIP情報を取得
        /// </summary>
        public IPConfig(IPConfig ip)
        {
            // Going through Clone means this instance gets its own arrays instead of the ones held
            // by ip.
            IPConfig ipClone = (IPConfig)ip.Clone();
            Init(ipClone.IPAdrsAsByteArray, ipClone.Mask, ipClone.Port);
        }

        /// <summary>
        /// 指定のIP、デフォルトのポート
        /// </summary>
        public IPConfig(byte[] _IPAddress, byte[] _SubnetMask)
        {
            Init(_IPAddress, _SubnetMask, Const.NX2K_Port_TO_FIT);
        }

        /// <summary>
        /// 指定のIP、指定のポート
        /// </summary>
        public IPConfig(byte[] _IPAddress, byte[] _SubnetMask, ushort _port)
        {
            Init(_IPAddress, _SubnetMask, _port);
        }

        #endregion ********←( public )→********

        #region privates

        /// <summary>
        /// 初期化
        /// </summary>
        private void Init(byte[] _IPAddress, byte[] _SubnetMask, ushort _port)
        {
            // GetEntryAssembly can return null, for example when called from unmanaged code, and
            // m_ExePath then keeps its empty value.
            Assembly asm = Assembly.GetEntryAssembly();

            if (asm != null)
                m_ExePath = asm.Location;

            // The arrays are stored as given, not copied, so later writes into them by the caller
            // show up here.
            IPAdrsAsByteArray = _IPAddress;
            Mask = _SubnetMask;
            Port = _port;
        }

        /// <summary>
        /// 等価の比較
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is IPConfig)
            {
                IPConfig ip = (IPConfig)obj;

                // Only the first four bytes of address and mask are compared, and Port is not, so
                // two configs differing only in port are equal.
                for (int i = 0; i < 4; ++i)
                {
                    if (ip.IPAdrsAsByteArray[i] != this.IPAdrsAsByteArray[i])
                        return false;
                    if (ip.Mask[i] != this.Mask[i])
                        return false;
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// オブジェクトの複製
        /// </summary>
        public object Clone()
        {
            // The default constructor supplies new four-byte arrays, so the loop fills storage not
            // shared with this instance; bytes past index 3 are not copied.
            IPConfig ipClone = new IPConfig();

            for (int i = 0; i < 4; ++i)
            {
                ipClone.IPAdrsAsByteArray[i] = IPAdrsAsByteArray[i];
                ipClone.Mask[i] = Mask[i];
                ipClone.Port = Port;
            }
            return ipClone;
        }

        /// <summary>
        /// サブネットマスクの文字列を取得
        /// </summary>
        public string GetMaskStr()
        {
            return Mask[0] + "." + Mask[1] + "." + Mask[2] + "." + Mask[3];
        }

        /// <summary>
        /// IPアドレスの文字列を取得
        /// </summary>
        public string GetIPStr()
        {
            return IPAdrsAsByteArray[0] + "." + IPAdrsAsByteArray[1] + "." + IPAdrsAsByteArray[2] + "." + IPAdrsAsByteArray[3];
        }

        /// <summary>
        /// IPアドレスの値を計算して取得
        /// </summary>
        public double GetIPDouble()
        {
            return (IPAdrsAsByteArray[0] << 24) | (IPAdrsAsByteArray[1] << 16) | (IPAdrsAsByteArray[2] << 8) | IPAdrsAsByteArray[3];
        }

        /// <summary>
        /// サブネットマスクの値を計算して取得
        /// </summary>
        public double GetMaskDouble()
        {
            return (Mask[0] << 24) | (Mask[1] << 16) | (Mask[2] << 8) | Mask[3];
        }

        #endregion ********←( privates )→********

    }
}
