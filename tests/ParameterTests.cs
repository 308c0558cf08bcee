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
        private readonly string m_dir;
        private readonly fe.MainForm m_main;

        public ParameterTests()
        {
            m_dir = Path.Combine(Path.GetTempPath(), "fe2_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_dir);
            File.WriteAllText(Path.Combine(m_dir, "input.txt"), "[IO_1_1]\r\nbit01Name=LAMP\r\n[Axis_1_3_1]\r\naxisName=X1\r\n" +
                "[Axis_1_3_2]\r\naxisName=Y1\r\n[UM]\r\num00001Name=count\r\n[UNIT]\r\nunitNum=1\r\n");
            m_main = new fe.MainForm("/proc", "normal", "/debugger", "NX-Fit", "/project", m_dir);
            m_main.Show();
        }

        public void Dispose()
        {
            foreach (Form child in m_main.MdiChildren)
            {
                child.Text = child.Text.Replace("*", "");
                child.Close();
            }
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
                if (dialog == null) return;
                timer.Stop();
                dialog.textBox_task_name.Text = "Main";
                dialog.buttonOK.PerformClick();
            };
            timer.Start();
            ToolStrip strip = (ToolStrip)m_main.Controls.Find("toolStrip1", true)[0];
            feh.EventManager.Instance.MainToolChanged(strip.Items["toolStripButton_new"], EventArgs.Empty);
            fe.TaskForm task = (fe.TaskForm)m_main.ActiveMdiChild;
            Point screen = task.PointToScreen(new Point(20, 20));
            feh.EventManager.Instance.TaskDragDrop(task, new DragEventArgs(new DataObject(DataFormats.Text, part), 0, screen.X, screen.Y,
                DragDropEffects.Copy, DragDropEffects.Copy));
            feh.EventManager.Instance.TaskMouseDown(task, new MouseEventArgs(MouseButtons.Left, 1, 40, 30, 0));
            feh.EventManager.Instance.TaskMouseUp(task, new MouseEventArgs(MouseButtons.Left, 1, 40, 30, 0));
            return task;
        }

        /// <summary>An edit as the user makes it: the cell becomes current, then its value changes.</summary>
        private static void Edit(DataGridView dgv, int row, object value)
        {
            dgv.CurrentCell = dgv[1, row];
            dgv[1, row].Value = value;
            Application.DoEvents();
        }

        /// <summary>Runs an action and returns the texts of the message boxes it showed (each closed at once).</summary>
        private static List<string> Messages(Action action)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    FieldInfo field = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    texts.Add(field == null ? box.Text : (string)field.GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
            action();
            Application.DoEvents();
            timer.Stop();
            return texts;
        }

        private string SavedOutput(fe.TaskForm task)
        {
            ToolStrip strip = (ToolStrip)m_main.Controls.Find("toolStrip1", true)[0];
            feh.EventManager.Instance.MainToolChanged(strip.Items["toolStripButton_save"], EventArgs.Empty);
            return File.ReadAllText(Path.Combine(m_dir, "Main.output")).Replace("\r\n", "\n");
        }

        [Fact]
        public void AxisGrid_ChosenAxisValuesGoToTheOutput()
        {
            fe.TaskForm task = FlowWithSelectedPart("ABS駆動");
            fe.ParameterForm_Axis form = m_main.parameter_form_Axis;
            Assert.True(form.Visible);
            Assert.Equal(new[] { "X1", "Y1" }, form.dataGridView2.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));

            form.dataGridView2.CurrentCell = form.dataGridView2[0, 1];
            DataGridView grid = form.dataGridView1;
            Edit(grid, 0, true);
            Edit(grid, 2, "1500");
            Edit(grid, 5, Core.ParameterParts.ParamPart.s_um);
            Edit(grid, 6, "count");

            Assert.Equal(Color.Black, form.dataGridView2[0, 1].Style.ForeColor);
            Assert.Equal(Color.Gray, form.dataGridView2[0, 0].Style.ForeColor);
            string output = SavedOutput(task);
            Assert.Contains("kind=2\naxisName=Y1\n", output);
            Assert.Contains("kind=2\nspeed=count\n", output);
            Assert.Contains("kind=0\npos=1500\n", output);
            Assert.DoesNotContain("X1", output);
        }

        [Fact]
        public void FlowOperation_ChosenFlowGoesToTheOutputByItsTaskID()
        {
            fe.TaskForm task = FlowWithSelectedPart("プログラム操作");
            fe.ParameterForm_Axis form = m_main.parameter_form_Axis;
            Assert.Equal("Main", form.dataGridView2[0, 0].Value);

            Edit(form.dataGridView1, 0, true);
            Edit(form.dataGridView1, 1, "停止");

            Assert.Contains("kind=0\ntaskName=" + task.Document.TaskID + "\nkind=0\noperation=0\n", SavedOutput(task));
        }

        [Fact]
        public void PartGridAndTaskSettings_StoredInTheFlow()
        {
            fe.TaskForm task = FlowWithSelectedPart("ビット出力");
            fe.ParameterPartControl part_ctrl = m_main.parameter_form.panel1.Controls.OfType<fe.ParameterPartControl>().Single();
            DataGridView grid = part_ctrl.panel_detail.Controls.OfType<fe.ParameterPartDetailControl>().Single().dataGridView1;
            Assert.True(part_ctrl.Visible);

            Edit(grid, 0, "LAMP");
            Edit(grid, 1, NX_Fit_Lib.Data.PartsLibrary.ParamValueToName("outPut", "1", 0));
            feh.EventManager.Instance.TaskMouseDown(task, new MouseEventArgs(MouseButtons.Left, 1, 300, 300, 0));
            feh.EventManager.Instance.TaskMouseUp(task, new MouseEventArgs(MouseButtons.Left, 1, 300, 300, 0));
            fe.ParameterTaskControl task_ctrl = m_main.parameter_form.panel1.Controls.OfType<fe.ParameterTaskControl>().Single();
            Assert.True(task_ctrl.Visible);
            task_ctrl.comboBoxStartup.SelectedIndex = fe.TaskConfigForm.COMBOSU_START;

            string output = SavedOutput(task);
            Assert.Contains("startState=1\n", output);
            Assert.Contains("kind=2\nbitName=LAMP\nkind=0\noutPut=1\n", output);
        }

        [Fact]
        public void Rules_WrongInputRefusedWithItsMessage_CalcExpOkAppliesAKnownUM()
        {
            fe.TaskForm task = FlowWithSelectedPart("加算");
            DataGridView grid = m_main.parameter_form.panel1.Controls.OfType<fe.ParameterPartControl>().Single()
                .panel_detail.Controls.OfType<fe.ParameterPartDetailControl>().Single().dataGridView1;

            Assert.Equal(new[] { "入力された値が数値ではありません。" }, Messages(() => Edit(grid, 1, "12a")));
            Assert.Equal(new[] { "入力範囲外" }, Messages(() => Edit(grid, 1, "99999999999")));
            Assert.Equal(new[] { "値が入力されていません。" }, Messages(() => Edit(grid, 1, "")));
            Assert.Equal("0", grid[1, 1].Value);
            Assert.Equal("", task.Document.Steps[0].Params[0].Value);
            Assert.Empty(Messages(() => Edit(grid, 1, "-25")));
            Assert.Equal("-25", task.Document.Steps[0].Params[0].Value);

            feh.EventManager.Instance.TaskMouseDown(task, new MouseEventArgs(MouseButtons.Left, 1, 300, 300, 0));
            Point screen = task.PointToScreen(new Point(20, 220));
            feh.EventManager.Instance.TaskDragDrop(task, new DragEventArgs(new DataObject(DataFormats.Text, "式の演算"), 0, screen.X, screen.Y,
                DragDropEffects.Copy, DragDropEffects.Copy));
            feh.EventManager.Instance.TaskMouseDown(task, new MouseEventArgs(MouseButtons.Left, 1, 40, 230, 0));
            fe.ParameterForm_CalcExp calc = m_main.parameter_form_calcexp;
            Assert.True(calc.Visible);
            Assert.Equal(new object[] { "[0000001]count" }, calc.comboBox1.Items.Cast<object>());
            calc.comboBox1.Text = "nothing";
            calc.textBox1.Text = "count*2";
            Assert.Equal(new[] { "存在しない変数 \"nothing\" です。" }, Messages(() => calc.button1.PerformClick()));
            Assert.True(calc.Visible);
            calc.comboBox1.Text = "[0000001]count";
            Assert.Empty(Messages(() => calc.button1.PerformClick()));

            Assert.False(calc.Visible);
            Assert.Contains("kind=1\numName=count\nkind=0\nvalue=count*2\n", SavedOutput(task));
        }
    }
}
