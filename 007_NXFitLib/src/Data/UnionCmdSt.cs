/*
 * Concatenates the 16-byte record of each argument in typebaseIdx, in array order; typebaseIdx
 * must be assigned before BitConvert, since nothing here creates it.
 */
using System.Collections.Generic;

namespace NX_Fit_Lib.Data
{
    public class UnionCmdSt
    {
        public TypeBaseSt[] typebaseIdx;
        public byte[] BitConvert()
        {
            var li = new List<byte>();
            foreach (var item in typebaseIdx)
            {
                li.AddRange(item.BitConvert());
            }
            return li.ToArray();
        }
    }
}
