/*
 * Validates a flow chart of tasks and steps held in m_flowTaskData, and writes binary data to .bin
 * files under the project folder. CheckFlowChart walks each task, checks its task-level settings,
 * then passes it to CheckFlowStep. CheckFlowStep checks step numbers and jump targets and hands
 * each step to CheckFlowStepParam. That method chains per-category checkers, and each switches on
 * the step's PartsNo to a per-part checker. Every check returns 1 for success and 0 for failure; a
 * failure reports a code through m_compileErr.SetErrInfo and ends the walk. CreateParamBinData
 * copies argument records out of m_flowBinData, and the two WriteFileBinData overloads replace a
 * subfolder of m_projectFolder with fresh files.
 */
using System;

namespace NX2K_Project_Navigator
{
    public partial class Compiler
    {
        /// <summary>
        /// Builds the argument array of stepSt from the binary step already held at
        /// m_flowBinData[taskIndex].StepSt[stepIndex]. It makes a new TypeBaseSt array the size of
        /// the source's, replacing whatever array stepSt held, and assigns six fields per element:
        /// datatype, unitID, boardID, strLeaveCount, data and memSize. stepSt is passed by ref, so
        /// the new array lands in the caller's variable. A source with zero arguments gives an
        /// empty array. Both indexes must be valid for m_flowBinData, which must already hold this
        /// step.
        /// </summary>
        private void CreateParamBinData(int taskIndex, int stepIndex, ref NX_Fit_Lib.Data.StepSt stepSt)
        {
            //引数を取得
            int count = m_flowBinData[taskIndex].StepSt[stepIndex].unionCmd.typebaseIdx.Length;
            // The count is taken from the source step, so the target ends up with exactly as many
            // entries as the source.
            stepSt.unionCmd.typebaseIdx = new NX_Fit_Lib.Data.TypeBaseSt[count];
            //バイナリ化していく
            for (int i = 0; i < count; i++)
            {
                // Each entry is created before its fields are set, so the fields fill a new
                // TypeBaseSt rather than the source element being stored directly.
                stepSt.unionCmd.typebaseIdx[i] = new NX_Fit_Lib.Data.TypeBaseSt();
                //TYPEBASE構造体
                stepSt.unionCmd.typebaseIdx[i].datatype = m_flowBinData[taskIndex].StepSt[stepIndex].unionCmd.typebaseIdx[i].datatype;
                stepSt.unionCmd.typebaseIdx[i].unitID = m_flowBinData[taskIndex].StepSt[stepIndex].unionCmd.typebaseIdx[i].unitID;
                stepSt.unionCmd.typebaseIdx[i].boardID = m_flowBinData[taskIndex].StepSt[stepIndex].unionCmd.typebaseIdx[i].boardID;
                stepSt.unionCmd.typebaseIdx[i].strLeaveCount = m_flowBinData[taskIndex].StepSt[stepIndex].unionCmd.typebaseIdx[i].strLeaveCount;
                stepSt.unionCmd.typebaseIdx[i].data = m_flowBinData[taskIndex].StepSt[stepIndex].unionCmd.typebaseIdx[i].data;
                stepSt.unionCmd.typebaseIdx[i].memSize = m_flowBinData[taskIndex].StepSt[stepIndex].unionCmd.typebaseIdx[i].memSize;
            }
            return;
        }
        /// <summary>
        /// Writes each element of binData to its own file in m_projectFolder\folderName and returns
        /// 1, or 0 if any step throws. The folder is first deleted with all its contents and then
        /// recreated, so afterwards it holds only this call's files. Each name is fileName plus a
        /// two-digit 1-based index plus .bin. With fileName "TASK" and three elements the files are
        /// TASK01.bin, TASK02.bin and TASK03.bin, and a hundredth element would get 100. An empty
        /// binData leaves an empty folder.
        /// </summary>
        private int WriteFileBinData(byte[][] binData, string folderName, string fileName)
        {
            // err starts at 1 and is set to 0 only in the catch block.
            int err = 1;
            System.IO.FileStream fs;
            // The path is joined with a literal backslash, a Windows-style separator.
            string folderpath = m_projectFolder + "\\" + folderName;
            try
            {
                //第2階層フォルダがあれば削除
                if (System.IO.Directory.Exists(folderpath))
                {
                    // The recursive flag (true) removes the files and subfolders as well. Without
                    // it, Delete throws on a non-empty folder and the method would return 0.
                    System.IO.Directory.Delete(folderpath, true);
                }
                //フォルダ作成
                System.IO.Directory.CreateDirectory(folderpath);

                for (int i = 0; i < binData.Length; i++)
                {
                    //ファイル作成
                    fs = new System.IO.FileStream(folderpath + "\\" + fileName + (i + 1).ToString("00") + ".bin", System.IO.FileMode.Create);
                    //タスクバイナリデータ書込
                    fs.Write(binData[i], 0, binData[i].Length);
                    //ファイルクローズ
                    fs.Close();
                }
            }
            catch
            {
                // After a failure, files written before the exception stay in the folder. If the
                // delete or create step failed, the folder may be missing or still hold old files.
                err = 0;
            }
            return err;
        }
        /// <summary>
        /// Single-buffer overload that deletes and recreates m_projectFolder\folderName in the same
        /// way. It then writes all of binData to one file named fileName + ".bin", with no index.
        /// Returns 1 on success and 0 if deleting, creating or writing throws.
        /// </summary>
        private int WriteFileBinData(byte[] binData, string folderName, string fileName)
        {
            int err = 1;
            System.IO.FileStream fs;
            string folderpath = m_projectFolder + "\\" + folderName;
            try
            {
                //第2階層フォルダがあれば削除
                if (System.IO.Directory.Exists(folderpath))
                {
                    // Removing the folder first means no file from an earlier run, such as indexed
                    // files left by the array overload, survives beside the new file.
                    System.IO.Directory.Delete(folderpath, true);
                }
                //フォルダ作成
                System.IO.Directory.CreateDirectory(folderpath);
                //ファイル作成
                fs = new System.IO.FileStream(folderpath + "\\" + fileName + ".bin", System.IO.FileMode.Create);
                //タスクバイナリデータ書込
                fs.Write(binData, 0, binData.Length);
                //ファイルクローズ
                fs.Close();
            }
            catch
            {
                err = 0;
            }
            return err;
        }

        /// <summary>
        /// フローチャートの設定値をチェック
        /// </summary>
        /// <returns>1:正常終了, 0:異常</returns>
        private int CheckFlowChart()
        {
            // Tasks are checked in order. status keeps the last check result, so a break leaves it
            // at 0, and the test after the loop turns it into the return value. With no tasks the
            // loop does not run and the method returns 1.
            int err = 1, status = 1;

            for (int i = 0; i < m_flowTaskData.Length; i++)
            {
                // タスク区分のチェック
                status = CheckRange(m_flowTaskData[i].TaskKind, 0, 2);
                // TaskKind must be 0, 1 or 2. For example, TaskKind 3 gives CheckRange(3, 0, 2) =
                // 0 because 2 < 3. The error is reported with step ID 0 because it concerns the
                // task as a whole, and the task's steps are then not checked.
                if (status == 0)
                {
                    m_compileErr.SetErrInfo(m_flowTaskData[i].FlowTaskID, 0, CompileErrorInfo.COMPILE_ERROR.TASK_KIND,
                        m_flowTaskData[i].FlowName);
                    break;
                }
                else if (m_flowTaskData[i].TaskKind == 0)
                {
                    // 初期化状態のチェック
                    status = CheckRange(m_flowTaskData[i].InitState, 0, 1);
                    // These two states are checked only for tasks of kind 0, and each must be 0 or
                    // 1.
                    if (status == 0)
                    {
                        m_compileErr.SetErrInfo(m_flowTaskData[i].FlowTaskID, 0, CompileErrorInfo.COMPILE_ERROR.INIT_STATE,
                                                 m_flowTaskData[i].FlowName);
                        break;
                    }

                    // 非常停止状態のチェック
                    status = CheckRange(m_flowTaskData[i].EmgState, 0, 1);
                    if (status == 0)
                    {
                        // Reported like the initial state, with EMG_STATE as the code.
                        m_compileErr.SetErrInfo(m_flowTaskData[i].FlowTaskID, 0, CompileErrorInfo.COMPILE_ERROR.EMG_STATE,
                                                 m_flowTaskData[i].FlowName);
                        break;
                    }
                }

                // フローステップのチェック
                status = CheckFlowStep(i);
                // Steps are checked only after the task-level fields pass. CheckFlowStep and the
                // checkers below it report their own errors, so no SetErrInfo call is made here.
                if (status == 0)
                {
                    break;
                }
            }

            if (status == 0)
            {
                err = 0;
            }

            return err;
        }

        /// <summary>
        /// 値の範囲チェック
        /// </summary>
        /// <param name="data">チェック対象</param>
        /// <param name="min">チェック範囲の最小値</param>
        /// <param name="max">チェック範囲の最大値</param>
        /// <returns>1:正常, 0:異常</returns>
        private int CheckRange(double data, double min, double max)
        {
            // The range is inclusive on both ends, so data passes when min <= data <= max. For
            // example, CheckRange(1, 0, 1) = 1 but CheckRange(1.5, 0, 1) = 0. Int arguments widen
            // to double exactly, so integer callers compare without rounding. A NaN data value
            // makes both comparisons false and so returns 1.
            int err = 1;

            if ((data < min) || (max < data))
            {
                err = 0;
            }

            return err;
        }

        /// <summary>
        /// フローステップの設定値をチェック
        /// </summary>
        /// <param name="taskIndex">チェック対象のタスクINDEX</param>
        /// <returns>1:正常終了, 0:異常</returns>
        private int CheckFlowStep(int taskIndex)
        {
            // Checks each step of one task in list order and stops at the first failing one.
            // status holds the last result and becomes the return value. A task with no steps
            // returns 1.
            int err = 1, status = 1;

            for (int i = 0; i < m_flowTaskData[taskIndex].Step.Count; i++)
            {
                // ステップNoのチェック
                status = CheckRange(m_flowTaskData[taskIndex].Step[i].StepID, 0, 65535);
                // StepID must fit 0..65535. This error also passes the list index i, which the
                // other step errors here do not.
                if (status == 0)
                {
                    m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[i].StepID,
                        CompileErrorInfo.COMPILE_ERROR.STEP_ID, m_flowTaskData[taskIndex].FlowName, i);
                    break;
                }

                // END以外のステップの場合
                if (m_flowTaskData[taskIndex].Step[i].PartsNo != (int)NX_Fit_Lib.Data.StepData.PARTS_NO.END)
                {
                    // 成功時ＮＧｏのチェック
                    status = CheckRange(m_flowTaskData[taskIndex].Step[i].Next_t, 0, 65535);
                    // An END step has no successor, so its jump targets are skipped. For every
                    // other step, the success target Next_t must be a step number in 0..65535.
                    if (status == 0)
                    {
                        m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[i].StepID,
                            CompileErrorInfo.COMPILE_ERROR.JUMP_STEP, m_flowTaskData[taskIndex].FlowName);
                        break;
                    }

                    // IFステップの場合
                    if (m_flowTaskData[taskIndex].Step[i].GetPartsKind() == NX_Fit_Lib.Data.StepData.PARTS_KIND.JUDGE)
                    {
                        // 失敗時ＮＧｏのチェック
                        status = CheckRange(m_flowTaskData[taskIndex].Step[i].Next_f, 0, 65535);
                        // Only JUDGE-kind steps branch, so only they have a failure target Next_f.
                        // It is held to the same range and reported with the same JUMP_STEP code
                        // as Next_t.
                        if (status == 0)
                        {
                            m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[i].StepID,
                                CompileErrorInfo.COMPILE_ERROR.JUMP_STEP, m_flowTaskData[taskIndex].FlowName);
                            break;
                        }
                    }
                }

                //フローステップのパラメータの設定値をチェック
                status = CheckFlowStepParam(taskIndex, i);
                // Parameters are checked for END steps too, after the jump checks.
                if (status == 0)
                {
                    break;
                }
            }

            if (status == 0)
            {
                err = 0;
            }

            return err;
        }

        /// <summary>
        /// フローステップの設定値をチェック
        /// </summary>
        /// <param name="stepIndex">チェック対象のステップINDEX</param>
        /// <returns>1:正常終了, 0:異常</returns>
        private int CheckFlowStepParam(int taskIndex, int stepIndex)
        {
            // err starts at 0 and becomes 1 only when all seven category checkers return nonzero,
            // in the order IO, Axis, AD, DA, Cnt, Calc, Other. The nesting stops at the first
            // checker that returns 0. The IO and Axis checkers return 1 for parts outside their
            // switch, so for those two only the checker that owns the part can fail the step.
            int err = 0, status = 1;

            // IO Functionのパラメータをチェック
            status = CheckFlowStepParam_IO(taskIndex, stepIndex);
            if (status != 0)
            {
                // AXIS Functionのパラメータをチェック
                status = CheckFlowStepParam_Axis(taskIndex, stepIndex);
                if (status != 0)
                {
                    // AD Functionのパラメータをチェック
                    status = CheckFlowStepParam_AD(taskIndex, stepIndex);
                    if (status != 0)
                    {
                        // DA Functionのパラメータをチェック
                        status = CheckFlowStepParam_DA(taskIndex, stepIndex);
                        if (status != 0)
                        {
                            // Cnt Functionのパラメータをチェック
                            status = CheckFlowStepParam_Cnt(taskIndex, stepIndex);
                            if (status != 0)
                            {
                                // Calc Functionのパラメータをチェック
                                status = CheckFlowStepParam_Calc(taskIndex, stepIndex);
                                if (status != 0)
                                {
                                    // Other Functionのパラメータをチェック
                                    status = CheckFlowStepParam_Other(taskIndex, stepIndex);
                                    if (status != 0)
                                    {
                                        err = 1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return err;
        }

        /// <summary>
        /// IO Functionのパラメータをチェック
        /// </summary>
        /// <param name="taskIndex">チェック対象のタスクINDEX</param>
        /// <param name="stepIndex">チェック対象のステップINDEX</param>
        /// <returns>1:正常終了, 0:異常</returns>
        private int CheckFlowStepParam_IO(int taskIndex, int stepIndex)
        {
            // Dispatches IO parts on PartsNo. A PartsNo outside these eight cases leaves status at
            // 1, so the step passes this stage and is left to the later checkers.
            int err = 1, status = 1;

            switch (m_flowTaskData[taskIndex].Step[stepIndex].PartsNo)
            {
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_BIT_OUT:
                    status = CheckFlowStepParam_IO_pBitOut(taskIndex, stepIndex);
                    break;
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_PORT_OUT:
                    status = CheckFlowStepParam_IO_pPortOut(taskIndex, stepIndex);
                    break;
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_BLINK_OUT:
                    status = CheckFlowStepParam_IO_pBlinkOut(taskIndex, stepIndex);
                    break;
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_GET_PORT_IN:
                    status = CheckFlowStepParam_IO_pGetPortIn(taskIndex, stepIndex);
                    break;
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_GET_PORT_OUT:
                    status = CheckFlowStepParam_IO_pGetPortOut(taskIndex, stepIndex);
                    break;
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.J_BIT_IN:
                    status = CheckFlowStepParam_IO_jBitIn(taskIndex, stepIndex);
                    break;
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.J_BIT_OUT:
                    status = CheckFlowStepParam_IO_jBitOut(taskIndex, stepIndex);
                    break;
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.J_BRINK_STATUS:
                    status = CheckFlowStepParam_IO_jBrinkStatus(taskIndex, stepIndex);
                    break;
            }

            if (status == 0)
            {
                err = 0;
            }
            return err;
        }

        /// <summary>
        /// IO Functionのパラメータ(汎用出力変数)をチェック
        /// </summary>
        /// <param name="taskIndex">チェック対象のタスクINDEX</param>
        /// <param name="stepIndex">チェック対象のステップINDEX</param>
        /// <returns>1:正常終了, 0:異常</returns>
        private int CheckFlowStepParam_IO_pBitOut(int taskIndex, int stepIndex)
        {
            // Param[1] holds the output state. It is checked only when its DataKind is 0, a value
            // written in the step, and other kinds pass unchecked. The text must parse as an Int32
            // and be 0 or 1. "1" passes, "2" parses but fails the range, and "abc" fails to parse.
            int err = 1, tmp;
            bool b;

            // 出力状態 が ステップ出力値の場合
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == 0)
            {
                b = Int32.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out tmp);
                // ON/OFF チェック
                err = CheckRange(tmp, 0, 1);
                // Both tests are needed. A failed TryParse leaves tmp at 0, which is in range, so
                // only !b catches text such as "abc" or "1.0".
                if ((err == 0) || (!b))
                {
                    m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.IO_PBITOUT_OUTPUT_STATE);
                    // Returns 0 directly instead of through err, because err can still be 1 when
                    // only the parse failed.
                    return 0;
                }
            }

            return err;
        }

        /// <summary>
        /// IO Functionのパラメータ(ポート出力変数)をチェック
        /// </summary>
        /// <param name="taskIndex">チェック対象のタスクINDEX</param>
        /// <param name="stepIndex">チェック対象のステップINDEX</param>
        /// <returns>1:正常終了, 0:異常</returns>
        private int CheckFlowStepParam_IO_pPortOut(int taskIndex, int stepIndex)
        {
            // Param[1] here is a whole port value. When DataKind is 0, the text goes through
            // ConvertNumeric to a double, which must lie in 0..65535. So 65535 passes, while 65536
            // or -1 fails.
            int err = 1;
            double tmp;
            bool bRet;

            // 出力状態 が ステップ出力値の場合
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == 0)
            {
                bRet = ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out tmp);
                // 値チェック
                err = CheckRange(tmp, 0, 65535);
                // The error fires when the range check fails or when ConvertNumeric returns false.
                if ((err == 0) | (!bRet))
                {
                    m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.IO_PPORTOUT_VAL);
                    return 0;
                }
            }

            return err;
        }

        /// <summary>
        /// Checks three literal parameters in order and reports only the first failure. Param[1] is
        /// the output state, which must be an Int32 of 0 or 1. Param[2] is the on time and Param[3]
        /// the off time, each numeric in 0..2147483647. A parameter whose DataKind is not 0 is
        /// skipped.
        /// </summary>
        private int CheckFlowStepParam_IO_pBlinkOut(int taskIndex, int stepIndex)
        {
            int err = 1, itmp;
            double tmp;
            bool bRet;

            // 出力状態 が ステップ出力値の場合
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == 0)
            {
                // The state goes through Int32.TryParse, so text such as "1.0" fails. The two
                // times go through ConvertNumeric into a double.
                bRet = Int32.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out itmp);
                // 値チェック
                err = CheckRange(itmp, 0, 1);
                if ((err == 0) | (!bRet))
                {
                    m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.IO_PBLINKOUT_STATE);
                    return 0;
                }
            }
            // 出力時間 が ステップ出力値の場合
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[2].DataKind == 0)
            {
                bRet = ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[2].DataVal, out tmp);
                // 値チェック
                err = CheckRange(tmp, 0, 2147483647);
                // 0 is an allowed time, while 2147483648 is above the bound and fails.
                if ((err == 0) | (!bRet))
                {
                    m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.IO_PBLINKOUT_ONTIME);
                    return 0;
                }
            }
            // 消灯時間 が ステップ出力値の場合
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[3].DataKind == 0)
            {
                bRet = ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[3].DataVal, out tmp);
                // 値チェック
                err = CheckRange(tmp, 0, 2147483647);
                if ((err == 0) | (!bRet))
                {
                    m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.IO_PBLINKOUT_OFFTIME);
                    return 0;
                }
            }
            // If no parameter is literal, err keeps its starting 1. Otherwise it holds the last
            // passing range result, which is also 1.
            return err;
        }

        /// <summary>
        /// No parameter rule is applied for this part; it returns 1.
        /// </summary>
        private int CheckFlowStepParam_IO_pGetPortIn(int taskIndex, int stepIndex)
        {
            int err = 1;

            return err;
        }

        /// <summary>
        /// No parameter rule is applied for this part; it returns 1.
        /// </summary>
        private int CheckFlowStepParam_IO_pGetPortOut(int taskIndex, int stepIndex)
        {
            int err = 1;

            return err;
        }

        /// <summary>
        /// IO Functionのパラメータ(汎用入力ビット)をチェック
        /// </summary>
        /// <param name="taskIndex">チェック対象のタスクINDEX</param>
        /// <param name="stepIndex">チェック対象のステップINDEX</param>
        /// <returns>1:正常終了, 0:異常</returns>
        private int CheckFlowStepParam_IO_jBitIn(int taskIndex, int stepIndex)
        {
            // Applies the pBitOut rule to Param[1]. When DataKind is 0, the value must parse as an
            // Int32 and be 0 or 1, and failure is reported as IO_JBITIN_STATE.
            int err = 1, tmp;
            bool b;

            // 出力状態 が ステップ出力値の場合
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == 0)
            {
                b = Int32.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out tmp);
                // The range check runs before the parse result is looked at. After a failed parse
                // tmp is 0, so it is the combined test below that catches it.
                err = CheckRange(tmp, 0, 1);
                // ON/OFF チェック
                if ((err == 0) || (!b))
                {
                    m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.IO_JBITIN_STATE);
                    return 0;
                }
            }

            return err;
        }

        /// <summary>
        /// IO Functionのパラメータ(汎用出力ビット)をチェック
        /// </summary>
        /// <param name="taskIndex">チェック対象のタスクINDEX</param>
        /// <param name="stepIndex">チェック対象のステップINDEX</param>
        /// <returns>1:正常終了, 0:異常</returns>
        private int CheckFlowStepParam_IO_jBitOut(int taskIndex, int stepIndex)
        {
            // The same literal 0-or-1 rule on Param[1], reported with IO_JBITOUT_STATE.
            int err = 1, tmp;
            bool b;

            // 出力状態 が ステップ出力値の場合
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == 0)
            {
                b = Int32.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out tmp);
                err = CheckRange(tmp, 0, 1);
                // ON/OFF チェック
                if ((err == 0) || (!b))
                {
                    m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.IO_JBITOUT_STATE);
                    return 0;
                }
            }

            return err;
        }

        /// <summary>
        /// IO Functionのパラメータ(ブリンクアウトステータス)をチェック
        /// </summary>
        /// <param name="taskIndex">チェック対象のタスクINDEX</param>
        /// <param name="stepIndex">チェック対象のステップINDEX</param>
        /// <returns>1:正常終了, 0:異常</returns>
        private int CheckFlowStepParam_IO_jBrinkStatus(int taskIndex, int stepIndex)
        {
            // The same literal 0-or-1 rule on Param[1] as the bit checkers above. A failure is
            // reported with the IO_JBITOUT_STATE code.
            int err = 1, tmp;
            bool b;

            // 出力状態 が ステップ出力値の場合
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == 0)
            {
                b = Int32.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out tmp);
                err = CheckRange(tmp, 0, 1);
                // ON/OFF チェック
                if ((err == 0) || (!b))
                {
                    m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.IO_JBITOUT_STATE);
                    return 0;
                }
            }

            return err;
        }

        /// <summary>
        /// AXIS Functionのパラメータをチェック
        /// </summary>
        /// <param name="taskIndex">チェック対象のタスクINDEX</param>
        /// <param name="stepIndex">チェック対象のステップINDEX</param>
        /// <returns>1:正常終了, 0:異常</returns>
        private int CheckFlowStepParam_Axis(int taskIndex, int stepIndex)
        {
            // The three move parts INCH, ABS and JOG share one checker, which picks its range and
            // error code from PartsNo; every other axis part has its own checker. A PartsNo
            // outside the switch leaves err at 1.
            int err = 1;

            switch (m_flowTaskData[taskIndex].Step[stepIndex].PartsNo)
            {
                // pAxisMove
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_AXIS_INCH:        // 相対位置移動
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_AXIS_ABS:        // 絶対位置移動
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_AXIS_JOG:       // 連続移動
                    err = CheckFlowStepParam_Axis_pAxisMove(taskIndex, stepIndex);
                    break;
                // pOrg
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_AXIS_ORG:       // 原点復帰
                    err = CheckFlowStepParam_Axis_pOrg(taskIndex, stepIndex);
                    break;
                // pInt
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_AXIS_INT:        // 速度性格
                    err = CheckFlowStepParam_Axis_pInt(taskIndex, stepIndex);
                    break;
                // pStop
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_AXIS_STOP:        //　駆動中断
                    err = CheckFlowStepParam_Axis_pStop(taskIndex, stepIndex);
                    break;
                // pSpeedOverRide
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_AXIS_SPD_OVRD:    // 速度変更
                    err = CheckFlowStepParam_Axis_pSpeedOverRide(taskIndex, stepIndex);
                    break;
                // pPosOverRide
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_AXIS_POS_OVRD:         // 相対移動距離変更
                    err = CheckFlowStepParam_Axis_pPosOverRide(taskIndex, stepIndex);
                    break;
                // pWritePos
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_WRITE_AXIS_POS:           // 指令位置の設定
                    err = CheckFlowStepParam_Axis_pWritePos(taskIndex, stepIndex);
                    break;
                // pOutAlmClr
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_OUT_AXIS_ALM_CLR:        // アラーム信号出力
                    err = CheckFlowStepParam_Axis_pOutAlmClr(taskIndex, stepIndex);
                    break;
                // pOutSvOn
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_OUT_AXIS_SV_ON:          // サーボON信号出力
                    err = CheckFlowStepParam_Axis_pOutSvOn(taskIndex, stepIndex);
                    break;
                // pOutBreak
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_OUT_AXIS_BREAK:         // 非常停止信号出力
                    err = CheckFlowStepParam_Axis_pOutBreak(taskIndex, stepIndex);
                    break;
                // pOutDevClr
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_OUT_AXIS_DEV_CLR:        // 偏差カウンタ消去
                    err = CheckFlowStepParam_Axis_pOutDevClr(taskIndex, stepIndex);
                    break;
                // pGetPos
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_GET_AXIS_POS:          // 駆動位置の読出
                    err = CheckFlowStepParam_Axis_pGetPos(taskIndex, stepIndex);
                    break;
                // jBusy
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.J_AXIS_BUSY:         // ビジー状態読出
                    err = CheckFlowStepParam_Axis_jBusy(taskIndex, stepIndex);
                    break;
                // jPos
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.J_AXIS_POS:        // 指令到達位置読出
                    err = CheckFlowStepParam_Axis_jPos(taskIndex, stepIndex);
                    break;
                // jAlm
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.J_AXIS_ALM:          // アラーム信号読出
                    err = CheckFlowStepParam_Axis_jAlm(taskIndex, stepIndex);
                    break;
                // jELp
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.J_AXIS_ELP:         // + 方向リミット信号読出
                    err = CheckFlowStepParam_Axis_jELp(taskIndex, stepIndex);
                    break;
                // jELm
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.J_AXIS_ELM:         // - 方向リミット信号読出
                    err = CheckFlowStepParam_Axis_jELm(taskIndex, stepIndex);
                    break;
                // jOrg
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.J_AXIS_ORG:          // 原点信号読出
                    err = CheckFlowStepParam_Axis_jOrg(taskIndex, stepIndex);
                    break;
                // jInp
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.J_AXIS_INP:          // INP信号読出
                    err = CheckFlowStepParam_Axis_jInp(taskIndex, stepIndex);
                    break;
                // jAlmClr
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.J_AXIS_ALM_CLR:       // アラーム出力の読出
                    err = CheckFlowStepParam_Axis_jAlmClr(taskIndex, stepIndex);
                    break;
                // jSvOn
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.J_AXIS_SV_ON:         // サーボON信号出力読出
                    err = CheckFlowStepParam_Axis_jSvOn(taskIndex, stepIndex);
                    break;
                // jBreak
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.J_AXIS_BREAK:          // 非常停止信号出力読出
                    err = CheckFlowStepParam_Axis_jBreak(taskIndex, stepIndex);
                    break;
                // jDevClr
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.J_AXIS_DEV_CLR:       // 偏差カウンタ消去出力読出
                    err = CheckFlowStepParam_Axis_jDevClr(taskIndex, stepIndex);
                    break;
                // jOrgIng
                case (int)NX_Fit_Lib.Data.StepData.PARTS_NO.J_AXIS_ORG_ING:     // 原点復帰中読み出し
                    err = CheckFlowStepParam_Axis_jOrgIng(taskIndex, stepIndex);
                    break;
            }
            return err;
        }

        /// <summary>
        /// AXIS Functionのパラメータ(dAxisDrive:駆動機能, pAxisMove:駆動機能)をチェック
        /// </summary>
        /// <param name="taskIndex">チェック対象のタスクINDEX</param>
        /// <param name="stepIndex">チェック対象のステップINDEX</param>
        /// <returns>1:正常終了, 0:異常</returns>
        private int CheckFlowStepParam_Axis_pAxisMove(int taskIndex, int stepIndex)
        {
            // Param holds one block of NUM entries per axis, in axis order. Each field is found by
            // adding its PARTS_AXIS offset to j, the start of the current block. axisnum is Count
            // / NUM by integer division, so a partial block at the end is ignored; Count = 2*NUM +
            // 1 gives two axes. Within each axis the fields are checked in a fixed order, and the
            // first failure returns 0 with the axis index i.
            int err = 1;
            bool b;
            int tmp;
            double dTmp;
            int i;
            int j = 0;
            const int NUM = (int)NX_Fit_Lib.Data.StepData.PARTS_AXIS.AXIS_PARAM_NUM;
            int axisnum = (m_flowTaskData[taskIndex].Step[stepIndex].Param.Count) / NUM;
            // This check runs before the loop because with axisnum 0 the loop would run zero times
            // and pass. It is what rejects a step with no axis assigned, and it returns 0 without
            // checking any field.
            if (axisnum == 0)       //軸が選択されていない
            {
                m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                                         CompileErrorInfo.COMPILE_ERROR.UNIT_ASSIGN);
                err = 0;
            }
            else if (32 < axisnum)        // ３２軸を超える
            {
                // 33 or more axes are rejected, while exactly 32 passes.
                m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                                         CompileErrorInfo.COMPILE_ERROR.AXIS_PAXISMOVE_AXISNUM);
                err = 0;
            }
            else {
                // 設定した軸数のパラメータを取り出す
                for (i = 0; i < axisnum; i++)
                {
                    // 移動量
                    if (m_flowTaskData[taskIndex].Step[stepIndex].Param[j + (int)NX_Fit_Lib.Data.StepData.PARTS_AXIS.AXIS_POS].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
                    {
                        // The position is parsed with ConvertNumeric into a double. For ABS and
                        // INCH it must fit the Int32 range -2147483648..2147483647. For JOG it is
                        // a direction and must lie in -1..1.
                        b = ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[j + (int)NX_Fit_Lib.Data.StepData.PARTS_AXIS.AXIS_POS].DataVal, out dTmp);
                        if ((m_flowTaskData[taskIndex].Step[stepIndex].PartsNo == (int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_AXIS_ABS)
                            || (m_flowTaskData[taskIndex].Step[stepIndex].PartsNo == (int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_AXIS_INCH))
                        {
                            // 絶対位置移動、相対位置移動の場合
                            err = CheckRange(dTmp, -2147483648, 2147483647);
                        }
                        else {
                            // 連続移動の場合
                            err = CheckRange(dTmp, -1, 1);
                        }

                        if ((err == 0) | (!b))
                        {
                            // The error code follows the part: ABS reports AXIS_PAXISMOVE_AMOUNT,
                            // INCH reports AXIS_PAXISMOVE_POS and JOG reports AXIS_PAXISMOVE_DIR,
                            // each with the axis index i.
                            if (m_flowTaskData[taskIndex].Step[stepIndex].PartsNo == (int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_AXIS_ABS)
                            {
                                m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                                                        CompileErrorInfo.COMPILE_ERROR.AXIS_PAXISMOVE_AMOUNT, i);
                            }
                            else if (m_flowTaskData[taskIndex].Step[stepIndex].PartsNo == (int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_AXIS_INCH)
                            {
                                m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                                                        CompileErrorInfo.COMPILE_ERROR.AXIS_PAXISMOVE_POS, i);
                            }
                            else if (m_flowTaskData[taskIndex].Step[stepIndex].PartsNo == (int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_AXIS_JOG)
                            {
                                m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                                                        CompileErrorInfo.COMPILE_ERROR.AXIS_PAXISMOVE_DIR, i);
                            }
                            return 0;
                        }
                    }
                    // 初速度
                    if (m_flowTaskData[taskIndex].Step[stepIndex].Param[j + (int)NX_Fit_Lib.Data.StepData.PARTS_AXIS.AXIS_VMIN].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
                    {
                        b = ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[j + (int)NX_Fit_Lib.Data.StepData.PARTS_AXIS.AXIS_VMIN].DataVal, out dTmp);
                        // The initial speed must be strictly positive. The lower bound
                        // double.Epsilon is the smallest positive double, so 0 fails while any
                        // positive value up to 2147483647 passes. The error also carries PartsNo.
                        err = CheckRange(dTmp, double.Epsilon, 2147483647);
                        if ((err == 0) | (!b))
                        {
                            m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                                                    CompileErrorInfo.COMPILE_ERROR.AXIS_PAXISMOVE_INITSPEED, i, m_flowTaskData[taskIndex].Step[stepIndex].PartsNo);
                            return 0;
                        }
                    }
                    // 速度
                    if (m_flowTaskData[taskIndex].Step[stepIndex].Param[j + (int)NX_Fit_Lib.Data.StepData.PARTS_AXIS.AXIS_VMAX].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
                    {
                        b = ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[j + (int)NX_Fit_Lib.Data.StepData.PARTS_AXIS.AXIS_VMAX].DataVal, out dTmp);
                        // The speed has the same strictly positive bound as the initial speed, and
                        // its error also carries PartsNo.
                        err = CheckRange(dTmp, double.Epsilon, 2147483647);
                        if ((err == 0) | (!b))
                        {
                            m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                                                    CompileErrorInfo.COMPILE_ERROR.AXIS_PAXISMOVE_SPEED, i, m_flowTaskData[taskIndex].Step[stepIndex].PartsNo);
                            return 0;
                        }
                    }
                    // 加速度時間選択
                    m_flowTaskData[taskIndex].Step[stepIndex].Param[j + (int)NX_Fit_Lib.Data.StepData.PARTS_AXIS.AXIS_ACCEL_MODE].DataKind = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM;
                    // The accel-time selection is checked whatever DataKind it held. The line
                    // above sets its DataKind to IMM in m_flowTaskData itself, so this check
                    // changes the stored step data. The text must parse as an Int32 and be 0 or 1.
                    b = Int32.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[j + (int)NX_Fit_Lib.Data.StepData.PARTS_AXIS.AXIS_ACCEL_MODE].DataVal, out tmp);
                    err = CheckRange(tmp, 0, 1);
                    if ((err == 0) | (!b))
                    {
                        m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                                                CompileErrorInfo.COMPILE_ERROR.AXIS_PAXISMOVE_ACCELMODE, i);
                        return 0;
                    }
                    // 加減速設定
                    m_flowTaskData[taskIndex].Step[stepIndex].Param[j + (int)NX_Fit_Lib.Data.StepData.PARTS_AXIS.AXIS_ACCEL_SET_MODE].DataKind = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM;
                    // The accel/decel setting is likewise set to IMM in the stored data and must
                    // parse as 0 or 1.
                    b = Int32.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[j + (int)NX_Fit_Lib.Data.StepData.PARTS_AXIS.AXIS_ACCEL_SET_MODE].DataVal, out tmp);
                    err = CheckRange(tmp, 0, 1);
                    if ((err == 0) | (!b))
                    {
                        m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                                                CompileErrorInfo.COMPILE_ERROR.AXIS_PAXISMOVE_ACCELSETMODE, i);
                        return 0;
                    }
                    // 加速度
                    if (m_flowTaskData[taskIndex].Step[stepIndex].Param[j + (int)NX_Fit_Lib.Data.StepData.PARTS_AXIS.AXIS_ACCEL_TIME].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
                    {
                        b = ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[j + (int)NX_Fit_Lib.Data.StepData.PARTS_AXIS.AXIS_ACCEL_TIME].DataVal, out dTmp);
                        // The accel time may be 0, unlike the two speeds, with an upper bound of
                        // 2147483647.
                        err = CheckRange(dTmp, 0, 2147483647);
                        if ((err == 0) | (!b))
                        {
                            m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                                                    CompileErrorInfo.COMPILE_ERROR.AXIS_PAXISMOVE_ACCELTIME, i);
                            return 0;
                        }
                    }
                    // Moves j to the next axis's block, so the same field offsets address that
                    // axis on the next pass.
                    j += NUM;
                }
            }
            // This point is reached only when every axis passed (err 1) or when the axis count was
            // rejected (err 0).
            return err;
        }

        /// <summary>
        /// AXIS Functionのパラメータ(pOrg:原点復帰)をチェック
        /// </summary>
        /// <param name="taskIndex">チェック対象のタスクINDEX</param>
        /// <param name="stepIndex">チェック対象のステップINDEX</param>
        /// <returns>1:正常終了, 0:異常</returns>
        private int CheckFlowStepParam_Axis_pOrg(int taskIndex, int stepIndex)
        {
            // Uses the same block layout, axis-count rules and field order as pAxisMove, with its
            // own count error code AXIS_PORG_AXISNUM; field errors reuse the AXIS_PAXISMOVE codes.
            // The bounds differ from pAxisMove. The initial speed and the speed may be 0, while
            // the accel time must be strictly positive.
            int err = 1;
            bool b;
            int tmp;
            double dTmp;
            int i;
            int j = 0;
            const int NUM = (int)NX_Fit_Lib.Data.StepData.PARTS_AXIS.AXIS_PARAM_NUM;
            int axisnum = (m_flowTaskData[taskIndex].Step[stepIndex].Param.Count) / NUM;
            if (axisnum == 0)       //軸が選択されていない
            {
                m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                                         CompileErrorInfo.COMPILE_ERROR.UNIT_ASSIGN);
                err = 0;
            }
            else if (32 < axisnum)        // ３２軸を超える
            {
                m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                                         CompileErrorInfo.COMPILE_ERROR.AXIS_PORG_AXISNUM);
                err = 0;
            }
            else {
                // 設定した軸数のパラメータを取り出す
                for (i = 0; i < axisnum; i++)
                {
                    // pOrg
                    // 回転方向
                    if (m_flowTaskData[taskIndex].Step[stepIndex].Param[j + (int)NX_Fit_Lib.Data.StepData.PARTS_AXIS.AXIS_POS].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
                    {
                        // The AXIS_POS slot holds the rotation direction here and is parsed with
                        // Int32.TryParse. When called from CheckFlowStepParam_Axis for P_AXIS_ORG,
                        // the else branch applies, so the direction must be -1, 0 or 1. A failure
                        // is reported as AXIS_PAXISMOVE_DIR.
                        b = Int32.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[j + (int)NX_Fit_Lib.Data.StepData.PARTS_AXIS.AXIS_POS].DataVal, out tmp);
                        if ((m_flowTaskData[taskIndex].Step[stepIndex].PartsNo == (int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_AXIS_ABS)
                            || (m_flowTaskData[taskIndex].Step[stepIndex].PartsNo == (int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_AXIS_INCH))
                        {
                            // 絶対位置移動、相対位置移動の場合
                            err = CheckRange(tmp, -2147483648, 2147483647);
                        }
                        else {
                            // 原点復帰の場合
                            err = CheckRange(tmp, -1, 1);
                        }

                        if ((err == 0) | (!b))
                        {
                            m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                                                    CompileErrorInfo.COMPILE_ERROR.AXIS_PAXISMOVE_DIR, i);
                            return 0;
                        }

                    }
                    // 初速度
                    if (m_flowTaskData[taskIndex].Step[stepIndex].Param[j + (int)NX_Fit_Lib.Data.StepData.PARTS_AXIS.AXIS_VMIN].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
                    {
                        b = ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[j + (int)NX_Fit_Lib.Data.StepData.PARTS_AXIS.AXIS_VMIN].DataVal, out dTmp);
                        // 0 passes here, unlike the initial speed in pAxisMove, which needs a
                        // value above 0.
                        err = CheckRange(dTmp, 0, 2147483647);
                        if ((err == 0) | (!b))
                        {
                            m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                                                    CompileErrorInfo.COMPILE_ERROR.AXIS_PAXISMOVE_INITSPEED, i, m_flowTaskData[taskIndex].Step[stepIndex].PartsNo);
                            return 0;
                        }
                    }
                    // 速度
                    if (m_flowTaskData[taskIndex].Step[stepIndex].Param[j + (int)NX_Fit_Lib.Data.StepData.PARTS_AXIS.AXIS_VMAX].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
                    {
                        b = ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[j + (int)NX_Fit_Lib.Data.StepData.PARTS_AXIS.AXIS_VMAX].DataVal, out dTmp);
                        // The speed may also be 0 for this part.
                        err = CheckRange(dTmp, 0, 2147483647);
                        if ((err == 0) | (!b))
                        {
                            m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                                                    CompileErrorInfo.COMPILE_ERROR.AXIS_PAXISMOVE_SPEED, i, m_flowTaskData[taskIndex].Step[stepIndex].PartsNo);
                            return 0;
                        }
                    }
                    // 加速度時間選択
                    m_flowTaskData[taskIndex].Step[stepIndex].Param[j + (int)NX_Fit_Lib.Data.StepData.PARTS_AXIS.AXIS_ACCEL_MODE].DataKind = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM;
                    // Set to IMM in the stored step, as in pAxisMove, and then checked for 0 or 1.
                    b = Int32.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[j + (int)NX_Fit_Lib.Data.StepData.PARTS_AXIS.AXIS_ACCEL_MODE].DataVal, out tmp);
                    err = CheckRange(tmp, 0, 1);
                    if ((err == 0) | (!b))
                    {
                        m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                                                CompileErrorInfo.COMPILE_ERROR.AXIS_PAXISMOVE_ACCELMODE, i);
                        return 0;
                    }
                    // 加減速設定
                    m_flowTaskData[taskIndex].Step[stepIndex].Param[j + (int)NX_Fit_Lib.Data.StepData.PARTS_AXIS.AXIS_ACCEL_SET_MODE].DataKind = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM;
                    b = Int32.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[j + (int)NX_Fit_Lib.Data.StepData.PARTS_AXIS.AXIS_ACCEL_SET_MODE].DataVal, out tmp);
                    err = CheckRange(tmp, 0, 1);
                    if ((err == 0) | (!b))
                    {
                        m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                                                CompileErrorInfo.COMPILE_ERROR.AXIS_PAXISMOVE_ACCELSETMODE, i);
                        return 0;
                    }
                    // 加速度
                    if (m_flowTaskData[taskIndex].Step[stepIndex].Param[j + (int)NX_Fit_Lib.Data.StepData.PARTS_AXIS.AXIS_ACCEL_TIME].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
                    {
                        b = ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[j + (int)NX_Fit_Lib.Data.StepData.PARTS_AXIS.AXIS_ACCEL_TIME].DataVal, out dTmp);
                        // With double.Epsilon as the lower bound, an accel time of 0 fails.
                        err = CheckRange(dTmp, double.Epsilon, 2147483647);
                        if ((err == 0) | (!b))
                        {
                            m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                                                    CompileErrorInfo.COMPILE_ERROR.AXIS_PAXISMOVE_ACCELTIME, i);
                            return 0;
                        }
                    }
                    // Moves j to the next axis's block of NUM entries.
                    j += NUM;
                }
            }
            return err;
        }

        /// <summary>
        /// AXIS Functionのパラメータ(p:速度可変駆動)をチェック
        /// </summary>
        /// <param name="taskIndex">チェック対象のタスクINDEX</param>
        /// <param name="stepIndex">チェック対象のステップINDEX</param>
        /// <returns>1:正常終了, 0:異常</returns>
        private int CheckFlowStepParam_Axis_pInt(int taskIndex, int stepIndex)
        {
            // No parameter rule is applied for this part; it returns 1.
            int err = 1;

            return err;
        }
    }
}
