/*
 * Holds one argument in transfer form and packs it into a 16-byte record; the datatype byte is
 * split into a 6-bit kind in the low bits and 2 reserved bits in the high bits through datatype_l
 * and datatype_h.
 */
using System;
using System.Collections.Generic;

namespace NX_Fit_Lib.Data
{
    public class TypeBaseSt
    {
        /// <summary>
        /// データ種類
        /// </summary>
        private byte m_datatype;
        /// <summary>
        /// ユニットID
        /// </summary>
        public byte unitID;
        /// <summary>
        /// ボードID
        /// </summary>
        public byte boardID;
        /// <summary>
        /// 文字列長（残り文字数）
        /// </summary>
        public byte strLeaveCount;
        /// <summary>
        /// バイト数
        /// </summary>
        public ushort memSize;
        /// <summary>
        /// データ種類 [bit7-6:予備][bit5-0:変数種類]
        /// </summary>
        public byte datatype
        {
            get { return m_datatype; }
            set { m_datatype = value; }
        }
        public byte datatype_l
        {
            // The setter keeps bits 7-6 and ORs in the value, so the value should fit in 0x3F: a
            // datatype of 0xC5 set to 0x12 becomes 0xD2.
            get { return (byte)(m_datatype & 0x3f); }
            set { m_datatype &= 0xc0; m_datatype |= value; }
        }
        public byte datatype_h
        {
            get { return (byte)(m_datatype & 0xc0); }
            // Keeps bits 5-0 and ORs in the value, which is expected to be already shifted into
            // bits 7-6, for example 0x40.
            set { m_datatype &= 0x3f; m_datatype |= value; }
        }
        /// <summary>
        /// データ	
        /// </summary>
        public double data;
        /// <summary>
        /// バリューデータ（文字列）
        /// </summary>
        public string val;

        public byte[] BitConvert()
        {
            var li = new List<byte>();
            // Layout is four header bytes, memSize, two pad bytes, then the 8-byte double, with
            // each multi-byte value reversed to big-endian on a little-endian host; val is not
            // written.
            li.Add(datatype);
            li.Add(unitID);
            li.Add(boardID);
            li.Add(strLeaveCount);
            byte[] bs = BitConverter.GetBytes(memSize);
            for (int i = bs.Length - 1; i >= 0; i--)
            {
                li.Add(bs[i]);
            }
            li.Add(0x00);
            li.Add(0x00);
            bs = BitConverter.GetBytes(data);
            for (int i = bs.Length - 1; i >= 0; i--)
            {
                li.Add(bs[i]);
            }
            return li.ToArray();
        }
    }
}
