/*
 * Holds one flow in the shape used for generating binary output: flow name, a four-entry task
 * number array, task kind, initial and emergency-stop states, and an array of StepSt step records.
 * It is a plain container whose properties read and write their backing fields directly with no
 * checks, so callers fill it in and read it back.
 */
namespace NX_Fit_Lib.Data
{
    // フロー生成用データ 
    public class FlowBinData
    {
        // フロータスク番号
        private uint[] m_flowTaskID;
        // フロー名
        private string m_flowName;
        // タスク種類
        private int m_taskKind;            // タスク種類
        private int m_initState;            // 初期化状態
        // 状態
        private int m_emgState;             // 緊急停止ステート

        /// <summary>
        /// ステップ
        /// </summary>
        private StepSt[] m_stepSt;
        /// <summary>
        /// フロータスク番号
        /// </summary>
        public uint[] FlowTaskID
        {
            get { return m_flowTaskID; }
            set { m_flowTaskID = value; }
        }
        /// <summary>
        /// フロー名
        /// </summary>
        public string FlowName
        {
            get { return m_flowName; }
            set { m_flowName = value; }
        }
        public int TaskKind
        {
            get { return m_taskKind; }
            set { m_taskKind = value; }
        }
        public int InitState
        {
            get { return m_initState; }
            set { m_initState = value; }
        }
        /// <summary>
        /// 緊急停止ステート
        /// </summary>
        public int EmgState
        {
            get { return m_emgState; }
            set { m_emgState = value; }
        }

        /// <summary>
        /// ステップ
        /// </summary>
        public StepSt[] StepSt
        {
            get { return m_stepSt; }
            set { m_stepSt = value; }
        }
        /// <summary>
        /// TaskKind and InitState start at -1 and FlowTaskID at four zeros; the step array stays
        /// null until StepSt is assigned, so readers must check it.
        /// </summary>
        public FlowBinData()
        {
            m_flowTaskID = new uint[4];
            m_taskKind = -1;
            m_initState = -1;
            m_initState = -1;
        }
    }
}
