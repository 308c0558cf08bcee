/*
 * Holds one flow as editable task data: name, a growable list of StepData steps, a four-entry task
 * number array, task kind, initial and emergency-stop states and an initial event. Every property
 * passes straight through to its field with no validation, so a list or array handed in is shared
 * by reference with the caller.
 */
using System.Collections.Generic;

namespace NX_Fit_Lib.Data
{
    public class FlowTaskData
    {
        /// <summary>
        /// フロー名
        /// </summary>
        private string m_flowName;
        /// <summary>
        /// ステップ
        /// </summary>
        private List<StepData> m_step;
        /// <summary>
        /// フロータスク番号
        /// </summary>
        private uint[] m_flowTaskID;
        private int m_taskKind;             // タスク種類		
        private int m_initState;            // 初期化状態			
        private int m_emgState;             // 緊急停止ステート
        private EventSt m_initEvent;           // 初期化イベント
        /// <summary>
        /// フロー名
        /// </summary>
        public string FlowName
        {
            get { return m_flowName; }
            set { m_flowName = value; }
        }
        /// <summary>
        /// ステップ
        /// </summary>
        public List<StepData> Step
        {
            get { return m_step; }
            set { m_step = value; }
        }
        /// <summary>
        /// フロータスク番号
        /// </summary>
        public uint[] FlowTaskID
        {
            get { return m_flowTaskID; }
            set { m_flowTaskID = value; }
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
        public int EmgState
        {
            get { return m_emgState; }
            set { m_emgState = value; }
        }
        public EventSt InitEvent
        {
            get { return m_initEvent; }
            set { m_initEvent = value; }
        }

        /// <summary>
        /// Starts with four zero task numbers and an empty step list, so Step can be appended to at
        /// once; TaskKind and the states stay 0 and InitEvent stays at its default until set.
        /// </summary>
        public FlowTaskData()
        {
            m_flowTaskID = new uint[4];
            m_step = new List<StepData>();
        }
    }
}
