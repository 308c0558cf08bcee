/*
 * Tracks the MdiClient control of a parent form: assigning ParentForm searches its controls at
 * once and again each time that form's handle is created.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace fe
{
    /// <summary>
    /// 親フォームの MdiClient を捕まえ、スクロールバーの有無（AutoScroll）の設定を持つコンポーネント
    /// </summary>
    public class MdiClientController : Component
    {
        Form m_parentForm;
        MdiClient m_mdiClient;
        bool m_autoScroll = true;

        public MdiClientController()
        {
        }

        public bool AutoScroll
        {
            get { return m_autoScroll; }
            set
            {
                m_autoScroll = value;
            }
        }

        public MdiClient MdiClient
        {
            get { return m_mdiClient; }
        }

        public Form ParentForm
        {
            get { return m_parentForm; }
            set
            {
                // Unhooking the previous form stops its handle creation from overwriting MdiClient
                // for the new one.
                if (m_parentForm != null)
                {
                    m_parentForm.HandleCreated -= ParentFormHandleCreated;
                }
                m_parentForm = value;
                if (m_parentForm == null)
                {
                    // Setting null keeps MdiClient at whatever was last found.
                    return;
                }
                m_parentForm.HandleCreated += ParentFormHandleCreated;
                FindMdiClient();
            }
        }

        void ParentFormHandleCreated(object sender, EventArgs e)
        {
            FindMdiClient();
        }

        /// <summary>
        /// The first MdiClient found wins; when none exists, the previous value, null at first,
        /// stays.
        /// </summary>
        void FindMdiClient()
        {
            foreach (Control c in m_parentForm.Controls)
            {
                if (c is MdiClient)
                {
                    m_mdiClient = (MdiClient)c;
                    break;
                }
            }
        }
    }
}
