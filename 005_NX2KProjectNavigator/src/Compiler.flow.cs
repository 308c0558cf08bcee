/*
 * Converts one step of a task's flow definition into a binary step record. Each SetParam_ method
 * reads the step at m_flowTaskData[taskIndex].Step[stepIndex], builds a StepSt whose command ID
 * comes from the step's CommandNo, and stores it at the same indices in m_flowBinData. Operands
 * come from the step's Param entries, which are passed by reference through SearchParam; it can
 * replace each entry and reports the device kind into the caller's resDevice array. Each operand
 * is then copied into typebaseIdx with a data kind chosen for it, and most board operands have
 * their data number remapped by a board-specific lookup. The sub-type is fixed at 0 or 1, except
 * in the jDAVal, jCNTVal and jSCIReceiveCount handlers, which parse it from Param[1]. Once the
 * operands are filled, each handler copies one operand's unit ID into the record and back into the
 * step's StartEvent, so the source step is changed as well as the binary output.
 */
using System.Collections.Generic;

namespace NX2K_Project_Navigator
{
    /// <summary>
    /// コンパイラクラス
    /// </summary>
    public partial class Compiler
    {
        /// <summary>
        /// 工程設定パラメータ設定(pDAGetVal)
        /// </summary>
        /// <param name="taskIndex">タスクインデックス</param>
        /// <param name="stepIndex">工程インデックス</param>
        /// <param name="resDevice">使用デバイス(0:UM 1:DA)</param>
        private void SetParam_pDAGetVal(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            // The record is built in a local and only assigned into m_flowBinData as the last
            // statement, so the stored entry for this step is not replaced until every operand has
            // been filled.
            NX_Fit_Lib.Data.StepSt resSt = new NX_Fit_Lib.Data.StepSt();
            // There are two device slots, one per operand and in operand order: slot 0 receives
            // the UM device and slot 1 the DA board, matching typebaseIdx entries 0 and 1 below.
            resDevice = new DEVICE_SEL[2];

            // CommandNo is narrowed to a byte, so in an unchecked context a value above 255 keeps
            // only its low 8 bits (300 becomes 44).
            resSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            resSt.cmdSubType = 0;
            // The operand count is fixed at two, and the array below is sized from it, so cmdStNum
            // and the array length always agree.
            resSt.cmdStNum = (ushort)2;
            resSt.unionCmd.typebaseIdx = new NX_Fit_Lib.Data.TypeBaseSt[resSt.cmdStNum];
            // GenerationInstance is called only after typebaseIdx has been allocated, so it
            // receives a record whose operand array already has cmdStNum slots.
            GenerationInstance(resSt);

            // UMパラメータ生成
            NX_Fit_Lib.Data.TypeBase typeBase =
                    m_flowTaskData[taskIndex].Step[stepIndex].Param[1/*UM*/];
            // Both arguments are passed by ref, so the fields copied below come from whatever
            // typeBase SearchParam leaves behind, not necessarily the Param entry read above, and
            // resDevice[0] is set by this call.
            SearchParam(ref typeBase, ref resDevice[0], DEVICE_SEL.UM);
            // The UM operand's data kind is derived from its own DataKind combined with the USM
            // kind, whereas the board operand below always gets INTEGER.
            resSt.unionCmd.typebaseIdx[0/*UM*/].datatype_l =
                (byte)getTypeBaseDataKind(typeBase.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.USM);
            resSt.unionCmd.typebaseIdx[0/*UM*/].unitID = typeBase.UnitID;
            resSt.unionCmd.typebaseIdx[0/*UM*/].boardID = typeBase.BoardID;
            // The UM operand passes DataNo through unchanged; only the board operand's number is
            // remapped through a lookup.
            resSt.unionCmd.typebaseIdx[0/*UM*/].data = typeBase.DataNo;
            resSt.unionCmd.typebaseIdx[0/*UM*/].val = typeBase.DataVal;

            // Parameter order and operand order differ here: Param[0] holds the DA board, but it
            // is written to operand 1, after the UM value taken from Param[1].
            typeBase =
                    m_flowTaskData[taskIndex].Step[stepIndex].Param[0/*DABoard*/];
            SearchParam(ref typeBase, ref resDevice[1], DEVICE_SEL.DA_BOARD);
            resSt.unionCmd.typebaseIdx[1/*DABoard*/].datatype_l = (byte)DATA_KIND.INTEGER;
            resSt.unionCmd.typebaseIdx[1/*DABoard*/].unitID = typeBase.UnitID;
            resSt.unionCmd.typebaseIdx[1/*DABoard*/].boardID = typeBase.BoardID;
            // GetDABoardData receives the step's PartsNo cast to the PARTS_NO enum and DataNo
            // shifted up by one, so a DataNo of 0 is passed as 1; the returned value, not the raw
            // number, becomes the operand's data.
            resSt.unionCmd.typebaseIdx[1/*DABoard*/].data =
                GetDABoardData((NX_Fit_Lib.Data.StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo, (int)typeBase.DataNo + 1);
            resSt.unionCmd.typebaseIdx[1/*DABoard*/].val = typeBase.DataVal;

            // The record's unit ID is taken from operand 0, which is the UM value in this handler,
            // not the DA board.
            resSt.unitID = resSt.unionCmd.typebaseIdx[0].unitID;

            // 工程基本設定にユニットIDを設定
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)resSt.unitID;

            // フローBinデータに設定
            m_flowBinData[taskIndex].StepSt[stepIndex] = resSt;
        }

        /// <summary>
        /// 工程設定パラメータ設定(jDAVal)
        /// </summary>
        /// <param name="taskIndex">タスクインデックス</param>
        /// <param name="stepIndex">工程インデックス</param>
        /// <param name="resDevice">使用デバイス(0:DA 1:UM)</param>
        private void SetParam_jDAVal(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            NX_Fit_Lib.Data.StepSt resSt = new NX_Fit_Lib.Data.StepSt();
            // The slot order is the reverse of pDAGetVal: slot 0 is the DA board and slot 1 the UM
            // value.
            resDevice = new DEVICE_SEL[2];

            resSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            byte subType;
            // If the Bit value does not parse or lies outside 0..255, byte.TryParse leaves subType
            // at 0. For example, "3" yields 3, while "256", an empty string or null yields 0. The
            // return value is ignored, so bad input silently becomes sub-type 0.
            byte.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1/*Bit*/].DataVal, out subType);
            // Param[1] is used only to supply this sub-type; it is not turned into an operand,
            // which is why the UM operand is read from Param[2].
            resSt.cmdSubType = subType;
            resSt.cmdStNum = (ushort)2;
            resSt.unionCmd.typebaseIdx = new NX_Fit_Lib.Data.TypeBaseSt[resSt.cmdStNum];
            GenerationInstance(resSt);

            NX_Fit_Lib.Data.TypeBase typeBase =
                    m_flowTaskData[taskIndex].Step[stepIndex].Param[0/*DABoard*/];
            // The DA board is resolved first and becomes operand 0, so it later supplies the
            // record's unit ID.
            SearchParam(ref typeBase, ref resDevice[0], DEVICE_SEL.DA_BOARD);
            resSt.unionCmd.typebaseIdx[0/*DABoard*/].datatype_l = (byte)DATA_KIND.INTEGER;
            resSt.unionCmd.typebaseIdx[0/*DABoard*/].unitID = typeBase.UnitID;
            resSt.unionCmd.typebaseIdx[0/*DABoard*/].boardID = typeBase.BoardID;
            resSt.unionCmd.typebaseIdx[0/*DABoard*/].data =
                GetDABoardData((NX_Fit_Lib.Data.StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo, (int)typeBase.DataNo + 1);
            resSt.unionCmd.typebaseIdx[0/*DABoard*/].val = typeBase.DataVal;

            // The UM value sits at Param[2] because Param[1] has already been consumed as the
            // sub-type.
            typeBase =
                    m_flowTaskData[taskIndex].Step[stepIndex].Param[2/*UM*/];
            SearchParam(ref typeBase, ref resDevice[1], DEVICE_SEL.UM);
            // This UM operand is built with the GET kind, unlike the USM kind used for the UM
            // operand of pDAGetVal.
            resSt.unionCmd.typebaseIdx[1/*UM*/].datatype_l =
                (byte)getTypeBaseDataKind(typeBase.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.GET);
            resSt.unionCmd.typebaseIdx[1/*UM*/].unitID = typeBase.UnitID;
            resSt.unionCmd.typebaseIdx[1/*UM*/].boardID = typeBase.BoardID;
            resSt.unionCmd.typebaseIdx[1/*UM*/].data = typeBase.DataNo;
            resSt.unionCmd.typebaseIdx[1/*UM*/].val = typeBase.DataVal;

            // Operand 0 is the DA board in this handler, so the unit ID follows the board rather
            // than the UM value.
            resSt.unitID = resSt.unionCmd.typebaseIdx[0].unitID;

            // 工程基本設定にユニットIDを設定
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)resSt.unitID;

            // フローBinデータに設定
            m_flowBinData[taskIndex].StepSt[stepIndex] = resSt;
        }

        /// <summary>
        /// 工程設定パラメータ設定(pCNTWriteCnt)
        /// </summary>
        /// <param name="taskIndex">タスクインデックス</param>
        /// <param name="stepIndex">工程インデックス</param>
        /// <param name="resDevice">使用デバイス(0:CNT 1:UM)</param>
        private void SetParam_pCNTWriteCnt(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            NX_Fit_Lib.Data.StepSt resSt = new NX_Fit_Lib.Data.StepSt();
            // Slot 0 receives the counter board and slot 1 the UM value, matching operand order.
            resDevice = new DEVICE_SEL[2];

            resSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            resSt.cmdSubType = 0;
            resSt.cmdStNum = (ushort)2;
            resSt.unionCmd.typebaseIdx = new NX_Fit_Lib.Data.TypeBaseSt[resSt.cmdStNum];
            GenerationInstance(resSt);

            NX_Fit_Lib.Data.TypeBase typeBase =
                    m_flowTaskData[taskIndex].Step[stepIndex].Param[0/*CNTBoard*/];
            SearchParam(ref typeBase, ref resDevice[0], DEVICE_SEL.CNT_BOARD);
            // The board operand's kind is the literal value 1 here, not a named DATA_KIND member.
            resSt.unionCmd.typebaseIdx[0/*CNTBoard*/].datatype_l = (byte)1;
            resSt.unionCmd.typebaseIdx[0/*CNTBoard*/].unitID = typeBase.UnitID;
            resSt.unionCmd.typebaseIdx[0/*CNTBoard*/].boardID = typeBase.BoardID;
            // GetCNTBoardData is the counter-board counterpart of the DA lookup, called with the
            // PARTS_NO cast and a DataNo shifted up by one (DataNo 4 is looked up as 5).
            resSt.unionCmd.typebaseIdx[0/*CNTBoard*/].data =
                GetCNTBoardData((NX_Fit_Lib.Data.StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo, (int)typeBase.DataNo + 1);
            resSt.unionCmd.typebaseIdx[0/*CNTBoard*/].val = typeBase.DataVal;

            typeBase =
                    m_flowTaskData[taskIndex].Step[stepIndex].Param[1/*UM*/];
            SearchParam(ref typeBase, ref resDevice[1], DEVICE_SEL.UM);
            // The UM operand is combined with the GET kind.
            resSt.unionCmd.typebaseIdx[1/*UM*/].datatype_l =
                (byte)getTypeBaseDataKind(typeBase.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.GET);
            resSt.unionCmd.typebaseIdx[1/*UM*/].unitID = typeBase.UnitID;
            resSt.unionCmd.typebaseIdx[1/*UM*/].boardID = typeBase.BoardID;
            resSt.unionCmd.typebaseIdx[1/*UM*/].data = typeBase.DataNo;
            resSt.unionCmd.typebaseIdx[1/*UM*/].val = typeBase.DataVal;

            // Operand 0 is the counter board, so it supplies the unit ID that is written back to
            // the step.
            resSt.unitID = resSt.unionCmd.typebaseIdx[0].unitID;

            // 工程基本設定にユニットIDを設定
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)resSt.unitID;

            // フローBinデータに設定
            m_flowBinData[taskIndex].StepSt[stepIndex] = resSt;
        }

        /// <summary>
        /// 工程設定パラメータ設定(pCNTGetVal)
        /// </summary>
        /// <param name="taskIndex">タスクインデックス</param>
        /// <param name="stepIndex">工程インデックス</param>
        /// <param name="resDevice">使用デバイス(0:UM 1:CNT)</param>
        private void SetParam_pCNTGetVal(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            NX_Fit_Lib.Data.StepSt resSt = new NX_Fit_Lib.Data.StepSt();
            // The layout is the same as pDAGetVal with a counter board in place of the DA board:
            // slot and operand 0 are UM, and slot and operand 1 are the counter board.
            resDevice = new DEVICE_SEL[2];

            resSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            resSt.cmdSubType = 0;
            resSt.cmdStNum = (ushort)2;
            resSt.unionCmd.typebaseIdx = new NX_Fit_Lib.Data.TypeBaseSt[resSt.cmdStNum];
            GenerationInstance(resSt);

            // UMパラメータ生成
            NX_Fit_Lib.Data.TypeBase typeBase =
                    m_flowTaskData[taskIndex].Step[stepIndex].Param[1/*UM*/];
            SearchParam(ref typeBase, ref resDevice[0], DEVICE_SEL.UM);
            // The UM operand comes first and uses the USM kind, as in pDAGetVal.
            resSt.unionCmd.typebaseIdx[0/*UM*/].datatype_l =
                (byte)getTypeBaseDataKind(typeBase.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.USM);
            resSt.unionCmd.typebaseIdx[0/*UM*/].unitID = typeBase.UnitID;
            resSt.unionCmd.typebaseIdx[0/*UM*/].boardID = typeBase.BoardID;
            resSt.unionCmd.typebaseIdx[0/*UM*/].data = typeBase.DataNo;
            resSt.unionCmd.typebaseIdx[0/*UM*/].val = typeBase.DataVal;

            // CNTBoardパラメータ生成
            typeBase =
                    m_flowTaskData[taskIndex].Step[stepIndex].Param[0/*CNTBoard*/];
            // The counter board is stored in Param[0] but becomes operand 1, after the UM value.
            SearchParam(ref typeBase, ref resDevice[1], DEVICE_SEL.CNT_BOARD);
            resSt.unionCmd.typebaseIdx[1/*CNTBoard*/].datatype_l = (byte)DATA_KIND.INTEGER;
            resSt.unionCmd.typebaseIdx[1/*CNTBoard*/].unitID = typeBase.UnitID;
            resSt.unionCmd.typebaseIdx[1/*CNTBoard*/].boardID = typeBase.BoardID;
            // The data number goes through GetCNTBoardData with DataNo + 1, as in pCNTWriteCnt.
            resSt.unionCmd.typebaseIdx[1/*CNTBoard*/].data =
                GetCNTBoardData((NX_Fit_Lib.Data.StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo, (int)typeBase.DataNo + 1);
            resSt.unionCmd.typebaseIdx[1/*CNTBoard*/].val = typeBase.DataVal;

            // The unit ID comes from operand 0, the UM value, not the counter board.
            resSt.unitID = resSt.unionCmd.typebaseIdx[0].unitID;

            // 工程基本設定にユニットIDを設定
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)resSt.unitID;

            // フローBinデータに設定
            m_flowBinData[taskIndex].StepSt[stepIndex] = resSt;
        }

        /// <summary>
        /// 工程設定パラメータ設定(jCNTVal)
        /// </summary>
        /// <param name="taskIndex">タスクインデックス</param>
        /// <param name="stepIndex">工程インデックス</param>
        /// <param name="resDevice">使用デバイス(0:CNT 1:UM)</param>
        private void SetParam_jCNTVal(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            NX_Fit_Lib.Data.StepSt resSt = new NX_Fit_Lib.Data.StepSt();
            // Slot 0 receives the counter board and slot 1 the UM value.
            resDevice = new DEVICE_SEL[2];

            resSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            byte subType;
            // A Bit value that is non-numeric, empty or above 255 yields sub-type 0, as in jDAVal.
            byte.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1/*Bit*/].DataVal, out subType);
            resSt.cmdSubType = subType;
            resSt.cmdStNum = (ushort)2;
            resSt.unionCmd.typebaseIdx = new NX_Fit_Lib.Data.TypeBaseSt[resSt.cmdStNum];
            GenerationInstance(resSt);

            NX_Fit_Lib.Data.TypeBase typeBase =
                    m_flowTaskData[taskIndex].Step[stepIndex].Param[0/*CNTBoard*/];
            // The counter board from Param[0] stays at operand 0, so it later supplies the unit
            // ID.
            SearchParam(ref typeBase, ref resDevice[0], DEVICE_SEL.CNT_BOARD);
            resSt.unionCmd.typebaseIdx[0/*CNTBoard*/].datatype_l = (byte)DATA_KIND.INTEGER;
            resSt.unionCmd.typebaseIdx[0/*CNTBoard*/].unitID = typeBase.UnitID;
            resSt.unionCmd.typebaseIdx[0/*CNTBoard*/].boardID = typeBase.BoardID;
            resSt.unionCmd.typebaseIdx[0/*CNTBoard*/].data =
                GetCNTBoardData((NX_Fit_Lib.Data.StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo, (int)typeBase.DataNo + 1);
            resSt.unionCmd.typebaseIdx[0/*CNTBoard*/].val = typeBase.DataVal;

            // The UM value is read from Param[2] because Param[1] is the sub-type.
            typeBase =
                    m_flowTaskData[taskIndex].Step[stepIndex].Param[2/*UM*/];
            SearchParam(ref typeBase, ref resDevice[1], DEVICE_SEL.UM);
            // The UM operand here uses the GET kind.
            resSt.unionCmd.typebaseIdx[1/*UM*/].datatype_l =
                (byte)getTypeBaseDataKind(typeBase.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.GET);
            resSt.unionCmd.typebaseIdx[1/*UM*/].unitID = typeBase.UnitID;
            resSt.unionCmd.typebaseIdx[1/*UM*/].boardID = typeBase.BoardID;
            resSt.unionCmd.typebaseIdx[1/*UM*/].data = typeBase.DataNo;
            resSt.unionCmd.typebaseIdx[1/*UM*/].val = typeBase.DataVal;

            // The unit ID is taken from operand 0, the counter board.
            resSt.unitID = resSt.unionCmd.typebaseIdx[0].unitID;

            // 工程基本設定にユニットIDを設定
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)resSt.unitID;

            // フローBinデータに設定
            m_flowBinData[taskIndex].StepSt[stepIndex] = resSt;
        }

        /// <summary>
        /// 工程設定パラメータ設定(pSCISend)
        /// </summary>
        /// <param name="taskIndex">タスクインデックス</param>
        /// <param name="stepIndex">工程インデックス</param>
        /// <param name="resDevice">使用デバイス(0:SCI 1:文字列データ)</param>
        private void SetParam_pSCISend(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            NX_Fit_Lib.Data.StepSt resSt = new NX_Fit_Lib.Data.StepSt();
            // Slot 0 receives the SCI board, and slot 1 is handed to SetStringDataParam for the
            // string operand.
            resDevice = new DEVICE_SEL[2];

            resSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            resSt.cmdSubType = 0;

            // A list is used instead of a fixed array because the number of operands is only known
            // after SetStringDataParam has run. No GenerationInstance call is made in this
            // handler.
            List<NX_Fit_Lib.Data.TypeBaseSt> paramList = new List<NX_Fit_Lib.Data.TypeBaseSt>();

            // SCI BDパラメータ生成
            NX_Fit_Lib.Data.TypeBase typeBase =
                    m_flowTaskData[taskIndex].Step[stepIndex].Param[0/*SCI BD*/];
            SearchParam(ref typeBase, ref resDevice[0], DEVICE_SEL.SCI_BOARD);
            // The board operand is built as a standalone value and then added, so it is the first
            // list entry.
            var tb = new NX_Fit_Lib.Data.TypeBaseSt();
            // The SCI board operand is given the STRING kind here.
            tb.datatype_l = (byte)DATA_KIND.STRING;
            tb.unitID = typeBase.UnitID;
            tb.boardID = typeBase.BoardID;
            // The data number is DataNo + 1 directly with no board lookup, so a DataNo of 2 is
            // stored as 3.
            tb.data = (int)typeBase.DataNo + 1;
            tb.val = typeBase.DataVal;

            paramList.Add(tb);

            // SetStringDataParam receives the list and the device slot by ref along with the
            // step's Param[1], so it can append operands and set resDevice[1].
            SetStringDataParam(ref paramList, ref resDevice[1], m_flowTaskData[taskIndex].Step[stepIndex].Param[1]);

            // The count is read after every append, so cmdStNum matches the array built next; for
            // example, one appended string operand gives a count of 2.
            resSt.cmdStNum = (ushort)paramList.Count;
            resSt.unionCmd.typebaseIdx = paramList.ToArray();
            // The board entry was added first, so index 0 is the SCI board and supplies the unit
            // ID.
            resSt.unitID = resSt.unionCmd.typebaseIdx[0].unitID;

            // 工程基本設定にユニットIDを設定
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)resSt.unitID;

            // フローBinデータに設定
            m_flowBinData[taskIndex].StepSt[stepIndex] = resSt;
        }

        /// <summary>
        /// 工程設定パラメータ設定(pSCIGetData)
        /// </summary>
        /// <param name="taskIndex">タスクインデックス</param>
        /// <param name="stepIndex">工程インデックス</param>
        /// <param name="resDevice">使用デバイス(0:SCI 1:USM 2:UM)</param>
        private void SetParam_pSCIGetData(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            NX_Fit_Lib.Data.StepSt resSt = new NX_Fit_Lib.Data.StepSt();
            // There are three device slots, in operand order: SCI board, USM and UM.
            resDevice = new DEVICE_SEL[3];

            resSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            // The sub-type is fixed at 1 for this command rather than read from a parameter.
            resSt.cmdSubType = 1;
            resSt.cmdStNum = (ushort)3;
            resSt.unionCmd.typebaseIdx = new NX_Fit_Lib.Data.TypeBaseSt[resSt.cmdStNum];
            GenerationInstance(resSt);

            NX_Fit_Lib.Data.TypeBase typeBase =
                    m_flowTaskData[taskIndex].Step[stepIndex].Param[0/*SCI*/];
            SearchParam(ref typeBase, ref resDevice[0], DEVICE_SEL.SCI_BOARD);
            // As in pSCISend, the SCI board uses the STRING kind and DataNo + 1 without a board
            // lookup.
            resSt.unionCmd.typebaseIdx[0/*SCI*/].datatype_l = (byte)DATA_KIND.STRING;
            resSt.unionCmd.typebaseIdx[0/*SCI*/].unitID = typeBase.UnitID;
            resSt.unionCmd.typebaseIdx[0/*SCI*/].boardID = typeBase.BoardID;
            resSt.unionCmd.typebaseIdx[0/*SCI*/].data = (int)typeBase.DataNo + 1;
            resSt.unionCmd.typebaseIdx[0/*SCI*/].val = typeBase.DataVal;

            // USMパラメータ生成
            typeBase =
                    m_flowTaskData[taskIndex].Step[stepIndex].Param[1/*USM*/];
            // This operand is resolved against the USM device selector, unlike the UM selector
            // used by the other handlers.
            SearchParam(ref typeBase, ref resDevice[1], DEVICE_SEL.USM);
            // This is the only call in these handlers that passes the extra true argument to
            // getTypeBaseDataKind, here for the USM operand.
            resSt.unionCmd.typebaseIdx[1/*USM*/].datatype_l =
                (byte)getTypeBaseDataKind(typeBase.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.USM, true);
            resSt.unionCmd.typebaseIdx[1/*USM*/].unitID = typeBase.UnitID;
            resSt.unionCmd.typebaseIdx[1/*USM*/].boardID = typeBase.BoardID;
            resSt.unionCmd.typebaseIdx[1/*USM*/].data = typeBase.DataNo;
            resSt.unionCmd.typebaseIdx[1/*USM*/].val = typeBase.DataVal;

            // The third operand comes from Param[2] and is resolved as a UM device.
            typeBase =
                     m_flowTaskData[taskIndex].Step[stepIndex].Param[2/*UM*/];
            SearchParam(ref typeBase, ref resDevice[2], DEVICE_SEL.UM);
            // The UM operand is combined with the GET kind.
            resSt.unionCmd.typebaseIdx[2/*UM*/].datatype_l =
                (byte)getTypeBaseDataKind(typeBase.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.GET);
            resSt.unionCmd.typebaseIdx[2/*UM*/].unitID = typeBase.UnitID;
            resSt.unionCmd.typebaseIdx[2/*UM*/].boardID = typeBase.BoardID;
            resSt.unionCmd.typebaseIdx[2/*UM*/].data = typeBase.DataNo;
            resSt.unionCmd.typebaseIdx[2/*UM*/].val = typeBase.DataVal;

            // The unit ID comes from operand 0, the SCI board.
            resSt.unitID = resSt.unionCmd.typebaseIdx[0].unitID;

            // 工程基本設定にユニットIDを設定
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)resSt.unitID;

            // フローBinデータに設定
            m_flowBinData[taskIndex].StepSt[stepIndex] = resSt;
        }

        /// <summary>
        /// 工程設定パラメータ設定(pSCIDataClear)
        /// </summary>
        /// <param name="taskIndex">タスクインデックス</param>
        /// <param name="stepIndex">工程インデックス</param>
        /// <param name="resDevice">使用デバイス(0:SCI)</param>
        private void SetParam_pSCIDataClear(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            NX_Fit_Lib.Data.StepSt resSt = new NX_Fit_Lib.Data.StepSt();
            // Only one device slot is allocated even though the record has two operands, because
            // the second operand is a constant that does not come from the step's parameters.
            resDevice = new DEVICE_SEL[1];

            resSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            resSt.cmdSubType = 0;
            resSt.cmdStNum = (ushort)2;
            resSt.unionCmd.typebaseIdx = new NX_Fit_Lib.Data.TypeBaseSt[resSt.cmdStNum];
            GenerationInstance(resSt);

            NX_Fit_Lib.Data.TypeBase typeBase =
                    m_flowTaskData[taskIndex].Step[stepIndex].Param[0/*SCI*/];
            SearchParam(ref typeBase, ref resDevice[0], DEVICE_SEL.SCI_BOARD);
            // The SCI board operand's kind is the literal 1 here, as for the counter board in
            // pCNTWriteCnt.
            resSt.unionCmd.typebaseIdx[0/*SCI*/].datatype_l = (byte)1;
            resSt.unionCmd.typebaseIdx[0/*SCI*/].unitID = typeBase.UnitID;
            resSt.unionCmd.typebaseIdx[0/*SCI*/].boardID = typeBase.BoardID;
            // GetSCIBoardData remaps the board's data number using PartsNo and DataNo + 1.
            resSt.unionCmd.typebaseIdx[0/*SCI*/].data =
                GetSCIBoardData((NX_Fit_Lib.Data.StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo, (int)typeBase.DataNo + 1);
            resSt.unionCmd.typebaseIdx[0/*SCI*/].val = typeBase.DataVal;

            // The second operand is fixed: STRING kind, unit and board 0, data 1 and value "1". No
            // user parameter affects it.
            resSt.unionCmd.typebaseIdx[1].datatype_l = (byte)DATA_KIND.STRING;
            resSt.unionCmd.typebaseIdx[1].unitID = 0;
            resSt.unionCmd.typebaseIdx[1].boardID = 0;
            resSt.unionCmd.typebaseIdx[1].data = 1;
            resSt.unionCmd.typebaseIdx[1].val = "1";

            // The SCI operand at index 0 supplies the unit ID.
            resSt.unitID = resSt.unionCmd.typebaseIdx[0].unitID;

            // 工程基本設定にユニットIDを設定
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)resSt.unitID;

            // フローBinデータに設定
            m_flowBinData[taskIndex].StepSt[stepIndex] = resSt;
        }

        /// <summary>
        /// 工程設定パラメータ設定(jSCIGetEmg)
        /// </summary>
        /// <param name="taskIndex">タスクインデックス</param>
        /// <param name="stepIndex">工程インデックス</param>
        /// <param name="resDevice">使用デバイス(0:SCI)</param>
        private void SetParam_jSCIGetEmg(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            NX_Fit_Lib.Data.StepSt resSt = new NX_Fit_Lib.Data.StepSt();
            // Slot 0 receives the SCI board. The second operand is a constant, so SearchParam is
            // called only once.
            resDevice = new DEVICE_SEL[2];

            resSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            // The sub-type is fixed at 1 for this command.
            resSt.cmdSubType = 1;
            resSt.cmdStNum = (ushort)2;
            resSt.unionCmd.typebaseIdx = new NX_Fit_Lib.Data.TypeBaseSt[resSt.cmdStNum];
            GenerationInstance(resSt);

            NX_Fit_Lib.Data.TypeBase typeBase =
                    m_flowTaskData[taskIndex].Step[stepIndex].Param[0/*SCI*/];
            SearchParam(ref typeBase, ref resDevice[0], DEVICE_SEL.SCI_BOARD);
            // The SCI board here is an INTEGER operand whose number is remapped through
            // GetSCIBoardData.
            resSt.unionCmd.typebaseIdx[0/*SCI*/].datatype_l = (byte)DATA_KIND.INTEGER;
            resSt.unionCmd.typebaseIdx[0/*SCI*/].unitID = typeBase.UnitID;
            resSt.unionCmd.typebaseIdx[0/*SCI*/].boardID = typeBase.BoardID;
            resSt.unionCmd.typebaseIdx[0/*SCI*/].data =
                GetSCIBoardData((NX_Fit_Lib.Data.StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo, (int)typeBase.DataNo + 1);
            resSt.unionCmd.typebaseIdx[0/*SCI*/].val = typeBase.DataVal;

            // The second operand is a constant string with unit, board and data all 0.
            resSt.unionCmd.typebaseIdx[1].datatype_l = (byte)DATA_KIND.STRING;
            resSt.unionCmd.typebaseIdx[1].unitID = 0;
            resSt.unionCmd.typebaseIdx[1].boardID = 0;
            resSt.unionCmd.typebaseIdx[1].data = 0;
            // Enum ToString yields the member's name, so the stored value is the text NONE, not
            // its numeric value.
            resSt.unionCmd.typebaseIdx[1].val = BoardInformation.SCIBoard.EMERGENCY_MODE.NONE.ToString();

            // The unit ID comes from operand 0, the SCI board.
            resSt.unitID = resSt.unionCmd.typebaseIdx[0].unitID;

            // 工程基本設定にユニットIDを設定
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)resSt.unitID;

            // フローBinデータに設定
            m_flowBinData[taskIndex].StepSt[stepIndex] = resSt;
        }

        /// <summary>
        /// 工程設定パラメータ設定(pSCIGetEmg)
        /// </summary>
        /// <param name="taskIndex">タスクインデックス</param>
        /// <param name="stepIndex">工程インデックス</param>
        /// <param name="resDevice">使用デバイス(0:UM 1:SCI)</param>
        private void SetParam_pSCIGetEmg(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            NX_Fit_Lib.Data.StepSt resSt = new NX_Fit_Lib.Data.StepSt();
            // Slot 0 receives the UM value and slot 1 the SCI board, matching operand order.
            resDevice = new DEVICE_SEL[2];

            resSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            resSt.cmdSubType = 0;
            resSt.cmdStNum = (ushort)2;
            resSt.unionCmd.typebaseIdx = new NX_Fit_Lib.Data.TypeBaseSt[resSt.cmdStNum];
            GenerationInstance(resSt);

            // UMパラメータ生成
            NX_Fit_Lib.Data.TypeBase typeBase =
                    m_flowTaskData[taskIndex].Step[stepIndex].Param[1/*UM*/];
            SearchParam(ref typeBase, ref resDevice[0], DEVICE_SEL.UM);
            // The UM operand comes first and is combined with the USM kind.
            resSt.unionCmd.typebaseIdx[0/*UM*/].datatype_l =
                (byte)getTypeBaseDataKind(typeBase.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.USM);
            resSt.unionCmd.typebaseIdx[0/*UM*/].unitID = typeBase.UnitID;
            resSt.unionCmd.typebaseIdx[0/*UM*/].boardID = typeBase.BoardID;
            resSt.unionCmd.typebaseIdx[0/*UM*/].data = typeBase.DataNo;
            resSt.unionCmd.typebaseIdx[0/*UM*/].val = typeBase.DataVal;

            typeBase =
                    m_flowTaskData[taskIndex].Step[stepIndex].Param[0/*SCI*/];
            // The SCI board stored in Param[0] becomes operand 1 and is typed INTEGER.
            SearchParam(ref typeBase, ref resDevice[1], DEVICE_SEL.SCI_BOARD);
            resSt.unionCmd.typebaseIdx[1/*SCI*/].datatype_l = (byte)DATA_KIND.INTEGER;
            resSt.unionCmd.typebaseIdx[1/*SCI*/].unitID = typeBase.UnitID;
            resSt.unionCmd.typebaseIdx[1/*SCI*/].boardID = typeBase.BoardID;
            // The same GetSCIBoardData remapping is used: PartsNo plus DataNo + 1.
            resSt.unionCmd.typebaseIdx[1/*SCI*/].data =
                GetSCIBoardData((NX_Fit_Lib.Data.StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo, (int)typeBase.DataNo + 1);
            resSt.unionCmd.typebaseIdx[1/*SCI*/].val = typeBase.DataVal;

            // The unit ID comes from operand 0, which is the UM value in this handler.
            resSt.unitID = resSt.unionCmd.typebaseIdx[0].unitID;

            // 工程基本設定にユニットIDを設定
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)resSt.unitID;

            // フローBinデータに設定
            m_flowBinData[taskIndex].StepSt[stepIndex] = resSt;
        }

        /// <summary>
        /// 工程設定パラメータ設定(jSCIReceiveCount)
        /// </summary>
        /// <param name="taskIndex">タスクインデックス</param>
        /// <param name="stepIndex">工程インデックス</param>
        /// <param name="resDevice">使用デバイス(0:SCI 1:UM)</param>
        private void SetParam_jSCIReceiveCount(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            NX_Fit_Lib.Data.StepSt resSt = new NX_Fit_Lib.Data.StepSt();
            // Slot 0 receives the SCI board and slot 1 the UM value.
            resDevice = new DEVICE_SEL[2];

            resSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            byte subType;
            // Param[1] again supplies the sub-type, and any value that does not parse as a byte
            // yields 0.
            byte.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1/*Bit*/].DataVal, out subType);
            resSt.cmdSubType = subType;
            resSt.cmdStNum = (ushort)2;
            resSt.unionCmd.typebaseIdx = new NX_Fit_Lib.Data.TypeBaseSt[resSt.cmdStNum];
            GenerationInstance(resSt);

            NX_Fit_Lib.Data.TypeBase typeBase =
                    m_flowTaskData[taskIndex].Step[stepIndex].Param[0/*SCIBoard*/];
            // The SCI board from Param[0] stays at operand 0 and supplies the unit ID.
            SearchParam(ref typeBase, ref resDevice[0], DEVICE_SEL.SCI_BOARD);
            resSt.unionCmd.typebaseIdx[0/*SCIBoard*/].datatype_l = (byte)DATA_KIND.INTEGER;
            resSt.unionCmd.typebaseIdx[0/*SCIBoard*/].unitID = typeBase.UnitID;
            resSt.unionCmd.typebaseIdx[0/*SCIBoard*/].boardID = typeBase.BoardID;
            resSt.unionCmd.typebaseIdx[0/*SCIBoard*/].data =
                GetSCIBoardData((NX_Fit_Lib.Data.StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo, (int)typeBase.DataNo + 1);
            resSt.unionCmd.typebaseIdx[0/*SCIBoard*/].val = typeBase.DataVal;

            // The UM value comes from Param[2] because Param[1] is the sub-type.
            typeBase =
                    m_flowTaskData[taskIndex].Step[stepIndex].Param[2/*UM*/];
            SearchParam(ref typeBase, ref resDevice[1], DEVICE_SEL.UM);
            // The UM operand here is read (GET), while the pSCIGetEmg and pSCIGetReceiveCount
            // handlers store into their UM entry (USM = SET).
            resSt.unionCmd.typebaseIdx[1/*UM*/].datatype_l =
                (byte)getTypeBaseDataKind(typeBase.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.GET);
            resSt.unionCmd.typebaseIdx[1/*UM*/].unitID = typeBase.UnitID;
            resSt.unionCmd.typebaseIdx[1/*UM*/].boardID = typeBase.BoardID;
            resSt.unionCmd.typebaseIdx[1/*UM*/].data = typeBase.DataNo;
            resSt.unionCmd.typebaseIdx[1/*UM*/].val = typeBase.DataVal;

            // The unit ID comes from operand 0, the SCI board.
            resSt.unitID = resSt.unionCmd.typebaseIdx[0].unitID;

            // 工程基本設定にユニットIDを設定
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)resSt.unitID;

            // フローBinデータに設定
            m_flowBinData[taskIndex].StepSt[stepIndex] = resSt;
        }

        /// <summary>
        /// 工程設定パラメータ設定(pSCIGetReceiveCount)
        /// </summary>
        /// <param name="taskIndex">タスクインデックス</param>
        /// <param name="stepIndex">工程インデックス</param>
        /// <param name="resDevice">使用デバイス(0:SCI 1:UM)</param>
        private void SetParam_pSCIGetReceiveCount(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            NX_Fit_Lib.Data.StepSt resSt = new NX_Fit_Lib.Data.StepSt();
            // Device slots follow the documented SCI-then-UM order, which is not the operand order
            // used below.
            resDevice = new DEVICE_SEL[2];

            resSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            resSt.cmdSubType = 0;
            resSt.cmdStNum = (ushort)2;
            resSt.unionCmd.typebaseIdx = new NX_Fit_Lib.Data.TypeBaseSt[resSt.cmdStNum];
            GenerationInstance(resSt);

            NX_Fit_Lib.Data.TypeBase typeBase =
                    m_flowTaskData[taskIndex].Step[stepIndex].Param[1/*UM*/];
            // The UM value is resolved into resDevice[1] but written to operand 0, while the SCI
            // board below goes to resDevice[0] and operand 1. The device array and typebaseIdx
            // therefore list the two devices in opposite orders.
            SearchParam(ref typeBase, ref resDevice[1], DEVICE_SEL.UM);
            // The UM operand is combined with the USM kind, as in pSCIGetEmg.
            resSt.unionCmd.typebaseIdx[0/*UM*/].datatype_l =
                (byte)getTypeBaseDataKind(typeBase.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.USM);
            resSt.unionCmd.typebaseIdx[0/*UM*/].unitID = typeBase.UnitID;
            resSt.unionCmd.typebaseIdx[0/*UM*/].boardID = typeBase.BoardID;
            resSt.unionCmd.typebaseIdx[0/*UM*/].data = typeBase.DataNo;
            resSt.unionCmd.typebaseIdx[0/*UM*/].val = typeBase.DataVal;

            typeBase =
                    m_flowTaskData[taskIndex].Step[stepIndex].Param[0/*SCIBoard*/];
            // The SCI board from Param[0] fills resDevice[0] while becoming operand 1.
            SearchParam(ref typeBase, ref resDevice[0], DEVICE_SEL.SCI_BOARD);
            resSt.unionCmd.typebaseIdx[1/*SCIBoard*/].datatype_l = (byte)DATA_KIND.INTEGER;
            resSt.unionCmd.typebaseIdx[1/*SCIBoard*/].unitID = typeBase.UnitID;
            resSt.unionCmd.typebaseIdx[1/*SCIBoard*/].boardID = typeBase.BoardID;
            resSt.unionCmd.typebaseIdx[1/*SCIBoard*/].data =
                GetSCIBoardData((NX_Fit_Lib.Data.StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo, (int)typeBase.DataNo + 1);
            resSt.unionCmd.typebaseIdx[1/*SCIBoard*/].val = typeBase.DataVal;

            // The unit ID is read from index 1, the SCI board. pSCIGetEmg has the same operand
            // layout but takes it from the UM value at index 0.
            resSt.unitID = resSt.unionCmd.typebaseIdx[1].unitID;

            // 工程基本設定にユニットIDを設定
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)resSt.unitID;

            // フローBinデータに設定
            m_flowBinData[taskIndex].StepSt[stepIndex] = resSt;
        }

        /// <summary>
        /// 工程設定パラメータ設定(jSCICheckSent)
        /// </summary>
        /// <param name="taskIndex">タスクインデックス</param>
        /// <param name="stepIndex">工程インデックス</param>
        /// <param name="resDevice">使用デバイス(0:SCI)</param>
        private void SetParam_jSCICheckSent(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            NX_Fit_Lib.Data.StepSt resSt = new NX_Fit_Lib.Data.StepSt();
            // Slot 0 receives the SCI board; the second operand is a constant rather than a
            // resolved device.
            resDevice = new DEVICE_SEL[2];

            resSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            // The sub-type is fixed at 0 for this command.
            resSt.cmdSubType = 0;
            resSt.cmdStNum = (ushort)2;
            resSt.unionCmd.typebaseIdx = new NX_Fit_Lib.Data.TypeBaseSt[resSt.cmdStNum];
            GenerationInstance(resSt);

            NX_Fit_Lib.Data.TypeBase typeBase =
                    m_flowTaskData[taskIndex].Step[stepIndex].Param[0/*SCIBoard*/];
            // Only the SCI board is resolved through SearchParam.
            SearchParam(ref typeBase, ref resDevice[0], DEVICE_SEL.SCI_BOARD);
            resSt.unionCmd.typebaseIdx[0/*SCIBoard*/].datatype_l = (byte)DATA_KIND.INTEGER;
            resSt.unionCmd.typebaseIdx[0/*SCIBoard*/].unitID = typeBase.UnitID;
            resSt.unionCmd.typebaseIdx[0/*SCIBoard*/].boardID = typeBase.BoardID;
            resSt.unionCmd.typebaseIdx[0/*SCIBoard*/].data =
                GetSCIBoardData((NX_Fit_Lib.Data.StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo, (int)typeBase.DataNo + 1);
            resSt.unionCmd.typebaseIdx[0/*SCIBoard*/].val = typeBase.DataVal;

            // The second operand is fixed: STRING kind, unit, board and data 0, and value "0".
            // This differs from the data 1 and value "1" used by pSCIDataClear.
            resSt.unionCmd.typebaseIdx[1].datatype_l = (byte)DATA_KIND.STRING;
            resSt.unionCmd.typebaseIdx[1].unitID = 0;
            resSt.unionCmd.typebaseIdx[1].boardID = 0;
            resSt.unionCmd.typebaseIdx[1].data = 0;
            resSt.unionCmd.typebaseIdx[1].val = "0";

            // The unit ID comes from operand 0, the SCI board.
            resSt.unitID = resSt.unionCmd.typebaseIdx[0].unitID;

            // 工程基本設定にユニットIDを設定
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)resSt.unitID;

            // フローBinデータに設定
            m_flowBinData[taskIndex].StepSt[stepIndex] = resSt;
        }
    }
}
