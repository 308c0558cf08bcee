/*
 * Handles replies and errors from the unit communicators, builds per-unit board tables from the
 * project's init data file, and sends manual operations to the units. Replies are matched to
 * pending entries in m_reqRecv by unit and request ID, under m_syncObject_ReqRecv. An entry that
 * is not auto-deleted gets the reply stored in it; an auto-deleted one is removed. Most manual
 * operations fill a StepData with a target parameter followed by constant parameters and pass it
 * to SendDirectStepRun. ManuOpe_ClearEmg and ManuOpe_SysReset call DataComm directly, and
 * ManuOpe_SysReset records request IDs in m_sysReset_ReqID, which RecvEvh checks when the replies
 * arrive.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using NX_Fit_Lib.Data;
using NX_Fit_Lib.Network;

using NX2K_Project_Navigator.Network;
using NX2K_Project_Navigator.BoardInformation;
using NX2K_Project_Navigator.FileIO;

namespace NX2K_Project_Navigator
{
    public partial class MonitorDebugger
    {
        //通信受信イベント
        private bool RecvEvh(int unitID, byte[] data, ushort reqID, int errCode)
        {
            // Stays true only when a pending entry exists for this unit and request ID; false
            // tells the caller the reply matched nothing.
            bool ret = true;    //結果

            // 現在の状態にかかわらず、FIT関連データは更新する
            lock (m_syncObject_ReqRecv)
            {
                // unitID is 1-based, so unitID - 1 picks that unit's request list. A null outer
                // array or a null list for the unit means nothing is pending, and the reply is not
                // handled.
                if (m_reqRecv == null)
                    ret = false;
                else if (m_reqRecv[unitID - 1] == null)
                    ret = false;
            }

            // Each block below runs only while the earlier checks have left ret true.
            if (ret)
            {
                BaseCommunicator.REQ_RECV recv = new BaseCommunicator.REQ_RECV();
                int index;

                lock (m_syncObject_ReqRecv)
                {
                    // GetReqRecvIndex returns a negative value when no entry matches, and that
                    // case returns false. The entry is read inside the same lock as the lookup, so
                    // it belongs to the index just found.
                    index = GetReqRecvIndex(unitID, reqID);
                    if (0 <= index)
                        recv = m_reqRecv[unitID - 1][index];
                    else
                        ret = false;
                }
                if (ret)
                {
                    // When AutoDel is false, the reply is written back into the stored entry
                    // through ReplaceReqRecv. When it is true, the entry is deleted after the
                    // system reset check.
                    if (recv.AutoDel == false)
                    {
                        BaseCommunicator.REQ_RECV recvWork = recv;
                        // Clone gives the stored entry its own array, so later changes to the
                        // caller's buffer do not alter the saved reply.
                        recvWork.RecvData = (byte[])data.Clone();       //受信データ格納
                        recvWork.ErrCode = errCode;                     //エラーコード
                        recvWork.RecvF = true;                          //受信確認フラグセット

                        // Reads data[2] with no length check, so the reply must hold at least
                        // three bytes.
                        recvWork.CommNo = data[2];                      //コマンド番号　※データベースリードで正常受信の確認を行うため
                        ReplaceReqRecv(unitID, recv.ReqID, recvWork);
                    }
                    else
                    {
                        // Only slot 0 is compared, which ManuOpe_SysReset fills for unit number 1.
                        // When that reply arrives, m_SetAllBreakPointReq is raised.
                        if ((m_sysReset_ReqID != null) && (0 < m_sysReset_ReqID.Length) &&
                            (m_sysReset_ReqID[0].UnitID == unitID) && (m_sysReset_ReqID[0].ReqID == reqID))
                        {
                            m_SetAllBreakPointReq = true;

                            // Zeroing the slot stops a later reply from raising the flag again;
                            // unit IDs here start at 1, so UnitID 0 never matches.
                            m_sysReset_ReqID[0].UnitID = 0;
                            m_sysReset_ReqID[0].ReqID = 0;
                        }
                        // Auto-deleted requests are removed as soon as their reply arrives,
                        // because their data is not kept.
                        DelReq(unitID, reqID);
                    }
                }
            }

            return ret;
        }

        //エラーイベント
        private void ErrorEvh(int unitID, BaseCommunicator.STAT err)
        {
            // A communication error is acted on only in START_READY, where it shows a red message
            // and disconnects. In every other state it is ignored here, and neither unitID nor err
            // is used.
            switch (m_state)
            {
                case STATE.START_READY:
                    SetMessage("通信エラーが発生しました", Color.Red);
                    DisconnectComm();
                    break;
                case STATE.MONITOR:
                case STATE.DEBUGGER:
                case STATE.END_READY:
                default:
                    break;
            }
        }

        //ボード情報セット
        private void SetUnitInfo_Data()
        {
            // A new CompileInitData replaces the previous one, so each call rebuilds the board
            // tables from the file at m_prjPath.
            m_cmplInitData = new CompileInitData();

            // The reader gets the field by ref and fills it when ReadInitDataFile runs.
            InitBinaryReader ibr = new InitBinaryReader(ref m_cmplInitData);
            ibr.ReadInitDataFile(m_prjPath);    //２次元配列ファイルを読み込む

            //ボード情報セット
            m_unitInfo_Data = new UnitInfo[m_cmplInitData.UnitData.Count];
            // One UnitInfo per UnitData entry. UnitID is i + 1, which matches the unitID - 1
            // indexing used in RecvEvh.
            for (int i = 0; i < m_unitInfo_Data.Length; i++)
            {
                m_unitInfo_Data[i] = new UnitInfo();
                m_unitInfo_Data[i].UnitID = i + 1;
                // Each unit gets exactly eight board slots, so ExtBoard must have at least eight
                // entries.
                m_unitInfo_Data[i].BoardInfo = new BoardInfo[8];
                for (int j = 0; j < 8; j++)
                {
                    m_unitInfo_Data[i].BoardInfo[j] = new BoardInfo();
                    // A null ExtBoard slot becomes BOARD_Type.NONE. Otherwise, its BoardSel is
                    // mapped through GetBoardType.
                    if (m_cmplInitData.UnitData[i].ExtBoard[j] != null)
                        m_unitInfo_Data[i].BoardInfo[j].BoardType = GetBoardType(m_cmplInitData.UnitData[i].ExtBoard[j].BoardSel);
                    else
                        m_unitInfo_Data[i].BoardInfo[j].BoardType = BoardInfo.BOARD_Type.NONE;
                }
            }
        }

        //ボードタイプ設定
        private BoardInfo.BOARD_Type GetBoardType(ExtBoardData.BOARD_SEL boardSel)
        {
            // Maps each BOARD_SEL to the matching BOARD_Type, with AXIS1 giving P1 and AXIS4
            // giving P4. Any selection not listed in the switch stays NONE.
            BoardInfo.BOARD_Type ret = BoardInfo.BOARD_Type.NONE;
            switch (boardSel)
            {
                case ExtBoardData.BOARD_SEL.IO:
                    ret = BoardInfo.BOARD_Type.IO;
                    break;
                case ExtBoardData.BOARD_SEL.IOPNP:
                    ret = BoardInfo.BOARD_Type.IOPNP;
                    break;
                case ExtBoardData.BOARD_SEL.AXIS1:
                    ret = BoardInfo.BOARD_Type.P1;
                    break;
                case ExtBoardData.BOARD_SEL.AXIS4:
                    ret = BoardInfo.BOARD_Type.P4;
                    break;
                case ExtBoardData.BOARD_SEL.AD:
                    ret = BoardInfo.BOARD_Type.AD;
                    break;
                case ExtBoardData.BOARD_SEL.AD2:
                    ret = BoardInfo.BOARD_Type.AD2;
                    break;
                case ExtBoardData.BOARD_SEL.DA:
                    ret = BoardInfo.BOARD_Type.DA;
                    break;
                case ExtBoardData.BOARD_SEL.CNT:
                    ret = BoardInfo.BOARD_Type.CNT;
                    break;
                case ExtBoardData.BOARD_SEL.SCI:
                    ret = BoardInfo.BOARD_Type.SCI;
                    break;
            }
            return ret;
        }

        //ボードタイプ設定(数値指定)
        private BoardInfo.BOARD_Type GetBoardType(int brdValue)
        {
            // Enum casts do not check their value, so an int that matches no listed BOARD_SEL
            // member gives NONE.
            return GetBoardType((ExtBoardData.BOARD_SEL)brdValue);
        }

        //フロー表示要求イベント
        public void OpenFlowEditor()
        {
            // Raises the event only when it has subscribers, with this as sender and empty
            // EventArgs.
            if (evh_Show_FlowChartEditor != null)
                evh_Show_FlowChartEditor(this, new EventArgs());
        }

        //パスを分割する
        private void SplitPath(string path, out string dir, out string name)
        {
            // Scans from the end for the last '\', '/' or ':'. i stops just past that separator,
            // so the separator stays with dir. For "C:\prj\a.nx", i stops at 7, giving dir
            // "C:\prj\" and name "a.nx". With no separator, i reaches 0, so dir is "" and name is
            // the whole path.
            int i = path.Length;
            for (; 0 < i; i--)  //後ろから探す
            {
                string sep = path.Substring(i - 1, 1);
                if (sep.Equals("\\") || sep.Equals("/") || sep.Equals(":"))
                {
                    break;
                }
            }
            dir = path.Substring(0, i);
            name = path.Substring(i);
        }

        //Editor表示チェック
        private int CheckFlowEditor()
        {
            // Returns 1 when the flow chart editor is visible and 2 otherwise; no other value is
            // produced.
            int ret;

            if (m_flowChartEditor_Visible)
            {
                ret = 1;
            }
            else
            {
                ret = 2;
            }
            return ret;
        }
        #region マニュアル操作ファンクション

        //IO:1ビット出力
        public void ManuOpe_IO_BitOut(int unitID, int boardID, int bitNo, int sw)
        {
            // PartsNo 1 writes one output bit. The parameters go in a fixed order: the PORT
            // target, then the constant sw.
            StepData stepData = new StepData();

            stepData.PartsNo = 1;
            stepData.CommandSubType = (byte)BaseCommunicator.CMD_DIR.IMMEDIATE;

            TypeBase tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.PORT;
            tb.UnitID = (byte)unitID;
            tb.BoardID = (byte)boardID;
            // bitNo is 1-based but the port name is 0-based with two digits, so bitNo 1 gives
            // "IO:出力ビット00" and bitNo 12 gives "IO:出力ビット11".
            tb.ParamName = "IO:出力ビット" + (bitNo-1).ToString("00");
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            // Constant parameters carry no unit or board; only their DataNo value is used.
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = sw;
            stepData.Param.Add(tb);

            // The second argument is false for board operations here and true for the user memory
            // and Ether timeout writes.
            SendDirectStepRun(stepData, false);
        }

        //AXIS:軸動作(移動量)
        public void ManuOpe_Axis_AxisMove(int unitID, int boardID, int axisNo, int mode, double initSpd, double speed, int accelMode,
                                          int accelSetMode, int accelTime, double amount)
        {
            // PartsNo 10 moves an axis. The meaning of each constant is set by its position: mode,
            // initSpd, speed, accelMode, accelSetMode, accelTime, accelTime again, amount, then
            // LoadSW.
            StepData stepData = new StepData();

            stepData.PartsNo = 10;
            stepData.CommandSubType = (byte)BaseCommunicator.CMD_DIR.IMMEDIATE;

            TypeBase tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.PORT;
            tb.UnitID = (byte)unitID;
            tb.BoardID = (byte)boardID;
            // axisNo is used as given, unlike the IO bit number, so axisNo 2 names "AXIS:2:動作モード".
            tb.ParamName = "AXIS:" + axisNo + ":動作モード";
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = mode;
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            // DataNo takes doubles, so int arguments such as mode are widened implicitly.
            tb.DataNo = initSpd;
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = speed;
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = accelMode;
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = accelSetMode;
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = accelTime;
            stepData.Param.Add(tb);

            // The same accelTime value fills two consecutive constant positions.
            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = accelTime;
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = amount;
            stepData.Param.Add(tb);

            // The final constant is always 1, matching the LoadSW slot of the other axis commands.
            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = 1;      //LoadSW
            stepData.Param.Add(tb);

            SendDirectStepRun(stepData, false);
        }

        //AXIS:軸停止
        public void ManuOpe_Axis_AxisStop(int unitID, int boardID, int axisNo, int stopKind, int accelSetMode, int accelTime)
        {
            // PartsNo 15 stops an axis, with the constants in this order: stopKind, accelSetMode,
            // accelTime, then LoadSW 1.
            StepData stepData = new StepData();

            stepData.PartsNo = 15;
            stepData.CommandSubType = (byte)BaseCommunicator.CMD_DIR.IMMEDIATE;


            TypeBase tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.PORT;
            tb.UnitID = (byte)unitID;
            tb.BoardID = (byte)boardID;
            tb.ParamName = "AXIS:" + axisNo + ":軸停止モード";
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = stopKind;
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = accelSetMode;
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = accelTime;
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = 1;      //LoadSW
            stepData.Param.Add(tb);

            SendDirectStepRun(stepData, false);
        }

        //AXIS:原点復帰

        public void ManuOpe_Axis_OrgReturn(int unitID, int boardID, int axisNo, double initSpd, double speed, int accelMode,
                                                int accelSetMode, int accelTime, double dir)
        {
            // PartsNo 13 runs origin return. The order differs from AxisMove: dir first, then
            // initSpd, accelMode, accelSetMode, accelTime twice, and speed just before LoadSW.
            StepData stepData = new StepData();

            stepData.PartsNo = 13;
            stepData.CommandSubType = (byte)BaseCommunicator.CMD_DIR.IMMEDIATE;

            TypeBase tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.PORT;
            tb.UnitID = (byte)unitID;
            tb.BoardID = (byte)boardID;
            tb.ParamName = "AXIS:" + axisNo + ":原点復帰方向設定";
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            // dir is a double and goes straight into DataNo.
            tb.DataNo = dir;
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = initSpd;
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = accelMode;
            stepData.Param.Add(tb);


            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = accelSetMode;
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = accelTime;
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = accelTime;
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = speed;
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = 1;      //LoadSW
            stepData.Param.Add(tb);

            SendDirectStepRun(stepData, false);
        }

        //AXIS:サーボON
        public void ManuOpe_Axis_SvOn(int unitID, int boardID, int axisNo, int sw)
        {
            // PartsNo 20 writes the servo output; sw is the only constant.
            StepData stepData = new StepData();

            stepData.PartsNo = 20;
            stepData.CommandSubType = (byte)BaseCommunicator.CMD_DIR.IMMEDIATE;

            TypeBase tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.PORT;
            tb.UnitID = (byte)unitID;
            tb.BoardID = (byte)boardID;
            tb.ParamName = "AXIS:" + axisNo + ":サーボ出力";
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = sw;
            stepData.Param.Add(tb);

            SendDirectStepRun(stepData, false);
        }

        //AXIS:ブレーキ解除
        public void ManuOpe_Axis_BreakFree(int unitID, int boardID, int axisNo, int sw)
        {
            // PartsNo 21 has the same two-parameter shape, targeting the brake release output of
            // the axis.
            StepData stepData = new StepData();

            stepData.PartsNo = 21;
            stepData.CommandSubType = (byte)BaseCommunicator.CMD_DIR.IMMEDIATE;

            TypeBase tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.PORT;
            tb.UnitID = (byte)unitID;
            tb.BoardID = (byte)boardID;
            tb.ParamName = "AXIS:" + axisNo + ":ブレーキ解除出力";
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = sw;
            stepData.Param.Add(tb);

            SendDirectStepRun(stepData, false);
        }

        //AXIS:アラームクリア
        public void ManuOpe_Axis_AlmClr(int unitID, int boardID, int axisNo, int sw)
        {
            // PartsNo 19, with the same shape as the servo command, targeting the alarm clear
            // output.
            StepData stepData = new StepData();

            stepData.PartsNo = 19;
            stepData.CommandSubType = (byte)BaseCommunicator.CMD_DIR.IMMEDIATE;

            TypeBase tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.PORT;
            tb.UnitID = (byte)unitID;
            tb.BoardID = (byte)boardID;
            tb.ParamName = "AXIS:" + axisNo + ":アラームクリア出力";
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = sw;
            stepData.Param.Add(tb);

            SendDirectStepRun(stepData, false);
        }

        //AXIS:偏差カウンタクリア
        public void ManuOpe_Axis_DevClr(int unitID, int boardID, int axisNo, int sw)
        {
            // PartsNo 22, with the same shape, targeting the deviation counter clear output.
            StepData stepData = new StepData();

            stepData.PartsNo = 22;
            stepData.CommandSubType = (byte)BaseCommunicator.CMD_DIR.IMMEDIATE;

            TypeBase tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.PORT;
            tb.UnitID = (byte)unitID;
            tb.BoardID = (byte)boardID;
            tb.ParamName = "AXIS:" + axisNo + ":偏差カウンタクリア出力";
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = sw;
            stepData.Param.Add(tb);

            SendDirectStepRun(stepData, false);
        }

        //AXIS:座標値設定
        public void ManuOpe_Axis_WritePos(int unitID, int boardID, int axisNo, int cntSel, double pos)
        {
            // PartsNo 18 writes an axis position. cntSel selects the target port and how many
            // times pos is sent.
            StepData stepData = new StepData();

            stepData.PartsNo = 18;
            stepData.CommandSubType = (byte)BaseCommunicator.CMD_DIR.IMMEDIATE;

            TypeBase tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.PORT;
            tb.UnitID = (byte)unitID;
            tb.BoardID = (byte)boardID;
            // cntSel 0 or 2 targets "指令値"; every other value, including negative or unexpected
            // ones, targets "フィードバック値".
            if ((cntSel == 0) || (cntSel == 2))
                tb.ParamName = "AXIS:" + axisNo + ":指令値";
            else
                tb.ParamName = "AXIS:" + axisNo + ":フィードバック値";
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = pos;
            stepData.Param.Add(tb);

            // Only cntSel 2 adds a second copy of pos, giving three parameters instead of two.
            if (cntSel == 2)
            {
                tb = new TypeBase();
                tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
                tb.UnitID = 0;
                tb.BoardID = 0;
                tb.DataNo = pos;
                stepData.Param.Add(tb);
            }
            SendDirectStepRun(stepData, false);
        }

        //AD,AD2:プリセット値
        public void ManuOpe_AD_Preset(int unitID, int boardID, int chNo, double val)
        {
            // PartsNo 40 writes the preset value, naming the port by chNo, for example
            // "AD:1:プリセット値".
            StepData stepData = new StepData();

            stepData.PartsNo = 40;
            stepData.CommandSubType = (byte)BaseCommunicator.CMD_DIR.IMMEDIATE;

            TypeBase tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.PORT;
            tb.UnitID = (byte)unitID;
            tb.BoardID = (byte)boardID;
            tb.ParamName = "AD:" + chNo + ":プリセット値";
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = val;
            stepData.Param.Add(tb);

            SendDirectStepRun(stepData, false);
        }

        //DA:出力
        public void ManuOpe_DA_Output(int unitID, int boardID, int chNo, double val)
        {
            // PartsNo 50 always names channel 1 in the port. The channel is picked by the bit mask
            // in the last constant, and val is sent twice before the mask.
            StepData stepData = new StepData();

            stepData.PartsNo = 50;
            stepData.CommandSubType = (byte)BaseCommunicator.CMD_DIR.IMMEDIATE;

            TypeBase tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.PORT;
            tb.UnitID = (byte)unitID;
            tb.BoardID = (byte)boardID;
            tb.ParamName = "DA:1:出力値";
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = val;
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = val;
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            // chNo is 1-based: chNo 1 gives mask 1 and chNo 3 gives 1 << 2 = 4. C# masks int shift
            // counts to five bits, so chNo 0 gives 1 << 31, which is int.MinValue.
            tb.DataNo = (1 << (chNo - 1));
            stepData.Param.Add(tb);

            SendDirectStepRun(stepData, false);
        }

        //CNT:プリセット値、チャンネル値書込み
        public void ManuOpe_Cnt_WriteVal(int unitID, int boardID, int chNo, double val)
        {
            // PartsNo 60 writes the count value of one channel, named by chNo, for example
            // "CNT:2:カウント値".
            StepData stepData = new StepData();

            stepData.PartsNo = 60;
            stepData.CommandSubType = (byte)BaseCommunicator.CMD_DIR.IMMEDIATE;

            TypeBase tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.PORT;
            tb.UnitID = (byte)unitID;
            tb.BoardID = (byte)boardID;
            tb.ParamName = "CNT:" + chNo + ":カウント値";
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = val;
            stepData.Param.Add(tb);

            SendDirectStepRun(stepData, false);
        }

        //SCI:送信
        public void ManuOpe_SCI_Send(int unitID, int boardID, int chNo, string val)
        {
            // PartsNo 120 sends text. Its first parameter is a constant holding chNo and carrying
            // the unit and board IDs, rather than a PORT name. The text follows as string
            // parameters of eight bytes each.
            StepData stepData = new StepData();

            // Control characters are replaced first, so the length and chunking below apply to the
            // replaced text.
            ReplaceCtrlChar(ref val);

            stepData.PartsNo = 120;
            stepData.CommandSubType = (byte)BaseCommunicator.CMD_DIR.IMMEDIATE;

            TypeBase tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = (byte)unitID;
            tb.BoardID = (byte)boardID;
            tb.DataNo = chNo;
            stepData.Param.Add(tb);


            // An empty string still sends one string parameter, with StrLeaveCount 0 and DataNo 0.
            if (val.Length == 0)
            {
                tb = new TypeBase();
                tb.DataKind = (byte)TypeBase.PARAM_KIND.文字列;
                tb.UnitID = 0;
                tb.BoardID = 0;
                tb.StrLeaveCount = 0;
                tb.DataNo = 0;
                tb.DataVal = tb.DataVal;
                stepData.Param.Add(tb);
            }
            else
            {
                //8文字毎に分割して、分割データ毎に設定する
                for (int startPos = 0; startPos < val.Length; startPos += 8)
                {
                    // Each chunk holds eight bytes, with zero padding at the end. For example,
                    // "ABCDEFGHIJ" gives "ABCDEFGH", then "IJ" followed by six zero bytes.
                    List<byte> byteList = new List<byte>();
                    for (int count = 0; count < 8; count++)
                    {
                        //404系向け
                        if (startPos + count < val.Length)
                            byteList.Add((byte)val[startPos + count]);
                        else
                            byteList.Add(0);
                    }
                    tb = new TypeBase();
                    tb.DataKind = (byte)TypeBase.PARAM_KIND.文字列;
                    tb.UnitID = 0;
                    tb.BoardID = 0;
                    // StrLeaveCount tells the unit how many 8-byte chunks follow. For a length of
                    // 10, the chunks at 0 and 8 give (10-0-1)/8 = 1 and (10-8-1)/8 = 0.
                    tb.StrLeaveCount = (byte)((val.Length - startPos - 1) / 8);
                    // StrLeaveCount is cast to byte, so texts longer than 2048 characters wrap the
                    // count.
                    byte[] addtb = byteList.ToArray();
                    // After the reverse, the first character sits in the last byte. BitConverter
                    // reads in machine byte order, so on a little-endian machine it becomes the
                    // most significant byte of the double.
                    Array.Reverse(addtb);
                    tb.DataNo = BitConverter.ToDouble(addtb, 0);
                    tb.DataVal = tb.DataVal;
                    stepData.Param.Add(tb);
                }
            }

            SendDirectStepRun(stepData, false);
        }

        //SCI:エラークリア
        public void ManuOpe_SCI_ErrClr(int unitID, int boardID, int chNo)
        {
            // Sets CommandNo 4 directly instead of PartsNo, unlike the other manual operations. It
            // writes the constant 0 to the channel's communication status port.
            StepData stepData = new StepData();

            stepData.CommandNo = 4;
            stepData.CommandSubType = (byte)BaseCommunicator.CMD_DIR.IMMEDIATE;

            TypeBase tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.PORT;
            tb.UnitID = (byte)unitID;
            tb.BoardID = (byte)boardID;
            tb.ParamName = "SCI:" + chNo + ":通信ステータス";
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = 0;      //エラークリア
            stepData.Param.Add(tb);

            SendDirectStepRun(stepData, false);
        }

        //UM:
        public void ManuOpe_UM_WriteVal(int unitID, int umNo, double val)
        {
            // PartsNo 89 writes one user memory word on board 0 of the unit, and is sent with the
            // second SendDirectStepRun argument set to true.
            StepData stepData = new StepData();

            stepData.PartsNo = 89;
            stepData.CommandSubType = (byte)BaseCommunicator.CMD_DIR.IMMEDIATE;

            TypeBase tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.PORT;
            tb.UnitID = (byte)unitID;
            tb.BoardID = (byte)0;
            tb.ParamName = "MAIN:ユーザメモリ";
            // += adds umNo to whatever DataNo holds at this point, instead of replacing it.
            tb.DataNo += umNo;
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = val;
            stepData.Param.Add(tb);

            SendDirectStepRun(stepData, true);
        }
        //USメモリ
        public void ManuOpe_USM_WriteVal(int unitID, int umNo, string val)
        {
            // Writes a string to user string memory. The target goes first, then one or more
            // eight-byte string chunks, then a trailing constant 1.
            StepData stepData = new StepData();

            ReplaceCtrlChar(ref val);
            // After control-character replacement, the text is cut to 128 characters, which is at
            // most 16 chunks.
            if (128 < val.Length)
            {
                val = val.Substring(0, 128);
            }

            stepData.PartsNo = 138;
            // The sub-type is the literal 8, not the IMMEDIATE value the other manual operations
            // use.
            stepData.CommandSubType = 8;

            TypeBase tb = new TypeBase();
            // The target uses the USM parameter kind with BoardID 240, and umNo is added to DataNo
            // as in ManuOpe_UM_WriteVal.
            tb.DataKind = (byte)TypeBase.PARAM_KIND.USM;
            tb.UnitID = (byte)unitID;
            tb.BoardID = (byte)240;
            tb.ParamName = "MAIN:ユーザ文字列メモリ";
            tb.DataNo += umNo;
            stepData.Param.Add(tb);

            //8文字毎に分割して、分割データ毎に設定する
            if (val.Length != 0)
            {
                // The chunking matches ManuOpe_SCI_Send: eight bytes per chunk, zero-padded,
                // reversed and read as a double.
                for (int startPos = 0; startPos < val.Length; startPos += 8)
                {
                    List<byte> byteList = new List<byte>();
                    for (int count = 0; count < 8; count++)
                    {
                        //404系向け
                        if (startPos + count < val.Length)
                            byteList.Add((byte)val[startPos + count]);
                        else
                            byteList.Add(0);
                    }
                    tb = new TypeBase();
                    tb.DataKind = (byte)TypeBase.PARAM_KIND.文字列;
                    tb.UnitID = 0;
                    tb.BoardID = 0;
                    tb.StrLeaveCount = (byte)((val.Length - startPos - 1) / 8);
                    byte[] addtb = byteList.ToArray();
                    Array.Reverse(addtb);
                    tb.DataNo = BitConverter.ToDouble(addtb, 0);
                    tb.DataVal = tb.DataVal;
                    stepData.Param.Add(tb);
                }
            }
            else
            {
                tb = new TypeBase();
                tb.DataKind = (byte)TypeBase.PARAM_KIND.文字列;
                tb.UnitID = 0;
                tb.BoardID = 0;
                tb.StrLeaveCount = 0;
                byte[] addtb = new byte[8];
                // Eight zero bytes read as a double give 0.0, so an empty string sends one
                // all-zero chunk.
                tb.DataNo = BitConverter.ToDouble(addtb, 0);
                tb.DataVal = tb.DataVal;
                stepData.Param.Add(tb);
            }

            // The trailing constant 1 always ends the list, after every chunk.
            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = 1;
            stepData.Param.Add(tb);

            SendDirectStepRun(stepData, true);
        }

        //緊急停止リセット
        public void ManuOpe_ClearEmg()
        {
            // The StepData is used only to supply the command number and sub-type below. PartsNo
            // 108 is set first, and CommandNo is read as it stands afterwards.
            StepData stepData = new StepData();

            stepData.PartsNo = 108;
            stepData.CommandSubType = 0;

            // Sends only when m_moniDebuggerEnable is set, and only through the first
            // communicator, m_commManager[0].
            if (m_moniDebuggerEnable)
            {
                BaseCommunicator.REQ_RECV recv = new BaseCommunicator.REQ_RECV();
                BaseCommunicator.DATA_SEL dtSel = BaseCommunicator.DATA_SEL.MANU_OPE;
                double[] dArrIn = new double[4];


                // The four values go in a fixed order: status 1, command number, sub-type, then 0.
                dArrIn[0] = 1;  //処理ステータス
                dArrIn[1] = stepData.CommandNo;
                dArrIn[2] = stepData.CommandSubType;
                dArrIn[3] = 0;


                recv.Init(0);   //受信データ初期化
                // Unlike ManuOpe_SysReset, recv is not added to m_reqRecv here.
                m_commManager[0].DataComm(dtSel, BaseCommunicator.DIR_SEL.SEND, dArrIn, ref recv, false, 4);
            }
        }

        //システムリセット
        public void ManuOpe_SysReset()
        {
            // Sends a system reset request to each unit through its own communicator, passing unit
            // number n + 1.
            int ret;
            BaseCommunicator.REQ_RECV recv = new BaseCommunicator.REQ_RECV();
            BaseCommunicator.DATA_SEL dtSel = BaseCommunicator.DATA_SEL.SYS_RESET;
            double[] dArrIn = new double[1];

            recv.Init(0, true);   //受信データ初期化 (AutoDel: RecvEvh matches the reply with m_sysReset_ReqID)

            // Allocating a new array drops the IDs recorded by any earlier reset. Slots whose send
            // does not return 1 keep their default values.
            m_sysReset_ReqID = new REQ_ID[m_unitNum];
            for (int n = 0; n < m_unitNum; n++)
            {
                dArrIn[0] = n + 1;                      //ユニット番号
                // The same recv is reused for every unit. Its ReqID is read right after each
                // DataComm, before the next send.
                ret = m_commManager[n].DataComm(dtSel, BaseCommunicator.DIR_SEL.SEND, dArrIn, ref recv, false, 4);

                // Only a return of 1 records the request and registers it with AddReqRecv, so
                // RecvEvh can match the reply. Because RecvEvh compares only slot 0, only unit 1's
                // reply raises m_SetAllBreakPointReq.
                if (ret == 1)
                {
                    m_sysReset_ReqID[n].UnitID = (int)dArrIn[0];
                    m_sysReset_ReqID[n].ReqID = recv.ReqID;

                    AddReqRecv(m_sysReset_ReqID[n].UnitID, recv);
                }
            }
        }

        //Etherタイムアウト有無を変更する
        public void SetEtherTimeoutEnable(bool enable)
        {
            // PartsNo 89 writes the Ether timeout flag, always to unit 1 and board 0. The constant
            // is 1 to enable and 0 to disable.
            StepData stepData = new StepData();

            stepData.PartsNo = 89;
            stepData.CommandSubType = (byte)BaseCommunicator.CMD_DIR.IMMEDIATE;

            TypeBase tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.PORT;
            tb.UnitID = (byte)1;
            tb.BoardID = (byte)0;
            tb.ParamName = "MAIN:Etherタイムアウト有効";
            stepData.Param.Add(tb);

            tb = new TypeBase();
            tb.DataKind = (byte)TypeBase.PARAM_KIND.定数;
            tb.UnitID = 0;
            tb.BoardID = 0;
            tb.DataNo = enable ? 1 : 0;
            stepData.Param.Add(tb);

            SendDirectStepRun(stepData, true);
        }
        #endregion
    }
}
