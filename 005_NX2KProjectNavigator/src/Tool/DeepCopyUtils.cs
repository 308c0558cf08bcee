/*
 * Makes a deep copy by serializing the object graph with BinaryFormatter into memory and reading
 * it back. Every object reached from target must be serializable, or Serialize throws.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace NX2K_Project_Navigator.Tool
{
    /// <summary>
    /// オブジェクトのディープコピー
    /// </summary>
    public static class DeepCopyUtils
    {
        /// <summary>
        /// [Serializable]なオブジェクトをシリアライズして複製します。
        /// </summary>
        /// <param name="target">コピー元</param>
        /// <returns>複製したオブジェクト</returns>
        public static object DeepCopy(object target)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ms, target);
                // After Serialize the stream sits at its end; without rewinding, Deserialize would
                // find nothing to read.
                ms.Position = 0;
                return bf.Deserialize(ms);
            }
        }
    }
}
