/*
 * Loads the project's task data file into a static NX2KTaskBinaryData object, then exposes its
 * task info, step ID list and step data as byte arrays. ReadTaskFileBinData must run first,
 * because the three getters read whatever object the last read left. Each getter returns 1 with
 * the bytes, or 0 with an empty array.
 */
namespace NX2K_Project_Navigator.FileIO
{
    public class TaskBinaryReader:BaseBinaryRreader{

        private static NX2KTaskBinaryData m_taskData = new NX2KTaskBinaryData();
        
        public static int ReadTaskFileBinData(string prjPath)
        {
            //新しく取り直す
            m_taskData = new NX2KTaskBinaryData();

            // The path is prjPath, then the object's FolderName and FileName, joined with
            // backslashes.
            string taskDataFilePath = prjPath + "\\" + m_taskData.FolderName + "\\" + m_taskData.FileName;

            return BaseBinaryRreader.ReadFileBinData(taskDataFilePath, m_taskData);
        }

        public static int GetFileTaskInfo(ref byte[] taskInfoBinData)
        {
            int ret = 1;
            // Any exception while converting, e.g. from a null FlowTaskInfo, is caught and gives
            // an empty array and 0.
            try
            {
                taskInfoBinData = m_taskData.FlowTaskInfo.ToByteSingleArray();
            }
            catch
            {
                taskInfoBinData = new byte[0];
                ret = 0;
            }

            return ret;
        }

        public static int GetFileAdrList(ref byte[][] stepIDListBinData)
        {
            int ret = 1;
            if (m_taskData.StepIDList != null)
            {
                stepIDListBinData = m_taskData.StepIDList.ToByteDoubleArray();
            }
            else
            {
                stepIDListBinData = new byte[0][];
                ret = 0;
            }
                        
            return ret;
        }

        public static int GetFileFlowBinData(ref byte[][] flowBinData)
        {
            int ret = 1;
            if (m_taskData.StepDataList != null)
            {
                flowBinData = m_taskData.StepDataList.ToByteDoubleArray();
            }
            else
            {
                flowBinData = new byte[0][];

                ret = 0;
            }
            
            return ret;
        }
    }
}
