/*
 * Holds a flow number and a step number and packs them into four bytes.
 */
using System;
using System.Collections.Generic;

namespace NX_Fit_Lib.Data
{
    public class StepPCSt
    {
        public ushort flowID;       // フロー番号
        public ushort stepID;       // ステップ番号
        /// <summary>
        /// Each ushort is written with BitConverter's bytes reversed, giving big-endian order on a
        /// little-endian host: flowID 0x0102 and stepID 5 give 01 02 00 05.
        /// </summary>
        public byte[] BitConvert()
        {
            var li = new List<byte>();
            byte[] bs = BitConverter.GetBytes(flowID);
            for (int i = bs.Length - 1; i >= 0; i--)
            {
                li.Add(bs[i]);
            }
            bs = BitConverter.GetBytes(stepID);
            for (int i = bs.Length - 1; i >= 0; i--)
            {
                li.Add(bs[i]);
            }
            return li.ToArray();
        }
    }
}
