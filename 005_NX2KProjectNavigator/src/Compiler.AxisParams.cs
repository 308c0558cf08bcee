/*
 * Turns the axis-related steps of a flow task into binary command records. Each method reads one
 * step's parameter list from m_flowTaskData and builds a StepSt whose typebaseIdx array holds one
 * TypeBaseSt slot per operand. It then stores that record at the same task and step position in
 * m_flowBinData. Move, origin-return and stop steps repeat a fixed-size block for each parameter
 * group, and the others use a fixed layout. Operands that name a device go through SearchParam
 * with the allowed device kinds and the matching resDevice entry, and the chosen unit is also
 * copied into the step's StartEvent.
 */
using System;

// ソフトウェアカウンター


namespace NX2K_Project_Navigator
{
    /// <summary>
    /// コンパイラクラス
    /// </summary>
    partial class Compiler
    {
        #region パーツ種別：Q_AXIS_MOVE（pAxisMove）
        /// <summary>
        /// コマンドパラメータ設定：　Q_AXIS_MOVE（pAxisMove）
        /// </summary>
        private void SetParam_pAxisMove(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            // Builds one record with a 10-slot block for each 7-parameter group. For example, 14
            // parameters give pNum 2 and cmdStNum 20, and the second group reads Param[7..13] into
            // slots 10..19.
            NX_Fit_Lib.Data.StepSt step_wk = new NX_Fit_Lib.Data.StepSt();
            NX_Fit_Lib.Data.TypeBase param_wk;
            int ParamCount = 7;     // 開始軸～停止モードまでのパラメータ数
            int StepParamCount = 10;    // 開始軸～減速停止時間まで＋自軸方向＋サイクルタイムのパラメータ数
            // Integer division drops a trailing partial group, so 15 parameters still give 2
            // groups. Fewer than 7 give 0, which leaves the record and resDevice empty and skips
            // the loop.
            int pNum = m_flowTaskData[taskIndex].Step[stepIndex].Param.Count / ParamCount;  // パーツ数
            // resDevice has one entry per output slot, not per source parameter, so it is indexed
            // by d rather than s.
            resDevice = new DEVICE_SEL[StepParamCount * pNum];
            int p;
            int d;
            int s;
            // Tally of how many groups name each unit. Index u-1 counts unit u, so the array is
            // sized by the number of configured units.
            int[] unitCnt = new int[m_cmplInitData.UnitData.Count];   // 2008.01.31 追加

            step_wk.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            step_wk.cmdSubType = 0;
            // The slot count goes into the record header and sizes typebaseIdx on the next line,
            // so both always agree.
            step_wk.cmdStNum = (UInt16)(StepParamCount * pNum);
            step_wk.unionCmd.typebaseIdx = new NX_Fit_Lib.Data.TypeBaseSt[step_wk.cmdStNum];

            // GenerationInstance receives the record only after its slot array has been sized and
            // before any slot is filled.
            GenerationInstance(step_wk);

            for (p = 0; p < pNum; p++)
            {
                // s steps through the source list by 7 and d through the output slots by 10, so
                // group p reads Param[7p..7p+6] and writes slots 10p..10p+9.
                s = p * ParamCount;
                d = p * StepParamCount;

                // パラメータ１：開始軸（FW）
                param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[s + 0];
                // The start axis is marked COMBO before the lookup, and SearchParam is offered
                // only AXIS_BOARD devices for it.
                param_wk.DataKind = (byte)(NX_Fit_Lib.Data.TypeBase.DATA_KIND.COMBO);
                SearchParam(ref param_wk, ref resDevice[d + 0], new DEVICE_SEL[] { DEVICE_SEL.AXIS_BOARD });
                // Slot d+0 carries the axis as COMBOVAL, together with the unit and board IDs held
                // in param_wk after SearchParam.
                step_wk.unionCmd.typebaseIdx[d + 0].datatype_l = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.COMBOVAL;
                step_wk.unionCmd.typebaseIdx[d + 0].unitID = param_wk.UnitID;
                step_wk.unionCmd.typebaseIdx[d + 0].boardID = param_wk.BoardID;
                // The label uses a 1-based axis number, so DataNo 0 gives "AXIS:1:動作モード".
                param_wk.ParamName = "AXIS:" + (param_wk.DataNo + 1).ToString() + ":動作モード";
                step_wk.unionCmd.typebaseIdx[d + 0].data = param_wk.DataNo;
                step_wk.unionCmd.typebaseIdx[d + 0].val = param_wk.DataVal;

                // Slot d+1 has no source parameter. Its data is the move mode that GetAxisMoveMode
                // derives from the step's PartsNo, with zero unit and board. No SearchParam call
                // fills resDevice[d+1], so that entry keeps its default value.
                step_wk.unionCmd.typebaseIdx[d + 1].datatype_l = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.NORMAL;
                step_wk.unionCmd.typebaseIdx[d + 1].unitID = 0;
                step_wk.unionCmd.typebaseIdx[d + 1].boardID = 0;
                step_wk.unionCmd.typebaseIdx[d + 1].data = GetAxisMoveMode((NX_Fit_Lib.Data.StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo);
                step_wk.unionCmd.typebaseIdx[d + 1].val = "";

                // パラメータ１の開始軸から UnitID を加算  2008.01.31
                // UnitIDの加算～データ挿入までの処理を OKButton_Click より移動
                if (0 < param_wk.UnitID)
                {
                    // Only positive UnitIDs are counted, so an axis with unit 0 adds nothing. A
                    // positive UnitID must lie within 1..UnitData.Count, because it indexes
                    // unitCnt at UnitID-1.
                    unitCnt[param_wk.UnitID - 1]++;
                }

                // パラメータ３
                param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[s + 2];
                // These operands may only name UM devices. getTypeBaseDataKind then sets the
                // slot's data type from the parameter's own DataKind, with EXPRESSION passed as
                // the second argument.
                SearchParam(ref param_wk, ref resDevice[d + 2], new DEVICE_SEL[] { DEVICE_SEL.UM });
                step_wk.unionCmd.typebaseIdx[d + 2].datatype_l = getTypeBaseDataKind(param_wk.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.EXPRESSION);
                step_wk.unionCmd.typebaseIdx[d + 2].unitID = param_wk.UnitID;
                step_wk.unionCmd.typebaseIdx[d + 2].boardID = param_wk.BoardID;
                step_wk.unionCmd.typebaseIdx[d + 2].data = param_wk.DataNo;
                step_wk.unionCmd.typebaseIdx[d + 2].val = param_wk.DataVal;

                // パラメータ４
                param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[s + 3];
                SearchParam(ref param_wk, ref resDevice[d + 3], new DEVICE_SEL[] { DEVICE_SEL.UM });
                step_wk.unionCmd.typebaseIdx[d + 3].datatype_l = getTypeBaseDataKind(param_wk.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.EXPRESSION);
                step_wk.unionCmd.typebaseIdx[d + 3].unitID = param_wk.UnitID;
                step_wk.unionCmd.typebaseIdx[d + 3].boardID = param_wk.BoardID;
                step_wk.unionCmd.typebaseIdx[d + 3].data = param_wk.DataNo;
                step_wk.unionCmd.typebaseIdx[d + 3].val = param_wk.DataVal;

                // パラメータ５
                param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[s + 4];
                // This parameter skips SearchParam. It is forced to NORMAL, its display name
                // becomes its own text value, unit and board are zero, and resDevice[d+4] keeps
                // its default.
                param_wk.DataKind = (byte)(NX_Fit_Lib.Data.TypeBase.DATA_KIND.NORMAL);
                param_wk.ParamName = param_wk.DataVal;
                step_wk.unionCmd.typebaseIdx[d + 4].datatype_l = param_wk.DataKind;
                step_wk.unionCmd.typebaseIdx[d + 4].unitID = 0;
                step_wk.unionCmd.typebaseIdx[d + 4].boardID = 0;
                step_wk.unionCmd.typebaseIdx[d + 4].data = param_wk.DataNo;
                step_wk.unionCmd.typebaseIdx[d + 4].val = param_wk.DataVal;

                // パラメータ６
                param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[s + 5];
                // Handled the same way as the previous operand, so resDevice[d+5] is likewise left
                // at its default.
                param_wk.DataKind = (byte)(NX_Fit_Lib.Data.TypeBase.DATA_KIND.NORMAL);
                param_wk.ParamName = param_wk.DataVal;
                step_wk.unionCmd.typebaseIdx[d + 5].datatype_l = param_wk.DataKind;
                step_wk.unionCmd.typebaseIdx[d + 5].unitID = 0;
                step_wk.unionCmd.typebaseIdx[d + 5].boardID = 0;
                step_wk.unionCmd.typebaseIdx[d + 5].data = param_wk.DataNo;
                step_wk.unionCmd.typebaseIdx[d + 5].val = param_wk.DataVal;

                // パラメータ７
                param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[s + 6];
                SearchParam(ref param_wk, ref resDevice[d + 6], new DEVICE_SEL[] { DEVICE_SEL.UM });
                step_wk.unionCmd.typebaseIdx[d + 6].datatype_l = getTypeBaseDataKind(param_wk.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.EXPRESSION);
                step_wk.unionCmd.typebaseIdx[d + 6].unitID = param_wk.UnitID;
                step_wk.unionCmd.typebaseIdx[d + 6].boardID = param_wk.BoardID;
                step_wk.unionCmd.typebaseIdx[d + 6].data = param_wk.DataNo;
                step_wk.unionCmd.typebaseIdx[d + 6].val = param_wk.DataVal;

                // パラメータ７２
                param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[s + 6];
                SearchParam(ref param_wk, ref resDevice[d + 7], new DEVICE_SEL[] { DEVICE_SEL.UM });
                step_wk.unionCmd.typebaseIdx[d + 7].datatype_l = getTypeBaseDataKind(param_wk.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.EXPRESSION);
                step_wk.unionCmd.typebaseIdx[d + 7].unitID = param_wk.UnitID;
                step_wk.unionCmd.typebaseIdx[d + 7].boardID = param_wk.BoardID;
                step_wk.unionCmd.typebaseIdx[d + 7].data = param_wk.DataNo;
                step_wk.unionCmd.typebaseIdx[d + 7].val = param_wk.DataVal;

                // パラメータ２（サイクルタイム）
                param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[s + 1];
                // The cycle time is read from source index s+1 but written near the end of the
                // block at d+8, so output order differs from input order. For group 0, Param[1]
                // lands in slot 8.
                SearchParam(ref param_wk, ref resDevice[d + 8], new DEVICE_SEL[] { DEVICE_SEL.UM });
                step_wk.unionCmd.typebaseIdx[d + 8].datatype_l = getTypeBaseDataKind(param_wk.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.EXPRESSION);
                step_wk.unionCmd.typebaseIdx[d + 8].unitID = param_wk.UnitID;
                step_wk.unionCmd.typebaseIdx[d + 8].boardID = param_wk.BoardID;
                step_wk.unionCmd.typebaseIdx[d + 8].data = param_wk.DataNo;
                step_wk.unionCmd.typebaseIdx[d + 8].val = param_wk.DataVal;

                // 自軸方向（UM型128:unknown）
                step_wk.unionCmd.typebaseIdx[d + 9].datatype_l = (byte)(NX_Fit_Lib.Data.TypeBase.DATA_KIND.NORMAL);
                step_wk.unionCmd.typebaseIdx[d + 9].unitID = 0;
                step_wk.unionCmd.typebaseIdx[d + 9].boardID = 0;
                step_wk.unionCmd.typebaseIdx[d + 9].data = 1;
                step_wk.unionCmd.typebaseIdx[d + 9].val = "";
            }

            // 2008.01.31　（UnitIDの加算～データ挿入までの処理を OKButton_Click より移動）
            // 相当数のUnitIDが存在するユニット番号を探す
            int unitNo = 1;
            // Picks the unit with the highest count. The strict < keeps the lower unit on ties,
            // and keeps unit 1 when all counts are zero or there is at most one unit. For example,
            // counts {2,3,3} give: d=1 moves unitNo to 2, then d=2 finds 3<3 false, so the result
            // is 2.
            for (d = 1; d < unitCnt.Length; d++)
            {
                // unitNo is 1-based while d is a 0-based index, so the current best is read at
                // unitNo-1 and a winner at index d becomes unit d+1.
                if (unitCnt[unitNo - 1] < unitCnt[d])
                {
                    unitNo = d + 1;
                }
            }

            // The chosen unit is written both to the record header and to the step's StartEvent,
            // so the two stay equal.
            step_wk.unitID = (byte)unitNo;
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (UInt16)step_wk.unitID;

            // The finished record replaces the entry at the same task and step position. Nothing
            // is written there until every slot and the unit have been set.
            m_flowBinData[taskIndex].StepSt[stepIndex] = step_wk;
        }
        #endregion

        #region パーツ種別：Q_AXIS_ORG（pAxisOrg）
        /// <summary>
        /// コマンドパラメータ設定：　Q_AXIS_ORG（pAxisOrg）
        /// </summary>
        private void SetParam_pAxisOrg(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            // Uses the same group scheme as the move step, but with 9 slots per 7-parameter group
            // and no generated mode slot. For example, 14 parameters give 18 slots, with group 1
            // reading Param[7..13] into slots 9..17.
            NX_Fit_Lib.Data.StepSt step_wk = new NX_Fit_Lib.Data.StepSt();
            NX_Fit_Lib.Data.TypeBase param_wk;
            int ParamCount = 7;     // 開始軸～復帰方向設定までのパラメータ数
            int StepParamCount = 9;     // 開始軸～停止モードまで＋自軸方向＋サイクルタイムのパラメータ数
            int pNum = m_flowTaskData[taskIndex].Step[stepIndex].Param.Count / ParamCount;  // パーツ数
            int p;
            int d;
            int s;
            int[] unitCnt = new int[m_cmplInitData.UnitData.Count];   // 2008.01.31 追加

            step_wk.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            step_wk.cmdSubType = 0;
            step_wk.cmdStNum = (UInt16)(StepParamCount * pNum);
            step_wk.unionCmd.typebaseIdx = new NX_Fit_Lib.Data.TypeBaseSt[step_wk.cmdStNum];
            // resDevice is sized from the same product as cmdStNum, giving one device entry per
            // slot.
            resDevice = new DEVICE_SEL[StepParamCount * pNum];

            GenerationInstance(step_wk);

            for (p = 0; p < pNum; p++)
            {
                s = p * ParamCount;
                d = p * StepParamCount;

                // パラメータ１：開始軸（FW）
                param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[s + 0];
                // Unlike the move step, the start axis keeps its stored DataKind when looked up.
                // The slot type is still fixed to COMBOVAL.
                SearchParam(ref param_wk, ref resDevice[d + 0], new DEVICE_SEL[] { DEVICE_SEL.AXIS_BOARD });
                step_wk.unionCmd.typebaseIdx[d + 0].datatype_l = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.COMBOVAL;
                step_wk.unionCmd.typebaseIdx[d + 0].unitID = param_wk.UnitID;
                step_wk.unionCmd.typebaseIdx[d + 0].boardID = param_wk.BoardID;
                // The label uses a 1-based axis number, so DataNo 2 gives "AXIS:3:原点復帰方向設定".
                param_wk.ParamName = "AXIS:" + (param_wk.DataNo + 1).ToString() + ":原点復帰方向設定";
                step_wk.unionCmd.typebaseIdx[d + 0].data = param_wk.DataNo;
                step_wk.unionCmd.typebaseIdx[d + 0].val = param_wk.DataVal;

                // パラメータ１の開始軸から UnitID を加算  2008.01.31
                // UnitIDの加算～データ挿入までの処理を OKButton_Click より移動
                if (0 < param_wk.UnitID)
                {
                    // Only positive UnitIDs are tallied. The value must not exceed UnitData.Count,
                    // since it indexes unitCnt at UnitID-1.
                    unitCnt[param_wk.UnitID - 1]++;
                }

                // パラメータ２
                param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[s + 1];
                SearchParam(ref param_wk, ref resDevice[d + 1], new DEVICE_SEL[] { DEVICE_SEL.UM });
                step_wk.unionCmd.typebaseIdx[d + 1].datatype_l = getTypeBaseDataKind(param_wk.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.EXPRESSION);
                step_wk.unionCmd.typebaseIdx[d + 1].unitID = param_wk.UnitID;
                step_wk.unionCmd.typebaseIdx[d + 1].boardID = param_wk.BoardID;
                // When getTypeBaseDataKind yields type 0, the value is reduced to a flag: DataNo
                // -1 gives 0, and any DataNo of 0 or more gives 1. For any other type, DataNo
                // passes through unchanged.
                step_wk.unionCmd.typebaseIdx[d + 1].data = step_wk.unionCmd.typebaseIdx[d + 1].datatype_l == (byte)0 ? (param_wk.DataNo < 0 ? 0 : 1) : param_wk.DataNo;
                step_wk.unionCmd.typebaseIdx[d + 1].val = param_wk.DataVal;

                // パラメータ３
                param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[s + 2];
                SearchParam(ref param_wk, ref resDevice[d + 2], new DEVICE_SEL[] { DEVICE_SEL.UM });
                step_wk.unionCmd.typebaseIdx[d + 2].datatype_l = getTypeBaseDataKind(param_wk.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.EXPRESSION);
                step_wk.unionCmd.typebaseIdx[d + 2].unitID = param_wk.UnitID;
                step_wk.unionCmd.typebaseIdx[d + 2].boardID = param_wk.BoardID;
                step_wk.unionCmd.typebaseIdx[d + 2].data = param_wk.DataNo;
                step_wk.unionCmd.typebaseIdx[d + 2].val = param_wk.DataVal;

                // パラメータ５
                param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[s + 4];
                // Source indexes 4 and 5 fill slots d+3 and d+4, one position lower than their
                // source, because source index 3 is moved to d+7. Both skip SearchParam, so their
                // resDevice entries stay default.
                param_wk.DataKind = (byte)(NX_Fit_Lib.Data.TypeBase.DATA_KIND.NORMAL);
                param_wk.ParamName = param_wk.DataVal;
                step_wk.unionCmd.typebaseIdx[d + 3].datatype_l = param_wk.DataKind;
                step_wk.unionCmd.typebaseIdx[d + 3].unitID = 0;
                step_wk.unionCmd.typebaseIdx[d + 3].boardID = 0;
                step_wk.unionCmd.typebaseIdx[d + 3].data = param_wk.DataNo;
                step_wk.unionCmd.typebaseIdx[d + 3].val = param_wk.DataVal;

                // パラメータ６
                param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[s + 5];
                param_wk.DataKind = (byte)(NX_Fit_Lib.Data.TypeBase.DATA_KIND.NORMAL);
                param_wk.ParamName = param_wk.DataVal;
                step_wk.unionCmd.typebaseIdx[d + 4].datatype_l = param_wk.DataKind;
                step_wk.unionCmd.typebaseIdx[d + 4].unitID = 0;
                step_wk.unionCmd.typebaseIdx[d + 4].boardID = 0;
                step_wk.unionCmd.typebaseIdx[d + 4].data = param_wk.DataNo;
                step_wk.unionCmd.typebaseIdx[d + 4].val = param_wk.DataVal;

                // パラメータ７
                param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[s + 6];
                SearchParam(ref param_wk, ref resDevice[d + 5], new DEVICE_SEL[] { DEVICE_SEL.UM });
                step_wk.unionCmd.typebaseIdx[d + 5].datatype_l = getTypeBaseDataKind(param_wk.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.EXPRESSION);
                step_wk.unionCmd.typebaseIdx[d + 5].unitID = param_wk.UnitID;
                step_wk.unionCmd.typebaseIdx[d + 5].boardID = param_wk.BoardID;
                step_wk.unionCmd.typebaseIdx[d + 5].data = param_wk.DataNo;
                step_wk.unionCmd.typebaseIdx[d + 5].val = param_wk.DataVal;

                // パラメータ７２
                param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[s + 6];
                SearchParam(ref param_wk, ref resDevice[d + 6], new DEVICE_SEL[] { DEVICE_SEL.UM });
                step_wk.unionCmd.typebaseIdx[d + 6].datatype_l = getTypeBaseDataKind(param_wk.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.EXPRESSION);
                step_wk.unionCmd.typebaseIdx[d + 6].unitID = param_wk.UnitID;
                step_wk.unionCmd.typebaseIdx[d + 6].boardID = param_wk.BoardID;
                step_wk.unionCmd.typebaseIdx[d + 6].data = param_wk.DataNo;
                step_wk.unionCmd.typebaseIdx[d + 6].val = param_wk.DataVal;

                // パラメータ４（サイクルタイム）
                param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[s + 3];
                // The cycle time comes from s+3 and goes to d+7. For group 0, Param[3] lands in
                // slot 7.
                SearchParam(ref param_wk, ref resDevice[d + 7], new DEVICE_SEL[] { DEVICE_SEL.UM });
                step_wk.unionCmd.typebaseIdx[d + 7].datatype_l = getTypeBaseDataKind(param_wk.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.EXPRESSION);
                step_wk.unionCmd.typebaseIdx[d + 7].unitID = param_wk.UnitID;
                step_wk.unionCmd.typebaseIdx[d + 7].boardID = param_wk.BoardID;
                step_wk.unionCmd.typebaseIdx[d + 7].data = param_wk.DataNo;
                step_wk.unionCmd.typebaseIdx[d + 7].val = param_wk.DataVal;

                // 自軸方向（UM型128）
                step_wk.unionCmd.typebaseIdx[d + 8].datatype_l = (byte)(NX_Fit_Lib.Data.TypeBase.DATA_KIND.NORMAL);
                step_wk.unionCmd.typebaseIdx[d + 8].unitID = 0;
                step_wk.unionCmd.typebaseIdx[d + 8].boardID = 0;
                step_wk.unionCmd.typebaseIdx[d + 8].data = 1;
                step_wk.unionCmd.typebaseIdx[d + 8].val = "";
            }

            // 2008.01.31　（UnitIDの加算～データ挿入までの処理を OKButton_Click より移動）
            // 相当数のUnitIDが存在するユニット番号を探す
            int unitNo = 1;
            // Uses the same selection as the move step: highest count wins, ties go to the lower
            // unit, and unit 1 is the fallback.
            for (d = 1; d < unitCnt.Length; d++)
            {
                if (unitCnt[unitNo - 1] < unitCnt[d])
                {
                    unitNo = d + 1;
                }
            }

            // The winning unit is stored as a byte in the header and mirrored into
            // StartEvent.UnitID.
            step_wk.unitID = (byte)unitNo;
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (UInt16)step_wk.unitID;

            // Written only after the unit is decided, so the stored record always carries its
            // final unitID.
            m_flowBinData[taskIndex].StepSt[stepIndex] = step_wk;
        }
        #endregion

        #region パーツ種別 ：Q_AXIS_INT（pAxisInt）
        /// <summary>
        /// コマンドパラメータ設定：　Q_AXIS_INT（pAxisInt）
        /// </summary>
        private void SetParam_pAxisInt(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            // 設定なし：終了ステップと同じ、オペランドのないレコード
            SetParam_End(taskIndex, stepIndex, out resDevice);
        }
        #endregion

        #region パーツ種別：Q_AXIS_STOP　（pAxisStop）
        /// <summary>
        /// コマンドパラメータ設定：　Q_AXIS_STOP　（pAxisStop）
        /// </summary>
        private void SetParam_pAxisStop(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            // Writes 5 slots per 4-parameter group. For example, 8 parameters give 2 groups and 10
            // slots, with group 1 reading Param[4..7] into slots 5..9.
            NX_Fit_Lib.Data.StepSt step_wk = new NX_Fit_Lib.Data.StepSt();
            NX_Fit_Lib.Data.TypeBase param_wk;
            int ParamCount = 4;     // 開始軸～復帰方向設定までのパラメータ数
            int StepParamCount = 5;     // 開始軸＋停止モード＋自軸方向＋サイクルタイムのパラメータ数
            int pNum = m_flowTaskData[taskIndex].Step[stepIndex].Param.Count / ParamCount;  // パーツ数
            // One resDevice entry per output slot. Entries not passed to SearchParam keep the
            // enum's default value.
            resDevice = new DEVICE_SEL[StepParamCount * pNum];
            int p;
            int d;
            int s;
            int[] unitCnt = new int[m_cmplInitData.UnitData.Count];   // 2008.01.31 追加

            step_wk.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            step_wk.cmdSubType = 0;
            step_wk.cmdStNum = (UInt16)(StepParamCount * pNum);
            step_wk.unionCmd.typebaseIdx = new NX_Fit_Lib.Data.TypeBaseSt[step_wk.cmdStNum];

            GenerationInstance(step_wk);

            for (p = 0; p < pNum; p++)
            {
                s = p * ParamCount;
                d = p * StepParamCount;

                // パラメータ１：開始軸（FW）
                param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[s + 0];
                // SearchParam is offered only AXIS_BOARD devices for the axis. The slot type is
                // fixed to COMBOVAL whatever the parameter's kind.
                SearchParam(ref param_wk, ref resDevice[d + 0], new DEVICE_SEL[] { DEVICE_SEL.AXIS_BOARD });
                step_wk.unionCmd.typebaseIdx[d + 0].datatype_l = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.COMBOVAL;
                step_wk.unionCmd.typebaseIdx[d + 0].unitID = param_wk.UnitID;
                step_wk.unionCmd.typebaseIdx[d + 0].boardID = param_wk.BoardID;
                // DataNo 0 gives "AXIS:1:軸停止モード".
                param_wk.ParamName = "AXIS:" + (param_wk.DataNo + 1).ToString() + ":軸停止モード";
                step_wk.unionCmd.typebaseIdx[d + 0].data = param_wk.DataNo;
                step_wk.unionCmd.typebaseIdx[d + 0].val = param_wk.DataVal;

                // パラメータ１の開始軸から UnitID を加算  2008.01.31
                // UnitIDの加算～データ挿入までの処理を OKButton_Click より移動
                if (0 < param_wk.UnitID)
                {
                    // Tallies the axis's unit for the majority choice below. UnitID 0 is ignored,
                    // and larger values index unitCnt at UnitID-1.
                    unitCnt[param_wk.UnitID - 1]++;
                }

                // パラメータ２
                param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[s + 1];
                // The second and third parameters become plain NORMAL operands with zero unit and
                // board and no lookup, so resDevice[d+1] and [d+2] stay default.
                param_wk.DataKind = (byte)(NX_Fit_Lib.Data.TypeBase.DATA_KIND.NORMAL);
                param_wk.ParamName = param_wk.DataVal;
                step_wk.unionCmd.typebaseIdx[d + 1].datatype_l = param_wk.DataKind;
                step_wk.unionCmd.typebaseIdx[d + 1].unitID = 0;
                step_wk.unionCmd.typebaseIdx[d + 1].boardID = 0;
                step_wk.unionCmd.typebaseIdx[d + 1].data = param_wk.DataNo;
                step_wk.unionCmd.typebaseIdx[d + 1].val = param_wk.DataVal;

                // パラメータ３
                param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[s + 2];
                param_wk.DataKind = (byte)(NX_Fit_Lib.Data.TypeBase.DATA_KIND.NORMAL);
                param_wk.ParamName = param_wk.DataVal;
                step_wk.unionCmd.typebaseIdx[d + 2].datatype_l = param_wk.DataKind;
                step_wk.unionCmd.typebaseIdx[d + 2].unitID = 0;
                step_wk.unionCmd.typebaseIdx[d + 2].boardID = 0;
                step_wk.unionCmd.typebaseIdx[d + 2].data = param_wk.DataNo;
                step_wk.unionCmd.typebaseIdx[d + 2].val = param_wk.DataVal;

                // パラメータ４
                param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[s + 3];
                // Only the fourth parameter of each group goes through a UM lookup. It keeps the
                // same position d+3 as its source index s+3.
                SearchParam(ref param_wk, ref resDevice[d + 3], new DEVICE_SEL[] { DEVICE_SEL.UM });
                step_wk.unionCmd.typebaseIdx[d + 3].datatype_l = getTypeBaseDataKind(param_wk.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.EXPRESSION);
                step_wk.unionCmd.typebaseIdx[d + 3].unitID = param_wk.UnitID;
                step_wk.unionCmd.typebaseIdx[d + 3].boardID = param_wk.BoardID;
                step_wk.unionCmd.typebaseIdx[d + 3].data = param_wk.DataNo;
                step_wk.unionCmd.typebaseIdx[d + 3].val = param_wk.DataVal;

                // 自軸方向（UM型128）
                step_wk.unionCmd.typebaseIdx[d + 4].datatype_l = (byte)(NX_Fit_Lib.Data.TypeBase.DATA_KIND.NORMAL);
                // Slot d+4 is the constant NORMAL operand with data 1, closing each 5-slot block
                // without a source parameter.
                step_wk.unionCmd.typebaseIdx[d + 4].unitID = 0;
                step_wk.unionCmd.typebaseIdx[d + 4].boardID = 0;
                step_wk.unionCmd.typebaseIdx[d + 4].data = 1;
                step_wk.unionCmd.typebaseIdx[d + 4].val = "";
            }

            // 2008.01.31　（UnitIDの加算～データ挿入までの処理を OKButton_Click より移動）
            // 相当数のUnitIDが存在するユニット番号を探す
            int unitNo = 1;
            // Picks the most frequent unit, with ties going to the lower number and unit 1 when
            // nothing was counted.
            for (d = 1; d < unitCnt.Length; d++)
            {
                if (unitCnt[unitNo - 1] < unitCnt[d])
                {
                    unitNo = d + 1;
                }
            }

            // The chosen unit goes to the header and is mirrored into the step's StartEvent.
            step_wk.unitID = (byte)unitNo;
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (UInt16)step_wk.unitID;

            m_flowBinData[taskIndex].StepSt[stepIndex] = step_wk;
        }
        #endregion

        #region パーツ種別：Q_AXIS_SPDOVRD（pAxisSpdOvrd）
        /// <summary>
        /// コマンドパラメータ設定：　Q_AXIS_SPDOVRD（pAxisSpdOvrd）
        /// </summary>
        private void SetParam_pAxisSpdOvrd(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            // Builds a fixed three-slot record with no group loop. Only Param[0] and Param[1] are
            // read, so the step needs at least two parameters.
            NX_Fit_Lib.Data.StepSt step_wk = new NX_Fit_Lib.Data.StepSt();
            NX_Fit_Lib.Data.TypeBase param_wk;

            // resDevice[2] is never looked up and keeps its default.
            resDevice = new DEVICE_SEL[3];

            step_wk.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            step_wk.cmdSubType = 0;
            step_wk.cmdStNum = 3;
            step_wk.unionCmd.typebaseIdx = new NX_Fit_Lib.Data.TypeBaseSt[step_wk.cmdStNum];

            GenerationInstance(step_wk);

            // パラメータ１：目標軸（FW）
            param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            // The target axis may only be an AXIS_BOARD device. Its unit and board then come from
            // param_wk after the lookup.
            SearchParam(ref param_wk, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.AXIS_BOARD });
            step_wk.unionCmd.typebaseIdx[0].datatype_l = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.COMBOVAL;
            step_wk.unionCmd.typebaseIdx[0].unitID = param_wk.UnitID;
            step_wk.unionCmd.typebaseIdx[0].boardID = param_wk.BoardID;
            // DataNo 1 gives "AXIS:2:速度オーバーライド目標速度".
            param_wk.ParamName = "AXIS:" + (param_wk.DataNo + 1).ToString() + ":速度オーバーライド目標速度";
            step_wk.unionCmd.typebaseIdx[0].data = param_wk.DataNo;
            step_wk.unionCmd.typebaseIdx[0].val = param_wk.DataVal;

            // パラメータ２：速度オーバーライド設定値
            param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            // The override value may only name a UM device. Its slot type comes from
            // getTypeBaseDataKind.
            SearchParam(ref param_wk, ref resDevice[1], new DEVICE_SEL[] { DEVICE_SEL.UM });
            step_wk.unionCmd.typebaseIdx[1].datatype_l = getTypeBaseDataKind(param_wk.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.EXPRESSION);
            step_wk.unionCmd.typebaseIdx[1].unitID = param_wk.UnitID;
            step_wk.unionCmd.typebaseIdx[1].boardID = param_wk.BoardID;
            step_wk.unionCmd.typebaseIdx[1].data = param_wk.DataNo;
            step_wk.unionCmd.typebaseIdx[1].val = param_wk.DataVal;

            // 自軸方向（UM型128：unknonn）
            step_wk.unionCmd.typebaseIdx[2].datatype_l = (byte)(NX_Fit_Lib.Data.TypeBase.DATA_KIND.NORMAL);
            // Slot 2 is the constant NORMAL operand with data 1 and no source parameter.
            step_wk.unionCmd.typebaseIdx[2].unitID = 0;
            step_wk.unionCmd.typebaseIdx[2].boardID = 0;
            step_wk.unionCmd.typebaseIdx[2].data = 1;
            step_wk.unionCmd.typebaseIdx[2].val = "";

            // With a single axis there is nothing to count, so the unit is taken straight from
            // slot 0. A unit of 0 there is stored unchanged.
            step_wk.unitID = step_wk.unionCmd.typebaseIdx[0].unitID;
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (UInt16)step_wk.unitID;

            m_flowBinData[taskIndex].StepSt[stepIndex] = step_wk;
        }
        #endregion

        #region パーツ種別：Q_AXIS_POSOVRD　（pAxisPosOvrd）
        /// <summary>
        /// コマンドパラメータ設定：　Q_AXIS_POSOVRD　（pAxisPosOvrd）
        /// </summary>
        private void SetParam_pAxisPosOvrd(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            // Builds a fixed four-slot record from Param[0..2] plus a constant slot. resDevice[1]
            // and resDevice[3] are never looked up and keep their defaults.
            NX_Fit_Lib.Data.StepSt step_wk = new NX_Fit_Lib.Data.StepSt();
            NX_Fit_Lib.Data.TypeBase param_wk;

            resDevice = new DEVICE_SEL[4];

            step_wk.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            step_wk.cmdSubType = 0;
            step_wk.cmdStNum = 4;
            step_wk.unionCmd.typebaseIdx = new NX_Fit_Lib.Data.TypeBaseSt[step_wk.cmdStNum];

            GenerationInstance(step_wk);

            // パラメータ１：目標軸（FW）
            param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            // The target axis may only be an AXIS_BOARD device. The slot type is fixed to
            // COMBOVAL.
            SearchParam(ref param_wk, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.AXIS_BOARD });
            step_wk.unionCmd.typebaseIdx[0].datatype_l = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.COMBOVAL;
            step_wk.unionCmd.typebaseIdx[0].unitID = param_wk.UnitID;
            step_wk.unionCmd.typebaseIdx[0].boardID = param_wk.BoardID;
            // The label uses a 1-based axis number, so DataNo 0 gives "AXIS:1:位置オーバーライド目標指定方法".
            param_wk.ParamName = "AXIS:" + (param_wk.DataNo + 1).ToString() + ":位置オーバーライド目標指定方法";
            step_wk.unionCmd.typebaseIdx[0].data = param_wk.DataNo;
            step_wk.unionCmd.typebaseIdx[0].val = param_wk.DataVal;

            // パラメータ２：実行方法
            param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            // The execution method is taken as a plain NORMAL operand. Its display name becomes
            // its own text, and unit and board are zero.
            param_wk.DataKind = (byte)(NX_Fit_Lib.Data.TypeBase.DATA_KIND.NORMAL);
            param_wk.ParamName = param_wk.DataVal;
            step_wk.unionCmd.typebaseIdx[1].datatype_l = param_wk.DataKind;
            step_wk.unionCmd.typebaseIdx[1].unitID = 0;
            step_wk.unionCmd.typebaseIdx[1].boardID = 0;
            step_wk.unionCmd.typebaseIdx[1].data = param_wk.DataNo;
            step_wk.unionCmd.typebaseIdx[1].val = param_wk.DataVal;

            // パラメータ３：位置オーバーライド量
            param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[2];
            // The override amount may only name a UM device. Its type comes from
            // getTypeBaseDataKind.
            SearchParam(ref param_wk, ref resDevice[2], new DEVICE_SEL[] { DEVICE_SEL.UM });
            step_wk.unionCmd.typebaseIdx[2].datatype_l = getTypeBaseDataKind(param_wk.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.EXPRESSION);
            step_wk.unionCmd.typebaseIdx[2].unitID = param_wk.UnitID;
            step_wk.unionCmd.typebaseIdx[2].boardID = param_wk.BoardID;
            step_wk.unionCmd.typebaseIdx[2].data = param_wk.DataNo;
            step_wk.unionCmd.typebaseIdx[2].val = param_wk.DataVal;

            // 自軸方向（UM型128：unknown）
            step_wk.unionCmd.typebaseIdx[3].datatype_l = (byte)(NX_Fit_Lib.Data.TypeBase.DATA_KIND.NORMAL);
            // Slot 3 is the constant NORMAL operand with data 1, with zero unit and board.
            step_wk.unionCmd.typebaseIdx[3].unitID = 0;
            step_wk.unionCmd.typebaseIdx[3].boardID = 0;
            step_wk.unionCmd.typebaseIdx[3].data = 1;
            step_wk.unionCmd.typebaseIdx[3].val = "";

            // The unit comes directly from the axis slot, as in the speed override step.
            step_wk.unitID = step_wk.unionCmd.typebaseIdx[0].unitID;
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (UInt16)step_wk.unitID;

            m_flowBinData[taskIndex].StepSt[stepIndex] = step_wk;
        }
        #endregion

        #region パーツ種別：Q_AXIS_WRITEPOS　（pAxisWritePos）
        /// <summary>
        /// コマンドパラメータ設定：　Q_AXIS_WRITEPOS　（pAxisWritePos）
        /// </summary>
        private void SetParam_pAxisWritePos(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            // Builds a record of two or three slots, depending on Param[1]'s text. Param[1] is
            // never stored as a slot itself; it only sets the length and feeds GetAxisBoardData.
            NX_Fit_Lib.Data.StepSt step_wk = new NX_Fit_Lib.Data.StepSt();
            NX_Fit_Lib.Data.TypeBase param_wk;

            // resDevice is always three long, even for a two-slot record, in which case
            // resDevice[2] keeps its default.
            resDevice = new DEVICE_SEL[3];

            step_wk.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            step_wk.cmdSubType = 0;
            // This is an exact string comparison: "0" or "1" gives 2 slots, and any other text,
            // including an empty one, gives 3.
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal == "0" ||
                m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal == "1")
            {
                step_wk.cmdStNum = 2;
            }
            else
            {
                step_wk.cmdStNum = 3;
            }
            step_wk.unionCmd.typebaseIdx = new NX_Fit_Lib.Data.TypeBaseSt[step_wk.cmdStNum];

            GenerationInstance(step_wk);

            // パラメータ１：書き換えを行なう軸
            param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            SearchParam(ref param_wk, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.AXIS_BOARD });
            step_wk.unionCmd.typebaseIdx[0].datatype_l = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.COMBOVAL;
            step_wk.unionCmd.typebaseIdx[0].unitID = param_wk.UnitID;
            step_wk.unionCmd.typebaseIdx[0].boardID = param_wk.BoardID;
            // Slot 0's data is not DataNo. It is computed by GetAxisBoardData from the parts
            // number, the 1-based axis (DataNo 0 passes 1) and Param[1]'s text.
            step_wk.unionCmd.typebaseIdx[0].data = GetAxisBoardData((NX_Fit_Lib.Data.StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo, 
                (int)param_wk.DataNo + 1, m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal);
            step_wk.unionCmd.typebaseIdx[0].val = param_wk.DataVal;

            // パラメータ２：書き換え値orコンスタント値
            param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[2];
            // Param[2] fills slot 1 through a UM-only lookup, and its type comes from
            // getTypeBaseDataKind.
            SearchParam(ref param_wk, ref resDevice[1], new DEVICE_SEL[] { DEVICE_SEL.UM });
            step_wk.unionCmd.typebaseIdx[1].datatype_l = getTypeBaseDataKind(param_wk.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.EXPRESSION);
            step_wk.unionCmd.typebaseIdx[1].unitID = param_wk.UnitID;
            step_wk.unionCmd.typebaseIdx[1].boardID = param_wk.BoardID;
            step_wk.unionCmd.typebaseIdx[1].data = param_wk.DataNo;
            step_wk.unionCmd.typebaseIdx[1].val = param_wk.DataVal;

            // パラメータ３：軸停止時の動作を設定する
            // ※ オプション項目 ※ パラメータ項目に""が存在する場合は、処理をスキップします。
            if (step_wk.cmdStNum == 3)
            {
                // Runs only for a three-slot record. With two slots, typebaseIdx has no index 2,
                // and writing to it would throw.
                param_wk = m_flowTaskData[taskIndex].Step[stepIndex].Param[2];
                SearchParam(ref param_wk, ref resDevice[2], new DEVICE_SEL[] { DEVICE_SEL.UM });
                step_wk.unionCmd.typebaseIdx[2].datatype_l = getTypeBaseDataKind(param_wk.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.EXPRESSION);
                step_wk.unionCmd.typebaseIdx[2].unitID = param_wk.UnitID;
                step_wk.unionCmd.typebaseIdx[2].boardID = param_wk.BoardID;
                step_wk.unionCmd.typebaseIdx[2].data = param_wk.DataNo;
                step_wk.unionCmd.typebaseIdx[2].val = param_wk.DataVal;
            }

            // The unit comes from the axis slot. No tally is kept because there is only one axis.
            step_wk.unitID = step_wk.unionCmd.typebaseIdx[0].unitID;
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (UInt16)step_wk.unitID;

            // The record is stored only after its optional third slot has been handled, so its
            // length and contents agree.
            m_flowBinData[taskIndex].StepSt[stepIndex] = step_wk;
        }
        #endregion
    }
}
