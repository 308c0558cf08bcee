/*
 * Names a step to execute or return to, by type, unit, flow and step, and packs it into an 8-byte
 * record.
 */
using System;
using System.Collections.Generic;

namespace NX_Fit_Lib.Data
{
    public class StepSpecifySt
    {
        public byte stepSpecifyType;    // ステップ指定種類（実行/リターン）
        public byte unitID;
        public ushort flowID;           // 指定するフロー番号
        public ushort stepID;           // 指定するステップ番号

        public byte[] BitConvert()
        {
            // Layout is type, unit, two zero pad bytes, then flowID and stepID big-endian on a
            // little-endian host; flowID 3 and stepID 16 end in 00 03 00 10.
            var li = new List<byte>();
            li.Add(stepSpecifyType);
            li.Add(unitID);
            li.Add(0x00);
            li.Add(0x00);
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
