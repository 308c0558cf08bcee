/*
 * Provides the shared behaviour for blocks whose children are binary models. The header list is
 * empty, but the header size it reports is 8 bytes plus 8 per child. DataSize in the base class
 * adds that to the children's own sizes. It also offers two flat encodings, each prefixed with a
 * 4-byte big-endian count.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NX2K_Project_Navigator.FileIO
{
    //２つ目の抽象クラスが全部共通利用なので共通利用をここで処理し、それ以外のふるまいが違うとこのみ、３つ目の抽象ブロックで実装する。
    public abstract class BinaryBlockBase : BaseBinaryDataModel
    {
        public override List<byte> HeaderData
        {
            get { return new List<byte>(); }
        }

        public override int HeaderSize
        {
            // With 3 children this is 8 + 24 = 32. That matches the layout GetMainDataList reads:
            // an 8-byte head, then one 8-byte entry (start, size) per index.
            get { return 8 + 8 * this.ByteData.Count; }
        }

        /// <summary>
        /// ２重配列型と呼びましたが、つまりリストの中にリストがあるような形式です。
        /// </summary>
        /// <returns></returns>
        public byte[][] ToByteDoubleArray()
        {
            List<byte[]> responseBuffer = new List<byte[]>();
            // Each element must be IFBinaryData whose own items are boxed bytes, or a cast in
            // foreach throws. Each element becomes its own array: its item count, then those
            // items.
            foreach (IFBinaryData element in this.ByteData)
            {
                List<byte> submenuBuffer = new List<byte>();

                submenuBuffer.AddRange(this.Int32To4Byte(element.ByteData.Count));

                foreach (byte item in element.ByteData)
                {
                    submenuBuffer.Add(item);
                }

                responseBuffer.Add(submenuBuffer.ToArray());
            }

            return responseBuffer.ToArray();
        }

        public byte[] ToByteSingleArray()
        {
            List<byte> responseBuffer = new List<byte>();

            responseBuffer.AddRange(this.Int32To4Byte(this.ByteData.Count));
            // Here, unlike ToByteDoubleArray, every entry of this block's ByteData must itself be
            // a boxed byte.
            foreach (byte data in this.ByteData)
            {
                responseBuffer.Add(data);
            }
            return responseBuffer.ToArray();
        }
    }
}
