/*
 * Exercises the paths between the navigator and the flowchart editor: a search-result jump sent to
 * the editor's main window as a copy-data message, the user memory search over flow output files,
 * and a compile run while the editor is marked visible. Each test writes its files under a
 * temporary folder that Dispose removes, using FlowDocument to save flows the way the editor does.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Core;
using NX2K_Project_Navigator;
using NX2K_Project_Navigator.Search;
using NX_Fit_Lib.Data;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The navigator's jump to a search result (ProjectManager.HighlightStep: "ErrorStep [uuid] [step]" to the editor), and
    /// its compile while the editor is shown (the compiler leaves the input merge to the open editor).
    /// </summary>
    public class SearchJumpTests : IDisposable
    {
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "jump_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(m_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Sequential layout of pointer, uint byte count, pointer. StructureToPtr copies it field
        /// by field, so the field order must not change.
        /// </summary>
        private struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public uint cbData;
            public IntPtr lpData;
        }

        [Fact]
        public void Jump_OpensTheFlowAndBringsTheFoundStepIntoView()
        {
            Directory.CreateDirectory(m_dir);
            FlowDocument doc = new FlowDocument { Name = "main1" };
            doc.AddStep((int)StepData.PARTS_NO.START, 20, 20);
            doc.AddStep((int)StepData.PARTS_NO.J_BIT_IN, 20, 100);
            // Placed at y 2000, far below the other steps, so it is on screen only if the jump
            // scrolls to it.
            FlowStep found = doc.AddStep((int)StepData.PARTS_NO.J_BIT_IN, 20, 2000);
            doc.Save(m_dir);
            fe.MainForm main = new fe.MainForm("/proc", "normal", "/debugger", "NX-Fit", "/project", m_dir);
            main.Show();
            try
            {
                string text = "ErrorStep [" + doc.TaskID + "] [" + found.StepID + "]";
                // cbData counts UTF-16 bytes including the terminator. For example, a 30-character
                // text gives (30 + 1) * 2 = 62.
                COPYDATASTRUCT cds = new COPYDATASTRUCT { cbData = (uint)((text.Length + 1) * 2), lpData = Marshal.StringToHGlobalUni(text) };
                IntPtr lparam = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
                Marshal.StructureToPtr(cds, lparam, false);
                // The message is handed straight to EventManager's MainWndProc rather than posted,
                // so the jump has finished when the call returns.
                Message m = Message.Create(main.Handle, 0x004A, IntPtr.Zero, lparam);
                feh.EventManager.Instance.MainWndProc(ref m);
                // Both unmanaged blocks are freed only after MainWndProc has returned, since the
                // handler reads the text through lparam.
                Marshal.FreeHGlobal(lparam);
                Marshal.FreeHGlobal(cds.lpData);

                fe.TaskForm task = (fe.TaskForm)main.ActiveMdiChild;
                Assert.Equal(found.StepID, task.ErrorStepID);
                Assert.True(task.ClientRectangle.Contains(Core.vpc.TaskViewProc.ToScreen(task, new Point(found.X, found.Y))));
            }
            finally
            {
                main.Close();
            }
        }

        // View > ユーザメモリ検索 (the navigator's Searcher) finds a user memory that an editor-made flow reads, by name and by number.
        [Fact]
        public void Search_FindsMemoryReadInEditorMadeFlow()
        {
            Directory.CreateDirectory(m_dir);
            ProjectManager pm = new ProjectManager();
            pm.NewProject("prj", m_dir, false, "");
            pm.GetHandleUsearMemory().AddUserMemory(new NX2K_Project_Navigator.BoardInformation.UserMemory { FitAddress = 3, Name = "cnt" });
            pm.OutputBoardInfoForEditor();
            string flowDir = Path.Combine(m_dir, "prj", "FlowChart");
            FlowDocument doc = new FlowDocument { Name = "main1" };
            FlowStep add = doc.AddStep((int)StepData.PARTS_NO.P_CALC_ADD, 20, 20);
            // Parameter 1 of kind 1 holding "cnt" makes the add step read the user memory by name.
            add.Params[1].Kind = 1;
            add.Params[1].Value = "cnt";
            doc.Save(flowDir);

            List<Searcher.SearchTarget> um = new List<Searcher.SearchTarget> { Searcher.SearchTarget.UM };
            // The search is by name with number -1, then by number 3 with an empty name. Each must
            // return only the add step.
            Assert.Equal(add.StepID, Assert.Single(new Searcher(pm).Search("cnt", -1, flowDir, um)).StepID);
            Assert.Equal(add.StepID, Assert.Single(new Searcher(pm).Search("", 3, flowDir, um)).StepID);
        }

        // UMSearcher by number: the result names the memory found (not an earlier step's), and the file is let go after the search.
        [Fact]
        public void UMSearcher_ByNumber_ShowsThatMemorysName_AndClosesTheFile()
        {
            Directory.CreateDirectory(m_dir);
            string file = Path.Combine(m_dir, "main.output");
            // Step 2 refers to memory 11 and step 3 to memory 7. A search for 7 must return step 3
            // alone, labelled with CNT and step 3's comment.
            File.WriteAllText(file, "taskID=00000001-0000-0000-0000-000000000001\n" +
                "partsNo=94\nstepID=2\nkind=1\numName=[0000011]SPEED\ncomment=c2\nnext_t=3\nnext_f=0\n" +
                "partsNo=94\nstepID=3\nkind=1\numName=[0000007]CNT\ncomment=c3\nnext_t=4\nnext_f=0\n");
            // UMSearcher is not reachable by name from here, so its static SearchUM is bound to a
            // Func through reflection. CreateDelegate throws if the signature differs.
            var search = (Func<string, int, string, List<SearchItem>>)Delegate.CreateDelegate(typeof(Func<string, int, string, List<SearchItem>>),
                typeof(Searcher).Assembly.GetType("NX2K_Project_Navigator.Search.UMSearcher").GetMethod("SearchUM"));

            SearchItem found = Assert.Single(search("", 7, m_dir));
            Assert.Equal(3, found.StepID);
            Assert.Equal("CNT : main - c3", found.SearchContent[0]);
            // Opening with FileShare.None throws if the search still holds the file open.
            new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
        }

        [Fact]
        public void Compile_WhileTheEditorIsShown_StartsNoSecondEditorToMerge()
        {
            Directory.CreateDirectory(Path.Combine(m_dir, "FlowChart"));
            // A pending input change gives the compile something to merge.
            File.WriteAllText(Path.Combine(m_dir, "FlowChart", "input_diff.txt"), "1 IO in_bit00Name=\"sw\" → \"sw2\"\r\n");
            Compiler compiler = new Compiler { ProjectFolder = m_dir, FlowChartEditor_Visible = true };
            int merges = 0;
            compiler.evh_Show_FlowChartEditor_Merge += (s, e) => merges++;

            compiler.StartCompile();
            compiler.Step();

            // One Step after StartCompile must raise no merge event while the editor is marked
            // visible.
            Assert.Equal(0, merges);
        }
    }
}
