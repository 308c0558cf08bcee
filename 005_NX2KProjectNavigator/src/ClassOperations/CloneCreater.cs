/*
 * Makes deep copies by serializing an object into a MemoryStream and deserializing it back, with
 * one method using BinaryFormatter and the other XmlSerializer. Both rewind the stream between the
 * two steps and dispose of it on return.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.IO;

namespace ClassOperations
{
    /// <summary>
    /// シリアライズ・デシリアライズによるディープコピー：CloneCreaterクラス
    /// </summary>
    public static class CloneCreater
    {
        /// <summary>
        /// ディープコピーを行う＜Binary Serialize＞
        /// 個々のパラメータに[Serializable]属性を付与する必要あり
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="target"></param>
        /// <returns></returns>
        public static T BinarySerializeClone<T>(T target)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                var bf = new BinaryFormatter();
                bf.Serialize(stream, target);

                // Serialize leaves the position at the end of the data; without rewinding,
                // Deserialize would start reading at the end and fail.
                stream.Position = 0; // ストリームの先頭へシーク

                return (T)bf.Deserialize(stream);
            }
        }

        /// <summary>
        /// ディープコピーを行う＜XML Serialize＞
        /// 個々のパラメータにpublic修飾子を付与する必要あり
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="target"></param>
        /// <returns></returns>
        public static T XmlSerializeClone<T>(T target)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // The serializer is built from the static type T, not from the runtime type of
                // target.
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(stream, target);

                stream.Position = 0; // ストリームの先頭へシーク

                return (T)serializer.Deserialize(stream);
            }
        }
    }
}
