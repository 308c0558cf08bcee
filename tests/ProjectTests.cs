/*
 * Drives project create, save, close, open, save-as, password checks and the unsaved-edit prompts
 * through ProjectManager and MainForm, in a temporary folder that Dispose deletes. Dialogs shown
 * modally block the test inside ShowDialog, so a WinForms timer, whose ticks still arrive through
 * the modal loop on the same thread, answers them. InputPasswd gets the next queued password, and
 * any other modal form gets m_boxAnswer with its title logged in m_boxes. A test fills m_passwords
 * and sets m_boxAnswer before the call that opens a dialog, then checks m_asked and m_boxes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NX2K_Project_Navigator;
using NX2K_Project_Navigator.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Project jobs through ProjectManager the way MainForm calls it. PasswordChecker shows InputPasswd and message boxes
    /// modally; a timer on the UI thread answers them.
    /// </summary>
    public class ProjectTests : IDisposable
    {
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "prj_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Passwords typed into InputPasswd in order. Once the queue is empty, each further prompt
        /// gets an empty string.
        /// </summary>
        private readonly Queue<string> m_passwords = new Queue<string>();
        private readonly List<string> m_boxes = new List<string>();
        /// <summary>
        /// Answer for every non-password modal form. It stays Cancel until a test changes it.
        /// </summary>
        private DialogResult m_boxAnswer = DialogResult.Cancel;
        /// <summary>
        /// Password prompts answered so far. The count is never reset within a test, so later
        /// asserts count on from earlier ones.
        /// </summary>
        private int m_asked;
        /// <summary>
        /// Modal form noticed on the previous tick. It is null after a dialog has been answered.
        /// </summary>
        private Form m_seen;
        /// <summary>
        /// A Forms timer rather than a threading one, so AnswerDialogs runs on the UI thread and
        /// may touch the dialogs' controls.
        /// </summary>
        private readonly Timer m_timer = new Timer { Interval = 30 };

        public ProjectTests()
        {
            Directory.CreateDirectory(m_dir);
            m_timer.Tick += AnswerDialogs;
            m_timer.Start();
        }

        public void Dispose()
        {
            m_timer.Dispose();
            try { Directory.Delete(m_dir, true); } catch (IOException) { }
        }

        // A dialog is answered on the tick after it is first seen, once its Shown handler has cleared the box.
        private void AnswerDialogs(object sender, EventArgs e)
        {
            // The last visible modal form in OpenForms is answered first, so a message box raised
            // over InputPasswd is closed before the password dialog itself.
            Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
            if (f == null) return;
            if (f != m_seen) { m_seen = f; return; }
            if (f is InputPasswd)
            {
                m_asked++;
                // Fills the first TextBox directly on the form and confirms with OK, as a user
                // typing the password would.
                f.Controls.OfType<TextBox>().First().Text = m_passwords.Count > 0 ? m_passwords.Dequeue() : "";
                f.DialogResult = DialogResult.OK;
            }
            else
            {
                m_boxes.Add(f.Text);
                // Setting DialogResult on a modal form closes it, and ShowDialog returns that
                // value to the code under test.
                f.DialogResult = m_boxAnswer;
            }
            // Cleared so that the next dialog, even the same Form object shown again, waits one
            // tick before it is answered.
            m_seen = null;
        }

        /// <summary>
        /// The tests expect two units after this, so NewProject starts with one and AddUnit adds
        /// the second. The archive check later expects an ADBoard on unit 2.
        /// </summary>
        private ProjectManager NewProject(string name, bool protect, string pass)
        {
            ProjectManager pm = new ProjectManager();
            pm.InitNetConfig();
            pm.NewProject(name, m_dir, protect, pass);
            pm.m_unitManager.AddUnit();
            pm.AddBoard("", 1, "IO", 1);
            pm.AddBoard("", 2, "AD", 3);
            return pm;
        }

        /// <summary>
        /// Board class names for slots 1–8 of every unit, in unit order. With two units that is 16
        /// names, and two projects compare equal only when each slot holds the same class.
        /// </summary>
        private static string[] Boards(ProjectManager pm)
        {
            var list = new List<string>();
            for (int u = 1; u <= pm.m_unitManager.CurrentUnitSize; u++)
            {
                for (int b = 1; b <= 8; b++) list.Add(pm.GetHandleBoard(u, b).GetType().Name);
            }
            return list.ToArray();
        }

        // MainForm.closeOpendProject calls the internal CloseProject
        private static void Close(ProjectManager pm)
        {
            // CloseProject is non-public, so it is found by reflection and called with false as
            // its only argument.
            typeof(ProjectManager).GetMethod("CloseProject", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pm, new object[] { false });
        }

        /// <summary>
        /// Extracts UnitData.xml from the saved archive into memory and decodes it as UTF-8, so a
        /// test can inspect what SaveProject wrote.
        /// </summary>
        private static string UnitDataInArchive(string archive)
        {
            using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(archive))
            using (MemoryStream ms = new MemoryStream())
            {
                zip["UnitData.xml"].Extract(ms);
                return System.Text.Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        [Fact]
        public void NewSaveCloseOpenAndSaveAsKeepTheUnits()
        {
            ProjectManager pm = NewProject("P1", true, "pw");
            string archive = Path.Combine(m_dir, "P1.nx2k");
            // Creating a protected project shows a box titled 確認, which the default Cancel answer
            // closes.
            Assert.Contains("確認", m_boxes);      // パスワード保護を設定しました
            string[] boards = Boards(pm);
            Assert.Equal(2, pm.m_unitManager.CurrentUnitSize);

            // a protected project asks its password before the save (finalSave)
            m_passwords.Enqueue("pw");
            // "pw" is queued before the call because the prompt opens inside it. One correct
            // answer gives true and one prompt.
            Assert.True(pm.CheckWriteablePreSave());
            Assert.Equal(1, m_asked);
            pm.SaveProject();
            Assert.Contains("ADBoard\" UnitNo=\"2\"", UnitDataInArchive(archive));

            Close(pm);
            // Closing removes the working folder beside the archive, so the reopen must unpack
            // everything from P1.nx2k.
            Assert.False(Directory.Exists(Path.Combine(m_dir, "P1")));
            pm.OpenProject(archive, true);
            Assert.Equal("P1", pm.PrjName);
            Assert.Equal(boards, Boards(pm));
            Assert.True(pm.protecter.isProtected());

            // save as (saveAsPrjEventHandler): saved, copied under the new name and reopened from there
            m_passwords.Enqueue("pw");
            Assert.True(pm.CheckWriteablePreSave());
            pm.SaveProject();
            pm.saveAsProject(m_dir, "P2");
            Close(pm);
            pm.OpenProject(Path.Combine(m_dir, "P2.nx2k"), true);
            Assert.Equal("P2", pm.PrjName);
            Assert.Equal(boards, Boards(pm));
            // No P1_ working folders may remain after save-as and close.
            Assert.Empty(Directory.GetDirectories(m_dir, "P1_*"));
            Close(pm);
        }

        [Fact]
        public void WrongPasswordsRefuseTheSaveAndAnUnprotectedProjectIsNotAsked()
        {
            ProjectManager pm = NewProject("P1", true, "pw");
            m_boxes.Clear();
            // the first answer and the three retries are all wrong
            foreach (string p in new[] { "a", "b", "c", "d" }) m_passwords.Enqueue(p);
            // Four wrong answers (the first try plus three retries) make it return false, and each
            // one is followed by a box titled エラー.
            Assert.False(pm.CheckWriteablePreSave());
            Assert.Equal(4, m_asked);
            Assert.Equal(new[] { "エラー", "エラー", "エラー", "エラー" }, m_boxes);
            Close(pm);

            ProjectManager open = NewProject("P3", false, "");
            // An unprotected project passes with no prompt, so m_asked stays at 4 from the
            // protected project above.
            Assert.True(open.CheckWriteablePreSave());
            Assert.Equal(4, m_asked);
            Close(open);
        }

        [Fact]
        public void NotAProjectThrowsAndLeavesNothingOpen()
        {
            string bad = Path.Combine(m_dir, "Bad.nx2k");
            File.WriteAllText(bad, "not a project");
            ProjectManager pm = new ProjectManager();
            pm.InitNetConfig();
            // Opening a plain text file throws and leaves PrjName empty, so no project counts as
            // open.
            Assert.ThrowsAny<Exception>(() => pm.OpenProject(bad, true));
            Assert.True(string.IsNullOrEmpty(pm.PrjName));
        }

        [Fact]
        public void LeftoverWorkingFolderIsRestoredOnYes()
        {
            ProjectManager pm = NewProject("P1", false, "");
            pm.SaveProject();
            Close(pm);
            pm.OpenProject(Path.Combine(m_dir, "P1.nx2k"), true);
            // The third unit is saved only to the working folder. No Close is called, so that
            // folder is left behind.
            pm.m_unitManager.AddUnit();
            pm.SaveUnitData();
            // the program ends without closing: the working folder stays beside the archive

            ProjectManager next = new ProjectManager();
            next.InitNetConfig();
            // Yes answers the 復元確認 question. Three units afterwards show that the leftover folder
            // was loaded rather than the archive, which holds two.
            m_boxAnswer = DialogResult.Yes;
            next.OpenProject(Path.Combine(m_dir, "P1.nx2k"), true);
            Assert.Contains("復元確認", m_boxes);
            Assert.Equal(3, next.m_unitManager.CurrentUnitSize);
            Close(next);
            Assert.Empty(Directory.GetDirectories(m_dir, "P1_*"));
        }

        // DW_InitSetting writes the change records after a touch panel save and again after any later save
        [Fact]
        public void TouchPanelChangeIsWrittenToInputDiffOnce()
        {
            ProjectManager pm = NewProject("P1", false, "");
            pm.m_unitManager.GetHandleUnit(1).GetHandleTouchPanel(1).AddDiffInfo("Name", "", "GOT1");
            Assert.True(pm.m_unitManager.WriteDiffInfo());
            Assert.True(pm.m_unitManager.WriteDiffInfo());
            // Two WriteDiffInfo calls after one AddDiffInfo must still leave exactly one tpName
            // line.
            Assert.Single(File.ReadAllLines(Path.Combine(pm.PrjPath, "FlowChart", "input_diff.txt")), l => l.Contains("tpName"));
            Close(pm);
        }

        /// <summary>
        /// Resolves against the running Mono runtime, so MainForm sees the archive path as its
        /// command-line argument during construction.
        /// </summary>
        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        /// <summary>
        /// Runs the message loop with DoEvents while waiting, so the timer and the form's closing
        /// handlers get to run. It returns once done is true or the time is up, without saying
        /// which.
        /// </summary>
        private static void Pump(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        // New/Open (saveOpendProject) and Exit (ClosingProc) with unsaved edits: "save?" Yes, the password not given
        [Fact]
        public void DeclinedSaveKeepsTheProjectOnNewOpenAndExit()
        {
            ProjectManager first = NewProject("P1", true, "pw");
            first.SaveProject();
            Close(first);
            string exe = typeof(MainForm).Assembly.Location;
            Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(exe), "Param"));
            // Option.dat is written beside the assembly that MainForm is loaded from.
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(exe), "Param", "Option.dat"), "Download_NotAsk=False\r\nNoInquireStartup=True\r\n");
            string[] hostArgs = Environment.GetCommandLineArgs();
            mono_runtime_set_main_args(2, new[] { exe, Path.Combine(m_dir, "P1.nx2k") });
            MainForm f;
            // The host's own arguments are put back even if the MainForm constructor throws.
            try { f = new MainForm(); } finally { mono_runtime_set_main_args(hostArgs.Length, hostArgs); }
            f.Show();
            // MainForm's project manager is private, so it is read through reflection.
            ProjectManager pm = (ProjectManager)typeof(MainForm).GetField("m_projectManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            // an unsaved edit (DW_Board_IO's save); the project ID it changes counts seconds
            System.Threading.Thread.Sleep(1000);
            pm.GetHandleBoard(1, 1).SetProperty("out_bit00Name", "lamp");
            pm.m_unitManager.WriteDiffInfo();
            // Yes answers the save question while the password queue is empty, so all four prompts
            // get an empty password and fail.
            m_boxAnswer = DialogResult.Yes;

            Assert.False((bool)typeof(MainForm).GetMethod("saveOpendProject", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null));
            Assert.Equal(4, m_asked);

            FieldInfo closing = typeof(MainForm).GetField("m_formClosingFlag", BindingFlags.NonPublic | BindingFlags.Instance);
            // Closing with the edit still unsaved asks four more times (8 in all). The refused
            // save must keep the form open and the edit in place.
            f.Close();
            Pump(() => f.IsDisposed || !(bool)closing.GetValue(f), 20);
            Assert.Equal(8, m_asked);
            Assert.False(f.IsDisposed);
            Assert.Equal("lamp", pm.GetHandleBoard(1, 1).GetProperty("out_bit00Name"));

            // With No the save is skipped, so this Close is expected to dispose the form.
            m_boxAnswer = DialogResult.No;
            f.Close();
            Pump(() => f.IsDisposed, 20);
            Assert.True(f.IsDisposed);
        }
    }
}
