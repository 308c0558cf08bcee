using System;
using System.Collections.Generic;

namespace NX2K_Project_Navigator.FileIO
{
    /// <summary>
    /// BaseBinaryDataModel (Composite) - ヘッダー、モデルを含んだ状態で、バイナリ形式に整形する木構造を作る。情報を拾うことも可.
    /// BaseBinaryDataModel は抽象クラスなので、継承して、実装してください
    /// </summary>
    public abstract class BaseBinaryDataModel : IFBinaryData
    {
        private const int HEADER_SIZE = 8;

        /// <summary>
        /// ByteData; BaseBinaryDataModelを使って木構造にするデータを格納
        /// </summary>
        public List<object> ByteData { get; set; }

        /// <summary>
        /// ElementCount; すでに追加済みのモデル数を返す
        /// </summary>
        public int ElementCount { get { return ByteData.Count; } }

        /// <summary>
        /// DataSize; データ数をすべて合計したサイズを返す
        /// </summary>
        public int DataSize
        {
            get
            {
                int size = this.HeaderSize;
                foreach (object element in this.ByteData)
                {
                    // byteならそのまま
                    if (element is byte)
                    {
                        size += 1;
                    }
                    // BaseBinaryDataModelなら、そのオブジェクトを取得して、そのモデルのサイズを加算
                    else if (element is IFBinaryData)
                    {
                        size += ((IFBinaryData)element).DataSize;
                    }
                }
                return size;
            }

        }

        /// <summary>
        /// DataSizeToByteArray
        /// </summary>
        public byte[] DataSizeToByteArray
        {
            get { return this.Int32To4Byte(this.DataSize); }
        }

        /// <summary>
        /// ヘッダー部用のデータを post を継承して作る
        /// </summary>
        public abstract List<byte> HeaderData { get; }
        public abstract int HeaderSize { get; }

        /// <summary>
        /// BaseBinaryDataModel; リストの初期化など設定を行う
        /// </summary>
        public BaseBinaryDataModel()
        {
            //データ格納用（到達点である）のリストの初期化
            this.ByteData = new List<object>();
        }

        /// <summary>
        /// GetByteData; 木構造を作る BaseBinaryDataModel を連結して、一つの byte 配列に出力する
        /// </summary>
        /// <returns></returns>
        public byte[] GetByteData()
        {
            // ヘッダーデータとデータを結合
            List<byte> responseBuffer = new List<byte>();

            responseBuffer.AddRange(this.HeaderData);

            // データ部
            foreach (object element in this.ByteData)
            {
                if (element is BaseBinaryDataModel)
                {
                    responseBuffer.AddRange(((BaseBinaryDataModel)element).GetByteData());
                }
                else if (element is byte)
                {
                    responseBuffer.Add((byte)element);
                }
            }
            return responseBuffer.ToArray();
        }

        /// <summary>
        /// GetStartPosition; 木構造を作る BaseBinaryDataModel を自分の DataSize で算術して、DataArea 前の先頭位置を取得する
        /// </summary>
        public int GetStartPosition(BaseBinaryDataModel element)
        {
            bool isFind = false;
            int elementSize = 0;

            foreach (object _src in this.ByteData)
            {
                // 同一オブジェクトが見つかったら終了
                if (_src == element)
                {
                    isFind = true;
                    break;
                }
                if (_src is byte)
                {
                    elementSize += 1;
                }
                else if (_src is IFBinaryData)
                {
                    elementSize += ((IFBinaryData)_src).DataSize;
                }
            }
            if (!isFind)
            {
                elementSize = 0;
            }
            return elementSize;
        }

        /// <summary>
        /// AddByteArray ; ByteArray の１要素ずつを ByteData に add する
        /// </summary>
        public void AddByteArray(byte[] byteArray)
        {
            foreach (byte element in byteArray)
            {
                this.ByteData.Add(element);
            }
        }

        #region BinaryModel Logic
        /// <summary>
        /// allDataには、取得元となるところの（ヘッダ部以降の）バイナリデータが入ります。
        /// </summary>
        /// <param name="allData"></param>
        /// <param name="dataList"></param>
        /// <returns></returns>
        public bool GetMainDataList(byte[] allData, out List<byte[]> dataList)
        {
            bool ret = false;
            dataList = new List<byte[]>();

            if (allData.Length > BaseBinaryDataModel.HEADER_SIZE * 2)
            {
                int pointedPos = 0;

                int dataSize = this.Byte4ToInt32(allData, pointedPos);
                pointedPos += 4;

                int indexCount = this.Byte2ToInt32(allData, pointedPos);
                pointedPos += 2;

                // ダミーフィールドを飛ばす
                pointedPos += 2;

                // MainData
                int mainDataSize = dataSize - (BaseBinaryDataModel.HEADER_SIZE + (indexCount * 8));
                byte[] mainData = new byte[mainDataSize];

                Array.Copy(allData, (BaseBinaryDataModel.HEADER_SIZE + (indexCount * 8)), mainData, 0, mainDataSize);

                //// Indexを埋める
                for (int i = 0; i < indexCount; i++)
                {
                    // ヘッダー部とインデックス部は４バイトで表されているので、int型（４バイト）にしているので変換しています。他にもキャストしている箇所はありますが、同様です
                    int startSeat = this.Byte4ToInt32(allData, pointedPos);
                    pointedPos += 4;

                    int size = this.Byte4ToInt32(allData, pointedPos);
                    pointedPos += 4;

                    if (mainData.Length >= (startSeat + size) - 1)
                    {
                        byte[] extractData = new byte[size];
                        Array.Copy(mainData, startSeat, extractData, 0, size);

                        dataList.Add(extractData);
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                        break;
                    }

                }

            }
            return ret;
        }
        #endregion

        #region CalcLogic
        /// <summary>
        /// intを４バイトに変換して返す
        /// </summary>
        /// <param name="data">変換するデータ</param>
        /// <returns>変換したデータ</returns>
        public byte[] Int32To4Byte(int data)
        {
            byte[] ret = new byte[] { (byte)((data & 0xFF000000) >> 24),
                                      (byte)((data & 0x00FF0000) >> 16),
                                      (byte)((data & 0x0000FF00) >> 8 ),
                                      (byte)(data & 0x000000FF) };
            return ret;
        }

        /// <summary>
        /// int を２バイトに変換
        /// </summary>
        /// <param name="data">変換対象データ</param>
        /// <returns>変換したデータ</returns>
        public byte[] Int16To2Byte(int data)
        {
            byte[] ret = new byte[] { (byte)((data & 0x0000FF00) >> 8),
                                      (byte)(data & 0x000000FF) };
            return ret;
        }

        /// <summary>
        /// Byte4ToInt32_1; byteの４並びをintに変換して返す
        /// </summary>
        /// <param name="data">変換対象のByte配列データ</param>
        /// <param name="idx">4バイト分最初の水準を意味します</param>
        /// <returns>変換した結果</returns>
        public int Byte4ToInt32(byte[] data, int idx)
        {
            int ret = 0;
            ret |= data[idx] << 24;
            ret |= data[idx + 1] << 16;
            ret |= data[idx + 2] << 8;
            ret |= data[idx + 3];
            return ret;
        }

        /// <summary>
        /// byteの２並びをintに変換して返す
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public int Byte2ToInt32(byte[] data, int idx)
        {
            int ret = 0;
            ret |= data[idx] << 8;
            ret |= data[idx + 1];
            return ret;
        }
        #endregion

    }//BaseBinaryDataModel : IFBinaryData

    /// <summary>
    /// ConcreteBinaryDataModel: 具象クラス BaseBinaryDataModel の具象クラスを作る.
    /// </summary>
    public class ConcreteBinaryDataModel : BaseBinaryDataModel
    {
        /// <summary>
        /// 具象クラスにおいてこのプロパティは、ダミーデータとして空のListを返すだけ.
        /// </summary>
        public override List<byte> HeaderData
        {
            get { return new List<byte>(); }
        }

        /// <summary>
        /// 具象クラスにおいてこのプロパティは、ダミーデータとして "0" を返すだけ.
        /// </summary>
        public override int HeaderSize
        {
            get { return 0; }
        }
    }
}
