/*
 * Keeps three lists of monitored values, two of integers and one of strings, with their properties
 * handing out the live list objects; Copy builds an instance whose lists are separate from this
 * one.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace NX2K_Project_Navigator
{
    public class MonitorList
    {
        // 監視中台数レジスタ
        private List<int> m_UM;
        public List<int> UM
        {
            get { return m_UM; }
            // The setter stores the caller's list reference, so both sides then share that list; a
            // null stored here makes Copy throw.
            set { m_UM = value; }
        }
        // 監視中子局数レジスタ
        private List<int> m_USM;
        public List<int> USM
        {
            get { return m_USM; }
            set { m_USM = value; }
        }
        // 監視中トレンドIDレジスタ
        private List<string> m_UT;
        public List<string> UT
        {
            get { return m_UT; }
            set { m_UT = value; }
        }

        public MonitorList()
        {
            m_UM = new List<int>();
            m_USM = new List<int>();
            m_UT = new List<string>();
        }

        /// <summary>
        /// Each list is copied into a new List, so changes to the copy's lists leave this
        /// instance's lists untouched.
        /// </summary>
        public MonitorList Copy()
        {
            return (new MonitorList()
            {
                UM = new List<int>(m_UM),
                USM = new List<int>(m_USM),
                UT = new List<string>(m_UT)
            });
        }
    }
}
