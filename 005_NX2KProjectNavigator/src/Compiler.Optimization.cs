/*
 * Assigns an execution unit to every compiled step, links steps to their jump and call targets,
 * and then lays out per-unit step addresses and builds per-unit binary step lists. UT_Optimize
 * picks a unit and a number for each user timer and patches the timer parameters.
 * RestParts_Optimize fills steps still at unit 0 by matching a parameter name against the UM, UT
 * and USM tables. SetJumpStep turns Next_t, Next_f and sub-flow calls into end actions and copies
 * units onto steps that still have none. SetStepDataAdr rejects any step still at unit 0 and
 * builds the m_adrList and Adr values that CreateFlowBinData reads, so the assignment passes must
 * come first. m_flowBinData and m_flowTaskData are indexed in parallel by task and step
 * throughout.
 */
using System.Collections.Generic;
using System.Linq;
using NX_Fit_Lib.Data;
using static NX_Fit_Lib.Data.StepData;

namespace NX2K_Project_Navigator
{
    /// <summary>
    /// コンパイル処理クラス
    /// </summary>
    public partial class Compiler
    {
        #region 最適化処理
        /// <summary>
        /// 最適化
        /// </summary>
        private void UT_Optimize()
        {
            // Per-unit count of timers already numbered. It is kept across all timers, so each
            // unit's timers get consecutive local numbers.
            int[] unit_UTnum = new int[m_cmplInitData.UnitData.Count];
            // Only its DataNo is read below, as the base number onto which each timer's local
            // number is added. DataKind and ParamName are set before that read.
            TypeBase tbase_UTNo_sample = new TypeBase();
            tbase_UTNo_sample.DataKind = (byte)DATA_KIND.UT;
            tbase_UTNo_sample.ParamName = "MAIN:ユーザタイマ";
            for (int utLoopCnt = 0; utLoopCnt < m_utInfo.Count; utLoopCnt++)
            {
                // Votes per unit for this timer: slot k counts the parts whose CPU_NO is k+1.
                // Parts with CPU_NO of 0 or less cast no vote.
                int[] UnitList = new int[m_cmplInitData.UnitData.Count];

                for (int partsIDX = 0; partsIDX < m_utInfo[utLoopCnt].PartsInfo.Count; partsIDX++)
                {
                    if (0 < m_utInfo[utLoopCnt].PartsInfo[partsIDX][(int)UT_STEP_DATA.CPU_NO])
                    {
                        UnitList[m_utInfo[utLoopCnt].PartsInfo[partsIDX][(int)UT_STEP_DATA.CPU_NO] - 1]++;
                    }
                }
                // Picks the unit with the most votes. The strict comparison keeps the lowest unit
                // on ties, and unit 1 when no part voted. Example: votes [0, 2, 1] give maxUnit 2,
                // and votes [1, 1, 0] give maxUnit 1.
                int maxUnit = 1;
                for (int maxCnt = 1; maxCnt < UnitList.Length; maxCnt++)
                {
                    if (UnitList[maxUnit - 1] < UnitList[maxCnt])
                    {
                        maxUnit = maxCnt + 1;
                    }
                }
                // The element is read into a local, changed and written back, so the new UTNo is
                // in m_utInfo before the parts loop below reads m_utInfo[utLoopCnt].UTNo.
                UT_INFO utInfo = m_utInfo[utLoopCnt];
                // UTNo is (chosen unit - 1) * 100 plus a running counter per unit, starting at 0, so
                // timers placed on unit 2 are numbered 100, 101, 102 in m_utInfo order. The per-unit
                // counts are kept across all timers in unit_UTnum.
                utInfo.UTNo = (maxUnit - 1) * (int)BoardInformation.UTNO_FLOM_RULE.BOARD_NO + unit_UTnum[maxUnit - 1];
                unit_UTnum[maxUnit - 1]++;
                m_utInfo[utLoopCnt] = utInfo;

                for (int partsLoopCnt = 0; partsLoopCnt < m_utInfo[utLoopCnt].PartsInfo.Count; partsLoopCnt++)
                {
                    // Each part points through TASK_NO, STEP_NO and PARAM_NO at one parameter in
                    // m_flowBinData. That parameter's unit is derived back from UTNo by
                    // GetUnitID_flomUTNo, which gives maxUnit again as long as the per-unit
                    // counter stays below BOARD_NO.
                    m_flowBinData[m_utInfo[utLoopCnt].PartsInfo[partsLoopCnt][(int)UT_STEP_DATA.TASK_NO]].StepSt[m_utInfo[utLoopCnt].PartsInfo[partsLoopCnt][(int)UT_STEP_DATA.STEP_NO]].unionCmd.typebaseIdx[m_utInfo[utLoopCnt].PartsInfo[partsLoopCnt][(int)UT_STEP_DATA.PARAM_NO]].unitID = (byte)GetUnitID_flomUTNo((int)m_utInfo[utLoopCnt].UTNo);
                    // Timer parameters always get board 0.
                    m_flowBinData[m_utInfo[utLoopCnt].PartsInfo[partsLoopCnt][(int)UT_STEP_DATA.TASK_NO]].StepSt[m_utInfo[utLoopCnt].PartsInfo[partsLoopCnt][(int)UT_STEP_DATA.STEP_NO]].unionCmd.typebaseIdx[m_utInfo[utLoopCnt].PartsInfo[partsLoopCnt][(int)UT_STEP_DATA.PARAM_NO]].boardID = 0;
                    // The data number is the base DataNo plus the timer's local number UTNo %
                    // BOARD_NO, which is the per-unit counter value given to this timer.
                    m_flowBinData[m_utInfo[utLoopCnt].PartsInfo[partsLoopCnt][(int)UT_STEP_DATA.TASK_NO]].StepSt[m_utInfo[utLoopCnt].PartsInfo[partsLoopCnt][(int)UT_STEP_DATA.STEP_NO]].unionCmd.typebaseIdx[m_utInfo[utLoopCnt].PartsInfo[partsLoopCnt][(int)UT_STEP_DATA.PARAM_NO]].data = tbase_UTNo_sample.DataNo + m_utInfo[utLoopCnt].UTNo % (int)BoardInformation.UTNO_FLOM_RULE.BOARD_NO;
                    if (m_flowBinData[m_utInfo[utLoopCnt].PartsInfo[partsLoopCnt][(int)UT_STEP_DATA.TASK_NO]].StepSt[m_utInfo[utLoopCnt].PartsInfo[partsLoopCnt][(int)UT_STEP_DATA.STEP_NO]].unionCmd.typebaseIdx[m_utInfo[utLoopCnt].PartsInfo[partsLoopCnt][(int)UT_STEP_DATA.PARAM_NO]].datatype_l == 1)
                    {
                        // When datatype_l is 1, the data number is shifted by 100. For example,
                        // the unit's timer 2 becomes DataNo + 102 instead of DataNo + 2.
                        m_flowBinData[m_utInfo[utLoopCnt].PartsInfo[partsLoopCnt][(int)UT_STEP_DATA.TASK_NO]].StepSt[m_utInfo[utLoopCnt].PartsInfo[partsLoopCnt][(int)UT_STEP_DATA.STEP_NO]].unionCmd.typebaseIdx[m_utInfo[utLoopCnt].PartsInfo[partsLoopCnt][(int)UT_STEP_DATA.PARAM_NO]].data = tbase_UTNo_sample.DataNo + m_utInfo[utLoopCnt].UTNo % (int)BoardInformation.UTNO_FLOM_RULE.BOARD_NO + 100;
                    }
                }
            }
        }

        /// <summary>
        /// 処理情報登録できていない項目の処理情報を再登録(最適化)
        /// </summary>
        private void RestParts_Optimize()
        {
            // Second assignment pass. Only steps whose unitID is still 0 are touched, and the part
            // kind decides which parameter is matched against which name table. Part kinds not
            // listed fall to default and keep unit 0.
            for (int taskLoopCnt = 0; taskLoopCnt < m_flowBinData.Length; taskLoopCnt++)
            {
                for (int stepLoopCnt = 0; stepLoopCnt < m_flowBinData[taskLoopCnt].StepSt.Length; stepLoopCnt++)
                {
                    if (0 == m_flowBinData[taskLoopCnt].StepSt[stepLoopCnt].unitID)
                    {
                        // The part number comes from m_flowTaskData at the same task and step
                        // index as the StepSt being filled.
                        switch (m_flowTaskData[taskLoopCnt].Step[stepLoopCnt].PartsNo)
                        {
                            case (int)PARTS_NO.INPUT:					//:PLC入力
                            case (int)PARTS_NO.INPUT_SET_MOMENT:		//:設備入力（瞬停）
                            case (int)PARTS_NO.INPUT_GET_WORD:			//:GET_WORD
                            case (int)PARTS_NO.INPUT_GET_LONG:			//:GET_LONG
                            case (int)PARTS_NO.INPUT_WHILE:				//:WHILE
                            case (int)PARTS_NO.INPUT_POSSION:			//:アドレス位置決め
                            case (int)PARTS_NO.INPUT_BCR_READ:			//:BCR文字読み取り
                                RestParts_Optimize_Input(taskLoopCnt, stepLoopCnt);
                                break;
                            case (int)PARTS_NO.CALC_SET_2:				//:２要素演算
                            case (int)PARTS_NO.CALC_SET_3:				//:３要素演算
                            case (int)PARTS_NO.CALC_SET_4:				//:４要素演算
                            case (int)PARTS_NO.CALC_SET_5:				//:５要素演算
                            case (int)PARTS_NO.CALC_SET_CODE:			//:コード演算
                            case (int)PARTS_NO.CALC_SHIFT:				//:シフト演算
                            case (int)PARTS_NO.CALC_CONV:				//:型変換
                            case (int)PARTS_NO.CALC	:					//:演算
                            case (int)PARTS_NO.CALC_BIT_ON_OFF:			//:ビットON状態
                            case (int)PARTS_NO.CALC_CROSS_ROD:			//:クロスロッド計算
                                RestParts_Optimize_Calc2(taskLoopCnt, stepLoopCnt);
                                break;
                            case (int)PARTS_NO.P_CALC_EXP:				//:式演算
                                RestParts_Optimize_Exp(taskLoopCnt, stepLoopCnt);
                                break;
                            case (int)PARTS_NO.P_CALC_ADD:			//:加算演算
                            case (int)PARTS_NO.P_CALC_SUB:			//:減算演算
                            case (int)PARTS_NO.P_CALC_MUL:			//:乗算演算
                            case (int)PARTS_NO.P_CALC_DIV:			//:除算演算
                            case (int)PARTS_NO.P_CALC_MOD:			//:剰余演算
                            case (int)PARTS_NO.P_CALC_AND:			//:論理AND演算
                            case (int)PARTS_NO.P_CALC_OR:				//:論理OR演算
                            case (int)PARTS_NO.P_CALC_XOR:			//:排他OR演算
                            case (int)PARTS_NO.CALC_SET_H2:     		//:演算
                                RestParts_Optimize_Calc1(taskLoopCnt, stepLoopCnt);
                                break;
                            case (int)PARTS_NO.P_TIMER_CTRL:				//:ユーザタイマ制御信号出力
                                RestParts_Optimize_TimerCtrl(taskLoopCnt, stepLoopCnt);
                                break;
                            case (int)PARTS_NO.P_TIMER_DWELL:		//:タイマ停止
                                RestParts_Optimize_TimerDwell(taskLoopCnt, stepLoopCnt);
                                break;
                            case (int)PARTS_NO.P_GET_TIMER_VALUE:		//:経過時間取得（ミリ秒単位）
                                //:UT情報を使用する測定器演出ステップ
                                RestParts_Optimize_GetTimerValue(taskLoopCnt, stepLoopCnt);
                                break;
                            case (int)PARTS_NO.CALL_ENB_SET:			//:コール有効設定
                            case (int)PARTS_NO.CALL_ENB_RST:			//:コール有効解除
                            case (int)PARTS_NO.CALC_EVENT_WAIT:			//:連動ステップ(終了)
                            case (int)PARTS_NO.SYSTEM_AUTO_START_RUN:	//:自動起動スタートスイッチ起動状態
                            case (int)PARTS_NO.SYSTEM_AUTO_START_IDLE:	//:自動起動スタートスイッチ待機状態
                            case (int)PARTS_NO.SYSTEM_AUTO_START_RST:	//:自動起動スタートスイッチ解除状態
                            case (int)PARTS_NO.SYSTEM_AUTO_START_ACK:	//:自動起動スタートスイッチ完了状態
                            case (int)PARTS_NO.SYSTEM_MANUAL:			//:システム手動起動
                            case (int)PARTS_NO.SYSTEM_OWN:				//:独自アドレス確認
                            case (int)PARTS_NO.SYSTEM_PRO_START_RUN:	//:生技スタートスイッチ起動状態
                            case (int)PARTS_NO.SYSTEM_PRO_START_IDLE:	//:生技スタートスイッチ待機状態
                            case (int)PARTS_NO.SYSTEM_PRO_START_RST:	//:生技スタートスイッチ解除状態
                            case (int)PARTS_NO.SYSTEM_PRO_START_ACK:	//:生技スタートスイッチ完了状態
                            case (int)PARTS_NO.SYSTEM_RESTART:			//:システム再起動
                            case (int)PARTS_NO.USER_SET:				//:ローカル入力
                            case (int)PARTS_NO.COMMAND_JUMP:			//:JUMP
                            case (int)PARTS_NO.COMMAND_LABEL:			//:LABEL
                            case (int)PARTS_NO.NO_SET:					//:NO登録
                            case (int)PARTS_NO.VISU_STOP:				//:演出停止
                                // Judge handles parts whose first or second parameter may name a
                                // UM, a UT or a USM, or may be a constant.
                                RestParts_Optimize_Judge(taskLoopCnt, stepLoopCnt);
                                break;				//:処理情報登録判定
                            default:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 入力系未登録の処理情報登録
        /// </summary>
        /// <param name="taskIndex">タスクインデックス</param>
        /// <param name="stepIndex">ステップインデックス</param>
        private void RestParts_Optimize_Input(int taskIndex, int stepIndex)
        {
            int umuut_umLoopCnt;
            // Compares the first parameter's name with every UM entry. The loop has no break, so
            // when several UMs share the name, the last one sets the unit. With no match the step
            // keeps unit 0.
            StepSt tempSt = this.m_flowBinData[taskIndex].StepSt[stepIndex];

            // 項目と一致するUMを検索
            for (umuut_umLoopCnt = 0; umuut_umLoopCnt < m_umInfo.Count; umuut_umLoopCnt++)
            {
                if (tempSt.unionCmd.typebaseIdx[0].val == this.m_umInfo[umuut_umLoopCnt].UMName)
                {
                    // The binary step and the task step's start event both get the unit derived
                    // from UMNo.
                    this.m_flowBinData[taskIndex].StepSt[stepIndex].unitID = (byte)GetUnitID_flomUMNo((int)this.m_umInfo[umuut_umLoopCnt].UMNo);
                    this.m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)(byte)GetUnitID_flomUMNo((int)this.m_umInfo[umuut_umLoopCnt].UMNo);
                }
            }
        }

        /// <summary>
        /// 演算系未登録の処理情報登録
        /// </summary>
        /// <param name="taskIndex">タスクインデックス</param>
        /// <param name="stepIndex">ステップインデックス</param>
        private void RestParts_Optimize_Calc2(int taskIndex, int stepIndex)
        {
            int umuut_umLoopCnt;
            // Same UM lookup on the first parameter as RestParts_Optimize_Input: the last matching
            // entry sets the unit, and no match leaves 0.
            StepSt tempSt = this.m_flowBinData[taskIndex].StepSt[stepIndex];

            // 項目と一致するUMを検索
            for (umuut_umLoopCnt = 0; umuut_umLoopCnt < this.m_umInfo.Count; umuut_umLoopCnt++)
            {
                if (tempSt.unionCmd.typebaseIdx[0].val == this.m_umInfo[umuut_umLoopCnt].UMName)
                {
                    this.m_flowBinData[taskIndex].StepSt[stepIndex].unitID = (byte)GetUnitID_flomUMNo((int)this.m_umInfo[umuut_umLoopCnt].UMNo);
                    this.m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)(byte)GetUnitID_flomUMNo((int)this.m_umInfo[umuut_umLoopCnt].UMNo);
                }
            }
        }

        /// <summary>
        /// 演算系未登録の処理情報登録
        /// </summary>
        /// <param name="taskIndex">タスクインデックス</param>
        /// <param name="stepIndex">ステップインデックス</param>
        private void RestParts_Optimize_Calc1(int taskIndex, int stepIndex)
        {
            int umuut_umLoopCnt;
            // Same UM lookup on the first parameter as the other calculation parts; the last
            // matching entry wins.
            StepSt tempSt = this.m_flowBinData[taskIndex].StepSt[stepIndex];

            // 項目と一致するUMを検索
            for (umuut_umLoopCnt = 0; umuut_umLoopCnt < this.m_umInfo.Count; umuut_umLoopCnt++)
            {
                if (tempSt.unionCmd.typebaseIdx[0].val == this.m_umInfo[umuut_umLoopCnt].UMName)
                {
                    this.m_flowBinData[taskIndex].StepSt[stepIndex].unitID = (byte)GetUnitID_flomUMNo((int)this.m_umInfo[umuut_umLoopCnt].UMNo);
                    this.m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)(byte)GetUnitID_flomUMNo((int)this.m_umInfo[umuut_umLoopCnt].UMNo);
                }
            }
        }

        /// <summary>
        /// 式演算未登録の処理情報登録
        /// </summary>
        /// <param name="taskIndex">タスクインデックス</param>
        /// <param name="stepIndex">ステップインデックス</param>
        private void RestParts_Optimize_Exp(int taskIndex, int stepIndex)
        {
            int umuut_umLoopCnt;
            // Expression steps are matched on their first parameter against UM names in the same
            // way; the last match wins.
            StepSt tempSt = this.m_flowBinData[taskIndex].StepSt[stepIndex];

            // 項目と一致するUMを検索
            for (umuut_umLoopCnt = 0; umuut_umLoopCnt < this.m_umInfo.Count; umuut_umLoopCnt++)
            {
                if (tempSt.unionCmd.typebaseIdx[0].val == this.m_umInfo[umuut_umLoopCnt].UMName)
                {
                    this.m_flowBinData[taskIndex].StepSt[stepIndex].unitID = (byte)GetUnitID_flomUMNo((int)this.m_umInfo[umuut_umLoopCnt].UMNo);
                    this.m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)(byte)GetUnitID_flomUMNo((int)this.m_umInfo[umuut_umLoopCnt].UMNo);
                }
            }
        }

        /// <summary>
        /// ユーザタイマ制御信号出力登録
        /// </summary>
        /// <param name="taskIndex">タスクインデックス</param>
        /// <param name="stepIndex">ステップインデックス</param>
        private void RestParts_Optimize_TimerCtrl(int taskIndex, int stepIndex)
        {
            int utnum_utLoopCnt;
            // Matches the first parameter against user timer names, so UTNo must already have been
            // set by UT_Optimize for the derived unit to be right. The last match wins.
            StepSt tempSt = this.m_flowBinData[taskIndex].StepSt[stepIndex];

            // 項目と一致するUTを検索
            for (utnum_utLoopCnt = 0; utnum_utLoopCnt < this.m_utInfo.Count; utnum_utLoopCnt++)
            {
                if (tempSt.unionCmd.typebaseIdx[0].val == this.m_utInfo[utnum_utLoopCnt].UTName)
                {
                    this.m_flowBinData[taskIndex].StepSt[stepIndex].unitID = (byte)(GetUnitID_flomUTNo((int)this.m_utInfo[utnum_utLoopCnt].UTNo));
                    this.m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)(byte)GetUnitID_flomUTNo((int)this.m_utInfo[utnum_utLoopCnt].UTNo);
                }
            }
        }

        /// <summary>
        /// タイマ停止ステップ
        /// </summary>
        /// <param name="taskIndex">タスクインデックス</param>
        /// <param name="stepIndex">ステップインデックス</param>
        private void RestParts_Optimize_TimerDwell(int taskIndex, int stepIndex)
        {
            // Makes no assignment, so a timer-stop step keeps whatever unit it already had.
            return;
        }

        /// <summary>
        /// 経過時間取得（ミリ秒単位）
        /// </summary>
        /// <param name="taskIndex">タスクインデックス</param>
        /// <param name="stepIndex">ステップインデックス</param>
        private void RestParts_Optimize_GetTimerValue(int taskIndex, int stepIndex)
        {
            int UTNum_UTNameLoopCnt;
            // For this part the timer name is in the second parameter, not the first. An unmatched
            // name leaves the unit at 0, and the last match wins.
            StepSt tempSt = this.m_flowBinData[taskIndex].StepSt[stepIndex];

            // 項目と一致するUTを検索 
            for (UTNum_UTNameLoopCnt = 0; UTNum_UTNameLoopCnt < this.m_utInfo.Count; UTNum_UTNameLoopCnt++)
            {
                // ユーザタイマ名
                if (tempSt.unionCmd.typebaseIdx[1].val == this.m_utInfo[UTNum_UTNameLoopCnt].UTName)
                {
                    this.m_flowBinData[taskIndex].StepSt[stepIndex].unitID = (byte)GetUnitID_flomUTNo((int)this.m_utInfo[UTNum_UTNameLoopCnt].UTNo);
                    this.m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)(byte)GetUnitID_flomUTNo((int)this.m_utInfo[UTNum_UTNameLoopCnt].UTNo);
                }
            }
        }

        /// <summary>
        /// UM/USM/UT情報と合致するか判定し、登録する
        /// </summary>
        /// <param name="taskIndex">タスクインデックス</param>
        /// <param name="stepIndex">ステップインデックス</param>
        private void RestParts_Optimize_Judge(int taskIndex, int stepIndex)
        {
            int umuut_umLoopCnt;
            int typeIndex;
            // The name to look up is taken from the first of the two leading parameters that is
            // neither SH nor CONST. The second is read only when the first is SH or CONST, so such
            // steps need at least two parameters.
            StepSt tempSt = this.m_flowBinData[taskIndex].StepSt[stepIndex];

            // 比較項目設定
            // いずれでもない場合は失敗データを入れる
            if (((byte)DATA_KIND.SH != this.m_flowBinData[taskIndex].StepSt[stepIndex].unionCmd.typebaseIdx[0].datatype_l)&&((byte)DATA_KIND.CONST != this.m_flowBinData[taskIndex].StepSt[stepIndex].unionCmd.typebaseIdx[0].datatype_l))
            {
                typeIndex = 0;
            }
            else if (((byte)DATA_KIND.SH != this.m_flowBinData[taskIndex].StepSt[stepIndex].unionCmd.typebaseIdx[1].datatype_l)&&((byte)DATA_KIND.CONST != this.m_flowBinData[taskIndex].StepSt[stepIndex].unionCmd.typebaseIdx[1].datatype_l))
            {
                typeIndex = 1;
            }
            else
            {
                byte unitNum = 1;//書き込みに失敗しても演出できるように、実行ユニット0は認めない
                // Both parameters are SH or CONST, so there is no name to match. The step runs on
                // the previous step's unit, copied as it stands, or on unit 1 for the first step
                // of a task.
                if (0 < stepIndex)
                {
                    unitNum = m_flowBinData[taskIndex].StepSt[stepIndex - 1].unitID;
                }
                this.m_flowBinData[taskIndex].StepSt[stepIndex].unitID = unitNum;
                this.m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = unitNum;
                return;
            }

            // 名称一致するUMを検索
            umuut_umLoopCnt = 0;
            // Lookup order is UM, then UT, then USM, and the first match returns at once. A name
            // present in several tables therefore takes its UM unit.
            while (umuut_umLoopCnt < this.m_umInfo.Count)
            {
                // UM名
                if (tempSt.unionCmd.typebaseIdx[typeIndex].val == this.m_umInfo[umuut_umLoopCnt].UMName)
                {
                    this.m_flowBinData[taskIndex].StepSt[stepIndex].unitID = (byte)GetUnitID_flomUMNo((int)this.m_umInfo[umuut_umLoopCnt].UMNo);
                    this.m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)(byte)GetUnitID_flomUMNo((int)this.m_umInfo[umuut_umLoopCnt].UMNo);
                    return;
                }
                umuut_umLoopCnt++;
            }

            // 名称一致するUTを検索
            umuut_umLoopCnt = 0;
            while (umuut_umLoopCnt < this.m_utInfo.Count)
            {
                // ユーザタイマ名
                if (tempSt.unionCmd.typebaseIdx[typeIndex].val == this.m_utInfo[umuut_umLoopCnt].UTName)
                {
                    this.m_flowBinData[taskIndex].StepSt[stepIndex].unitID = (byte)GetUnitID_flomUTNo((int)this.m_utInfo[umuut_umLoopCnt].UTNo);
                    this.m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)(byte)GetUnitID_flomUTNo((int)this.m_utInfo[umuut_umLoopCnt].UTNo);
                    return;
                }
                umuut_umLoopCnt++;
            }

            // 名称一致するUSMを検索
            // USM名の検索は末端
            umuut_umLoopCnt = 0;
            // When no USM name matches either, the method ends without writing, and the step keeps
            // unit 0.
            while (umuut_umLoopCnt < this.m_usmInfo.Count)
            {
                // USM名
                if (tempSt.unionCmd.typebaseIdx[typeIndex].val == this.m_usmInfo[umuut_umLoopCnt].UMName)
                {
                    int usmIndex = 1;
                    int usmBoard = 1;
                    // When SearchUSM returns 0, the unit falls back to 1; otherwise the usmIndex
                    // it wrote is used directly as the unit ID.
                    if (SearchUSM(tempSt.unionCmd.typebaseIdx[typeIndex].val, ref usmIndex, ref usmBoard) == 0)
                    {
                        usmIndex = 1;
                    }
                    this.m_flowBinData[taskIndex].StepSt[stepIndex].unitID = (byte)usmIndex;
                    this.m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)(byte)usmIndex;
                    return;
                }
                umuut_umLoopCnt++;
            }
        }

        /// <summary>
        /// UM情報からボードIDを取り出す
        /// </summary>
        /// <param name="umNo">UM情報</param>
        /// <returns>ボードID</returns>
        private int GetUnitID_flomUMNo(int umNo)
        {
            // UM numbers come in blocks of BOARD_NO per unit: 0 to BOARD_NO-1 give unit 1, the
            // next block gives unit 2, and so on. Unit IDs are 1-based.
            int unitID = 0;

            // ボードIDの算出
            unitID = (umNo / (int)BoardInformation.UMNO_FLOM_RULE.BOARD_NO) + 1;
            return unitID;
        }

        /// <summary>
        /// UT情報からボードIDを取り出す
        /// </summary>
        /// <param name="utNo">UT情報</param>
        /// <returns>ボードID</returns>
        private int GetUnitID_flomUTNo(int utNo)
        {
            // Reverses the UTNo encoding in UT_Optimize: integer division by the UT block size
            // gives the zero-based unit, and adding 1 makes it 1-based. Example: a timer numbered
            // 2 * BOARD_NO + 4 gives unit 3.
            int unitID = 0;

            // ボードIDの算出
            unitID = (utNo / (int)BoardInformation.UTNO_FLOM_RULE.BOARD_NO) + 1;
            return unitID;
        }
        #endregion

        #region Searchジャンプ先ステップID
        /// <summary>
        /// コールステップ関連処理情報検索
        /// </summary>
        /// <returns>処理結果</returns>
        private int SetJumpStep()
        {
            int taskloopcnt;
            int steploopcnt;
            // Stays 1 unless a sub-flow call cannot be resolved. 0 is returned after the error has
            // been logged in m_compileErr.
            int returnFlag = 1;

            // エンドアクト設定
            for (taskloopcnt = 0; taskloopcnt < m_flowBinData.Length; taskloopcnt++)
            {
                for (steploopcnt = 0; steploopcnt < m_flowBinData[taskloopcnt].StepSt.Length; steploopcnt++)
                {
                    // 通常終了にジャンプするユニット指示がなく、コール設定ステップじゃない場合
                    if ((0 == m_flowBinData[taskloopcnt].StepSt[steploopcnt].endAct[0].unitID) && (m_flowTaskData[taskloopcnt].Step[steploopcnt].PartsNo != (int)PARTS_NO.P_SUB))
                    {
                        // Fills endAct[0] from Next_t. Steps whose end action already has a unit
                        // are skipped, and sub-flow call steps are left to the second loop.
                        SearchJumpStep(taskloopcnt, steploopcnt, m_flowTaskData[taskloopcnt].Step[steploopcnt].Next_t, 0);

                        // なるべく先頭行へジャンプしてチャタリング防止
                        if (m_flowTaskData[taskloopcnt].Step[steploopcnt].CommandNo == 1)
                        {
                            // CommandNo 1 and 7 also get their Next_f branch resolved into
                            // endAct[1]; for any other command endAct[1] is not written here.
                            SearchJumpStep(taskloopcnt, steploopcnt, m_flowTaskData[taskloopcnt].Step[steploopcnt].Next_f, 1);
                        }                        
                        else if (m_flowTaskData[taskloopcnt].Step[steploopcnt].CommandNo == 7)
                        {
                            SearchJumpStep(taskloopcnt, steploopcnt, m_flowTaskData[taskloopcnt].Step[steploopcnt].Next_f, 1);
                        } 
                    }
                }
            }

            // Call steps are handled only after all ordinary jumps have been resolved, so a called
            // task's first step may already carry a unit from the first loop when
            // SearchJumpStep_Sub reads it.
            for (taskloopcnt = 0; taskloopcnt < m_flowBinData.Length; taskloopcnt++)
            {
                //後でジャンプ先を上書きするのでコールの後の方が良い
                for (steploopcnt = 0; steploopcnt < m_flowBinData[taskloopcnt].StepSt.Length; steploopcnt++)
                {
                    if ((int)PARTS_NO.P_SUB == m_flowTaskData[taskloopcnt].Step[steploopcnt].PartsNo)
                    {
                        int taskNo = 0;
                        // The call target is found by the flow name held in the step's first
                        // parameter. An empty result means no task of kind TASK has that name.
                        uint[] flomid = SearchSubUUID(m_flowTaskData[taskloopcnt].Step[steploopcnt].Param[0].DataVal);
                        if (flomid.Length == 0)
                        {
                            m_compileErr.SetErrInfo(m_flowTaskData[taskloopcnt].FlowTaskID, m_flowTaskData[taskloopcnt].Step[steploopcnt].StepID, CompileErrorInfo.COMPILE_ERROR.UNIT_ASSIGN, taskloopcnt);
                            returnFlag = 0;
                            // break leaves only this task's step loop. Later tasks are still
                            // processed and may log further errors.
                            break;
                        }
                        // GetTaskNo turns the UUID into a task index. When it returns false, the
                        // same UNIT_ASSIGN error is logged.
                        bool taskFlg = GetTaskNo(flomid, ref taskNo);
                        if (!taskFlg)
                        {
                            m_compileErr.SetErrInfo(m_flowTaskData[taskloopcnt].FlowTaskID, m_flowTaskData[taskloopcnt].Step[steploopcnt].StepID, CompileErrorInfo.COMPILE_ERROR.UNIT_ASSIGN, taskloopcnt);
                            returnFlag = 0;
                            break;
                        }
                        SearchJumpStep_Sub(taskloopcnt, steploopcnt, taskNo);
                    }
                }
            }
            return returnFlag;
        }

        /// <summary>
        /// フロー演出及びフロー設定ステップから遷移先ステップを判別
        /// </summary>
        /// <param name="taskIndex">タスクインデックス</param>
        /// <param name="stepIndex">ステップインデックス</param>
        /// <param name="stepID">ステップID</param>
        /// <param name="endEventIndex">終了イベントインデックス</param>
        private void SearchJumpStep(int taskIndex, int stepIndex, int stepID, int endEventIndex)
        {
            // Searches only inside taskIndex for the step whose StepID equals stepID. If none
            // matches, nothing is changed and the end action stays as it was.
            int tloopcnt;

            // タスク情報ステップ数回ループ
            for (tloopcnt = 0; tloopcnt < m_flowTaskData[taskIndex].Step.Count; tloopcnt++)
            {
                // ステップ番号が合致する場合検索終了
                if (stepID == m_flowTaskData[taskIndex].Step[tloopcnt].StepID)
                {
                    // The target has no unit yet. It takes the source step's start-event unit, or
                    // unit 1 if that is also 0, and the start events of both steps get this task
                    // and the target's StepID.
                    if (System.Convert.ToInt32(m_flowBinData[taskIndex].StepSt[tloopcnt].unitID) == 0)
                    {
                        // 0をアクセスしているならユニット１に指示(CPUの行き場をなくす)
                        int jumpUnitNum = m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID;
                        if (jumpUnitNum == 0) jumpUnitNum = 1;

                        m_flowTaskData[taskIndex].Step[tloopcnt].StartEvent.UnitID = (ushort)jumpUnitNum;
                        m_flowBinData[taskIndex].StepSt[tloopcnt].unitID = (byte)jumpUnitNum;
                        m_flowTaskData[taskIndex].Step[tloopcnt].StartEvent.TaskID = (ushort)taskIndex;
                        m_flowTaskData[taskIndex].Step[tloopcnt].StartEvent.StepID = (ushort)m_flowTaskData[taskIndex].Step[tloopcnt].StepID;
                        m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.TaskID = (ushort)taskIndex;
                        m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.StepID = (ushort)m_flowTaskData[taskIndex].Step[tloopcnt].StepID;
                    }

                    // 遷移元ステップのユニット指示がない場合は遷移先に合わせる
                    if (m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID == 0)
                    {
                        // Example: source start-event unit 0 and target unit 3 give the source
                        // unit 3, both in its start event and in its StepSt.
                        m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)m_flowBinData[taskIndex].StepSt[tloopcnt].unitID;
                        m_flowBinData[taskIndex].StepSt[stepIndex].unitID = m_flowBinData[taskIndex].StepSt[tloopcnt].unitID;
                    }

                    // ステップ開始情報作成
                    m_flowTaskData[taskIndex].Step[stepIndex].EndEvent[endEventIndex].UnitID = (ushort)(byte)m_flowBinData[taskIndex].StepSt[tloopcnt].unitID;
                    m_flowBinData[taskIndex].StepSt[stepIndex].endAct[endEventIndex].unitID = (byte)m_flowBinData[taskIndex].StepSt[tloopcnt].unitID;
                    m_flowTaskData[taskIndex].Step[stepIndex].EndEvent[endEventIndex].TaskID = (ushort)taskIndex;
                    m_flowBinData[taskIndex].StepSt[stepIndex].endAct[endEventIndex].flowID = (ushort)taskIndex;
                    m_flowTaskData[taskIndex].Step[stepIndex].EndEvent[endEventIndex].StepID = (ushort)stepID;
                    m_flowBinData[taskIndex].StepSt[stepIndex].endAct[endEventIndex].stepID = (ushort)stepID;

                    return;
                }
            }
        }

        /// <summary>
        /// コール設定処理情報検索
        /// </summary>
        /// <param name="taskIndex">タスクインデックス</param>
        /// <param name="stepIndex">ステップインデックス</param>
        /// <param name="jumpTaskIndex">コールするタスクのインデックス</param>
        private void SearchJumpStep_Sub(int taskIndex, int stepIndex, int jumpTaskIndex)
        {
            int tloopcnt;
            int jumpStepStepIndex;  //検索の結果見つかったステップのインデックス
            int jumpTaskIDNum;      //コールするフロー演出データのステップ番号
            int jumpUnitID;         //コールするフロー演出データのユニット番号

            TypeBaseSt jumpStepTaskIndex_typeBaseSt;

            // タスク情報ステップ数回ループ
            jumpStepStepIndex = 0;
            // Finds the return point: the step in the calling task whose StepID equals the call
            // step's Next_t. If none matches, jumpStepStepIndex stays 0.
            for (tloopcnt = 0; tloopcnt < m_flowTaskData[taskIndex].Step.Count; tloopcnt++)
            {
                // ステップ番号が一致する場合検索終了
                if (m_flowTaskData[taskIndex].Step[tloopcnt].StepID == m_flowTaskData[taskIndex].Step[stepIndex].Next_t)
                {
                    jumpStepStepIndex = tloopcnt;
                    break;
                }
            }

            // コールするフロータスクのステップ0のステップ番号とユニット指示取得
            jumpTaskIDNum = m_flowTaskData[jumpTaskIndex].Step[0].StepID;
            jumpUnitID = m_flowBinData[jumpTaskIndex].StepSt[0].unitID;

            // ジャンプ先ユニットがおかしい場合
            if (0 == jumpUnitID)
            {
                //パーツ内包、コールノードを辿る
                // ※ 無限ループにならない前提・ループする接続にならないバリデーションを設けている
                int unitNo = 0;
                // Follows chains of tasks whose first step is itself a call, until some first step
                // has a unit. An END first step logs INVALID_FLOW and leaves unitNo at 0. A
                // chained call whose target's first step has a unit stops there. Any other first
                // part puts unit 1 on the called task's first step.
                int jumpInnerIndex = jumpTaskIndex;
                while (true)
                {
                    //フロー演出が空だとエラー
                    if (m_flowTaskData[jumpInnerIndex].Step[0].PartsNo == (int)PARTS_NO.END)
                    {
                        m_compileErr.SetErrInfo(m_flowTaskData[jumpInnerIndex].FlowTaskID, m_flowTaskData[jumpInnerIndex].Step[0].StepID, CompileErrorInfo.COMPILE_ERROR.INVALID_FLOW);
                        break;
                    }
                    else if (m_flowTaskData[jumpInnerIndex].Step[0].PartsNo == (int)PARTS_NO.P_SUB)
                    {
                        int jumpToTaskNo = 0;
                        uint[] flomid = SearchSubUUID(m_flowTaskData[jumpInnerIndex].Step[0].Param[0].DataVal);
                        GetTaskNo(flomid, ref jumpToTaskNo);
                        
                        unitNo = m_flowBinData[jumpToTaskNo].StepSt[0].unitID;
                        if (unitNo != 0)
                            break;
                        else
                            jumpInnerIndex = jumpToTaskNo;
                    }
                    else
                    {
                        unitNo = 1;
                        jumpUnitID = unitNo;
                        m_flowTaskData[jumpTaskIndex].Step[0].StartEvent.UnitID = (ushort)unitNo;
                        m_flowBinData[jumpTaskIndex].StepSt[0].unitID = (byte)unitNo;
                        m_flowTaskData[jumpTaskIndex].Step[0].StartEvent.TaskID = (ushort)jumpTaskIndex;
                        m_flowTaskData[jumpTaskIndex].Step[0].StartEvent.StepID = (ushort)m_flowTaskData[jumpTaskIndex].Step[0].StepID;
                        break;
                    }
                }
                // Example: called task A starts with a call to task B, and B's first step is on
                // unit 2. Then unitNo is 2 and becomes the unit of this call's end action.
                jumpUnitID = unitNo;
            }

            // ステップ開始情報作成
            if (0 == m_flowBinData[taskIndex].StepSt[jumpStepStepIndex].unitID)
            {
                // The return step takes the called flow's unit when it has none. When the search
                // matched, tloopcnt equals jumpStepStepIndex, so the writes through tloopcnt reach
                // that same step.
                m_flowBinData[taskIndex].StepSt[jumpStepStepIndex].unitID = (byte)jumpUnitID;
                m_flowTaskData[taskIndex].Step[tloopcnt].StartEvent.UnitID = (ushort)(byte)jumpUnitID;
                m_flowBinData[taskIndex].StepSt[tloopcnt].unitID = (byte)jumpUnitID;
                m_flowTaskData[taskIndex].Step[tloopcnt].StartEvent.TaskID = (ushort)taskIndex;
                m_flowTaskData[taskIndex].Step[tloopcnt].StartEvent.StepID = (ushort)m_flowTaskData[taskIndex].Step[tloopcnt].StepID;
            }

            // コールすフロー演出データ情報設定
            jumpStepTaskIndex_typeBaseSt = m_flowBinData[taskIndex].StepSt[stepIndex].unionCmd.typebaseIdx[0];
            // The call's first parameter is rewritten as a constant holding this task index in the
            // upper 16 bits and the Next_t StepID in the lower 16. Example: task 3 and Next_t 12
            // give (3 << 16) + 12 = 196620.
            jumpStepTaskIndex_typeBaseSt.datatype_l = (byte)DATA_KIND.CONST;
            // The constant's unit is the return step's unit, not the called flow's unit.
            jumpStepTaskIndex_typeBaseSt.unitID = m_flowBinData[taskIndex].StepSt[jumpStepStepIndex].unitID;
            jumpStepTaskIndex_typeBaseSt.boardID = 0;
            jumpStepTaskIndex_typeBaseSt.data = ((ushort)taskIndex << 16) 
                + (ushort)m_flowTaskData[taskIndex].Step[stepIndex].Next_t;
            m_flowBinData[taskIndex].StepSt[stepIndex].unionCmd.typebaseIdx[0] = jumpStepTaskIndex_typeBaseSt;

            // ジャンプ先格納
            m_flowBinData[taskIndex].StepSt[stepIndex].endAct[0].unitID = (byte)jumpUnitID;
            m_flowBinData[taskIndex].StepSt[stepIndex].endAct[0].flowID = (ushort)jumpTaskIndex;
            m_flowBinData[taskIndex].StepSt[stepIndex].endAct[0].stepID = (ushort)jumpTaskIDNum;
            // A call step still without a unit runs on the called flow's unit.
            if (0 == m_flowBinData[taskIndex].StepSt[stepIndex].unitID)
            {
                m_flowBinData[taskIndex].StepSt[stepIndex].unitID = (byte)jumpUnitID;
                m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)(byte)jumpUnitID;
            }
        }

        /// <summary>
        /// サブフロー演出指示
        /// </summary>
        /// <param name="name">フロー演出名</param>
        /// <returns>UUID(16Byte:uint[4]) NULL:なし</returns>
        private uint[] SearchSubUUID(string name)
        {
            int loopcnt;
            // Stays empty when no flow of kind TASK has the given name; callers test for Length ==
            // 0.
            uint[] uuid = new uint[0];

            // フロー演出データ数ループ
            for (loopcnt = 0; loopcnt < m_flowTaskData.Length; loopcnt++)
            {
                // サブフロー演出でフロー演出名が一致した場合サブフロー演出のUUIDを取得し、ループを抜ける
                if ((int)DATA_KIND.TASK == m_flowTaskData[loopcnt].TaskKind && m_flowTaskData[loopcnt].FlowName == name)
                {
                    // The first match wins. The UUID is cloned, so the returned array is separate
                    // from the stored FlowTaskID.
                    uuid = (uint[])m_flowTaskData[loopcnt].FlowTaskID.Clone();
                    break;
                }
            }

            // サブフロー演出のUUIDを返す
            return uuid;
        }
        #endregion

        #region  StepDataの配置
        /// <summary>
        /// StepDataの配置請
        /// </summary>
        private void SetStepDataAdr()
        {
            int taskLoopCount;
            int stepLoopCount;
            int unitID;
            int paramLength;
            uint[] addrData;
            int tempStepID;

            // ステップ開始情報作成
            addrData = new uint[m_cmplInitData.UnitData.Count];
            m_adrList = new List<uint>[m_cmplInitData.UnitData.Count];

            // リストの確保
            for (int c = 0; c < m_adrList.Length; c++) m_adrList[c] = new List<uint>();

            //-- ステップデータアドレスIDリスト--
            // 【変数説明】 > m_stepIDList[CPUNo][TaskNo][StepNo] < の形で各ステップデータのアドレスが格納される
            tempStepID = 0;
            // The inner arrays sized by step count are replaced further down, task by task, with
            // arrays indexed by StepID.
            m_stepIDList = new uint[m_cmplInitData.UnitData.Count][][];
            for (int i = 0; i < m_cmplInitData.UnitData.Count; i++)
            {
                m_stepIDList[i] = new uint[m_flowBinData.Length][];
                for (int j = 0; j < m_flowBinData.Length; j++)
                {
                    m_stepIDList[i][j] = new uint[m_flowBinData[j].StepSt.Length];
                }
            }
            //-- ステップデータIDの確定--
            for (int i = 0; i < m_flowBinData.Length; i++)
            {
                // フロー演出データのステップID
                tempStepID = 0;

                // ステップ情報ステップ数回ループ
                for (taskLoopCount = 0; taskLoopCount < m_flowBinData[i].StepSt.Length; taskLoopCount++)
                {
                    // Steps are placed task by task in step order, each appended to its own unit's
                    // area. Addresses on one unit therefore follow task index, then step index.
                    unitID = m_flowBinData[i].StepSt[taskLoopCount].unitID;
                    paramLength = m_flowBinData[i].StepSt[taskLoopCount].unionCmd.typebaseIdx.Length;

                    // ユニット指示がない場合エラーを表示
                    if (0 == unitID)
                    {
                        // A step with no unit cannot be placed. The error is logged and the method
                        // returns at once, leaving the address tables only partly built.
                        m_compileErr.SetErrInfo(m_flowTaskData[i].FlowTaskID, m_flowTaskData[i].Step[taskLoopCount].StepID, CompileErrorInfo.COMPILE_ERROR.PARTS_NOT_EXECUTED);
                        return;
                    }

                    // ステップ開始アドレス
                    m_flowTaskData[i].Step[taskLoopCount].Adr = addrData[unitID - 1];

                    // CPU毎のステップ開始アドレスリスト
                    m_adrList[unitID - 1].Add(addrData[unitID - 1]);

                    // ステップ開始アドレスを求める。(編集中の値+(ステップ演出データサイズ)+(演出項目数*演算前引数サイズ))
                    addrData[unitID - 1] = addrData[unitID - 1] + ((uint)
                        (24 + 16 * paramLength));

                    // ステップID取得
                    if (tempStepID < m_flowTaskData[i].Step[taskLoopCount].StepID)
                    {
                        // Tracks the largest StepID in the task, which sizes the lookup arrays.
                        tempStepID = m_flowTaskData[i].Step[taskLoopCount].StepID;
                    }
                }

                // CPU毎にステップIDリスト作成
                for (stepLoopCount = 0; stepLoopCount < m_cmplInitData.UnitData.Count; stepLoopCount++)
                {
                    // CPUの配置番号にフロー演出データ数のリストを作成
                    m_stepIDList[stepLoopCount][i] = Enumerable.Repeat((uint)uint.MaxValue,
                        ((int)(tempStepID + 1))).ToArray();
                }

                // フロー演出毎に演出データループ
                for (taskLoopCount = 0; taskLoopCount < m_flowBinData[i].StepSt.Length; taskLoopCount++)
                {
                    // ステップデータIDにステップアドレスを代入
                    m_stepIDList[m_flowBinData[i].StepSt[taskLoopCount].unitID - 1][i][m_flowTaskData[i].Step[taskLoopCount].StepID]
                        = m_flowTaskData[i].Step[taskLoopCount].Adr;
                }
            }
        }
        #endregion

        #region Flom→Bin型データの作成
        /// <summary>
        /// Flom→Bin型データの作成
        /// </summary>
        private void CreateFlowBinData()
        {
            int taskloopcnt;
            int taskIndex = 0;
            int stepIndex = 0;
            int tempUnitID;
            int addrLength;
            bool searchFlag;
            int nextUnitID;
            int nextTaskID;
            int nextStepID;

            // 格納データ領域確保
            m_stepSt_Unit = new List<StepSt>[m_cmplInitData.UnitData.Count];
            for (int i = 0; i < m_cmplInitData.UnitData.Count; i++)
            {
                m_stepSt_Unit[i] = new List<StepSt>();
            }

            // Cpu数回検索
            for (int i = 0; i < m_cmplInitData.UnitData.Count; i++)
            {
                // Each stored address is mapped back to its step. If one cannot be found, the rest
                // of this unit's list is skipped, but the other units continue.
                for (taskloopcnt = 0; taskloopcnt < m_adrList[i].Count; taskloopcnt++)
                {
                    // ステップ情報位置検索
                    searchFlag = SearchStepFromAdr(i + 1, m_adrList[i][taskloopcnt],
                         ref taskIndex, ref stepIndex);
                    if (!searchFlag)
                    {
                        break;
                    }

                    // ステップ情報取得
                    StepSt tempStepSt = new StepSt();

                    // 引数の数を取得
                    addrLength = m_flowBinData[taskIndex].StepSt[stepIndex].unionCmd.typebaseIdx.Length;

                    // ユニットID取得
                    tempUnitID = m_flowBinData[taskIndex].StepSt[stepIndex].unitID;

                    // 処理情報コマンド指示
                    tempStepSt.cmdID = m_flowBinData[taskIndex].StepSt[stepIndex].cmdID;

                    // 処理情報サブコマンド指示
                    tempStepSt.cmdSubType = m_flowBinData[taskIndex].StepSt[stepIndex].cmdSubType;

                    // 引数の個数情報
                    tempStepSt.cmdStNum = (ushort)addrLength;

                    // ブレークポイント情報
                    tempStepSt.breakpointflag = 0;

                    // Exactly two end actions are built, from endAct[0] and endAct[1]. END parts
                    // get specify type 3. Other parts get EXE when the target unit equals this
                    // step's unit, and JUMP_CPU otherwise. The parameter part is filled through
                    // the ref call, and the entry is added after that call, so it includes
                    // whatever the call writes.
                    tempStepSt.endAct = new StepSpecifySt[2];

                    // エンドイベント数回ループ
                    for (int endEventCount = 0; endEventCount < 2; endEventCount++)
                    {
                        // 次のユニットIDを取得
                        nextUnitID = m_flowBinData[taskIndex].StepSt[stepIndex].endAct[endEventCount].unitID;

                        // 次のタスクIDを取得
                        nextTaskID = m_flowBinData[taskIndex].StepSt[stepIndex].endAct[endEventCount].flowID;

                        // 次のステップIDを取得
                        nextStepID = m_flowBinData[taskIndex].StepSt[stepIndex].endAct[endEventCount].stepID;

                        // ステップインスタンス生成
                        tempStepSt.endAct[endEventCount] = new StepSpecifySt();

                        // 終了事象のステップ指定型を設定
                        if (m_flowTaskData[taskIndex].Step[stepIndex].PartsNo == (int)PARTS_NO.END)
                        {
                            //未入力行
                            tempStepSt.endAct[endEventCount].stepSpecifyType = 3;
                        }
                        else
                        {
                            // 終了事象のステップ指定型を取得(ジャンプ先と同じユニットの場合実行型、異なる場合サブCPU遷移型)
                            tempStepSt.endAct[endEventCount].stepSpecifyType = GetStepSpecifyType(
                                tempUnitID - 1, nextUnitID - 1, nextTaskID, nextStepID, (int)(taskloopcnt + 1));
                        }

                        // 次ユニットIDを格納
                        tempStepSt.endAct[endEventCount].unitID = (byte)nextUnitID;

                        // 次フローIDを格納
                        tempStepSt.endAct[endEventCount].flowID = (ushort)nextTaskID;

                        // 次ステップIDを格納
                        tempStepSt.endAct[endEventCount].stepID = (ushort)nextStepID;
                    }

                    // パラメータ情報リスト
                    CreateParamBinData(taskIndex, stepIndex, ref tempStepSt);

                    // ステップ開始アドレス格納
                    this.m_stepSt_Unit[i].Add(tempStepSt);
                }
            }
        }

        /// <summary>
        /// ステップ情報を元に目当てのステップ情報を取得
        /// </summary>
        /// <param name="unitID">該当ステップ情報のユニットID</param>
        /// <param name="adr">該当ステップ情報のアドレス</param>
        /// <param name="taskIndex">見つかったステップ情報のタスクインデックス</param>
        /// <param name="stepIndex">見つかったステップ情報のステップインデックス</param>
        /// <returns>処理結果 true:見つかった/false:見つからない</returns>
        private bool SearchStepFromAdr(int unitID, uint adr, ref int taskIndex, ref int stepIndex)
        {
            // A step matches only on both unit and address. SetStepDataAdr gives each unit
            // strictly increasing addresses, so the pair identifies one step. break leaves only
            // the step loop; the task loop still runs to its end.
            bool returnValue = false;
            int taskLoopCount;
            int stepLoopCount;

            for (taskLoopCount = 0; taskLoopCount < this.m_flowTaskData.Length; taskLoopCount++)
            {
                for (stepLoopCount = 0; stepLoopCount < this.m_flowTaskData[taskLoopCount].Step.Count; stepLoopCount++)
                {
                    if (this.m_flowBinData[taskLoopCount].StepSt[stepLoopCount].unitID == unitID)
                    {
                        if (System.Convert.ToUInt32(this.m_flowTaskData[taskLoopCount].Step[stepLoopCount].Adr) == adr)
                        {
                            returnValue = true;
                            // ステップ情報位置取得
                            taskIndex = taskLoopCount;
                            stepIndex = stepLoopCount;
                            break;
                        }
                    }
                }
            }
            // When nothing matches, false is returned and taskIndex and stepIndex keep the values
            // passed in.
            return returnValue;
        }

        /// <summary>
        /// ステップ指定型判別
        /// </summary>
        /// <param name="unitIndex">ユニットインデックス</param>
        /// <param name="nextUnitIndex">次ユニットインデックス</param>
        /// <param name="nextTaskIndex">次タスクインデックス</param>
        /// <param name="nextStepIndex">次ステップインデックス</param>
        /// <param name="nextAdrIndex">アドレスインデックス</param>
        /// <returns>ステップ指定型(1:順次ステップ型 2:サブCPU遷移型)</returns>
        private byte GetStepSpecifyType(int unitIndex, int nextUnitIndex, int nextTaskIndex, int nextStepIndex,
            int nextAdrIndex)
        {
            // 戻り値の初期化
            byte returnType = 0;
            // Both indexes are unit IDs minus 1, so this compares units: the same unit gives EXE,
            // and any other unit gives JUMP_CPU.
            if (unitIndex == nextUnitIndex)
            {
                returnType = (byte)BoardInformation.STEP_SPECIFY_TYPE.EXE;
            }
            else
            {
                returnType = (byte)BoardInformation.STEP_SPECIFY_TYPE.JUMP_CPU;
            }
            return returnType;
        }

        /// <summary>
        /// endactBinデータ
        /// </summary>
        /// <param name="unitIndex">ICPUユニットインデックス</param>
        /// <param name="nextUnitIndex">次CPUユニットインデックス</param>
        /// <param name="nextTaskIndex">次タスクID</param>
        /// <param name="nextStepIndex">次ステップID</param>
        /// <param name="nextAdrIndex">ステップアドレスID</param>
        /// <returns>endactBinデータ</returns>
        private byte[] CreateEndEventBinData(int unitIndex, int nextUnitIndex, int nextTaskIndex, int nextStepIndex,
            int nextAdrIndex)
        {
            // Builds an 8-byte end-event record: specify type, unit, board, reserve, then flow ID
            // and step ID as two bytes each.
            byte[] returnValue = new byte[8];

            // The passed next unit index is replaced by the target step's start-event unit minus
            // 1.
            nextUnitIndex = m_flowTaskData[nextTaskIndex].Step[nextStepIndex].StartEvent.UnitID - 1;
            // ステップ指定型
            if (unitIndex == nextUnitIndex)
            {
                // On the same unit the result is NEXT when the target's address from m_stepIDList
                // equals the address at nextAdrIndex in this unit's address list, and EXE
                // otherwise. A target on another unit also gets EXE.
                if (m_stepIDList[nextUnitIndex][nextTaskIndex][nextStepIndex] == m_adrList[unitIndex][nextAdrIndex])
                {
                    returnValue[0] = (byte)BoardInformation.STEP_SPECIFY_TYPE.NEXT;
                }
                else
                {
                    returnValue[0] = (byte)BoardInformation.STEP_SPECIFY_TYPE.EXE;
                }
            }
            else
            {
                returnValue[0] = (byte)BoardInformation.STEP_SPECIFY_TYPE.EXE;
            }

            // The unit byte holds the zero-based index computed above; the board and reserve bytes
            // are 0.
            returnValue[(int)BoardInformation.ENDEVENT_DATA.UNIT_ID] = (byte)nextUnitIndex;
            returnValue[(int)BoardInformation.ENDEVENT_DATA.BOARD_ID] = 0;  // ボードIDは0固定
            returnValue[(int)BoardInformation.ENDEVENT_DATA.RESERVE_DATA] = 0;  // ラベル部
            // Flow and step IDs are written high byte first. Example: flow 0x0102 gives 0x01 then
            // 0x02. Values above 0xFFFF lose their upper bits in the ushort cast.
            returnValue[(int)BoardInformation.ENDEVENT_DATA.FLOW_ID_FIRST] = (byte)((ushort)nextTaskIndex >> 8);
            returnValue[(int)BoardInformation.ENDEVENT_DATA.FLOW_ID_SECOND] = (byte)(ushort)nextTaskIndex;
            returnValue[(int)BoardInformation.ENDEVENT_DATA.STEP_ID_FIRST] = (byte)((ushort)nextStepIndex >> 8);
            returnValue[(int)BoardInformation.ENDEVENT_DATA.STEP_ID_SECOND] = (byte)(ushort)nextStepIndex;
            return returnValue;
        }

        /// <summary>
        /// パラメータ情報bin作成
        /// </summary>
        /// <param name="taskIndex">演出データのインデックス</param>
        /// <param name="stepIndex">ステップインデックス</param>
        /// <returns> パラメータ情報リスト</returns>
        private byte[] CreateParamBinData(int taskIndex, int stepIndex)
        {
            // param数取得
            int paramNum = m_flowTaskData[taskIndex].Step[stepIndex].Param.Count;

            // 戻り値
            byte[] returnValue = new byte[(int)BoardInformation.SIZE.PARAM * paramNum];

            // 作業用byte配列
            byte[] tempByte = new byte[8];

            // param数回ループ
            for (int paramloopcnt = 0; paramloopcnt < paramNum; paramloopcnt++)
            {
                // データ配列サイズ
                int dataPos = paramloopcnt * (int)BoardInformation.SIZE.PARAM;
                // Each parameter fills one SIZE.PARAM-byte slot starting at paramloopcnt *
                // SIZE.PARAM, holding its kind, unit, board, a zero reserve byte and its data
                // number. Example: the third parameter starts at 2 * SIZE.PARAM.
                returnValue[dataPos + (int)BoardInformation.PARAM.DATA_KIND] = m_flowTaskData[taskIndex].Step[stepIndex].Param[paramloopcnt].DataKind;
                returnValue[dataPos + (int)BoardInformation.PARAM.UNIT_ID] = m_flowTaskData[taskIndex].Step[stepIndex].Param[paramloopcnt].UnitID;
                returnValue[dataPos + (int)BoardInformation.PARAM.BOARD_ID] = m_flowTaskData[taskIndex].Step[stepIndex].Param[paramloopcnt].BoardID;
                returnValue[dataPos + (int)BoardInformation.PARAM.RESERVE] = 0;
                // BitConverter gives DataNo in the machine's byte order. Its byte count depends on
                // DataNo's type and replaces the initial 8-byte buffer, and all those bytes must
                // fit in the slot after the DATA_NO offset.
                tempByte = System.BitConverter.GetBytes(m_flowTaskData[taskIndex].Step[stepIndex].Param[paramloopcnt].DataNo);

                // データ部長さ分ループ
                for (int loopCnt = 0; loopCnt < tempByte.Length; loopCnt++)
                {
                    returnValue[dataPos + (int)BoardInformation.PARAM.DATA_NO + loopCnt ] = tempByte[loopCnt];
                }
            }
            return returnValue;
        }
        #endregion
    }
}
