/*
 * Drives the project wizard (FormNaviBase) page by page. Its events are wired to fields of the
 * test class, so the test can see what it created, saved and asked for, and can feed it saved
 * progress. Page waits until a page of the requested type is showing and still unanswered; Press
 * fills named text boxes on that page and clicks a named button. Saved progress is built as
 * NaviProgressData, with jagged arrays indexed by unit and then slot, and handed to the wizard
 * through its LoadProgress event. This lets a test resume at a chosen board and page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using NX2K_Project_Navigator.BoardInformation;
using NX2K_Project_Navigator.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The wizard (FormNaviBase) hooked and shown the way MainForm.NaviTtimer_Tick starts it; its own timer walks
    /// the pages while the test presses their buttons.
    /// </summary>
    public class WizardTests
    {
        /// <summary>
        /// Returned to the wizard whenever it asks whether a project is open. It becomes true once
        /// the wizard raises CreateProject.
        /// </summary>
        private bool m_prjOpen;
        private createNewProjectEventArgs m_created;
        private readonly List<ExtensionBoard> m_boards = new List<ExtensionBoard>();
        /// <summary>
        /// Progress handed back on LoadProgress. When it is null the wizard is told there is none.
        /// </summary>
        private NaviProgressData m_loaded;
        private int m_dataChanged;
        private int m_flowchart;

        private FormNaviBase StartWizard()
        {
            FormNaviBase wiz = new FormNaviBase();
            wiz.evh_IsPrjOpen += () => m_prjOpen;
            wiz.evh_CreateProject += (s, e) => { m_created = e; m_prjOpen = true; };
            wiz.evh_SaveBoardConf += b => m_boards.Add(b);
            wiz.evh_DataChange += () => m_dataChanged++;
            wiz.evh_SaveProgress += d => true;
            // Returns false when no progress was prepared, so those tests start from the first
            // page.
            wiz.evh_LoadProgress += (out NaviProgressData d) => { d = m_loaded; return d != null; };
            wiz.evh_ShowFlowchartEditor += (s, e) => m_flowchart++;
            wiz.Show();
            return wiz;
        }

        /// <summary>Waits until the wizard shows a page of type T that is still waiting for input.</summary>
        private static T Page<T>(FormNaviBase wiz) where T : FormNavi
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                // Result == 0 picks a page not yet answered. A finished page of the same type, as
                // when FormNaviDABoardInfo1 is shown twice, is not taken.
                T page = wiz.Controls.OfType<T>().FirstOrDefault(p => !p.IsDisposed && p.Result == 0);
                if (page != null) return page;
                Thread.Sleep(10);
            }
            // On timeout, reports the type names of all pages the wizard holds at that moment.
            throw new Xunit.Sdk.XunitException(typeof(T).Name + " not shown, wizard shows "
                + string.Join(",", wiz.Controls.OfType<FormNavi>().Select(p => p.GetType().Name)));
        }

        private static void Press<T>(FormNaviBase wiz, string button, params string[] textBoxValues) where T : FormNavi
        {
            T page = Page<T>(wiz);
            // textBoxValues holds pairs of control name and text. Find searches all children, and
            // the first match is used.
            for (int i = 0; i < textBoxValues.Length; i += 2)
            {
                page.Controls.Find(textBoxValues[i], true)[0].Text = textBoxValues[i + 1];
            }
            ((Button)page.Controls.Find(button, true)[0]).PerformClick();
        }

        [Fact]
        public void NewProjectWithOneDABoardIsCreatedAndTheBoardRegistered()
        {
            FormNaviBase wiz = StartWizard();
            Press<FormNaviStart>(wiz, "button_yes");
            Press<FormNaviProjectNewOpen>(wiz, "button_yes");
            Press<FormNaviProjectName>(wiz, "button_ok", "textBox_name", "Prj1");
            Press<FormNaviProjectSaveProtect>(wiz, "button_no");
            Press<FormNaviSaveFolder>(wiz, "button_ok", "textBox_path", Path.GetTempPath());
            Press<FormNaviHardwareSettingSel>(wiz, "button_no");
            Press<FormNaviUnitNum>(wiz, "button_ok");
            Press<FormNaviBoardUseSel>(wiz, "button_yes");
            ((ComboBox)Page<FormNaviBoardKindSel>(wiz).Controls.Find("comboBox_kind", true)[0]).SelectedIndex = (int)NaviProgressData.BOARD_KIND.DA;
            Press<FormNaviBoardKindSel>(wiz, "button_ok");
            Press<FormNaviDABoardInfo1>(wiz, "button_yes");
            Press<FormNaviDABoardInfo2>(wiz, "button_ok", "textBox_name", "DA_OUT1");
            Press<FormNaviDABoardInfo5>(wiz, "button_ok");
            Press<FormNaviDABoardInfo3>(wiz, "button_ok", "textBox_max", "5", "textBox_min", "0");
            Press<FormNaviDABoardInfo4>(wiz, "button_ok", "textBox_unit", "mA");
            Press<FormNaviDABoardInfo6>(wiz, "button_yes");
            Press<FormNaviDABoardInfo1>(wiz, "button_no");
            // Slots 2 to 8 of the unit are declined, eight slots in all.
            for (int board = 2; board <= 8; board++)
            {
                Press<FormNaviBoardUseSel>(wiz, "button_no");
            }
            Press<FormNaviFlowChart>(wiz, "button_ok");
            // Waits up to 10 s for the wizard to hide after the flowchart page.
            for (DateTime end = DateTime.Now.AddSeconds(10); wiz.Visible && DateTime.Now < end; Thread.Sleep(10))
            {
                Application.DoEvents();
            }

            Assert.False(wiz.Visible);
            Assert.Equal("Prj1", m_created.ProjectName);
            Assert.Equal(Path.GetTempPath(), m_created.ProjectFolderPath);
            Assert.False(m_created.Protect);
            // Distinct collapses repeated saves of the same board object; Single then requires
            // exactly one board.
            DABoard da = Assert.IsType<DABoard>(m_boards.Distinct().Single());
            Assert.Equal("DA_OUT1", da.GetProperty("ch1Name"));
            Assert.Equal("5", da.GetProperty("ch1Max"));
            Assert.Equal("mA", da.GetProperty("ch1DispUnit"));
            Assert.Equal(true, da.GetProperty("ch1非常停止時出力保持有効"));
            Assert.Equal(1, m_flowchart);
            Assert.True(m_dataChanged > 0);
        }

        [Fact]
        public void ProgressSavedAsXmlResumesAtTheSavedPageWithTheBoardSettings()
        {
            NaviProgressData data = new NaviProgressData();
            data.ProgressStatus = NaviProgressData.PROGRESS_STATUS.BOARD_PARAM_WAIT;
            data.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.CHn_NAME_WAIT;
            data.BoardKind = new[] { new NaviProgressData.BOARD_KIND[8] };
            data.BoardKind[0][0] = NaviProgressData.BOARD_KIND.DA;
            data.IsChUse = new[] { new bool[8][] };
            data.IsChUse[0][0] = new[] { true, false };
            DABoard board = new DABoard { UnitID = 1, BoardID = 1 };
            board.SetProperty("ch1Name", "DA_OUT1");
            data.ExtBoard = new[] { new ExtensionBoard[8] };
            data.ExtBoard[0][0] = board;

            // as MainForm.SaveNaviProgressData / LoadNaviProgressData
            XmlSerializer xs = new XmlSerializer(typeof(NaviProgressData));
            StringWriter sw = new StringWriter();
            // Serialising and reading the data back means the wizard receives the deserialised
            // copy, so the channel name must survive XML.
            xs.Serialize(sw, data);
            m_loaded = (NaviProgressData)xs.Deserialize(new StringReader(sw.ToString()));
            m_prjOpen = true;

            FormNaviBase wiz = StartWizard();
            Press<FormNaviStart>(wiz, "button_yes");
            // Resuming at the DA channel-name page shows the saved name in its text box.
            FormNaviDABoardInfo2 page = Page<FormNaviDABoardInfo2>(wiz);

            Assert.Equal("DA_OUT1", page.Controls.Find("textBox_name", true)[0].Text);
            wiz.Close();
        }

        /// <summary>Saved progress with the given boards (every channel used) from slot 1 of unit 1, resuming at slot 2.</summary>
        private void LoadAtBoard2(NaviProgressData.PROGRESS_STATUS status, params ExtensionBoard[] boards)
        {
            // BoardID 2 is the slot the wizard resumes at, with the given boards placed from slot
            // 1 upward.
            NaviProgressData data = new NaviProgressData { ProgressStatus = status, UnitID = 1, BoardID = 2 };
            data.BoardKind = new[] { Enumerable.Repeat(NaviProgressData.BOARD_KIND.NON, 8).ToArray() };
            data.IsChUse = new[] { new bool[8][] };
            data.ExtBoard = new[] { new ExtensionBoard[8] };
            for (int i = 0; i < boards.Length; i++)
            {
                boards[i].UnitID = 1;
                boards[i].BoardID = i + 1;
                // The slot's kind is parsed from the board's ToString(), which must equal a
                // BOARD_KIND name.
                data.BoardKind[0][i] = (NaviProgressData.BOARD_KIND)Enum.Parse(typeof(NaviProgressData.BOARD_KIND), boards[i].ToString());
                // All eight channels are marked used, so the last channel of a board takes part in
                // any backward step.
                data.IsChUse[0][i] = new[] { true, true, true, true, true, true, true, true };
                data.ExtBoard[0][i] = boards[i];
            }
            m_loaded = data;
            m_prjOpen = true;
        }

        [Fact]
        public void BackFromTheNextBoardReturnsToTheEndCodeOfAUsedLastSerialChannel()
        {
            // An SCI board in slot 1, resuming at the board question for slot 2.
            LoadAtBoard2(NaviProgressData.PROGRESS_STATUS.BOARD_WAIT, new SCIBoard());
            FormNaviBase wiz = StartWizard();
            Press<FormNaviStart>(wiz, "button_yes");
            Press<FormNaviBoardUseSel>(wiz, "button_return");
            // Page throws if SCIBoardInfo9 does not appear, which fails the test.
            Page<FormNaviSCIBoardInfo9>(wiz);
            wiz.Close();
        }

        [Fact]
        public void AnADChannelNameUsedOnChannel3OfAnAD2BoardIsRefused()
        {
            AD2Board ad2 = new AD2Board();
            ad2.SetProperty("ch3Name", "AIN3");
            LoadAtBoard2(NaviProgressData.PROGRESS_STATUS.BOARD_PARAM_WAIT, new ADBoard(), ad2);
            // Resumes at slot 1 (the AD board) on its channel-name page, while the AD2 board in
            // slot 2 already uses the name AIN3 on channel 3.
            m_loaded.BoardID = 1;
            m_loaded.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.CHn_NAME_WAIT;
            List<string> boxes = new List<string>();
            using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                answer.Tick += (o, e) =>
                {
                    Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
                    if (f == null) { return; }
                    // Records the private msgbox_text of each modal form, or null where that field
                    // is absent, then closes it with OK.
                    boxes.Add((string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(f));
                    f.DialogResult = DialogResult.OK;
                };
                answer.Start();
                FormNaviBase wiz = StartWizard();
                Press<FormNaviStart>(wiz, "button_yes");
                Press<FormNaviADBoardInfo3>(wiz, "button_ok", "textBox_name", "AIN3");
                // The same page type is shown again unanswered, so the entered name was not
                // accepted.
                Page<FormNaviADBoardInfo3>(wiz);
                wiz.Close();
            }
            // At least one message box must contain the refusal text.
            Assert.Contains(boxes, b => b != null && b.Contains("名称が重複しています"));
        }
    }
}
