/*
 * Runs the parameter windows. ShowParameter commits pending edits, releases the previous parameter
 * object and its part record, then picks a form by part type: the axis form for axis moves and
 * flow operation, the expression form for calculated expressions, or the general part form with a
 * per-type object from NewParamPart; a null step shows the flow's task settings instead. Grid,
 * combo, comment and button events, hooked once by HookParameterForms, feed ApplyParam,
 * ApplyCalcExp and ApplyComment, which validate through UpdateParam and write back through
 * StoreParam. Undo snapshots are pushed only when something changed, and m_param_showing and
 * m_param_applying keep events raised by refreshing or writing from being taken as input.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Core.ParameterParts;
using NX_Fit_Lib.Data;
using ParameterGrid.axis;
using ParameterParts;
using fe;

namespace Core
{
    /// <summary>
    /// パラメータウインドウ：選んだパーツのパラメータ（パーツ：ParameterForm の ParameterPartControl、軸：ParameterForm_Axis、
    /// 式の演算：ParameterForm_CalcExp）と、何も選んでいないときのタスク設定（ParameterForm の ParameterTaskControl）。
    /// 入力はその都度パーツのレコードへ書き戻し、ステップのパラメータにする（保存で .output へ）
    /// </summary>
    public unsafe partial class EventListener
    {
        /// <summary>表示中のパラメータと、その元のフロー・ステップ・パーツのレコード</summary>
        ParamBase m_param;
        /// <summary>
        /// A null m_param_step means the task settings of m_param_task are shown.
        /// </summary>
        TaskForm m_param_task;
        FlowStep m_param_step;
        /// <summary>
        /// Allocated by Module1.NewPart in ShowParameter and released by Module1.DeletePart in
        /// ReleaseParam; it is owned by this class in between.
        /// </summary>
        Instructions.Part* m_param_part;
        /// <summary>表示を作っている間・書き戻している間はグリッドの変化を扱わない</summary>
        bool m_param_showing;
        /// <summary>
        /// Set while ApplyParam writes back, so change events raised by UpdateParam itself are
        /// ignored.
        /// </summary>
        bool m_param_applying;
        /// <summary>グリッド・ボタンの通知を受けているメインウインドウ</summary>
        MainForm m_param_hooked;

        /// <summary>表示中のパラメータ</summary>
        public ParamBase CurrentParam
        {
            get { return m_param; }
        }

        /// <summary>パーツ種別ごとのパラメータ（パーツパラメータウインドウ）</summary>
        static ParamBase NewParamPart(ParameterForm form, Instructions.Part* part)
        {
            // Part types not listed fall back to Type1ParamPart below; both shift directions share
            // LshiftParamPart.
            switch ((StepData.PARTS_NO)part->m_part_type)
            {
                case StepData.PARTS_NO.START: return new StartParamPart(form, part);
                case StepData.PARTS_NO.END: return new EndParamPart(form, part);
                case StepData.PARTS_NO.P_BIT_OUT: return new BitOutputPart(form, part);
                case StepData.PARTS_NO.P_PORT_OUT: return new PortOutputPart(form, part);
                case StepData.PARTS_NO.P_BLINK_OUT: return new BrinkOutputPart(form, part);
                case StepData.PARTS_NO.P_GET_PORT_IN: return new InputPortGetPart(form, part);
                case StepData.PARTS_NO.P_GET_PORT_OUT: return new OutputPortGetPart(form, part);
                case StepData.PARTS_NO.J_BIT_IN: return new InputBitPart(form, part);
                case StepData.PARTS_NO.P_CALC_SHIFTR:
                case StepData.PARTS_NO.P_CALC_SHIFTL: return new LshiftParamPart(form, part);
                case StepData.PARTS_NO.P_CALC_ABS:
                case StepData.PARTS_NO.P_CALC_SQRT:
                case StepData.PARTS_NO.P_CALC_SIN:
                case StepData.PARTS_NO.P_CALC_COS:
                case StepData.PARTS_NO.P_CALC_TAN:
                case StepData.PARTS_NO.P_CALC_ASIN:
                case StepData.PARTS_NO.P_CALC_ACOS:
                case StepData.PARTS_NO.P_CALC_ATAN:
                case StepData.PARTS_NO.P_CALC_NOT: return new Type0ParamPart(form, part);
                case StepData.PARTS_NO.P_CALC_MIN:
                case StepData.PARTS_NO.P_CALC_MAX:
                case StepData.PARTS_NO.P_CALC_AVG: return new Type2ParamPart(form, part);
                case StepData.PARTS_NO.J_CALC_UM: return new UMParamPart(form, part);
                case StepData.PARTS_NO.P_SUB: return new SubroutineParamPart(form, part);
                case StepData.PARTS_NO.P_TIMER_CTRL: return new TimerOperationParamPart(form, part);
                case StepData.PARTS_NO.P_TIMER_DWELL: return new TimerDwellParamPart(form, part);
                case StepData.PARTS_NO.P_GET_TIMER_VALUE: return new GetTimerValueParamPart(form, part);
                case StepData.PARTS_NO.J_TIMER: return new TimerParamPart(form, part);
                case StepData.PARTS_NO.P_UM_COPY: return new UMCopyParamPart(form, part);
                case StepData.PARTS_NO.P_TP_WRITE: return new TPDataWriteParamPart(form, part);
                case StepData.PARTS_NO.P_TP_READ: return new TPDataGetParamPart(form, part);
                case StepData.PARTS_NO.P_TP_CWRITE: return new TPDataCWriteParamPart(form, part);
                case StepData.PARTS_NO.P_TP_CREAD: return new TPDataCGetParamPart(form, part);
                case StepData.PARTS_NO.J_TP_DATA: return new TPDataStateParamPart(form, part);
                case StepData.PARTS_NO.P_GET_EMG: return new EmergencyStopStateGetParamPart(form, part);
                case StepData.PARTS_NO.J_EMG: return new EmergencyStopStateParamPart(form, part);
                case StepData.PARTS_NO.P_CLR_EMG: return new ClearEmergencyParamPart(form, part);
                case StepData.PARTS_NO.J_EMG_CLR_EN: return new ClearEmergencyEnableParamPart(form, part);
                case StepData.PARTS_NO.J_TASK: return new FlowStateParamPart(form, part);
                case StepData.PARTS_NO.P_WRITE_CPU_MEMORY: return new WriteCPUMemoryParamPart(form, part);
                case StepData.PARTS_NO.P_READ_CPU_MEMORY: return new ReadCPUMemoryParamPart(form, part);
            }
            // 値を1つ以上とって格納する命令（四則演算・論理演算・代入、ボード・文字列の命令）
            return new Type1ParamPart(form, part);
        }

        /// <summary>絶対位置移動の行の名称（ParamABSDriveCommon.Type の並び）</summary>
        static string[] ABSDriveParamNames(FlowStep step)
        {
            // Each value takes two rows, a selection row (name + s_selection) and the value row;
            // the 11 names must stay in the row order the parameter object expects.
            ParamLibrary names = PartsLibrary.Data[(StepData.PARTS_NO)step.PartsNo].ParamLibrary;
            string sel = ParamPart.s_selection;
            return new string[] {
                fe.Resources.GetString("IDS_AXIS_SELECTION"),
                names["pos"] + sel, names["pos"],
                names["initSpeed"] + sel, names["initSpeed"],
                names["speed"] + sel, names["speed"],
                names["accelMode"], names["accelSetMode"],
                names["accelRate"] + sel, names["accelRate"] };
        }

        /// <summary>原点復帰・JOG・インチング移動の行の名称（value：行2のパラメータ、速度は初速度の前）</summary>
        static string[] ORGDriveParamNames(FlowStep step, string value)
        {
            // Differs from the absolute move in row 2, which comes from value ("dir" or
            // "distance"), and in putting speed before initial speed.
            ParamLibrary names = PartsLibrary.Data[(StepData.PARTS_NO)step.PartsNo].ParamLibrary;
            string sel = ParamPart.s_selection;
            return new string[] {
                fe.Resources.GetString("IDS_AXIS_SELECTION"),
                names[value] + sel, names[value],
                names["speed"] + sel, names["speed"],
                names["initSpeed"] + sel, names["initSpeed"],
                names["accelMode"], names["accelSetMode"],
                names["accelRate"] + sel, names["accelRate"] };
        }

        /// <summary>パラメータ：ステップのパラメータ（step が null ならフローのタスク設定）をパラメータウインドウに出す</summary>
        public void ShowParameter(TaskForm task, FlowStep step)
        {
            // Committing first writes any pending cell or comment edit to the previous step before
            // its objects are released.
            CommitParamEdit();
            ReleaseParam();
            HookParameterForms();
            m_param_task = task;
            m_param_step = step;
            if (step == null)
            {
                ShowTaskParameter();
                return;
            }
            // The record is built from the step and is what the parameter objects read and write
            // until ReleaseParam.
            m_param_part = Module1.NewPart(step);
            string title = step.StepID + ": " + step.PartsName;
            ParameterForm_Axis axis_form = m_main_form.parameter_form_Axis;
            // 左の一覧はフロー操作ではフロー、ほかは軸
            axis_form.dataGridView2.Columns[0].HeaderText = fe.Resources.GetString(step.PartsNo == (int)StepData.PARTS_NO.P_TASK_CTRL ? "IDS_FLOW_SELECTION" : "IDS_AXIS_SELECTION");
            // Only the five axis kinds set m_param here; for others it stays null after
            // ReleaseParam, so the checks below choose the form.
            switch ((StepData.PARTS_NO)step.PartsNo)
            {
                case StepData.PARTS_NO.P_AXIS_ABS: m_param = new ParamABSDrive(axis_form, m_param_part, ABSDriveParamNames(step)); break;
                case StepData.PARTS_NO.P_AXIS_ORG: m_param = new ParamORGDrive(axis_form, m_param_part, ORGDriveParamNames(step, "dir")); break;
                case StepData.PARTS_NO.P_AXIS_JOG: m_param = new ParamJogDrive(axis_form, m_param_part, ORGDriveParamNames(step, "dir")); break;
                case StepData.PARTS_NO.P_AXIS_INCH: m_param = new ParamInchDrive(axis_form, m_param_part, ORGDriveParamNames(step, "distance")); break;
                case StepData.PARTS_NO.P_AXIS_STOP:
                    m_param = new ParamAbort(axis_form, m_param_part, new string[] { fe.Resources.GetString("IDS_AXIS_SELECTION"),
                        PartsLibrary.Data[StepData.PARTS_NO.P_AXIS_STOP].ParamLibrary["stopKind"] });
                    break;
            }
            if (m_param != null)
            {
                // While debugging, the grid only shows values.
                axis_form.dataGridView1.ReadOnly = IsDebugging;
                RefreshParam();
                ShowParameterForm(axis_form, title);
                return;
            }
            if (step.PartsNo == (int)StepData.PARTS_NO.P_TASK_CTRL)
            {
                // 操作できるフロー：サブルーチンでないフロー（名称順）
                List<KeyValuePair<string, string>> flows = new List<KeyValuePair<string, string>>();
                // Only non-subroutine flows are offered, sorted by name with ordinal comparison,
                // so "B" comes before "a".
                foreach (FlowDocument document in AllDocuments())
                {
                    if (document.TaskKind != FlowDocument.TS_SUBROUTINE)
                    {
                        flows.Add(new KeyValuePair<string, string>(document.Name, document.TaskID));
                    }
                }
                flows.Sort((a, b) => string.CompareOrdinal(a.Key, b.Key));
                ParameterForm_Axis flow_form = m_main_form.parameter_form_Axis;
                m_param = new ParamFlowOperation(flow_form, m_param_part, flows);
                flow_form.dataGridView1.ReadOnly = IsDebugging;
                RefreshParam();
                ShowParameterForm(flow_form, title);
                return;
            }
            if (step.PartsNo == (int)StepData.PARTS_NO.P_CALC_EXP)
            {
                ParameterForm_CalcExp calc_form = m_main_form.parameter_form_calcexp;
                m_param = new CalcExpParamPart(calc_form, m_param_part);
                RefreshParam();
                calc_form.textBox_comment.Text = step.Comment;
                // The ?? "" covers a missing resource string; the empty argument fills its {0}
                // placeholder.
                ShowParameterForm(calc_form, string.Format(fe.Resources.GetString("IDS_OPERATION_CALCEXP") ?? "", "") + " " + title);
                return;
            }
            ParameterForm form = m_main_form.parameter_form;
            ParameterPartControl part_ctrl = Module1.FindParameterPartControl(form.panel1);
            ParameterPartDetailControl detail = Module1.FindParameterPartDetailControl(part_ctrl.panel_detail);
            // The part control is shown alone, filling the panel, with the comment and grid
            // read-only while debugging.
            Module1.HidePanelControls(form.panel1);
            part_ctrl.Visible = true;
            part_ctrl.Dock = DockStyle.Fill;
            part_ctrl.textBox_comment.Text = step.Comment;
            part_ctrl.textBox_comment.ReadOnly = IsDebugging;
            detail.dataGridView1.ReadOnly = IsDebugging;
            m_param = NewParamPart(form, m_param_part);
            RefreshParam();
            ShowParameterForm(form, title);
        }

        /// <summary>タスク設定（作業中のフローの WinView）</summary>
        void ShowTaskParameter()
        {
            ParameterForm form = m_main_form.parameter_form;
            Module1.HidePanelControls(form.panel1);
            ParameterTaskControl task_ctrl = Module1.FindParameterTaskControl(form.panel1);
            task_ctrl.Visible = true;
            // The task controls are disabled while debugging, and the title is the flow's name.
            task_ctrl.Enabled = !IsDebugging;
            m_param = new ParamTask(form);
            RefreshParam();
            ShowParameterForm(form, m_param_task.Document.Name);
        }

        void ShowParameterForm(Form form, string title)
        {
            // Only one of the three parameter forms is visible at a time; the first Show makes the
            // main form its owner, later calls only retitle.
            foreach (Form other in new Form[] { m_main_form.parameter_form, m_main_form.parameter_form_Axis, m_main_form.parameter_form_calcexp })
            {
                if (other != form && other.Visible) other.Hide();
            }
            form.Text = title;
            if (!form.Visible)
            {
                form.Show(m_main_form);
            }
        }

        /// <summary>レコードの値を表示し直す</summary>
        void RefreshParam()
        {
            if (m_param == null)
            {
                return;
            }
            // The flag makes change events raised while UpdateControl fills the grids be ignored;
            // finally clears it even if filling throws.
            m_param_showing = true;
            try
            {
                m_param.UpdateControl();
                // Both grids are fitted on every refresh, whichever form is showing.
                FitDropDownWidths(m_main_form.parameter_form_Axis.dataGridView1);
                FitDropDownWidths(Module1.FindParameterPartDetailControl(Module1.FindParameterPartControl(m_main_form.parameter_form.panel1).panel_detail).dataGridView1);
            }
            finally
            {
                m_param_showing = false;
            }
        }

        /// <summary>一覧の幅が決まっていない選択肢のセルは、列の幅で開く（Mono のグリッドは幅 1 のままでは編集を始められない）</summary>
        static void FitDropDownWidths(DataGridView dgv)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                DataGridViewComboBoxCell combo = row.Cells[1] as DataGridViewComboBoxCell;
                // Only value-column combos whose list width is still 1 or less are widened: a
                // 120-pixel column gives 120, and Max keeps at least 1 for a zero-width column.
                if (combo != null && combo.DropDownWidth <= 1)
                {
                    combo.DropDownWidth = Math.Max(1, dgv.Columns[1].Width);
                }
            }
        }

        void ReleaseParam()
        {
            if (m_param == null)
            {
                return;
            }
            // Axis and flow-operation kinds release their record before Dispose.
            ParamABSDriveBase abs = m_param as ParamABSDriveBase;
            if (abs != null)
            {
                abs.ReleaseRecord();
            }
            ParamFlowOperation flow = m_param as ParamFlowOperation;
            if (flow != null)
            {
                flow.ReleaseRecord();
            }
            ParamORGDriveBase org = m_param as ParamORGDriveBase;
            if (org != null)
            {
                org.ReleaseRecord();
            }
            if (m_param is JogDriveParamBase)
            {
                ((JogDriveParamBase)m_param).ReleaseRecord();
            }
            if (m_param is InchDriveParamBase)
            {
                ((InchDriveParamBase)m_param).ReleaseRecord();
            }
            if (m_param is AxisParamPart)
            {
                ((AxisParamPart)m_param).ReleaseRecord();
            }
            m_param.Dispose();
            m_param = null;
            // m_param_task is kept, so it still names the last flow shown.
            Module1.DeletePart(m_param_part);
            m_param_part = null;
            m_param_step = null;
        }

        /// <summary>表示しているステップ（またはタスク設定のフロー）がまだ画面にあるか</summary>
        bool ParamTargetAlive()
        {
            // False once the task window is disposed or the step was removed from its document;
            // task settings (null step) only need the window.
            return m_param != null && m_param_task != null && !m_param_task.IsDisposed
                && (m_param_step == null || m_param_task.Document.Steps.Contains(m_param_step));
        }

        /// <summary>各ウインドウのグリッド・ボタンの通知を受ける（一度だけ）</summary>
        void HookParameterForms()
        {
            // Handlers are attached once per main form; a new main form is hooked again.
            if (m_param_hooked == m_main_form)
            {
                return;
            }
            m_param_hooked = m_main_form;
            ParameterPartControl part_ctrl = Module1.FindParameterPartControl(m_main_form.parameter_form.panel1);
            HookGrid(Module1.FindParameterPartDetailControl(part_ctrl.panel_detail).dataGridView1);
            // The comment is written back when the box loses focus; CommitParamEdit covers clicks
            // that bring no Leave.
            part_ctrl.textBox_comment.Leave += delegate { ApplyComment(part_ctrl.textBox_comment.Text); };
            HookGrid(m_main_form.parameter_form_Axis.dataGridView1);
            DataGridView axis_list = m_main_form.parameter_form_Axis.dataGridView2;
            axis_list.SelectionChanged += delegate
            {
                ParamABSDriveBase abs = m_param as ParamABSDriveBase;
                ParamORGDriveBase org = m_param as ParamORGDriveBase;
                ParamFlowOperation flow = m_param as ParamFlowOperation;
                // Selection changes caused by refreshing, or with no current cell or target, are
                // ignored.
                if (m_param_showing || axis_list.CurrentCell == null || !ParamTargetAlive())
                {
                    return;
                }
                int index = axis_list.CurrentCell.RowIndex;
                // The row index goes to whichever selector matches the shown kind; StoreParam runs
                // only when a selector returns true.
                if ((abs != null && abs.SelectAxis(index)) || (org != null && org.SelectAxis(index))
                    || (m_param is JogDriveParamBase && ((JogDriveParamBase)m_param).SelectAxis(index))
                    || (m_param is InchDriveParamBase && ((InchDriveParamBase)m_param).SelectAxis(index))
                    || (m_param is AxisParamPart && ((AxisParamPart)m_param).SelectAxis(index))
                    || (flow != null && flow.SelectFlow(index)))
                {
                    StoreParam();
                }
            };
            ParameterTaskControl task_ctrl = Module1.FindParameterTaskControl(m_main_form.parameter_form.panel1);
            // The startup and emergency combos have no grid row, so -1 is passed.
            task_ctrl.comboBoxStartup.SelectedIndexChanged += delegate { ApplyParam(-1); };
            task_ctrl.comboBoxEmergency.SelectedIndexChanged += delegate { ApplyParam(-1); };
            ParameterForm_CalcExp calc_form = m_main_form.parameter_form_calcexp;
            // 適用：書き戻してそのまま、OK：書き戻せたら閉じる
            calc_form.button3.Click += delegate { ApplyCalcExp(); };
            // Apply keeps the window open; OK hides it only when ApplyCalcExp succeeds.
            calc_form.button1.Click += delegate
            {
                if (ApplyCalcExp()) calc_form.FormHide();
            };
        }

        void HookGrid(DataGridView dgv)
        {
            // 選択肢・チェックは選んだときに確定する（Mono のグリッドはこれを知らせないので、取る前に CommitParamEdit でも確定する）
            dgv.CurrentCellDirtyStateChanged += delegate
            {
                // Combo and check cells are committed as soon as they turn dirty so
                // CellValueChanged fires right away; text cells commit when editing ends.
                if (dgv.IsCurrentCellDirty && !(dgv.CurrentCell is DataGridViewTextBoxCell))
                {
                    dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            };
            dgv.EditingControlShowing += delegate(object sender, DataGridViewEditingControlShowingEventArgs e)
            {
                ComboBox combo = e.Control as ComboBox;
                if (combo != null)
                {
                    // Removing before adding keeps one handler on an editing control the grid
                    // shows again.
                    combo.SelectedIndexChanged -= OnParamComboSelectionChanged;
                    combo.SelectedIndexChanged += OnParamComboSelectionChanged;
                }
            };
            dgv.CellValueChanged += delegate(object sender, DataGridViewCellEventArgs e)
            {
                // 表示を作り直したセル（編集中の行でないもの）は入力ではない
                if (e.ColumnIndex == 1 && dgv.CurrentCell != null && dgv.CurrentCell.RowIndex == e.RowIndex)
                {
                    ApplyParam(e.RowIndex);
                }
            };
        }

        void OnParamComboSelectionChanged(object sender, EventArgs e)
        {
            // Live combo selections reach the parameter object except while it is being refreshed
            // or written back.
            if (m_param != null && !m_param_showing && !m_param_applying)
            {
                m_param.OnComboSelectionChanged(sender, e);
            }
        }

        /// <summary>グリッド（row：編集した行）・タスク設定の入力を書き戻す。正しくない入力は知らせて表示を戻す</summary>
        public void ApplyParam(int row)
        {
            // Ignored while filling or writing, or when the step or window is gone.
            if (m_param_showing || m_param_applying || !ParamTargetAlive())
            {
                return;
            }
            if (IsDebugging)
            {
                // While debugging, input is undone by showing the record's values again;
                // BeginInvoke waits until the current grid event has finished.
                m_main_form.BeginInvoke(new MethodInvoker(RefreshParam));
                return;
            }
            ParamPart part = m_param as ParamPart;
            m_param_applying = true;
            try
            {
                if (part != null)
                {
                    // EditRow tells the part which row changed; finally sets it back to -1 even on
                    // failure.
                    part.EditRow = row;
                }
                // A false UpdateParam means the input was rejected, so the record's values are
                // shown again instead of stored.
                if (!m_param.UpdateParam())
                {
                    m_main_form.BeginInvoke(new MethodInvoker(RefreshParam));
                    return;
                }
                StoreParam();
            }
            finally
            {
                if (part != null)
                {
                    part.EditRow = -1;
                }
                m_param_applying = false;
            }
        }

        /// <summary>式の演算の OK／適用：格納先・演算式・コメントを書き戻す</summary>
        bool ApplyCalcExp()
        {
            // Only the expression part is handled, and not while debugging; false keeps the window
            // open on OK.
            if (!(m_param is CalcExpParamPart) || !ParamTargetAlive() || IsDebugging)
            {
                return false;
            }
            if (!m_param.UpdateParam())
            {
                return false;
            }
            StoreParam();
            // The comment goes through ApplyComment, which pushes its own undo entry if the text
            // changed.
            ApplyComment(m_main_form.parameter_form_calcexp.textBox_comment.Text);
            return true;
        }

        /// <summary>レコードをステップ（タスク設定はフロー）へ書き、変わっていれば元に戻すの履歴を積んで未保存にする</summary>
        void StoreParam()
        {
            TaskForm task = m_param_task;
            // The design-text round trip gives a separate copy made before the write; it is pushed
            // only if something changed.
            FlowDocument before = FlowDocument.FromDesignText(task.Document.ToDesignText());
            bool changed;
            ParamABSDriveBase abs = m_param as ParamABSDriveBase;
            ParamTask param_task = m_param as ParamTask;
            // The first matching kind decides how the record is stored; the general part store is
            // the fallback.
            if (abs != null)
            {
                changed = abs.Store(m_param_step);
            }
            else if (m_param is ParamORGDriveBase)
            {
                changed = ((ParamORGDriveBase)m_param).Store(m_param_step);
            }
            else if (m_param is JogDriveParamBase)
            {
                changed = ((JogDriveParamBase)m_param).Store(m_param_step);
            }
            else if (m_param is InchDriveParamBase)
            {
                changed = ((InchDriveParamBase)m_param).Store(m_param_step);
            }
            else if (m_param is AxisParamPart)
            {
                changed = ((AxisParamPart)m_param).Store(m_param_step);
            }
            else if (m_param is ParamFlowOperation)
            {
                changed = ((ParamFlowOperation)m_param).Store(m_param_step);
            }
            else if (param_task != null)
            {
                Instructions.TaskInfo info = param_task.TaskInfo;
                // Both values are compared before they are assigned, so changed is true if either
                // differs.
                changed = task.Document.StartState != info.m_startup || task.Document.EmgState != info.m_emergency;
                task.Document.StartState = info.m_startup;
                task.Document.EmgState = info.m_emergency;
            }
            else
            {
                changed = Module1.StorePart(m_param_part, m_param_step);
            }
            if (changed)
            {
                // The snapshot goes on the undo history, the task is marked unsaved and repainted.
                task.Commands.Push(before);
                Module1.MarkTaskUnsaved(task);
                task.Invalidate();
            }
        }

        /// <summary>プロパティ：フローの用紙設定（FrameProperty）を編集し、変わっていればフローに書く</summary>
        public void ShowFrameProperty(TaskForm task)
        {
            FlowDocument document = task.Document;
            using (PropertyForm form = new PropertyForm())
            using (Core.propertylistener__.FrameProperty property = new Core.propertylistener__.FrameProperty(
                form, GetWinView(task), document.Paper, document.Orientation, document.Scale))
            {
                property.Initialize();
                // Widened for the same reason as the parameter grids.
                FitDropDownWidths(form.dataGridView1);
                form.ShowDialog(m_main_form);
                SketchPlane.FrameSetting setting = property.Setting;
                // The flow is written only when paper, orientation or scale differ from the
                // document's.
                if (setting.m_paper != document.Paper || setting.m_orientation != document.Orientation || setting.m_scale != document.Scale)
                {
                    task.Commands.Push(document);
                    document.Paper = setting.m_paper;
                    document.Orientation = setting.m_orientation;
                    document.Scale = setting.m_scale;
                    Module1.MarkTaskUnsaved(task);
                }
            }
        }

        /// <summary>プロパティ：選択パーツの大きさ・文字サイズ・色（PartProperty）を編集し、変わっていれば全選択パーツに書く</summary>
        public void ShowPartProperty(TaskForm task)
        {
            // Taken before the dialog, so the undo entry holds the state before any part was
            // changed.
            FlowDocument before = FlowDocument.FromDesignText(task.Document.ToDesignText());
            using (PropertyForm form = new PropertyForm())
            using (Core.propertylistener__.PartProperty property = new Core.propertylistener__.PartProperty(form, task.Selection))
            {
                property.Initialize();
                form.ShowDialog(m_main_form);
                // Store reports whether any selected part changed; only then are undo, unsaved
                // mark and repaint done.
                if (property.Store())
                {
                    task.Commands.Push(before);
                    Module1.MarkTaskUnsaved(task);
                    task.Invalidate();
                }
            }
        }

        /// <summary>編集中のセル・コメントを書き戻す（パラメータを取る前：表示の切り替え・保存）。Mono のグリッドは選んだだけでは確定せず、
        /// コメント欄はウインドウの外をクリックしても Leave が来ない</summary>
        public void CommitParamEdit()
        {
            ParameterPartControl part_ctrl = Module1.FindParameterPartControl(m_main_form.parameter_form.panel1);
            // EndEdit pushes a pending cell value through CellValueChanged into ApplyParam before
            // the parameter is switched or saved.
            Module1.FindParameterPartDetailControl(part_ctrl.panel_detail).dataGridView1.EndEdit();
            m_main_form.parameter_form_Axis.dataGridView1.EndEdit();
            // The comment is applied only when the general part control is showing.
            if (part_ctrl.Visible)
            {
                ApplyComment(part_ctrl.textBox_comment.Text);
            }
        }

        void ApplyComment(string text)
        {
            // Skipped for task settings (null step), unchanged text, or while debugging.
            if (!ParamTargetAlive() || m_param_step == null || m_param_step.Comment == text || IsDebugging)
            {
                return;
            }
            // The document is pushed for undo before the comment changes.
            m_param_task.Commands.Push(m_param_task.Document);
            m_param_step.Comment = text;
            Module1.MarkTaskUnsaved(m_param_task);
            m_param_task.Invalidate();
        }
    }
}
