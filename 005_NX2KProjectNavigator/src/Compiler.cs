/*
 * Drives compilation of the project's flowchart programs. A polled state machine first lets the
 * flowchart editor merge pending input differences; a background thread then reads every *.output
 * flow file, checks it, rejects circular flow references, optimizes it into binary step data and
 * writes XML, info and task binary files into the project folder. StartCompile only arms the state
 * machine, each Step call advances it, and the compile thread is started from there. Progress and
 * results go to a LogMessage that callers read through GetMessage and MessageCounter, and failures
 * are recorded in a CompileErrorInfo that each run rebuilds.
 */
namespace NX2K_Project_Navigator
{
    using ExpressionConverter;
    using ExpressionConverter.INEpression;
    using NX_Fit_Lib;
    using NX_Fit_Lib.Data;
    using NX_Fit_Lib.Log;
    using NX_Fit_Lib.Timer;
    using NX2K_Project_Navigator;
    using NX2K_Project_Navigator.BoardInformation;
    using NX2K_Project_Navigator.FileIO;
    using NX2K_Project_Navigator.Log;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Threading;

    public partial class Compiler
    {
        /// <summary>
        /// Integer result codes; the methods here return the literals 1 and 0, which match SUCCESS
        /// and ERROR.
        /// </summary>
        public const int SUCCESS = 1;
        public const int ERROR = 0;
        public const int WAIT = 2;
        private const string EDITOR_PROC_NAME = "flowchart_editor";
        private const string EDITOR_DIR_NAME = "flowchart_editor";
        private const string EDITOR_EXE_NAME = "flowchart_editor.exe";
        public const string EDITOR_PROC_NORMAL = "normal";
        public const string EDITOR_PROC_INPUT_DIFF = "update_input_diff";
        /// <summary>
        /// Limit for the input-merge wait; StartCompileBeforeProc compares the timer against the
        /// same 5000 value, written there as a literal.
        /// </summary>
        private const double EDITOR_COMM_TIMEOUT = 5000d;
        private const string MSG_CMPL_START = "プログラムチェック開始";
        private const string MSG_CMPL_OK = "プログラムチェック正常終了";
        private const string MSG_CMPL_NG = "プログラムチェック異常終了";
        private const string MSG_COMM_TIMEOUT = "通信タイムアウトが発生しました";
        private const string MSG_ERR_MERGE_INIT_DATA = "初期設定データのマージに失敗しました";
        private const string MSG_ERR_OPEN_EDIROT = "フローチャートエディタの起動に失敗しました";
        /// <summary>
        /// Position of the pre-compile state machine, advanced by StartCompileBeforeProc on each
        /// Step; STANDBY means idle.
        /// </summary>
        private Compiler.COMPILE_BEFORE_PROC_STEP m_cmplBeforeProcStep;
        private Compiler.COMPILE_ERROR_STEP m_cmplErrStep;
        private Compiler.COMPILE_OK_END_STEP m_cmplOkEndStep;
        private NX2K_Project_Navigator.BoardInformation.CompileInitData m_cmplInitData;
        /// <summary>
        /// Created fresh at the start of each Compile run, so it is null until the first compile
        /// starts; every failing stage writes its error code into it.
        /// </summary>
        private CompileErrorInfo m_compileErr;
        private Compiler.delgCompileErrEventHandler evh_CompileErr;
        private Compiler.delgSendMessageEventHandler m_evhSendMessageToEditor;
        /// <summary>
        /// Single worker; StartCompileThread refuses to start another one while this one is alive.
        /// </summary>
        private System.Threading.Thread m_compileThread;
        private NX_Fit_Lib.Data.FlowBinData[] m_flowBinData;
        private NX_Fit_Lib.Data.FlowTaskData[] m_flowTaskData;
        private ExpressionConverter.INEpression.Parser m_expParser;
        private System.Collections.Generic.Dictionary<ExpressionConverter.ExpTokenKind, NX_Fit_Lib.Data.StepSt.OP_DATA> m_OP_Dic;
        private bool m_flowChartEditor_Visible;
        private NX_Fit_Lib.Timer.LTimer m_ltimer_cmplBeforeProc;
        private NX_Fit_Lib.Timer.LTimer m_ltimer_cmplErr;
        private NX_Fit_Lib.Timer.LTimer m_ltimer_cmplOkEnd;
        private string m_projectFolder;
        private System.Collections.Generic.List<uint>[] m_adrList;
        private NX2K_Project_Navigator.Log.LogMessage m_logMessage;
        private Compiler.STATE m_state;
        /// <summary>
        /// Handed to TaskBinaryWriter.SetStepIDList near the end of Compile.
        /// </summary>
        private uint[][][] m_stepIDList;
        /// <summary>
        /// Handed to TaskBinaryWriter.SetStepData as the step data to be written.
        /// </summary>
        private System.Collections.Generic.List<NX_Fit_Lib.Data.StepSt>[] m_stepSt_Unit;
        /// <summary>
        /// Replaced with empty lists at the start of every Optimize, so entries never carry over
        /// from one compile to the next.
        /// </summary>
        private System.Collections.Generic.List<Compiler.UM_INFO> m_umInfo;
        private System.Collections.Generic.List<Compiler.UT_INFO> m_utInfo;
        private System.Collections.Generic.List<Compiler.USM_INFO> m_usmInfo;
        public event EventHandler evh_Show_FlowChartEditor;

        public event EventHandler evh_Show_FlowChartEditor_Merge;

        /// <summary>
        /// Add and remove are synchronized on the instance, so concurrent subscriptions cannot lose
        /// each other's delegate; the constructor assigns the backing field directly instead.
        /// </summary>
        private event Compiler.delgSendMessageEventHandler evh_SendMessageToEditor
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_evhSendMessageToEditor = (Compiler.delgSendMessageEventHandler)Delegate.Combine(this.m_evhSendMessageToEditor, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_evhSendMessageToEditor = (Compiler.delgSendMessageEventHandler)Delegate.Remove(this.m_evhSendMessageToEditor, value);
            }
        }

        /// <summary>
        /// Leaves every field null, so members that use the log, such as GetMessage and
        /// MessageCounter, throw NullReferenceException on an instance built this way.
        /// </summary>
        [Obsolete("通常は使わないでください。")]
        public Compiler()
        {
        }

        /// <summary>
        /// The supplied handler becomes the initial editor message delegate. m_state and all three
        /// step machines start in STANDBY, so the pre-compile step does nothing until StartCompile
        /// is called; InitExprParser runs last, after the other fields are set.
        /// </summary>
        public Compiler(Compiler.delgSendMessageEventHandler evhSendMessage)
        {
            this.m_cmplInitData = new NX2K_Project_Navigator.BoardInformation.CompileInitData();
            this.m_state = Compiler.STATE.STANDBY;
            this.m_evhSendMessageToEditor = evhSendMessage;
            this.m_ltimer_cmplBeforeProc = new NX_Fit_Lib.Timer.LTimer();
            this.m_ltimer_cmplOkEnd = new NX_Fit_Lib.Timer.LTimer();
            this.m_ltimer_cmplErr = new NX_Fit_Lib.Timer.LTimer();
            this.m_logMessage = new NX2K_Project_Navigator.Log.LogMessage();
            this.m_cmplBeforeProcStep = Compiler.COMPILE_BEFORE_PROC_STEP.STANDBY;
            this.m_cmplOkEndStep = Compiler.COMPILE_OK_END_STEP.STANDBY;
            this.m_cmplErrStep = Compiler.COMPILE_ERROR_STEP.STANDBY;
            this.InitExprParser();
        }

        /// <summary>
        /// Returns 1 when no flow reaches itself through call steps and 0 otherwise. Each task is
        /// the root of its own depth-first walk; a successful walk leaves the shared set empty
        /// again, so one set serves every root. The first cycle found stops the check, and the
        /// error is tagged with the root task's FlowTaskID, not with the task where the loop
        /// closes. An empty task list passes.
        /// </summary>
        private int CheckRecursion()
        {
            System.Collections.Generic.HashSet<int> checkset = new System.Collections.Generic.HashSet<int>();
            if (this.m_flowTaskData.Length == 0)
            {
                return 1;
            }
            for (int i = 0; i < this.m_flowTaskData.Length; i++)
            {
                if (!this.CheckRecursionRecursion(ref checkset, i))
                {
                    this.m_compileErr.SetErrInfo(this.m_flowTaskData[i].FlowTaskID, 0, CompileErrorInfo.COMPILE_ERROR.CIRCULAR_REFERENCE_OCCURS, new object[0]);
                    return 0;
                }
            }
            return 1;
        }

        /// <summary>
        /// Depth-first walk in which checkset holds the tasks on the current call path. Steps whose
        /// PartsNo is 0x6a name another flow in Param[0].DataVal, and that flow is followed
        /// recursively. Example: A calls B and B calls A; the walk adds A, then B, then fails to
        /// add A a second time and returns false all the way up.
        /// </summary>
        private bool CheckRecursionRecursion(ref System.Collections.Generic.HashSet<int> checkset, int TaskNo)
        {
            int taskNoFromName = this.GetTaskNoFromName(this.m_flowTaskData[TaskNo].FlowName);
            if (!checkset.Add(taskNoFromName))
            {
                return false;
            }
            foreach (NX_Fit_Lib.Data.StepData data in this.m_flowTaskData[TaskNo].Step)
            {
                if (data.PartsNo == 0x6a)
                {
                    int num = this.GetTaskNoFromName(data.Param[0].DataVal);
                    if (!this.CheckRecursionRecursion(ref checkset, num))
                    {
                        return false;
                    }
                }
            }
            // Removing the task on the way back lets a flow be reached along separate paths, such
            // as A calling B and C where both call D, without being counted as a cycle.
            checkset.Remove(taskNoFromName);
            return true;
        }

        /// <summary>
        /// Returns 1 after starting the worker and posting the start message, or 0 with no side
        /// effects when a previous compile thread is still running. The worker runs at below-normal
        /// priority.
        /// </summary>
        private int StartCompileThread()
        {
            int num = 1;
            if ((this.m_compileThread == null) || !this.m_compileThread.IsAlive)
            {
                this.m_compileThread = new Thread(new ThreadStart(this.Compile));
                this.m_compileThread.Priority = ThreadPriority.BelowNormal;
                this.m_compileThread.Start();
                this.SetMessage("プログラムチェック開始");
            }
            else
            {
                num = 0;
            }
            return num;
        }

        /// <summary>
        /// Linear search using case-sensitive ordinal string comparison; returns the index of the
        /// first task whose FlowName matches, or -1. FlowName comes from the .output file name, so
        /// the index follows the file order used by ReadFlowFile.
        /// </summary>
        private int GetTaskNoFromName(string taskName)
        {
            for (int i = 0; i < this.m_flowTaskData.Length; i++)
            {
                if (taskName == this.m_flowTaskData[i].FlowName)
                {
                    return i;
                }
            }
            return -1;
        }

        public void GetMessage(out string message, out Color color)
        {
            this.m_logMessage.GetMessage(out message, out color);
        }

        /// <summary>
        /// Same read as the overload above, with the colour dropped.
        /// </summary>
        public string GetMessage()
        {
            string str;
            Color color;
            this.m_logMessage.GetMessage(out str, out color);
            return str;
        }

        public void Init()
        {
        }

        /// <summary>
        /// Replaces m_cmplInitData and lets InitBinaryReader fill it by reference from the project
        /// folder; returns 0 when ReadInitDataFile reports 0, and 1 otherwise.
        /// </summary>
        private int initDataRead()
        {
            this.m_cmplInitData = new NX2K_Project_Navigator.BoardInformation.CompileInitData();
            NX2K_Project_Navigator.FileIO.InitBinaryReader reader = new NX2K_Project_Navigator.FileIO.InitBinaryReader(ref this.m_cmplInitData);
            if (reader.ReadInitDataFile(this.m_projectFolder) == 0)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Body of the compile thread. The stages run in order, each one only if every earlier
        /// stage succeeded: init data, flow files, flowchart check, recursion check, optimization,
        /// binary data build, the two XML files, the UM, USM and UT info files and finally the task
        /// binary. Stages that return 0 record their own error, while the write stages record
        /// theirs here. The final outcome is read from m_compileErr, not from flag.
        /// </summary>
        private void Compile()
        {
            this.m_compileErr = new CompileErrorInfo();
            this.m_cmplInitData = new NX2K_Project_Navigator.BoardInformation.CompileInitData();
            bool flag = true;
            if (this.initDataRead() == 0)
            {
                this.m_compileErr.SetErrInfo(null, 0, CompileErrorInfo.COMPILE_ERROR.READ_INIT_DATA, new object[0]);
                flag = false;
            }
            else
            {
                flag = this.ReadFlowFile() != 0;
                if (flag)
                {
                    flag = this.CheckFlowChart() != 0;
                    if (flag)
                    {
                        flag = this.CheckRecursion() != 0;
                        if (flag)
                        {
                            flag = this.Optimize() != 0;
                            if (flag)
                            {
                                this.CreateFlowBinData();
                                flag = this.WriteFileXmlFlowBinData(this.m_flowBinData) != 0;
                                if (!flag)
                                {
                                    this.m_compileErr.SetErrInfo(null, 0, CompileErrorInfo.COMPILE_ERROR.WRITE_FLOWBIN_XML, new object[0]);
                                }
                                else
                                {
                                    flag = this.WriteFileXmlFlowTaskData(this.m_flowTaskData) != 0;
                                    if (!flag)
                                    {
                                        this.m_compileErr.SetErrInfo(null, 0, CompileErrorInfo.COMPILE_ERROR.WRITE_FLOWTASK_XML, new object[0]);
                                    }
                                    else
                                    {
                                        flag = this.SaveUMInfo() != 0;
                                        if (!flag)
                                        {
                                            this.m_compileErr.SetErrInfo(null, 0, CompileErrorInfo.COMPILE_ERROR.SAVE_UMINFO, new object[0]);
                                        }
                                        else
                                        {
                                            flag = this.SaveUSMInfo() != 0;
                                            if (!flag)
                                            {
                                                this.m_compileErr.SetErrInfo(null, 0, CompileErrorInfo.COMPILE_ERROR.SAVE_USMINFO, new object[0]);
                                            }
                                            else
                                            {
                                                flag = this.SaveUTInfo() != 0;
                                                if (!flag)
                                                {
                                                    this.m_compileErr.SetErrInfo(null, 0, CompileErrorInfo.COMPILE_ERROR.SAVE_UTINFO, new object[0]);
                                                }
                                                else
                                                {
                                                    // The writer is loaded with the step ID list, the
                                                    // task info and the step data in that order, and
                                                    // then WriteTaskData writes into the project folder.
                                                    // A failure in SetStepData and a failure in
                                                    // WriteTaskData both report WRITE_STEPDATA_BIN.
                                                    NX2K_Project_Navigator.FileIO.TaskBinaryWriter writer = new NX2K_Project_Navigator.FileIO.TaskBinaryWriter();
                                                    flag = writer.SetStepIDList(this.m_stepIDList);
                                                    if (!flag)
                                                    {
                                                        this.m_compileErr.SetErrInfo(null, 0, CompileErrorInfo.COMPILE_ERROR.WRITE_STEPIDLIST, new object[0]);
                                                    }
                                                    else
                                                    {
                                                        flag = writer.SetFlowTaskInfo(this.m_flowTaskData);
                                                        if (!flag)
                                                        {
                                                            this.m_compileErr.SetErrInfo(null, 0, CompileErrorInfo.COMPILE_ERROR.WRITE_FLOWTASKINFO, new object[0]);
                                                        }
                                                        else
                                                        {
                                                            flag = writer.SetStepData(this.m_stepSt_Unit);
                                                            if (!flag)
                                                            {
                                                                this.m_compileErr.SetErrInfo(null, 0, CompileErrorInfo.COMPILE_ERROR.WRITE_STEPDATA_BIN, new object[0]);
                                                            }
                                                            else
                                                            {
                                                                flag = writer.WriteTaskData(this.m_projectFolder);
                                                                if (!flag)
                                                                {
                                                                    this.m_compileErr.SetErrInfo(null, 0, CompileErrorInfo.COMPILE_ERROR.WRITE_STEPDATA_BIN, new object[0]);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Any error code other than OK posts the failure message and then the error text, both
            // in red, and starts the error handling; otherwise the success message is posted and
            // the OK-end handling starts.
            if (this.m_compileErr.CompileError != CompileErrorInfo.COMPILE_ERROR.OK)
            {
                this.SetMessage("プログラムチェック異常終了", Color.Red);
                this.SetMessage(this.m_compileErr.GetErrString(this.m_compileErr.CompileError), Color.Red);
                this.StartCompileErrorProc();
            }
            else
            {
                this.SetMessage("プログラムチェック正常終了");
                this.StartCompileOkEndProc();
            }
            // The callback receives the error text on success as well, and it runs on the compile
            // thread, so handlers that touch UI must marshal to their own thread.
            if (this.evh_CompileErr != null)
            {
                this.evh_CompileErr(this.m_compileErr.GetErrString(this.m_compileErr.CompileError));
            }
            // Set last, after all messages and callbacks, so a caller polling State sees STANDBY
            // only once the run has been fully reported.
            this.m_state = Compiler.STATE.STANDBY;
        }

        /// <summary>
        /// Plain messages are logged in black.
        /// </summary>
        private void SetMessage(string message)
        {
            this.SetMessage(message, Color.Black);
        }

        private void SetMessage(string message, Color color)
        {
            this.m_logMessage.SetMessage(message, color);
        }

        /// <summary>
        /// Each call advances the pre-compile state machine by one step and then runs the OK-end
        /// and error handling; the caller has to keep calling it for a compile to start and finish.
        /// </summary>
        public void Step()
        {
            this.StartCompileBeforeProc();
            this.CompileOkEndProc();
            this.CompileErrorProc();
        }

        /// <summary>
        /// INPUT_MERGE: if the editor is already shown, compile at once; otherwise, when
        /// FlowChart\input_diff.txt exists, open the editor in update_input_diff mode and start the
        /// timer. INPUT_MERGE_WAIT: compile once the editor is no longer shown; if it stays shown
        /// past 5000 on the timer, give up, log the merge failure and return to STANDBY without
        /// compiling. START_COMPILE launches the thread and goes idle.
        /// </summary>
        private void StartCompileBeforeProc()
        {
            switch (this.m_cmplBeforeProcStep)
            {
                case Compiler.COMPILE_BEFORE_PROC_STEP.INPUT_MERGE:
                    if (this.CheckEditorProc())
                    {
                        this.m_cmplBeforeProcStep = Compiler.COMPILE_BEFORE_PROC_STEP.START_COMPILE;
                        return;
                    }
                    // When no input_diff.txt exists the editor is not opened, so the next step
                    // normally finds it hidden and compiles straight away.
                    if (!string.IsNullOrEmpty(this.ProjectFolder))
                    {
                        string path = this.ProjectFolder + @"\FlowChart\input_diff.txt";
                        if (File.Exists(path))
                        {
                            this.OpenFlowEditor("update_input_diff");
                            this.m_ltimer_cmplBeforeProc.Start();
                        }
                    }
                    this.m_cmplBeforeProcStep = Compiler.COMPILE_BEFORE_PROC_STEP.INPUT_MERGE_WAIT;
                    return;

                case Compiler.COMPILE_BEFORE_PROC_STEP.INPUT_MERGE_WAIT:
                    if (!this.CheckEditorProc())
                    {
                        this.m_cmplBeforeProcStep = Compiler.COMPILE_BEFORE_PROC_STEP.START_COMPILE;
                        return;
                    }
                    if (5000.0 >= this.m_ltimer_cmplBeforeProc.GetLapsedTime())
                    {
                        return;
                    }
                    // Resetting both m_state and the step ends this attempt, and StartCompile has
                    // to be called again.
                    this.m_state = Compiler.STATE.STANDBY;
                    this.m_cmplBeforeProcStep = Compiler.COMPILE_BEFORE_PROC_STEP.STANDBY;
                    this.SetMessage("初期設定データのマージに失敗しました", Color.Red);
                    NX_Fit_Lib.Log.Logger.LogFileWrite("初期設定データのマージに失敗しました");
                    return;

                case Compiler.COMPILE_BEFORE_PROC_STEP.START_COMPILE:
                    this.StartCompileThread();
                    this.m_cmplBeforeProcStep = Compiler.COMPILE_BEFORE_PROC_STEP.STANDBY;
                    return;
            }
        }

        /// <summary>
        /// Only arms the state machine and marks the compiler COMPILING; the work itself starts on
        /// later Step calls. Always returns 1.
        /// </summary>
        public int StartCompile()
        {
            int num = 1;
            this.m_state = Compiler.STATE.COMPILING;
            this.m_cmplBeforeProcStep = Compiler.COMPILE_BEFORE_PROC_STEP.INPUT_MERGE;
            return num;
        }

        /// <summary>
        /// True while the editor (in this process: the navigator's FlowChartEditor_Visible, as
        /// ProjectManager.CheckEditorProc) is shown, whether or not this class started it.
        /// </summary>
        private bool CheckEditorProc()
        {
            bool flag = false;
            if (this.m_flowChartEditor_Visible)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Reads every *.output file in the FlowChart folder into one FlowTaskData per file, in the
        /// order Directory.GetFiles returns them, and names each task after its file. More than
        /// 0x3e8 files fails with OTH_PTASKCTRL_TASKNUM; any exception, including a missing folder
        /// or a flow with no steps, fails with READ_FLOW_TASK.
        /// </summary>
        private int ReadFlowFile()
        {
            int num = 1;
            try
            {
                string[] files = Directory.GetFiles(this.m_projectFolder + @"\FlowChart", "*.output");
                if (files.Length <= 0x3e8)
                {
                    List<NX_Fit_Lib.Data.FlowTaskData> flowTaskData = new List<NX_Fit_Lib.Data.FlowTaskData>();
                    for (int i = 0; i < files.Length; i++)
                    {
                        FileStream input = new FileStream(files[i], FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        NX2K_Project_Navigator.FileIO.FlowchartOutputDataReader reader = new NX2K_Project_Navigator.FileIO.FlowchartOutputDataReader(input);
                        reader.ReadFlowchartData(ref flowTaskData);
                        // Relies on the reader appending exactly one task per file, so that index
                        // i is the task just read.
                        flowTaskData[i].FlowName = System.IO.Path.GetFileNameWithoutExtension(files[i]);
                        input.Close();
                        num = this.SortFlowTaskData(i, ref flowTaskData);
                    }
                    this.m_flowTaskData = flowTaskData.ToArray();
                }
                else
                {
                    this.m_compileErr.SetErrInfo(null, 0, CompileErrorInfo.COMPILE_ERROR.OTH_PTASKCTRL_TASKNUM, new object[0]);
                    num = 0;
                }
            }
            catch
            {
                this.m_compileErr.SetErrInfo(null, 0, CompileErrorInfo.COMPILE_ERROR.READ_FLOW_TASK, new object[0]);
                num = 0;
            }
            return num;
        }

        /// <summary>
        /// Moves the successor of the flow's first step to position 0. Example: steps with IDs 1,
        /// 3, 5, 7, where step 1 has Next_t 5, become 5, 3, 7. Returns 0 with INVALID_FLOW when no
        /// step has the ID given in Next_t, reporting step 0, or when the new first step has
        /// PartsNo 999, reporting its StepID.
        /// </summary>
        private int SortFlowTaskData(int index, ref List<NX_Fit_Lib.Data.FlowTaskData> flowTaskData)
        {
            List<NX_Fit_Lib.Data.StepData> step = flowTaskData[index].Step;
            int nextStepID = step[0].Next_t;
            int item = -1;
            for (int i = 0; i < step.Count; i++)
            {
                if (nextStepID == step[i].StepID)
                {
                    item = i;
                    break;
                }
            }
            if (item != -1)
            {
                // The successor is removed before index 0 so that the index in item still points
                // at it; removing index 0 first would shift it down by one.
                NX_Fit_Lib.Data.StepData data = step[item];
                step.RemoveAt(item);
                step.RemoveAt(0);
                step.Insert(0, data);
                if (step[0].PartsNo == 999)
                {
                    this.m_compileErr.SetErrInfo(flowTaskData[index].FlowTaskID, step[0].StepID, CompileErrorInfo.COMPILE_ERROR.INVALID_FLOW, new object[0]);
                    return 0;
                }
                return 1;
            }
            this.m_compileErr.SetErrInfo(flowTaskData[index].FlowTaskID, 0, CompileErrorInfo.COMPILE_ERROR.INVALID_FLOW, new object[0]);
            return 0;
        }

        /// <summary>
        /// Creates one FlowBinData per task, copies the header fields, clones the FlowTaskID array
        /// so the binary data holds its own array, and sizes StepSt to the step count.
        /// SetStringDataParam converts each step and stops at the first failure. Only after that do
        /// UT_Optimize, RestParts_Optimize and SetJumpStep run, in that order, and SetStepDataAdr
        /// runs only if SetJumpStep succeeds. Returns 1 on success and 0 otherwise.
        /// </summary>
        private int Optimize()
        {
            int num = 1;
            bool flag = true;
            this.m_umInfo = new List<Compiler.UM_INFO>();
            this.m_usmInfo = new List<Compiler.USM_INFO>();
            this.m_utInfo = new List<Compiler.UT_INFO>();
            this.m_flowBinData = new NX_Fit_Lib.Data.FlowBinData[this.m_flowTaskData.Length];
            for (int i = 0; i < this.m_flowTaskData.Length; i++)
            {
                this.m_flowBinData[i] = new NX_Fit_Lib.Data.FlowBinData();
                this.m_flowBinData[i].FlowName = this.m_flowTaskData[i].FlowName;
                this.m_flowBinData[i].TaskKind = this.m_flowTaskData[i].TaskKind;
                this.m_flowBinData[i].InitState = this.m_flowTaskData[i].InitState;
                this.m_flowBinData[i].EmgState = this.m_flowTaskData[i].EmgState;
                this.m_flowBinData[i].StepSt = new NX_Fit_Lib.Data.StepSt[this.m_flowTaskData[i].Step.Count];
                this.m_flowBinData[i].FlowTaskID = (uint[])this.m_flowTaskData[i].FlowTaskID.Clone();
                for (int j = 0; j < this.m_flowTaskData[i].Step.Count; j++)
                {
                    flag = this.SetStringDataParam(i, j) != 0;
                    if (!flag)
                    {
                        break;
                    }
                }
                if (!flag)
                {
                    break;
                }
            }
            if (flag)
            {
                this.UT_Optimize();
                this.RestParts_Optimize();
                flag = this.SetJumpStep() != 0;
                if (flag)
                {
                    this.SetStepDataAdr();
                }
            }
            if (!flag)
            {
                num = 0;
            }
            return num;
        }

        /// <summary>
        /// Returns the internal array itself, so callers see the compiler's task data and can
        /// change it; it is null until a ReadFlowFile run completes.
        /// </summary>
        public NX_Fit_Lib.Data.FlowTaskData[] FlowTaskData
        {
            get
            {
                return this.m_flowTaskData;
            }
        }

        /// <summary>
        /// Null until the first Compile run starts, and replaced at the start of each later run.
        /// </summary>
        public CompileErrorInfo CompileError
        {
            get
            {
                return this.m_compileErr;
            }
        }

        public Compiler.delgCompileErrEventHandler Evh_CompileErr
        {
            get
            {
                return this.evh_CompileErr;
            }
            set
            {
                this.evh_CompileErr = value;
            }
        }

        /// <summary>
        /// CheckEditorProc reads this flag, so the pre-compile steps treat the editor as shown or
        /// closed according to whatever was last set here.
        /// </summary>
        public bool FlowChartEditor_Visible
        {
            get
            {
                return this.m_flowChartEditor_Visible;
            }
            set
            {
                this.m_flowChartEditor_Visible = value;
            }
        }

        public int MessageCounter
        {
            get
            {
                return this.m_logMessage.MessageCounter;
            }
        }

        /// <summary>
        /// Root folder for the init data, the flow files and all outputs. StartCompileBeforeProc
        /// skips the input_diff check when it is null or empty, but the compile stages use it
        /// without checking.
        /// </summary>
        public string ProjectFolder
        {
            get
            {
                return this.m_projectFolder;
            }
            set
            {
                this.m_projectFolder = value;
            }
        }

        /// <summary>
        /// COMPILING from StartCompile until the compile thread finishes or the merge wait times
        /// out; STANDBY otherwise.
        /// </summary>
        public Compiler.STATE State
        {
            get
            {
                return this.m_state;
            }
        }
    }
}
