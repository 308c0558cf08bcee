/*
 * Drives the flowchart editor's MainForm through the feh.EventManager hub, standing in for mouse
 * clicks, palette drops and toolbar buttons, then checks what the parameter windows show and what
 * reaches the saved Main.output. Each test gets a fresh temp folder whose input.txt declares the
 * names the grids offer (LAMP, T1, X1, Y1, count). FlowWithSelectedPart creates the flow and
 * selects one part so its parameter window appears, and Edit changes cells as a user would.
 * Messages collects the text of any message box an action raised, and SavedOutput presses Save and
 * reads the file back. The theory goes further: it builds a navigator project holding the same
 * names, compiles the saved flow and checks the compiled operand kinds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The parameter windows of the flowchart editor as selecting a part opens them (fe.MainForm with /proc normal): values
    /// edited in the grids go into the flow and its saved .output.
    /// </summary>
    public class ParameterTests : IDisposable
    {
        /// <summary>
        /// Per-test folder holding input.txt and everything the editor saves. Dispose deletes it
        /// recursively.
        /// </summary>
        private readonly string m_dir;
        private readonly fe.MainForm m_main;

        public ParameterTests()
        {
            // The GUID in the folder name keeps runs apart, even when earlier folders were left
            // behind.
            m_dir = Path.Combine(Path.GetTempPath(), "fe2_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_dir);
            // The names written here are the ones the tests later expect: X1 and Y1 in the axis
            // list, "[0000001]count" in the calc combo, LAMP as the bit and T1 as the timer.
            File.WriteAllText(Path.Combine(m_dir, "input.txt"), "[IO_1_1]\r\nbit01Name=LAMP\r\n[TIMER]\r\ntimer000Name=T1\r\n[Axis_1_3_1]\r\naxisName=X1\r\n" +
                "[Axis_1_3_2]\r\naxisName=Y1\r\n[UM]\r\num00001Name=count\r\n[UNIT]\r\nunitNum=1\r\n");
            // Arguments come as switch/value pairs, and the "/project" value makes the temp folder
            // the editor's project folder.
            m_main = new fe.MainForm("/proc", "normal", "/debugger", "NX-Fit", "/project", m_dir);
            // The form is shown so that child windows get handles and screen positions, which
            // PointToScreen and the Visible assertions depend on.
            m_main.Show();
        }

        public void Dispose()
        {
            foreach (Form child in m_main.MdiChildren)
            {
                // The '*' that marks a modified flow in the title is removed before Close, so
                // unsaved flows close the same way as saved ones.
                child.Text = child.Text.Replace("*", "");
                child.Close();
            }
            // The forms are closed before the folder is deleted, so nothing the editor opened is
            // still in use.
            m_main.Close();
            Directory.Delete(m_dir, true);
        }

        /// <summary>A new flow "Main" with one part dropped from the palette and selected with the mouse.</summary>
        private fe.TaskForm FlowWithSelectedPart(string part)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                fe.TaskConfigForm dialog = Application.OpenForms.OfType<fe.TaskConfigForm>().FirstOrDefault();
                // Polls every 50 ms until the dialog exists. It stops after the first one, so only
                // one dialog is answered.
                if (dialog == null) return;
                timer.Stop();
                // The name "Main" is the name of the file SavedOutput reads, Main.output.
                dialog.textBox_task_name.Text = "Main";
                dialog.buttonOK.PerformClick();
            };
            timer.Start();
            ToolStrip strip = (ToolStrip)m_main.Controls.Find("toolStrip1", true)[0];
            feh.EventManager.Instance.MainToolChanged(strip.Items["toolStripButton_new"], EventArgs.Empty);
            fe.TaskForm task = (fe.TaskForm)m_main.ActiveMdiChild;
            // DragEventArgs carries screen coordinates, so the client point (20,20) is converted
            // first. The part's palette name travels as the text payload.
            Point screen = task.PointToScreen(new Point(20, 20));
            feh.EventManager.Instance.TaskDragDrop(task, new DragEventArgs(new DataObject(DataFormats.Text, part), 0, screen.X, screen.Y,
                DragDropEffects.Copy, DragDropEffects.Copy));
            // (40,30) falls inside the part dropped at (20,20). A full press and release selects
            // it, which opens the parameter window for that part kind.
            feh.EventManager.Instance.TaskMouseDown(task, new MouseEventArgs(MouseButtons.Left, 1, 40, 30, 0));
            feh.EventManager.Instance.TaskMouseUp(task, new MouseEventArgs(MouseButtons.Left, 1, 40, 30, 0));
            return task;
        }

        /// <summary>An edit as the user makes it: the cell becomes current, then its value changes.</summary>
        private static void Edit(DataGridView dgv, int row, object value)
        {
            // Column 1 holds the values. The cell is made current before its value changes so the
            // grid's change handlers see the same current cell as during a real edit.
            dgv.CurrentCell = dgv[1, row];
            dgv[1, row].Value = value;
            // Lets message boxes and posted updates run before the caller inspects the result.
            Application.DoEvents();
        }

        /// <summary>Runs an action and returns the texts of the message boxes it showed (each closed at once).</summary>
        private static List<string> Messages(Action action)
        {
            List<string> texts = new List<string>();
            // A message box is modal and blocks the action, so this 30 ms timer, ticking inside
            // the box's own loop, records the text and closes the box. A returned empty list means
            // nothing was shown.
            Timer timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                // Matches MessageBoxForm by type name, and ToList takes a snapshot because closing
                // a box changes OpenForms.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    FieldInfo field = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    // Reads the private msgbox_text field, falling back to the window title when
                    // that field does not exist.
                    texts.Add(field == null ? box.Text : (string)field.GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
            action();
            // A last pass of the message loop before the timer stops.
            Application.DoEvents();
            timer.Stop();
            return texts;
        }

        private string SavedOutput(fe.TaskForm task)
        {
            ToolStrip strip = (ToolStrip)m_main.Controls.Find("toolStrip1", true)[0];
            feh.EventManager.Instance.MainToolChanged(strip.Items["toolStripButton_save"], EventArgs.Empty);
            // Line endings are normalised so the assertions can use "\n".
            return File.ReadAllText(Path.Combine(m_dir, "Main.output")).Replace("\r\n", "\n");
        }

        [Fact]
        public void AxisGrid_ChosenAxisValuesGoToTheOutput()
        {
            // This part opens parameter_form_Axis, whose dataGridView2 lists the axes from
            // input.txt in file order.
            fe.TaskForm task = FlowWithSelectedPart("ABS駆動");
            fe.ParameterForm_Axis form = m_main.parameter_form_Axis;
            Assert.True(form.Visible);
            Assert.Equal(new[] { "X1", "Y1" }, form.dataGridView2.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));

            // Choosing row 1 (Y1) makes it the axis that the edits below apply to.
            form.dataGridView2.CurrentCell = form.dataGridView2[0, 1];
            DataGridView grid = form.dataGridView1;
            Edit(grid, 0, true);
            Edit(grid, 2, "1500");
            // Selects the user-memory kind for row 5, and the next edit names the memory. It is
            // saved as kind=1 with the bracketed "[0000001]count", while the literal 1500 is saved
            // as kind=0.
            Edit(grid, 5, Core.ParameterParts.ParamPart.s_um);
            Edit(grid, 6, "count");

            // The chosen axis row is drawn black and the unchosen one gray.
            Assert.Equal(Color.Black, form.dataGridView2[0, 1].Style.ForeColor);
            Assert.Equal(Color.Gray, form.dataGridView2[0, 0].Style.ForeColor);
            string output = SavedOutput(task);
            Assert.Contains("kind=1\naxisName=Y1\n", output);
            Assert.Contains("kind=1\nspeed=[0000001]count\n", output);
            Assert.Contains("kind=0\npos=1500\n", output);
            // Only the chosen axis is written. X1 appears nowhere in the output.
            Assert.DoesNotContain("X1", output);
        }

        [Fact]
        public void FlowOperation_ChosenFlowGoesToTheOutputByItsTaskID()
        {
            fe.TaskForm task = FlowWithSelectedPart("プログラム操作");
            fe.ParameterForm_Axis form = m_main.parameter_form_Axis;
            // For this part the same window lists flows, and the first entry is the new flow
            // "Main".
            Assert.Equal("Main", form.dataGridView2[0, 0].Value);

            Edit(form.dataGridView1, 0, true);
            Edit(form.dataGridView1, 1, "停止");

            // The chosen flow is saved by its TaskID, not its name, and the chosen operation as
            // operation=0.
            Assert.Contains("kind=0\ntaskName=" + task.Document.TaskID + "\nkind=0\noperation=0\n", SavedOutput(task));
        }

        [Fact]
        public void PartGridAndTaskSettings_StoredInTheFlow()
        {
            fe.TaskForm task = FlowWithSelectedPart("ビット出力");
            // This part uses the general parameter_form. Single() also asserts exactly one part
            // control and one detail grid.
            fe.ParameterPartControl part_ctrl = m_main.parameter_form.panel1.Controls.OfType<fe.ParameterPartControl>().Single();
            DataGridView grid = part_ctrl.panel_detail.Controls.OfType<fe.ParameterPartDetailControl>().Single().dataGridView1;
            Assert.True(part_ctrl.Visible);

            Edit(grid, 0, "LAMP");
            // The display text for outPut value "1" comes from PartsLibrary, and the asserted
            // output (outPut=1) shows it is stored back as the value.
            Edit(grid, 1, NX_Fit_Lib.Data.PartsLibrary.ParamValueToName("outPut", "1", 0));
            // A click at (300,300), on empty canvas, deselects the part, and panel1 then shows the
            // flow's own ParameterTaskControl.
            feh.EventManager.Instance.TaskMouseDown(task, new MouseEventArgs(MouseButtons.Left, 1, 300, 300, 0));
            feh.EventManager.Instance.TaskMouseUp(task, new MouseEventArgs(MouseButtons.Left, 1, 300, 300, 0));
            fe.ParameterTaskControl task_ctrl = m_main.parameter_form.panel1.Controls.OfType<fe.ParameterTaskControl>().Single();
            Assert.True(task_ctrl.Visible);
            task_ctrl.comboBoxStartup.SelectedIndex = fe.TaskConfigForm.COMBOSU_START;

            string output = SavedOutput(task);
            // The start-up combo choice is stored in the flow as startState=1.
            Assert.Contains("startState=1\n", output);
            Assert.Contains("kind=1\nbitName=LAMP\nkind=0\noutPut=1\n", output);
        }

        [Fact]
        public void Rules_WrongInputRefusedWithItsMessage_CalcExpOkAppliesAKnownUM()
        {
            fe.TaskForm task = FlowWithSelectedPart("加算");
            DataGridView grid = m_main.parameter_form.panel1.Controls.OfType<fe.ParameterPartControl>().Single()
                .panel_detail.Controls.OfType<fe.ParameterPartDetailControl>().Single().dataGridView1;

            // Row 2 of this grid is Params[1] of the step. Each bad input yields exactly one
            // message.
            Assert.Equal(new[] { "入力された値が数値ではありません。" }, Messages(() => Edit(grid, 2, "12a")));
            Assert.Equal(new[] { "入力範囲外" }, Messages(() => Edit(grid, 2, "99999999999")));
            Assert.Equal(new[] { "値が入力されていません。" }, Messages(() => Edit(grid, 2, "")));
            // After the empty input the grid shows "0", yet the step still holds "". Refused
            // values never reach the document.
            Assert.Equal("0", grid[1, 2].Value);
            Assert.Equal("", task.Document.Steps[0].Params[1].Value);
            // A negative value inside the range is accepted silently and stored unchanged.
            Assert.Empty(Messages(() => Edit(grid, 2, "-25")));
            Assert.Equal("-25", task.Document.Steps[0].Params[1].Value);

            // Deselects, then drops the expression part at (20,220), and the press at (40,230)
            // selects it, opening the separate ParameterForm_CalcExp.
            feh.EventManager.Instance.TaskMouseDown(task, new MouseEventArgs(MouseButtons.Left, 1, 300, 300, 0));
            Point screen = task.PointToScreen(new Point(20, 220));
            feh.EventManager.Instance.TaskDragDrop(task, new DragEventArgs(new DataObject(DataFormats.Text, "式の演算"), 0, screen.X, screen.Y,
                DragDropEffects.Copy, DragDropEffects.Copy));
            feh.EventManager.Instance.TaskMouseDown(task, new MouseEventArgs(MouseButtons.Left, 1, 40, 230, 0));
            fe.ParameterForm_CalcExp calc = m_main.parameter_form_calcexp;
            Assert.True(calc.Visible);
            // The combo offers only the one user memory from input.txt, in its bracketed form.
            Assert.Equal(new object[] { "[0000001]count" }, calc.comboBox1.Items.Cast<object>());
            calc.comboBox1.Text = "nothing";
            calc.textBox1.Text = "count*2";
            // An unknown variable name is refused with one message, and the window stays open for
            // correction.
            Assert.Equal(new[] { "存在しない変数 \"nothing\" です。" }, Messages(() => calc.button1.PerformClick()));
            Assert.True(calc.Visible);
            calc.comboBox1.Text = "[0000001]count";
            Assert.Empty(Messages(() => calc.button1.PerformClick()));

            // A known memory is accepted: no message, and the window closes. Both the memory
            // (kind=1) and the expression text (kind=0) are saved.
            Assert.False(calc.Visible);
            Assert.Contains("kind=1\numName=[0000001]count\nkind=0\nvalue=count*2\n", SavedOutput(task));
        }

        // Parts the compiler reads in another layout than PartsLibrary's list of names (two values, a first field
        // it skips, another order, no names there): given values in their grid, saved, and compiled by the navigator
        // with start and end connected in the editor.
        [Theory]
        [InlineData("加算", "0=count;1=UM;2=count;3=UMI;4=count", "kind=1\numName=[0000001]count\nkind=1\nvalue=[0000001]count\nkind=2\nvalue=[0000001]count\n", "1,2,5")]
        [InlineData("ドウェル", "1=100", "kind=0\nname=\nkind=0\nvalue=100\n", "0")]
        [InlineData("ユーザメモリ値判断", "1=count;2=UMI;3=count", "kind=0\njudge=0\nkind=1\numName=[0000001]count\nkind=2\nvalue=[0000001]count\n", "2,5")]
        [InlineData("タイマ値取得", "0=count;1=T1", "kind=1\numName=[0000001]count\nkind=1\ntimerName=T1\n", "1,2")]
        [InlineData("ユーザメモリコピー", "0=UM;1=count;2=count;3=count", "kind=1\nnum=[0000001]count\nkind=1\numName1=[0000001]count\nkind=1\numName2=[0000001]count\n", null)]
        public void PartLayouts_AsTheCompilerReadsThem_Compile(string part, string edits, string param, string codes)
        {
            // The start part lands at (20,20), so the connector drag from (40,30) begins on it.
            fe.TaskForm task = FlowWithSelectedPart("開始");
            // the part below the start, an end to its right, and a second end for a judge's false branch
            foreach (string drop in new[] { part + ":20:220", "エンド:220:20", "エンド:220:220" })
            {
                // Each drop entry is "name:x:y".
                Point screen = task.PointToScreen(new Point(int.Parse(drop.Split(':')[1]), int.Parse(drop.Split(':')[2])));
                // With three steps (start, part, end), the second end is dropped only when the
                // part is a judge. A dwell flow stops at three steps, while a judge flow gets
                // four.
                if (task.Document.Steps.Count == 3 && !task.Document.Steps[1].IsJudge) break;
                feh.EventManager.Instance.TaskDragDrop(task, new DragEventArgs(new DataObject(DataFormats.Text, drop.Split(':')[0]), 0,
                    screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy));
            }
            feh.EventManager.Instance.TaskMouseDown(task, new MouseEventArgs(MouseButtons.Left, 1, 40, 230, 0));
            feh.EventManager.Instance.TaskMouseUp(task, new MouseEventArgs(MouseButtons.Left, 1, 40, 230, 0));
            DataGridView grid = m_main.parameter_form.panel1.Controls.OfType<fe.ParameterPartControl>().Single()
                .panel_detail.Controls.OfType<fe.ParameterPartDetailControl>().Single().dataGridView1;
            // edits holds "row=value" pairs. "UM" and "UMI" stand for ParamPart's s_um and
            // s_um_indirect choices, and any other text is entered as it is.
            foreach (string edit in edits.Split(';'))
            {
                string value = edit.Split('=')[1];
                // Every edit in a case must be accepted without a message box.
                Assert.Empty(Messages(() => Edit(grid, int.Parse(edit.Split('=')[0]), value == "UM" ? Core.ParameterParts.ParamPart.s_um : value == "UMI" ? Core.ParameterParts.ParamPart.s_um_indirect : value)));
            }
            ToolStrip strip = (ToolStrip)m_main.Controls.Find("toolStrip1", true)[0];
            // In connector mode the drags below draw lines instead of moving parts.
            feh.EventManager.Instance.MainToolChanged(strip.Items["toolStripButton_connector_mode"], EventArgs.Empty);
            // Each entry is x1,y1,x2,y2: start to part, part to the end at (220,20), and part to
            // the second end. For a non-judge part the last drag ends where nothing was dropped.
            foreach (int[] line in new[] { new[] { 40, 30, 40, 230 }, new[] { 40, 230, 240, 30 }, new[] { 40, 230, 240, 230 } })
            {
                feh.EventManager.Instance.TaskMouseDown(task, new MouseEventArgs(MouseButtons.Left, 1, line[0], line[1], 0));
                feh.EventManager.Instance.TaskMouseMove(task, new MouseEventArgs(MouseButtons.Left, 0, line[2], line[3], 0));
                feh.EventManager.Instance.TaskMouseUp(task, new MouseEventArgs(MouseButtons.Left, 1, line[2], line[3], 0));
            }
            string output = SavedOutput(task);
            // The part is step 2, and its parameters must appear exactly as expected, directly
            // before its comment.
            Assert.Contains("stepID=2\n" + param + "comment=", output);

            // the navigator's project with the same user memory and timer; the flow as the editor saved it
            NX2K_Project_Navigator.ProjectManager pm = new NX2K_Project_Navigator.ProjectManager();
            // The project "prj" lives inside m_dir, and the compiler reads prj/FlowChart and
            // writes prj/FlowBinData.
            pm.NewProject("prj", m_dir, false, "");
            NX2K_Project_Navigator.BoardInformation.UserMemory um = new NX2K_Project_Navigator.BoardInformation.UserMemory();
            // Address 1 and name "count" match um00001Name=count in input.txt, and timer000/T1
            // match the TIMER section, so the names the editor saved resolve.
            um.FitAddress = 1;
            um.Name = "count";
            pm.GetHandleUsearMemory().AddUserMemory(um);
            pm.GetHandleUserTimer().AddUserTimer("timer000", new NX2K_Project_Navigator.BoardInformation.UserTimer { ID = "timer000", Name = "T1" });
            // Unit data and board information are written before compiling so the compiler can
            // read them.
            pm.SaveUnitData();
            pm.OutputBoardInfoForCompiler();
            File.Copy(Path.Combine(m_dir, "Main.output"), Path.Combine(m_dir, "prj", "FlowChart", "Main.output"));
            pm.StartCompile();
            // Compilation advances only through Step calls. The loop ends back at STANDBY or after
            // 30 s, and the assertion that follows decides the outcome.
            DateTime limit = DateTime.Now.AddSeconds(30);
            do
            {
                pm.Step();
                System.Threading.Thread.Sleep(20);
            } while (pm.CompilerState != NX2K_Project_Navigator.Compiler.STATE.STANDBY && DateTime.Now < limit);
            Assert.Equal(NX2K_Project_Navigator.CompileErrorInfo.COMPILE_ERROR.OK, pm.CompileErr.CompileError);
            // the operands' data kinds as compiled: a UM is a global variable (SET 1 / GET 2), a UM indirect a local one
            NX_Fit_Lib.Data.FlowBinData bin;
            using (StreamReader r = new StreamReader(Path.Combine(m_dir, "prj", "FlowBinData", "Main.bindata")))
            {
                // Main.bindata is FlowBinData serialized as XML.
                bin = (NX_Fit_Lib.Data.FlowBinData)new System.Xml.Serialization.XmlSerializer(typeof(NX_Fit_Lib.Data.FlowBinData)).Deserialize(r);
            }
            // Joins the data kind of each operand of StepSt[0] in order. For the timer case that
            // gives "1,2", and a null codes value skips the check.
            if (codes != null) Assert.Equal(codes, string.Join(",", bin.StepSt[0].unionCmd.typebaseIdx.Select(t => t.datatype_l)));
        }
    }
}
