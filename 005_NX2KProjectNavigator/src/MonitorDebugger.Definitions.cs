/*
 * Holds the definitions and helper routines that a partial MonitorDebugger class uses to drive
 * connected units in monitor or debugger mode. Each long-running activity is tracked by a step
 * enum whose STANDBY value means idle. The mode-start methods set several step fields to their
 * first active state, and DisconnectComm sets them all back to STANDBY. Requests sent through the
 * per-unit communicators are also recorded in per-unit lists under a lock, and are removed from
 * both places when deleted or timed out. A background thread polls every 100 ms for the flow
 * editor and sends it DebugStart, and ERROR_INFO_ST sorts error records by time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Threading;
using NX_Fit_Lib.Network;
using NX_Fit_Lib.Data;
using NX_Fit_Lib.Timer;
using NX2K_Project_Navigator.Const;
using REQ_RECV = NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV;
using DATA_SEL = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL;
using DIR_SEL = NX_Fit_Lib.Network.BaseCommunicator.DIR_SEL;

namespace NX2K_Project_Navigator
{
    public partial class MonitorDebugger
    {
        // メッセージ
        private static class Msg
        {
            /// <summary>
            /// Each value repeats its identifier, except ユニット and 不一致ユニットID, whose values begin
            /// with a colon separator; the second also ends with '='.
            /// </summary>
            public const string 通信エラーが発生しました = "通信エラーが発生しました";
            public const string PCをユニット接続ネットワーク設定に変更します = "PCをユニット接続ネットワーク設定に変更します";
            public const string ユニット = ": ユニット";
            public const string ボード = "ボード";
            public const string 不一致ユニットID = " : 不一致ユニットID=";
            public const string 通信タイムアウトが発生しました = "通信タイムアウトが発生しました";
            public const string 異常応答を受信しました = "異常応答を受信しました";
            public const string ファームウェアのバージョンが非対応です = "ファームウェアのバージョンが非対応です";
            public const string ユニットIDが不正です = "ユニットIDが不正です";
            public const string モニタモードで接続しました = "モニタモードで接続しました";
            public const string デバッガモードで接続しました = "デバッガモードで接続しました";
            public const string NX2000と切断しました = "NX2000と切断しました";
            public const string 初期設定が一致しません = "初期設定が一致しません";
            public const string 拡張ボード構成が一致しません = "拡張ボード構成が一致しません";
            public const string ユニットが設定よりも多く接続されています = "ユニットが設定よりも多く接続されています";
            public const string ユニットが設定よりも少なく接続されています = "ユニットが設定よりも少なく接続されています";
            public const string ユーザプログラムが一致しません = "ユーザプログラムが一致しません";
            public const string プログラムを実行することができません = "プログラムを実行することができません";
            public const string ファームウェアバージョン = "ファームウェアバージョン";
            public const string ユニットに接続できません = "ユニットに接続できません";
        }

        /// <summary>
        /// Pairs the reason execution stopped with the position where it stopped, given as unit,
        /// task number and step in PC_INFO.
        /// </summary>
        private struct STOP_FACTOR_INFO
        {
            public STOP_FACTOR StopFactor;
            public PC_INFO PCInfo;
        }

        /// <summary>
        /// Steps for ending a debug session; each action state is followed by a _WAIT state for its
        /// reply.
        /// </summary>
        private enum STEP_DEBUG_END : int
        {
            STANDBY = 0,
            EDITOR_DEBUG_END,
            ALL_CLEAR_BP,
            ALL_CLEAR_BP_WAIT,
            SYS_RUN,
            SYS_RUN_WAIT,
        }

        /// <summary>
        /// Ordered steps of the debug start sequence, each request followed by a _WAIT state.
        /// StartMonitorMode and StartDebuggerMode put this field back to STANDBY once a mode has
        /// been entered.
        /// </summary>
        private enum STEP_DEBUG_START : int
        {
            STANDBY = 0,                            // デバッグスタート待機
            SEND_PING,                              // 回線確認(ping)送信
            SEARCH_UNIT,                            // ユニット検索
            SEARCH_UNIT_WAIT,                       // ユニット検索応答待ち
            GET_PROJECT_ID,                         // プロジェクトID取得
            GET_PROJECT_ID_WAIT,                    // プロジェクトID取得応答待ち
            GET_TASK_ID,                            // TASKID取得
            GET_TASK_ID_WAIT,                       // TASKID取得応答待ち
            OPEN_EDITOR,                            // フロー編集画面表示
            OPEN_EDITOR_WAIT,                       // フロー編集画面表示待ち
            EDITOR_DEBUG_START,                     // フロー編集画面デバッグ開始
            EDITOR_DEBUG_START_WAIT,                // フロー編集画面デバッグ開始応答待ち
            SET_BREAK_POINT,                        // ブレークポイント設定
            SET_BREAK_POINT_WAIT,                   // ブレークポイント設定応答待ち
            GET_BOARD_INFO,
            GET_BOARD_INFO_WAIT,
        }

        private enum STEP_GET_TASK_STATE : int
        {
            STANDBY = 0,                            // 本ステップ共通で使用するため、Standbyの定義だけ必須
            SEND_TASK_RUN_STATE_REQ,                // タスク実行状態要求送信
            RES_TASK_RUN_STATE_WAIT,                // タスク実行状態通知受信待ち
            SEND_MESSAGE_TO_EDITOR,                 // エディタにデバッグ中継通知送信
            SEND_TASK_STEP_RUN,                     // タスクステップRUN指示送信
            SEND_TASK_STATE_REQ,                    // タスク実行状態要求送信
            REQ_TASK_STATE_WAIT,                    // タスク実行状態通知受信待ち
		}

        /// <summary>
        /// The idle member is spelled STAMDBY. Code must use that exact name, as DisconnectComm
        /// does.
        /// </summary>
        public enum STEP_GET_ALARM_HISTORY : int
        {
            STAMDBY = 0,                            // 本ステップ共通で使用するため、Standbyの定義だけ必須
            GET_ALARM_HISTORY,                      // アラーム履歴取得
            GET_ALARM_HISTORY_WAIT                  // アラーム履歴取得待ち
		}

        private enum STEP_UNIT_STATE : int
        {
            STANDBY = 0,                            // 本ステップ共通で使用するため、Standbyの定義だけ必須
            GET_UNIT_STATE,                         // ステータス(RUN/PRG)要求送信
            GET_UNIT_STATE_WAIT,                    // ステータス(RUN/PRG)通知受信待ち
            GET_ETHER_TIMEOUT_ENABLE,               // Ethernet通信のタイムアウト処理変数を要求送信
            GET_ETHER_TIMEOUT_ENABLE_WAIT,          // Ethernet通信のタイムアウト処理変数通知受信待ち
        }

        private enum STEP_SYS_RUN : int
        {
            STANDBY = 0,                            // 本ステップ共通で使用するため、Standbyの定義だけ必須
            GET_SYS_STATE,                          // システム実行状態取得
            GET_SYS_STATE_WAIT,                     // システム実行状態取得待ち
            SEND_FLOW_TASK_EXE,                     // フロー編集画面へのTASKID、タスクコメントの送信
            SEND_FLOW_TASK_EXE_WAIT,                // フロー編集画面へのTASKID、タスクコメントの送信応答待ち
            SYS_RUN,                                // システムRUN操作
            SYS_RUN_WAIT,                           // システムRUN操作
            SYS_RUN_STATE_CHANGE,                   // システムRUN状態変化
        }

        private enum STEP_MONITOR : int
        {
            STANDBY = 0,                            // 本ステップ共通で使用するため、Standbyの定義だけ必須
            MONITOR_DATA_REQ,                       // モニタデータ要求送信
            RES_MONITOR_DATA_WAIT,                  // モニタデータ通知受信待ち
        }

        private enum STEP_GET_ERROR_INFO : int
        {
            STANDBY = 0,                            // 本ステップ共通で使用するため、Standbyの定義だけ必須
            GET_EMG_STATE,                          // ユニットのEMG状態取得
            GET_EMG_STATE_WAIT,                     // ユニットのEMG状態取得
            GET_ERROR_INFO,                         // エラー情報取得
            GET_ERROR_INFO_WAIT,                    // エラー情報取得待ち
        }

        private enum STEP_SENDJUMP : int
        {
            STANDBY = 0,                            // 本ステップ共通で使用するため、Standbyの定義だけ必須
            FIN_TASK,                               // タスク終了指示(STOP)送信
            FIN_TASK_WAIT,                          // タスク終了指示応答(STOP)受信待ち
            GET_UNIT_STATE_REQ,                     // ステータス(RUN/PRG)要求送信
            GET_UNIT_STATE_WAIT,                    // ステータス(RUN/PRG)通知受信待ち
            SET_PC,                                 // シーケンサ実行アドレスセット要求送信
            SET_PC_WAIT,                            // シーケンサ実行アドレスセット要求応答(初期値)受信待ち
            START_TASK,                             // タスク起動指示(RUN)送信
            START_TASK_WAIT,                        // タスク起動指示応答(RUN)受信待ち
        }

        /// <summary>
        /// Driven by Reconnect. StartReconnect arms DISCONNECT, and the sequence ends back at
        /// STANDBY once a connected mode is reached again.
        /// </summary>
        public enum STEP_RECONNECT : int
        {
            STANDBY = 0,
            DISCONNECT,
            DISCONNECT_WAIT,
            CONNECT,
            CONNECT_WAIT,
        }

        public delegate void delgReadFlowTaskDataEventHandler();

        public delegate void delgSendMessageEventHandler(string trgtName, string msg);

        public delegate bool dlgFunc_bool_void();

        /// <summary>
        /// m_state becomes MONITOR or DEBUGGER through the mode-start methods and ChangeMode, and
        /// DisconnectComm returns it to STANDBY. StartReconnect acts only in the two connected
        /// states.
        /// </summary>
        public enum STATE : int
        {
            STANDBY = 0,                // 待機
            START_READY,                // 開始準備
            MONITOR,                    // モニタ
            DEBUGGER,                   // デバッガ
            END_READY,                  // 終了準備
        }

        public enum MODE : int
        {
            MONI = 0,                   // モニタモード
            DEBUG,                      // デバッガモード
        }

        // 各シーケンス処理の戻り値（SUCCESS/ERROR/WAIT/BACK と同じ値）
        public enum RESULT : int
        {
            /// <summary>
            /// SendDirectStepRun returns 1 for success and 0 for failure, matching OK_ and NG here.
            /// </summary>
            NG = 0,                     // 異常
            OK_ = 1,                    // 正常
            DO_WAIT = 2,                // 応答待ち
        }

        public enum TASK_STEP_EXEC_RES : int
        {
            EXEC_NOSEND_RETRY = 3,      // 次のユニットへ再送
        }

        // システム状態の前回値（未取得）
        public enum NX2K_SYS_STATE : int
        {
            READY = -1,
        }

        // エディタ起動状態の前回値（起動済み）
        public enum CHECK_EDITOR_DEBUGGER : int
        {
            /// <summary>
            /// Equals the value CheckEditorDebugMode stores in m_checkEditor_last once
            /// CheckFlowEditor reports 1, meaning the editor is running.
            /// </summary>
            READY = 1,
        }

        /// <summary>
        /// モニタ応答の並び。ボード毎の読み出し個数と位置は ParamIDAllocateMap のボード変数番号の並びに合わせる。
        /// </summary>
        public static class Def
        {
            /// <summary>
            /// In each board enum, the MAX member is the count of values read per board of that
            /// kind; for IO it is 2, the input and output ports.
            /// </summary>
            public enum IO_BOARD : int { MON_IN = 0, MON_OUT, MON_MAX }       // IO:入力ポート, IO:出力ポート
            public enum AXIS_BOARD : int                                     // AXIS:n:原点復帰中ステータス から
            {
                /// <summary>
                /// Fifteen values per axis, with MON_MAX = 15. MONITOR_DATA_AXIS declares its
                /// fifteen value fields in this same order, so MON_CNT_O and MON_CNT_F line up with
                /// OutCnt and FbCnt.
                /// </summary>
                MON_ORG_ING = 0, MON_MTN, MON_OPS, MON_ALM, MON_INP, MON_Z, MON_EL_P, MON_EL_M, MON_ORG,
                MON_CNT_O, MON_CNT_F, MON_SRV_OUT, MON_ALM_CLR, MON_ER_CLR, MON_BR_FREE, MON_MAX
            }
            public enum AD_BOARD : int { MON_VAL_0 = 0, MON_VAL_1, MON_VAL_MAX }                     // AD:1:入力値 から
            /// <summary>
            /// Only the count is named: eight values per AD2 board, with no per-index members.
            /// </summary>
            public enum AD2_BOARD : int { MON_VAL_MAX = 8 }                                         // AD2:1:モニタ から
            public enum DA_BOARD : int { MON_VAL_0 = 0, MON_VAL_1, MON_VAL_MAX }                     // DA:1:出力値 から
            public enum CNT_BOARD : int { MON_VAL_0 = 0, MON_VAL_1, MON_VAL_2, MON_VAL_3, MON_VAL_MAX } // CNT:1:カウント値 から
            /// <summary>
            /// Sixteen values per SCI board, in four groups of four. The error entry is the last
            /// member of each group, at indexes 3, 7, 11 and 15.
            /// </summary>
            public enum SCI_BOARD : int { MON_ERR_01 = 3, MON_ERR_02 = 7, MON_ERR_03 = 11, MON_ERR_04 = 15, MON_MAX = 16 } // SCI:1:送信トリガ から
            public static class BD_UNI_MEM { public const int MON_MAX_ONCE = 30; }  // 1要求あたりのユーザメモリ読み出しブロック数
            public static class BD_UNI_STR { public const int MON_MAX_ONCE = 5; }   // 1要求あたりのユーザ文字列メモリ数
            // 応答ヘッダ（12byte）の内訳
            public static class BD_INF_ID
            {
                public const int CHECK_SUM_SIZE = 4;                    // コマンド番号・予約・PC側ユニットID・予約
                /// <summary>
                /// Each array lists the byte offsets of one field inside the 12-byte response
                /// header. Two-byte fields give both offsets (data length 0 and 1, request ID 6 and
                /// 7, error code 8 and 9), and one-byte fields give one.
                /// </summary>
                public static readonly int[] DATA_SIZE = { 0, 1 };      // データ長
                public static readonly int[] BOARD_ID = { 3 };
                public static readonly int[] UNIT_ID = { 5 };
                public static readonly int[] STID = { 6, 7 };           // 要求ID
                public static readonly int[] ERR_CODE = { 8, 9 };       // エラーコード
            }
        }

        /// <summary>
        /// Sends one step as a manual operation to the unit named by its first parameter. It
        /// returns 0 only when DataComm reports something other than 1. When m_moniDebuggerEnable
        /// is false nothing is sent and 1 is returned, the same value as a success.
        /// </summary>
        private int SendDirectStepRun(StepData stepData, bool errexe)
        {
            int ret = 1;
            if (m_moniDebuggerEnable)
            {
                int result;
                REQ_RECV recv = new REQ_RECV();
                // errexe selects the MANU_OPE_EX variant of the request instead of MANU_OPE.
                DATA_SEL dataSel = errexe ? DATA_SEL.MANU_OPE_EX : DATA_SEL.MANU_OPE;
                double[] param = CreateDataCommParamFromStepData(stepData);
                recv.Init(0, true, false, null);
                // Unit IDs are 1-based: unit 1 is served by m_commManager[0]. param[0] holds the
                // first parameter's UnitID, so every step is sent to that unit's communicator.
                result = m_commManager[(int)param[0] - 1].DataComm(dataSel, DIR_SEL.SEND, param, ref recv);
                if (result != 1)
                {
                    ret = 0;
                }
            }
            return ret;
        }

        // 先頭4要素(ユニットID、命令番号、サブ種別、パラメータ数)の後にパラメータ毎6要素を並べる
        private double[] CreateDataCommParamFromStepData(StepData stepData)
        {
            // Example: with two parameters the array has 4 + 6*2 = 16 elements, and the second
            // parameter's block starts at index 10. An empty Param list makes the Param[0] read
            // below throw.
            int paramNum = stepData.Param.Count;
            double[] param = new double[4 + 6 * paramNum];
            param[0] = stepData.Param[0].UnitID;
            param[1] = stepData.CommandNo;
            param[2] = stepData.CommandSubType;
            param[3] = paramNum;
            for (int i = 0; i < paramNum; i++)
            {
                int idx = 4 + i * 6;
                param[idx] = stepData.Param[i].DataKind;
                param[idx + 1] = stepData.Param[i].UnitID;
                param[idx + 2] = stepData.Param[i].BoardID;
                param[idx + 3] = stepData.Param[i].StrLeaveCount;
                // The fifth slot of each six-element block is sent as 0.
                param[idx + 4] = 0;
                param[idx + 5] = stepData.Param[i].DataNo;
            }
            return param;
        }

        /// <summary>
        /// Restarts the monitor data sequence only when it is idle. A sequence already waiting for
        /// a reply is left where it is.
        /// </summary>
        public void ResetMoniStep()
		{
            if (m_step_Monitor == STEP_MONITOR.STANDBY)
            {
                m_step_Monitor = STEP_MONITOR.MONITOR_DATA_REQ;
            }
		}




        // モニタモードに切り替え
        // 切替え時に、モニタデータ要求シークエンスを起動し、RUN/PRGステータス取得シークエンスを起動する。
        private void StartMonitorMode()
        {
            m_step_Monitor = STEP_MONITOR.MONITOR_DATA_REQ;
            m_state = STATE.MONITOR;
            m_step_DebugStart = STEP_DEBUG_START.STANDBY;
            // Restarts the task-state sequence from its first request, with its counter reset to
            // 1.
            m_count_GetTaskState = 1;
            m_step_GetTaskState = STEP_GET_TASK_STATE.SEND_TASK_RUN_STATE_REQ;
            // When there is no flow binary, TaskState keeps whatever array it held before.
            if (m_flowBinData != null && m_flowBinData.Length > 0)			// このタイミングでもタスク状態が編集機能でないとき（フローバイナリーなし）は編集機能への通知を抑止
            {
                // The array is swapped under m_syncObj_MonitorData, the same lock that guards
                // m_monitorData in the debugger-mode switch.
                lock (m_syncObj_MonitorData)
                {
                    m_monitorData.Task.TaskState = new byte[m_flowBinData.Length];
                }
            }
            m_step_UnitState = STEP_UNIT_STATE.GET_UNIT_STATE;
            m_step_GetErrorInfo = STEP_GET_ERROR_INFO.GET_EMG_STATE;
            // Unit-state polling starts again from unit 1.
            m_unitID_GetUnitState = 1;
            SetMessage(MSG_CONNECT_MONI, Color.Green);
        }

        // デバッガモードに切り替え
        // 切替え時に、モニタデータ要求シークエンスを起動し、RUN/PRGステータス取得シークエンスを起動する。
        private void StartDebuggerMode()
        {
            m_step_Monitor = STEP_MONITOR.MONITOR_DATA_REQ;
            m_step_SendJump = STEP_SENDJUMP.STANDBY;
            m_count_GetTaskState = 1;
            m_step_GetTaskState = STEP_GET_TASK_STATE.SEND_TASK_RUN_STATE_REQ;
            m_state = STATE.DEBUGGER;
            m_step_DebugStart = STEP_DEBUG_START.STANDBY;
            lock (m_syncObj_MonitorData)
            {
                // Unlike StartMonitorMode, the array is replaced in every case. With no flow
                // binary it becomes an empty array rather than keeping an older one.
                m_monitorData.Task.TaskState = new byte[m_flowBinData != null ? m_flowBinData.Length : 0];    // フローバイナリーなし状態のままデバッガーへ切り替わった場合はタスク毎の実行状態情報が空となる
            }
            m_step_UnitState = STEP_UNIT_STATE.GET_UNIT_STATE;
            m_step_GetErrorInfo = STEP_GET_ERROR_INFO.GET_EMG_STATE;
            m_unitID_GetUnitState = 1;
            SetMessage(MSG_CONNECT_DEBUGGER, Color.Green);
        }

        /// <summary>
        /// The monitor branch changes only m_state and the task-state sequence. The editor-check
        /// thread and the other step fields keep their current states, and no message is shown. The
        /// debugger branch also restarts unit-state polling, opens the flow editor and starts the
        /// editor-check thread.
        /// </summary>
        public void ChangeMode(MODE mode)
        {
            // モニタモード
            if (mode == MODE.MONI)
            {
                m_state = STATE.MONITOR;
                m_count_GetTaskState = 1;
                m_step_GetTaskState = STEP_GET_TASK_STATE.SEND_TASK_RUN_STATE_REQ;
            }
            else
            {
                m_step_SendJump = STEP_SENDJUMP.STANDBY;
                m_count_GetTaskState = 1;
                m_step_GetTaskState = STEP_GET_TASK_STATE.SEND_TASK_RUN_STATE_REQ;
                m_state = STATE.DEBUGGER;
                // The null check is all that guards this; a non-null but empty flow binary gives a
                // zero-length TaskState.
                if (m_flowBinData != null)			// フローバイナリーなし状態のままデバッガーへ切り替わった場合はタスク状態が更新されない
                {
                    lock (m_syncObj_MonitorData)
                    {
                        m_monitorData.Task.TaskState = new byte[m_flowBinData.Length];
                    }
                }
                m_step_UnitState = STEP_UNIT_STATE.GET_UNIT_STATE;
                // Clearing the previous editor state makes the next detection of a running editor
                // count as a fresh start, so DebugStart is sent again.
                m_checkEditor_last = 0;
                // The step is set here because StartThread_CheckEditorDebugMode sets it only when
                // it starts a new thread. If the thread is still alive, this assignment is what
                // restarts the check.
                m_step_CheckEditorDebugMode = STEP_CHECK_EDITOR_DEBUG_MODE.CHECK_FLOW_EDITOR;
                OpenFlowEditor();
                StartThread_CheckEditorDebugMode();
                SetMessage(MSG_CONNECT_DEBUGGER, Color.Green);
            }
        }

        /// <summary>
        /// Removes every tracked entry with this request ID from the unit's list, or none if the ID
        /// is absent. It also removes the ID from the communicator's own request list. Only the
        /// first removal is done under m_syncObject_ReqRecv.
        /// </summary>
        private void DelReq(int unitID, ushort reqID)
        {
            lock (m_syncObject_ReqRecv)
            {
                m_reqRecv[unitID - 1].RemoveAll(s => s.ReqID == reqID);
            }
            m_commManager[unitID - 1].DelReqData(reqID);		// 要求データ一覧からも削除
        }

        /// <summary>
        /// Deletes each listed request ID for a single unit.
        /// </summary>
        private void DelReq(int unitID, ushort[] reqID)
        {
            for (int i = 0; i < reqID.Length; i++)
            {
                DelReq(unitID, reqID[i]);
            }
        }


        /// <summary>
        /// Deletes requests that may belong to different units, using each REQ_ID's own UnitID.
        /// </summary>
        private void DelReq(REQ_ID[] reqID)
        {
            for (int i = 0; i < reqID.Length; i++)
            {
                DelReq(reqID[i].UnitID, reqID[i].ReqID);
            }
        }

        /// <summary>
        /// Empties the tracked request lists but does not call DelReqData on the communicators. The
        /// loop stops at the first null entry of m_reqRecv, so only the lists before it are
        /// cleared.
        /// </summary>
        private void DelAllReq()
        {
            int i;
            lock (m_syncObject_ReqRecv)
            {
                for (i = 0; i < m_reqRecv.Length && m_reqRecv[i] != null; i++)
                {
                    m_reqRecv[i].Clear();
                }
            }
        }
        /// <summary>
        /// Starts a new check thread only when none exists or the previous one has ended. The live
        /// flag is set before Start so the loop does not exit on its first test.
        /// </summary>
        private void StartThread_CheckEditorDebugMode()
        {
            if (m_Thread_CheckEditorDebugMode == null || !m_Thread_CheckEditorDebugMode.IsAlive)
            {
                m_step_CheckEditorDebugMode = STEP_CHECK_EDITOR_DEBUG_MODE.CHECK_FLOW_EDITOR;
                m_Thread_CheckEditorDebugMode_Live = true;
                m_Thread_CheckEditorDebugMode = new Thread(Thread_CheckEditorDebugMode);
                m_Thread_CheckEditorDebugMode.Priority = ThreadPriority.BelowNormal;
                m_Thread_CheckEditorDebugMode.Start();
            }
        }
        /// <summary>
        /// Does not wait for the thread. The loop ends after its current sleep and check, and the
        /// STANDBY step makes that last check return at once.
        /// </summary>
        private void StopThread_CheckEditorDebugMode()
        {
            m_Thread_CheckEditorDebugMode_Live = false;
            m_step_CheckEditorDebugMode = STEP_CHECK_EDITOR_DEBUG_MODE.STANDBY;
        }

        /// <summary>
        /// Sleeps first, so the first editor check runs about 100 ms after the thread starts.
        /// </summary>
        private void Thread_CheckEditorDebugMode()
        {
            while (m_Thread_CheckEditorDebugMode_Live)
            {
                Thread.Sleep(100);
                CheckEditorDebugMode();
            }
        }

        private enum STEP_CHECK_EDITOR_DEBUG_MODE : int
        {
            STANDBY = 0,				// 動作中断(未接続など)
            CHECK_FLOW_EDITOR,			// フローエディター→起動したかを調べる
            SEND_DEBUG_MODE,			// フローエディターに接続を通知する
        }

        /// <summary>
        /// In CHECK_FLOW_EDITOR, DebugStart is sent only on a change from not running (0) to
        /// running (1), which also moves the step to SEND_DEBUG_MODE. In SEND_DEBUG_MODE the
        /// message is resent and the timer restarted each time more than COMM_TIMEOUT has elapsed.
        /// This method never moves the step back; only ChangeMode, StartThread_CheckEditorDebugMode
        /// and StopThread_CheckEditorDebugMode set it.
        /// </summary>
        private void CheckEditorDebugMode()
        {
            int ret;
            switch (m_step_CheckEditorDebugMode)
            {
                default:
                case STEP_CHECK_EDITOR_DEBUG_MODE.STANDBY:
                    return;
                case STEP_CHECK_EDITOR_DEBUG_MODE.CHECK_FLOW_EDITOR:        // フローエディタの起動状況を確認する
                    ret = CheckFlowEditor();        // フローエディタのプロセスを監視する。
                    if (ret == 1)   // 起動済み
                    {
                        if (m_checkEditor_last == 0)    // 起動してなかった状態から起動した状態に変わったら
                        {
                            m_step_CheckEditorDebugMode = STEP_CHECK_EDITOR_DEBUG_MODE.SEND_DEBUG_MODE;  // 接続通知
                            SendMessageToEditor("DebugStart");
                            m_ltimer_CheckEditorDebugMode.Start();
                        }
                        m_checkEditor_last = 1;
                    }
                    else
                    {
                        m_checkEditor_last = 0;
                    }
                    break;
                case STEP_CHECK_EDITOR_DEBUG_MODE.SEND_DEBUG_MODE:
                    // The comparison is strict, so a resend happens only once the elapsed time is
                    // greater than COMM_TIMEOUT.
                    double time = m_ltimer_CheckEditorDebugMode.GetLapsedTime();
                    if (COMM_TIMEOUT < time)
                    {
                        SendMessageToEditor("DebugStart");
                        m_ltimer_CheckEditorDebugMode.Start();
                    }
                    break;
            }
        }

        /// <summary>
        /// Only shows the error in red. Unlike the CommTimeOut overloads, it neither deletes
        /// requests nor disconnects.
        /// </summary>
        private void CommErrorRes()
        {
            SetMessage(MSG_COMM_ERROR_RES, Color.Red);
        }

        /// <summary>
        /// Deletes the given outstanding requests for one unit, reports the timeout, then
        /// disconnects everything through DisconnectComm.
        /// </summary>
        private void CommTimeOut(int unitID, params ushort[] reqID)
        {
            for (int i = 0; i < reqID.Length; i++)
            {
                DelReq(unitID, reqID[i]);
            }
            SetMessage(MSG_COMM_TIMEOUT, Color.Red);
            DisconnectComm();
        }

        /// <summary>
        /// Same as the overload above, but takes several arrays of IDs for one unit. A call that
        /// passes ushort[] arguments binds to this overload.
        /// </summary>
        private void CommTimeOut(int unitID, params ushort[][] reqID)
        {
            for (int i = 0; i < reqID.Length; i++)
            {
                for (int j = 0; j < reqID[i].Length; j++)
                {
                    DelReq(unitID, reqID[i][j]);
                }
            }
            SetMessage(MSG_COMM_TIMEOUT, Color.Red);
            DisconnectComm();
        }

        /// <summary>
        /// Variant for requests spread over several units, each identified by its REQ_ID.
        /// </summary>
        private void CommTimeOut(params REQ_ID[] reqID)
        {
            for (int i = 0; i < reqID.Length; i++)
            {
                DelReq(reqID[i].UnitID, reqID[i].ReqID);
            }
            SetMessage(MSG_COMM_TIMEOUT, Color.Red);
            DisconnectComm();
        }

        /// <summary>
        /// Returns true once the timer's elapsed time is strictly greater than COMM_TIMEOUT,
        /// calling RecordTimeout first. It does not restart the timer itself.
        /// </summary>
        private bool CheckTimeout(LTimer timer)
        {
            double time = timer.GetLapsedTime();
            if (COMM_TIMEOUT < time)
            {
                timer.RecordTimeout();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same test as CheckTimeout, but against the separate COMM_TIMEOUT_SEARCH_UNIT limit.
        /// </summary>
        private bool CheckTimeout_SearchUnit(LTimer timer)
        {
            double time = timer.GetLapsedTime();
            if (COMM_TIMEOUT_SEARCH_UNIT < time)
            {
                timer.RecordTimeout();
                return true;
            }
            return false;
        }


        /// <summary>
        /// Stops the editor-check thread first, so no further DebugStart is sent. It then drops
        /// tracked requests, ends only the communicators still connected, and returns every step
        /// field and m_state to STANDBY. IsTimeOut is set to true on every call, not only after a
        /// timeout. m_step_Reconnect is not reset, so a reconnect waiting in DISCONNECT_WAIT
        /// proceeds once m_state reads STANDBY.
        /// </summary>
        public void DisconnectComm()
        {
            StopThread_CheckEditorDebugMode();
            DelAllReq();
            SetMessage(MSG_DISCONNECT_NX2K, Color.Blue);
            IsTimeOut = true;
            for (int i = 0; i < m_commManager.Length; i++)
            {
                if (m_commManager[i].IsConnected)
                {
                    m_commManager[i].EndComm();
                }
            }
            m_state = STATE.STANDBY;
            m_step_DebugStart = STEP_DEBUG_START.STANDBY;
            m_step_GetAlarmHistory = STEP_GET_ALARM_HISTORY.STAMDBY;
            m_step_GetErrorInfo = STEP_GET_ERROR_INFO.STANDBY;
            m_step_GetTaskState = STEP_GET_TASK_STATE.STANDBY;
            m_step_Monitor = STEP_MONITOR.STANDBY;
            m_step_SendJump = STEP_SENDJUMP.STANDBY;
            m_step_SysRun = STEP_SYS_RUN.STANDBY;
            m_step_UnitState = STEP_UNIT_STATE.STANDBY;
            m_Thread_Step_Live = false;
        }

        /// <summary>
        /// The task is held as a UUID string; SetAllBreakPoint converts it with ConvUUID_STRtoBIN
        /// before use.
        /// </summary>
        private struct BREAK_POINT_INFO
        {
            public string TaskID_Str;
            public int StepID;
        }

        /// <summary>
        /// For each stored breakpoint, CheckUnit resolves the unit and task number from the task
        /// UUID and step. A SET_BREAK_POINT request carrying [unitID, taskNo, stepID] is then sent
        /// to that unit. The method returns 1 regardless of each DataComm result.
        /// </summary>
        private int SetAllBreakPoint()
        {
            int ret = 1;
            uint[] taskID;
            int taskNo = -1;
            int unitID = -1;
            int stepID;
            DATA_SEL dataSel;
            double[] param;
            REQ_RECV recv;

            for (int i = 0; i < m_breakPointInfo.Count; i++)
            {
                taskID = ConvUUID_STRtoBIN(m_breakPointInfo[i].TaskID_Str);
                stepID = m_breakPointInfo[i].StepID;
                // unitID and taskNo are passed by ref and are not reset between breakpoints. Their
                // starting value of -1 applies only before the first call.
                CheckUnit(taskID, stepID, ref unitID, ref taskNo);
                dataSel = DATA_SEL.SET_BREAK_POINT;
                param = new double[3];
                param[0] = unitID;
                param[1] = taskNo;
                param[2] = stepID;
                recv = new REQ_RECV();
                recv.Init(0, true, false, null);
                m_commManager[unitID - 1].DataComm(dataSel, DIR_SEL.SEND, param, ref recv);
            }
            return ret;
        }

        public void SendDebugEndToEditor()
        {
            SendMessageToEditor("DebugEnd");
        }

        // "\r" などの制御文字表記、"\xHH" の16進表記を文字に置き換える
        private void ReplaceCtrlChar(ref string str)
        {
            string code = "";
            for (int i = 0; i < str.Length; i++)
            {
                code = str.Substring(i, 1);
                if (code == "\\" && i < str.Length - 1)
                {
                    code += str.Substring(i + 1, 1);
                    if (BoardInformation.SCIBoard.AsciiCodeDic.ContainsKey(code))
                    {
                        char ctrl = BoardInformation.SCIBoard.AsciiCodeDic[code];
                        // Replace acts on the whole string, so every later copy of the same escape
                        // is converted in this one step.
                        str = str.Replace(code, ctrl.ToString());
                    }
                    else if (code == "\\x" && i < str.Length - 3)
                    {
                        string hex = str.Substring(i + 2, 2);
                        byte val;
                        if (byte.TryParse(hex, NumberStyles.HexNumber, null, out val))
                        {
                            str = str.Replace("\\x" + hex, ((char)val).ToString());
                        }
                    }
                }
            }
        }

        // 制御文字を表記文字列に置き換える
        private void ReplaceCtrlChar2(ref string str)
        {
            for (int i = 0; i < str.Length; i++)
            {
                if (BoardInformation.SCIBoard.AsciiCodeDic2.ContainsKey(str[i]))
                {
                    string code = BoardInformation.SCIBoard.AsciiCodeDic2[str[i]];
                    str = str.Replace(str[i].ToString(), code);
                }
            }
        }

        /// <summary>
        /// Has no effect unless a monitor or debugger connection is active.
        /// </summary>
        public void StartReconnect()
        {
            if (m_state == STATE.MONITOR || m_state == STATE.DEBUGGER)
            {
                m_step_Reconnect = STEP_RECONNECT.DISCONNECT;
            }
        }

        /// <summary>
        /// Each call advances at most one step. DISCONNECT starts the debug finish, then
        /// DISCONNECT_WAIT waits, with no time limit, for m_state to become STANDBY. CONNECT then
        /// raises evh_startDebug_Reconnect, or returns to STANDBY if no handler is set.
        /// CONNECT_WAIT waits until a connected mode is reached.
        /// </summary>
        private void Reconnect()
        {
            switch (m_step_Reconnect)
            {
                default:
                case STEP_RECONNECT.STANDBY:
                    break;
                case STEP_RECONNECT.DISCONNECT:
                    StartFinDebug();
                    m_step_Reconnect = STEP_RECONNECT.DISCONNECT_WAIT;
                    break;
                case STEP_RECONNECT.DISCONNECT_WAIT:
                    if (m_state == STATE.STANDBY)
                    {
                        SetMessage(Msg.PCをユニット接続ネットワーク設定に変更します);
                        m_step_Reconnect = STEP_RECONNECT.CONNECT;
                    }
                    break;
                case STEP_RECONNECT.CONNECT:
                    if (evh_startDebug_Reconnect != null)
                    {
                        evh_startDebug_Reconnect();
                        m_step_Reconnect = STEP_RECONNECT.CONNECT_WAIT;
                    }
                    else
                    {
                        m_step_Reconnect = STEP_RECONNECT.STANDBY;
                    }
                    break;
                case STEP_RECONNECT.CONNECT_WAIT:
                    if (m_state == STATE.MONITOR || m_state == STATE.DEBUGGER)
                    {
                        m_step_Reconnect = STEP_RECONNECT.STANDBY;
                    }
                    break;
            }
        }

        /// <summary>
        /// Ends every running process named ipconfig at once, without letting it finish.
        /// </summary>
        private void KillIPConfig()
        {
            foreach (Process proc in Process.GetProcessesByName("ipconfig"))
            {
                proc.Kill();
            }
        }

        public enum STOP_FACTOR : int
        {          // 停止要因
            SYS = 0,			// システムからの実行停止モード
            BREAK_P,			// ブレークポイント
            ERROR,				// エラー発生による停止
        }

        /// <summary>
        /// The two constructors differ only in axisNo, which is 0 unless given. A
        /// default-constructed value, as the board data constructors create, has a null param list.
        /// </summary>
        public struct MONITOR_INF
        {
            public int unitID;
            public int boardID;
            public List<int> param;
            public MONITOR_DATA_TYPE moniDataType;
            public int axisNo;
            public MONITOR_INF( int uid, int bid, MONITOR_DATA_TYPE type )
            {
                unitID = uid;
                boardID = bid;
                moniDataType = type;
                axisNo = 0;
                param = new List<int>();
            }
            public MONITOR_INF( int uid, int bid, MONITOR_DATA_TYPE type, int ax )
            {
                unitID = uid;
                boardID = bid;
                moniDataType = type;
                axisNo = ax;
                param = new List<int>();
            }
        }

        public struct PC_INFO
        {
            public int PCID;
            public int UnitID;
            public int TaskNo;
            public int StepID;
        }

        /// <summary>
        /// When no extra arguments are passed, params makes Param an empty array rather than null.
        /// </summary>
        public struct REQ_ID
        {
            public int UnitID;
            public ushort ReqID;
            public int[] Param;
            public REQ_ID(int unitID, ushort reqID, params int[] param)
            {
                UnitID = unitID;
                ReqID = reqID;
                Param = param;
            }
        }

        /// <summary>
        /// Being a struct, its lists stay null until assigned.
        /// </summary>
        public struct MONITOR_DATA_REQ_INFO
        {
            public List<MONITOR_INF> moniInfo;
            public List<REQ_ID> reqID;
            public List<int> dataNum;
        }

        /// <summary>
        /// Implicit values: READY is 0 and BUSY is 1.
        /// </summary>
        private enum TASK_STATE : int
        {
            READY,              // 実行前（ノード設置なし、または、タスク実行スイッチ OFF）
            BUSY,               // 実行中（ノード設置あり、または、タスク実行スイッチ ON）
        }

        /// <summary>
        /// Holds one list per board kind plus the task state. The lists are null until assigned.
        /// </summary>
        public struct MONITOR_DATA
        {
            public List<MONITOR_DATA_IO> IO;
            public List<MONITOR_DATA_AXIS> Axis;
            public List<MONITOR_DATA_AD> AD;
            public List<MONITOR_DATA_AD2> AD2;
            public List<MONITOR_DATA_DA> DA;
            public List<MONITOR_DATA_CNT> Cnt;
            public List<MONITOR_DATA_SCI> SCI;
            public List<MONITOR_DATA_UM> UM;
            public List<MONITOR_DATA_USM> USM;
            public List<MONITOR_DATA_TIMER> Timer;
            public MONITOR_DATA_TASK Task;
        }

        // 各拡張ボード種別
        private enum EXT_BOARD_TYPE : int
        {
            NONE = 255,
            AXIS1_BOARD = 1,
            AXIS4_BOARD = 2,
            IO_BOARD = 3,
            AD_BOARD = 4,
            DA_BOARD = 5,
            CNT_BOARD = 6,
            SCI_BOARD = 7,
            AD2_BOARD = 8,
        }


        /// <summary>
        /// Byte fields hold one status each, and the two counters are stored as double.
        /// </summary>
        public struct MONITOR_DATA_AXIS
        {
            public byte ORGingStatus;
            public byte MotionStatus;
            public byte OutPulseStatus;
            public byte AlmStatus;
            public byte InpStatus;
            public byte ZStatus;
            public byte ElPStatus;
            public byte ElMStatus;
            public byte ORGStatus;
            public double OutCnt;
            public double FbCnt;
            public byte OutServo;
            public byte OutAlmClr;
            public byte OutErcClr;
            public byte OutBreakeFree;
            public MONITOR_INF Inf;
        }
        public struct MONITOR_DATA_IO
        {
            /// <summary>
            /// Each port value is a 16-bit word.
            /// </summary>
            public ushort In;
            public ushort Out;
            public MONITOR_INF Inf;
        }
        public struct MONITOR_DATA_AD
        {
            public double[] Val;
            public MONITOR_INF Inf;
            /// <summary>
            /// Val gets one slot per channel. Inf is default-constructed, so its param list is
            /// null.
            /// </summary>
            public MONITOR_DATA_AD(int chNum)
            {
                Val = new double[chNum];
                Inf = new MONITOR_INF();
            }
        }
        public struct MONITOR_DATA_AD2
        {
            public double[] Val;
            public MONITOR_INF Inf;
            public MONITOR_DATA_AD2(int chNum)
            {
                Val = new double[chNum];
                Inf = new MONITOR_INF();
            }
        }
        public struct MONITOR_DATA_DA
        {
            public double[] Val;
            public MONITOR_INF Inf;
            public MONITOR_DATA_DA(int chNum)
            {
                Val = new double[chNum];
                Inf = new MONITOR_INF();
            }
        }
        public struct MONITOR_DATA_CNT
        {
            public double[] Val;
            public MONITOR_INF Inf;
            public MONITOR_DATA_CNT(int chNum)
            {
                Val = new double[chNum];
                Inf = new MONITOR_INF();
            }

        }
       
        public struct MONITOR_DATA_SCI
        {
            /// <summary>
            /// Err gets one slot per channel; Inf is default-constructed with a null param list.
            /// </summary>
            public double[] Err;
            public MONITOR_INF Inf;
            public MONITOR_DATA_SCI(int chNum)
            {
                Err = new double[chNum];
                Inf = new MONITOR_INF();
            }
        }
        public struct MONITOR_DATA_UM
        {
            /// <summary>
            /// Val has no preset size and stays null until assigned, as in MONITOR_DATA_USM and
            /// MONITOR_DATA_TIMER.
            /// </summary>
            public List<double> Val;
            public MONITOR_INF Inf;
        }
        public struct MONITOR_DATA_USM
        {
            public List<string> Val;
            public MONITOR_INF Inf;
        }
        public struct MONITOR_DATA_TIMER
        {
            public List<double> Val;
            public MONITOR_INF Inf;
        }
        public struct MONITOR_DATA_TASK
        {
            public byte SysState;
            /// <summary>
            /// The mode-start methods size TaskState to the length of m_flowBinData and replace it
            /// under m_syncObj_MonitorData.
            /// </summary>
            public byte[] TaskState;
        }

        public enum MONITOR_DATA_TYPE : int
        {
            IO = 0,       // Ver101

            AXIS = 1,
            AD = 2,
            AD2 = 3,
            DA = 4,
            CNT = 5,
            SCI = 6,
            /// <summary>
            /// BOARD_NUM and UM share the value 7. BOARD_NUM counts the seven board kinds IO
            /// through SCI (0 to 6), while NUM = 10 counts every kind through TASK. A switch cannot
            /// list both BOARD_NUM and UM as cases.
            /// </summary>
            BOARD_NUM = 7,
            UM = 7,       // NX1簡易Mのみ

            TIMER = 8,    // NX1簡易Mのみ

            TASK = 9,     // NX1簡易Mのみ

            NUM = 10,
        }
        /// <summary>
        /// Groups monitor entries per data kind, mirroring the lists in MONITOR_DATA.
        /// </summary>
        public struct MONITOR_DATA_ADD_DEL
        {
            public List<MONITOR_INF> IO;
            public List<MONITOR_INF> Axis;
            public List<MONITOR_INF> AD;
            public List<MONITOR_INF> AD2;
            public List<MONITOR_INF> DA;
            public List<MONITOR_INF> Cnt;
            public List<MONITOR_INF> SCI;
            public List<MONITOR_INF> UM;
            public List<MONITOR_INF> USM;

            public List<MONITOR_INF> Timer;

            public List<MONITOR_INF> Task;
        }


        /// <summary>
        /// Returns null when no flow task data is loaded. Otherwise it returns one name per task,
        /// in the same order as GetTaskKind, so equal indexes refer to the same task.
        /// </summary>
        public string[] GetTaskName()
        {
            if (m_flowTaskData != null)
            {
                string[] name = new string[m_flowTaskData.Length];
                for (int i = 0; i < m_flowTaskData.Length; i++)
                {
                    name[i] = m_flowTaskData[i].FlowName;
                }
                return name;
            }
            return null;
        }

        /// <summary>
        /// Returns null when no flow task data is loaded. Otherwise it returns one kind per task,
        /// index-aligned with GetTaskName.
        /// </summary>
        public int[] GetTaskKind()
        {
            if (m_flowTaskData != null)
            {
                int[] kind = new int[m_flowTaskData.Length];
                for (int i = 0; i < m_flowTaskData.Length; i++)
                {
                    kind[i] = m_flowTaskData[i].TaskKind;
                }
                return kind;
            }
            return null;
        }
    }
    /// <summary>
    /// Records one error with its time, error code, three parameters and unit.
    /// </summary>
    public class ERROR_INFO_ST : IComparable // List<T>.Sortメソッドで正しく動くように、比較の操作を定義した。
    {
        public long Time;				// 日時（発生時・西暦1/1/1 0:0:0からの時間[msec]）
        public long dummy;				// ダミー
        public NX2kConst.SYS_ERROR SysError;
        public int[] Param;
        public int UnitID;

        /// <summary>
        /// Starts with no error, time 0, unit 0 and three zeroed parameters.
        /// </summary>
        public ERROR_INFO_ST()
        {
            Time = 0;
            dummy = 0;
            SysError = NX2kConst.SYS_ERROR.NONE;
            Param = new int[3];
            UnitID = 0;
        }

        /// <summary>
        /// Sorts in ascending time order, oldest first. If this.Time is 200 and the other is 100,
        /// it returns 1, so this record goes after the other. A null or a different runtime type,
        /// including a subclass, returns -1.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
            {
                return -1;
            }
            if (obj.GetType() != typeof(ERROR_INFO_ST))
            {
                return -1;
            }
            ERROR_INFO_ST eo = (ERROR_INFO_ST)obj;
            if (eo.Time == this.Time)
            {
                return 0;
            }
			else if (eo.Time < this.Time)
            {
                return 1;
            }
			else
            {
                return -1;
            }
        }
    }

}
