/*
 * Builds the list of flow charts for a project folder. Each *.output file there is read into flow
 * task data, and where the start node leads to a known step, its start and end entries are
 * removed. The list then goes, with task_image_infos.xml from the same folder, to LabelMaker.
 * Process must run before GetFlowData, which yields null until a Process call has had LabelMaker
 * report success. A failed call leaves whatever an earlier call stored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using NX2K_Project_Navigator.FileIO;
using System.Drawing;

namespace NX2K_Project_Navigator.Doc
{
    class FlowChartDataGetter
    {
        /// <summary>
        /// テキストファイルに出力するフロー情報
        /// </summary>
        private List<FlowTaskDataWithImage> m_flowTaskData;

        public FlowChartDataGetter()
        {
            m_flowTaskData = null;
        }

        /// <summary>
        /// フロー情報を取得
        /// </summary>
        /// <returns></returns>
        public List<FlowTaskDataWithImage> GetFlowData()
        {
            // Null until a Process call whose LabelMaker step succeeded.
            if (m_flowTaskData != null)
            {
                return m_flowTaskData;
            }
            return null;
        }

        public void Process(string path)
        {
            //フロー情報と画像情報のリストを作る
            LabelMaker labelMaker = new LabelMaker();
            List<FlowTaskDataWithImage> flowTaskData;
            ReadFlowFile(path, out flowTaskData);
            // LabelMaker reads the image info XML as UTF-8 from the same folder and works on the
            // list just read. Only its result decides whether that list is kept.
            bool ret = labelMaker.Process(path + @"\task_image_infos.xml", System.Text.Encoding.UTF8, flowTaskData);
            if (ret)
            {
                // Stored only on success, so a failed call keeps the list from an earlier
                // successful call.
                m_flowTaskData = flowTaskData;
            }
        }

        /// <summary>
        /// ファイルを読み込む
        /// </summary>
        /// <param name="path">ファイルが保存されているパス</param>
        /// <param name="r_flowTaskData"></param>
        /// <returns></returns>
        private bool ReadFlowFile(string path, out List<FlowTaskDataWithImage> r_flowTaskData)
        {
            try
            {
                // Files are handled in the order Directory.GetFiles returns them, and that order
                // fixes each flow's index in the list.
                string[] paths = Directory.GetFiles(path, "*.output");
                var temp_flowTaskData = new List<NX_Fit_Lib.Data.FlowTaskData>();
                for (int i = 0; i < paths.Length; i++)
                {
                    var stream = new FileStream(paths[i], FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    var reader = new FlowchartOutputDataReader(stream);
                    // The reader appends to the shared list, and the next line names element i.
                    // Each file must add exactly one flow so that list index and file index stay
                    // in step.
                    reader.ReadFlowchartData(ref temp_flowTaskData, true);
                    // フロー名
                    temp_flowTaskData[i].FlowName = Path.GetFileNameWithoutExtension(paths[i]);
                    stream.Close();

                    // Works on the flow just added at index i.
                    SortFlowTaskData(i, ref temp_flowTaskData);
                }
                r_flowTaskData = new List<FlowTaskDataWithImage>();
                foreach (var item in temp_flowTaskData)
                {
                    // An element of another runtime type throws InvalidCastException here, which
                    // the catch below turns into a null list and false.
                    FlowTaskDataWithImage t_flowItem = (FlowTaskDataWithImage)item;
                    r_flowTaskData.Add(t_flowItem);
                }
            }
            catch (Exception)
            {
                // Any failure in reading, naming or casting discards all flows read so far instead
                // of returning part of them.
                r_flowTaskData = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// フロー情報をソートする
        /// </summary>
        /// <param name="index">現在見ているフローインデックス</param>
        /// <param name="flowTaskData">フローの情報が入ったリスト</param>
        /// <returns></returns>
        private bool SortFlowTaskData(int index, ref List<NX_Fit_Lib.Data.FlowTaskData> flowTaskData)
        {
            // スタートノードのStepIDを所得する。
            int topStepID = flowTaskData[index].Step
                                        .Find(item => item.CommandNo == 0).Next_t;
            // StepIDからトップのindexを探す。
            int topStepIDIndex = flowTaskData[index].Step.FindIndex(item => item.StepID == topStepID);

            // Steps are trimmed only when the start node's Next_t matches some StepID. For
            // example, a start with Next_t 5 and a step with StepID 5 passes. With no such step,
            // the method returns false and the steps are left untouched.
            if (topStepIDIndex != -1)
            {
                // スタートを見つける
                flowTaskData[index].Step.RemoveAt(
                    flowTaskData[index].Step.FindIndex(item => item.PartsNo == 0));
                // 終了を見つける
                int endLabelIndex = flowTaskData[index].Step.FindIndex(item => item.PartsNo == 999);
                // A flow without a PartsNo 999 entry keeps its remaining steps after the start is
                // removed.
                if (endLabelIndex != -1)
                {
                    flowTaskData[index].Step.RemoveAt(endLabelIndex);
                }
            }
            else
            {
                return false;
            }
            return true;
        }
    }

    public class FlowImageData
    {
        public int taskID;  // フローID
        public string FileName; // 保存ファイル名
        public Point location;  // 描画開始時n(X, Y)
        public Image image;     // 描画する画像
        public List<NX_Fit_Lib.Data.StepDatawithImage> stepList;        // 描画位置を探し出すためのステップ情報のリスト

        /// <summary>
        /// Width and height read straight from image, so they require image to be set.
        /// </summary>
        public int width
        {
            get { return image.Width; }
        }
        public int height
        {
            get { return image.Height; }
        }
        public FlowImageData()
        {
            stepList = new List<NX_Fit_Lib.Data.StepDatawithImage>();
        }
        /// <summary>
        /// A new Bitmap is made from the image, and a new list is made over the same step objects.
        /// Adding to or removing from the copy's list doesn't touch the original, but the step
        /// entries themselves are shared.
        /// </summary>
        public FlowImageData Copy()
        {
            return new FlowImageData()
            {
                taskID = this.taskID,
                FileName = this.FileName,
                location = new Point(this.location.X, this.location.Y),
                image = (this.image == null)
                        ? null
                        : new Bitmap(this.image),
                stepList = new List<NX_Fit_Lib.Data.StepDatawithImage>(this.stepList)
            };
        }
    }
}
