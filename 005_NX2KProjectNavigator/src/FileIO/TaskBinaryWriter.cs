/*
 * Builds the task data file in a static NX2KTaskBinaryData object and writes it under the project
 * folder. Callers fill it through SetFlowTaskInfo, SetStepIDList and SetStepData, each of which
 * replaces one section's record list, and then call WriteTaskData, which saves the result through
 * writeBinData. Multi-byte values are packed big-endian, high byte first. Because the data object
 * is static, every TaskBinaryWriter instance shares and overwrites the same sections.
 */
using System.Collections.Generic;
using NX_Fit_Lib.Data;

namespace NX2K_Project_Navigator.FileIO
{
    /// <summary>タスクデータのバイナリファイル出力</summary>
    public class TaskBinaryWriter:BaseBinaryWriter
    {
        /// <summary>コンストラクタ</summary>
        public TaskBinaryWriter()
        {
        }

        /// <summary>指定パスにタスクデータファイルを出力する</summary>
        /// <param name="prjPath">ファイル出力先パス(C:\path\...)</param>
        /// <returns>true:正常　異常</returns>
        public bool WriteTaskData(string prjPath)
        {
            //出力対象のフォルダパスの作成
            string dirPath = prjPath + "\\" + taskData.FolderName;
            //出力対象のファイルパスの作成
            string filePath = dirPath + "\\" + taskData.FileName;

            // Writes whatever the Set methods stored last; a section never set is written in the
            // state the data object already holds.
            return writeBinData(dirPath, filePath, taskData);
        }

        /// <summary>FlowTask情報のバイトリスト作成
        /// タスクデータファイルのtaskinfoにあたる。</summary>
        /// <param name="flowTaskData">処理フロー実行データ</param>
        /// <returns>true:正常　false:異常</returns>
        public bool SetFlowTaskInfo(FlowTaskData[] flowTaskData)
        {
            // Always returns true; bad input surfaces as an exception instead.
            bool ret = true;

            // A new list replaces the records from any earlier call rather than appending to them.
            taskData.FlowTaskInfo.ByteData = new List<object>();

            uint[,] flowTaskIDArray = GetFlowTaskIDList(flowTaskData);

            for (int i = 0; i < flowTaskData.Length; i++)
            {
                // Each record is 24 bytes: four 4-byte task IDs (bytes 0-15), then init state,
                // emergency state, the unit ID of the first step's start event, a zero, the first
                // step's ID in two bytes, and two zero bytes.
                byte[] buf = new byte[24];
                int j = 0;
                //実行おタスクIDは４つ
                for (int k = 0; k < 4; k++)
                {
                    // Big-endian split, e.g. ID 0x01020304 gives 01 02 03 04 at buf[j..j+3].
                    buf[j] = (byte)((flowTaskIDArray[i, k] & 0xff000000) >> 24);
                    buf[j + 1] = (byte)((flowTaskIDArray[i, k] & 0x00ff0000) >> 16);
                    buf[j + 2] = (byte)((flowTaskIDArray[i, k] & 0x0000ff00) >> 8);
                    buf[j + 3] = (byte)((flowTaskIDArray[i, k] & 0x000000ff));
                    j += 4;
                }

                buf[j] = (byte)flowTaskData[i].InitState; j++;
                // Tasks of kind EMA always get the EMERGENCY state whatever EmgState holds; the
                // j++ after the else runs in both branches.
                if (flowTaskData[i].TaskKind == (int)FIO_Common.FLOWTASK_KIND.EMA)
                    buf[j] = (byte)FIO_Common.EMERGENCY_INIT_STATE.EMERGENCY; //(緊急) 強制的に緊急タスクに設定
                else
                    buf[j] = (byte)flowTaskData[i].EmgState; j++;
                // Each task needs at least one step, since Step[0] is read.
                buf[j] = (byte)flowTaskData[i].Step[0].StartEvent.UnitID; j++;  //scExtBoardID
                buf[j] = 0x00; j++;
                // The ushort cast keeps only the low 16 bits of the step ID, e.g. 0x1234 is stored
                // as 12 then 34.
                buf[j] = (byte)(((ushort)(flowTaskData[i].Step[0].StepID) & 0xff00) >> 8); j++;
                buf[j] = (byte)((ushort)(flowTaskData[i].Step[0].StepID) & 0xff); j++;            //first dataのstepID
                buf[j] = 0x00; j++;
                buf[j] = 0x00; j++;

                ConcreteBinaryDataModel bData = new ConcreteBinaryDataModel();
                foreach (byte ele in buf)
                {
                    bData.ByteData.Add(ele);
                }
                taskData.FlowTaskInfo.ByteData.Add(bData);
            }

            return ret;
        }

        /// <summary>処理フロー配列から実行タスクIDリストを作成</summary>
        /// <param name="flowTaskData">処理フロー配列</param>
        /// <returns>実行タスクIDリスト</returns>
        private uint[,] GetFlowTaskIDList(FlowTaskData[] flowTaskData)
        {
            // FlowTaskID may hold at most four entries; a shorter list leaves the remaining
            // columns zero.
            uint[,] IDArray = new uint[flowTaskData.Length, 4];
            //実行タスクIDリストの初期化
            IDArray = new uint[flowTaskData.Length, 4];

            for (int i = 0; i < flowTaskData.Length; i++)
            {
                for (int j = 0; j < flowTaskData[i].FlowTaskID.Length; j++)
                {
                    IDArray[i, j] = flowTaskData[i].FlowTaskID[j];
                }
            }
            return IDArray;
        }

        /// <summary>StepIDリスト作成
        /// タスクデータファイルのstepIDListにあたる。</summary>
        /// <param name="_stepIDList">FlowTaskのstepIDList</param>
        /// <returns>true:正常　false異常</returns>
        public bool SetStepIDList(uint[][][] _stepIDList)
        {
            bool ret = true;

            byte[][] stepIDListByte = CreateStepIDListBinData(_stepIDList);

            // Each byte array from CreateStepIDListBinData becomes one record, copied byte by
            // byte.
            taskData.StepIDList.ByteData = new List<object>();
            foreach (byte[] buf in stepIDListByte)
            {
                ConcreteBinaryDataModel bData = new ConcreteBinaryDataModel();
                foreach (byte ele in buf)
                {
                    bData.ByteData.Add(ele);
                }
                taskData.StepIDList.ByteData.Add(bData);
            }

            return ret;
        }

        /// <summary>StepIDバイナリリスト作成処理</summary>
        private byte[][] CreateStepIDListBinData(uint[][][] stepIDList)
        {
            // Builds one array per outer entry: a 4-byte group count, then a 4-byte start offset
            // per group counted in IDs, then every ID in order. E.g. {{a,b},{c}} gives count 2,
            // offsets 0 and 2, then a, b, c, for 4 + 8 + 12 = 24 bytes.
            int i, j, k;
            int stepNum=0;

            byte[][] bin = new byte[stepIDList.Length][];
            int tempIndex = 0;

            int tempAdr = 0;
            for (i = 0; i < stepIDList.Length; i++)
            {
                stepNum = 0;
                for (j = 0; j < stepIDList[i].Length; j++)
                    stepNum += stepIDList[i][j].Length;

                bin[i] = new byte[4 + (4 * stepIDList[i].Length) + (stepNum * 4)];
                tempIndex = 0;
                bin[i][tempIndex] = (byte)((stepIDList[i].Length & 0xff000000) >> 24);
                bin[i][tempIndex + 1] = (byte)((stepIDList[i].Length & 0x00ff0000) >> 16);
                bin[i][tempIndex + 2] = (byte)((stepIDList[i].Length & 0x0000ff00) >> 8);
                bin[i][tempIndex + 3] = (byte)(stepIDList[i].Length & 0x000000ff);
                tempIndex += 4;

                // tempAdr counts the IDs already placed, so each group's offset equals the total
                // length of the groups before it.
                tempAdr = 0;
                for (j = 0; j < stepIDList[i].Length; j++)
                {
                    bin[i][tempIndex] = (byte)((tempAdr & 0xff000000) >> 24);
                    bin[i][tempIndex + 1] = (byte)((tempAdr & 0x00ff0000) >> 16);
                    bin[i][tempIndex + 2] = (byte)((tempAdr & 0x0000ff00) >> 8);
                    bin[i][tempIndex + 3] = (byte)(tempAdr & 0x000000ff);
                    tempIndex += 4;
                    tempAdr += stepIDList[i][j].Length;
                }
                for (j = 0; j < stepIDList[i].Length; j++)
                {
                    for (k = 0; k < stepIDList[i][j].Length; k++)
                    {
                        bin[i][tempIndex] = (byte)((stepIDList[i][j][k] & 0xff000000) >> 24);
                        bin[i][tempIndex + 1] = (byte)((stepIDList[i][j][k] & 0x00ff0000) >> 16);
                        bin[i][tempIndex + 2] = (byte)((stepIDList[i][j][k] & 0x0000ff00) >> 8);
                        bin[i][tempIndex + 3] = (byte)(stepIDList[i][j][k] & 0x000000ff);
                        tempIndex += 4;
                    }
                }
            }
            return bin;
        }

        /// <summary>処理フローStepDataをバイト配列で登録するメソッド</summary>
        /// <param name="steps">処理フロー</param>
        /// <returns>true:正常  false:異常</returns>
        public bool SetStepData(List<StepSt>[] steps)
        {
            bool ret = true;

            // Each List<StepSt> becomes one record holding the BitConvert bytes of its steps back
            // to back; an empty list gives an empty record.
            taskData.StepDataList.ByteData = new List<object>();
            foreach(List<StepSt> stepList in steps)
            {
                ConcreteBinaryDataModel bData = new ConcreteBinaryDataModel();
                foreach(StepSt step in stepList)
                {
                    byte[] buff = step.BitConvert();
                    foreach (byte b in buff)
                    {
                        bData.ByteData.Add(b);
                    }
                }
                taskData.StepDataList.ByteData.Add(bData);
            }

            return ret;
        }


        /// <summary>
        /// Static, so it outlives each instance and is shared by all of them.
        /// </summary>
        private static NX2KTaskBinaryData taskData = new NX2KTaskBinaryData();
    }
}
