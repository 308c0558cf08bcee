/*
 * Plain data holder for three 16-bit identifiers (unit, task and step), each stored in a private
 * field behind a get/set property with no checks.
 */
namespace NX_Fit_Lib.Data {

    public class EventSt {
        private ushort m_unitID;
        private ushort m_taskID;
        private ushort m_stepID;

        public ushort UnitID
        {
            get { return m_unitID; }
            set { m_unitID = value; }
        }
        public ushort TaskID
        {
            get { return m_taskID; }
            set { m_taskID = value; }
        }
        public ushort StepID
        {
            get { return m_stepID; }
            set { m_stepID = value; }
        }
    }
}
