/*
 * Remembers the last new, opened and saved-as project paths plus a flag for whether the FIN editor
 * is taken in; its public parameterless constructor and read-write properties fit what
 * XmlSerializer, imported here, needs.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace NX2K_Project_Navigator
{
    public class ProjectParam
    {
        // 最後に作った新規プロジェクトのパス
        private string m_lastNewProjectPath;
        public string LastNewProjectPath
        {
            get { return m_lastNewProjectPath; }
            // Any string, including null, is stored as given and replaces the empty default.
            set { m_lastNewProjectPath = value; }
        }
        // 最後に開いたプロジェクトのパス
        private string m_lastOpenProjectPath;
        public string LastOpenProjectPath
        {
            get { return m_lastOpenProjectPath; }
            set { m_lastOpenProjectPath = value; }
        }
        // 最後に保存したプロジェクトのパス
        private string m_lastSaveAsProjectPath;
        public string LastSaveAsProjectPath
        {
            get { return m_lastSaveAsProjectPath; }
            set { m_lastSaveAsProjectPath = value; }
        }
        // FINエディタが取込済かどうか
        private bool m_finEditorLive;
        public bool FinEditorLive
        {
            get { return m_finEditorLive; }
            set { m_finEditorLive = value; }
        }

        /// <summary>
        /// Paths start as empty strings, not null, so string calls on them work before any path is
        /// set; the flag starts false.
        /// </summary>
        public ProjectParam()
        {
            m_lastNewProjectPath = "";
            m_lastOpenProjectPath = "";
            m_lastSaveAsProjectPath = "";
            m_finEditorLive = false;
        }
    }
}
