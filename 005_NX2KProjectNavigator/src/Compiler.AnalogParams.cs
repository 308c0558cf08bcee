/*
 * Compiles single flow steps for axis, AD and DA commands into binary StepSt records. Each
 * SetParam method reads the step at m_flowTaskData[taskIndex].Step[stepIndex] and sizes a union of
 * TypeBaseSt entries from cmdStNum. It fills those entries from chosen Param slots, and each
 * SearchParam call reports in resDevice the device that slot was resolved against. Board entries
 * take their data from GetAxisBoardData, GetADBoardData, GetAD2BoardData or GetDABoardData, or
 * from the channel number itself. UM entries copy DataNo and get a type code from
 * getTypeBaseDataKind. Every method ends by writing entry 0's unit ID into the step's StartEvent
 * and storing the record in m_flowBinData at the same task and step indices.
 */
using System;
using System.Windows.Forms;
using NX_Fit_Lib;
using NX_Fit_Lib.Data;

namespace NX2K_Project_Navigator
{
    public partial class Compiler
    {
        //------------------------Motion制御--------------------
        //位置決め出力
        private void SetParam_pAxisOutput(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            // Builds a two-entry record with cmdSubType fixed at 0: entry 0 is the axis board
            // chosen by Param[0] and entry 1 is a UM link taken from Param[1].
            StepSt myStepSt = new StepSt();
            resDevice = new DEVICE_SEL[2]; //タイプベースの数とフローのパラメータ数が一致しないと#2148 位置決め出力:受渡し速度 でエラー出力を出す

            // CommandNo is narrowed to a byte, so a value above 255 keeps only its low eight bits
            // unless the build enables overflow checking, e.g. 300 becomes 44.
            myStepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            myStepSt.cmdSubType = (byte)0;

            myStepSt.cmdStNum = 2;    //ユニオン要素数const PLC_CMD.BASE_DATA_SETto
            // The union array is allocated here, before GenerationInstance is called, and its
            // length cmdStNum fixes which typebaseIdx indices the rest of the method may write.
            myStepSt.unionCmd.typebaseIdx = new TypeBaseSt[myStepSt.cmdStNum];
            GenerationInstance(myStepSt);

            //軸ボード
            TypeBase sourceTypeBase;
            sourceTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            // SearchParam gets the parameter and its resDevice slot by ref, with AXIS_BOARD as the
            // only allowed device, so the fields copied below come from the parameter as the
            // search left it.
            SearchParam(ref sourceTypeBase, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.AXIS_BOARD });
            myStepSt.unionCmd.typebaseIdx[0].datatype_l = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND_L.DATA_KIND_L_UINT8;
            myStepSt.unionCmd.typebaseIdx[0].unitID = sourceTypeBase.UnitID;
            myStepSt.unionCmd.typebaseIdx[0].boardID = sourceTypeBase.BoardID;
            // The board data is looked up from the step's PartsNo and DataNo plus one, so DataNo 0
            // is passed as 1 and DataNo 3 as 4.
            myStepSt.unionCmd.typebaseIdx[0].data = GetAxisBoardData((NX_Fit_Lib.Data.StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo, (int)(sourceTypeBase.DataNo + 1));
            // val carries the parameter's DataVal text unchanged alongside the numeric data.
            myStepSt.unionCmd.typebaseIdx[0].val = sourceTypeBase.DataVal;

            //軸データ
            sourceTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            SearchParam(ref sourceTypeBase, ref resDevice[1], new DEVICE_SEL[] { DEVICE_SEL.UM });
            // The type code comes from getTypeBaseDataKind, called with the parameter's DataKind
            // and DATA_KIND_LINK; data is the raw DataNo rather than a board lookup.
            myStepSt.unionCmd.typebaseIdx[1].datatype_l = getTypeBaseDataKind(sourceTypeBase.DataKind, TypeBase.DATA_KIND.DATA_KIND_LINK);
            myStepSt.unionCmd.typebaseIdx[1].unitID = sourceTypeBase.UnitID;
            myStepSt.unionCmd.typebaseIdx[1].boardID = sourceTypeBase.BoardID;
            myStepSt.unionCmd.typebaseIdx[1].data = sourceTypeBase.DataNo;
            myStepSt.unionCmd.typebaseIdx[1].val = sourceTypeBase.DataVal;

            //サンプリングタイミングのユニット番号取得。
            myStepSt.unitID = myStepSt.unionCmd.typebaseIdx[0].unitID;

            // The unit ID taken from entry 0 is also written back into the source step's
            // StartEvent, so this method changes the flow task data as well as the binary output.
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)myStepSt.unitID;
            // The method's result is the record stored at the same task and step indices, so
            // m_flowBinData[taskIndex].StepSt must already have a slot at stepIndex.
            m_flowBinData[taskIndex].StepSt[stepIndex] = myStepSt;

        }
        //位置取得
        private void SetParam_pAxisGetPos(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            // Has the same two-entry shape as the positioning output, but in reverse order: entry
            // 0 is the destination variable from Param[2], typed through getTypeBaseDataKind with
            // DATA_KIND_I32, and entry 1 is the axis board from Param[0].
            StepSt myStepSt = new StepSt();
            resDevice = new DEVICE_SEL[2]; //タイプベースの数とフローのパラメータ数が一致しないと#2148 位置決め出力:受渡し速度 でエラー出力を出す

            myStepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            myStepSt.cmdSubType = (byte)0;

            myStepSt.cmdStNum = 2;    //ユニオン要素数const PLC_CMD.BASE_DATA_SETto
            myStepSt.unionCmd.typebaseIdx = new TypeBaseSt[myStepSt.cmdStNum];
            GenerationInstance(myStepSt);

            //変数
            TypeBase sourceTypeBase;
            // Param[2] is read before Param[0]; Param[1] appears only as an extra argument to the
            // board lookup below.
            sourceTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[2];
            SearchParam(ref sourceTypeBase, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.UM });
            myStepSt.unionCmd.typebaseIdx[0].datatype_l = getTypeBaseDataKind(sourceTypeBase.DataKind, TypeBase.DATA_KIND.DATA_KIND_I32);
            myStepSt.unionCmd.typebaseIdx[0].unitID = sourceTypeBase.UnitID;
            myStepSt.unionCmd.typebaseIdx[0].boardID = sourceTypeBase.BoardID;
            myStepSt.unionCmd.typebaseIdx[0].data = sourceTypeBase.DataNo;
            myStepSt.unionCmd.typebaseIdx[0].val = sourceTypeBase.DataVal;

            //軸ボード
            sourceTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            SearchParam(ref sourceTypeBase, ref resDevice[1], new DEVICE_SEL[] { DEVICE_SEL.AXIS_BOARD });
            myStepSt.unionCmd.typebaseIdx[1].datatype_l = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND_L.DATA_KIND_L_INT32;
            myStepSt.unionCmd.typebaseIdx[1].unitID = sourceTypeBase.UnitID;
            myStepSt.unionCmd.typebaseIdx[1].boardID = sourceTypeBase.BoardID;
            // This lookup takes a third argument, the DataVal text of Param[1], which gets no
            // union entry of its own.
            myStepSt.unionCmd.typebaseIdx[1].data = GetAxisBoardData((NX_Fit_Lib.Data.StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo, (int)(sourceTypeBase.DataNo + 1), m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal);
            myStepSt.unionCmd.typebaseIdx[1].val = sourceTypeBase.DataVal; //サンプリングタイミング


            //サンプリングタイミングのユニット番号取得。
            myStepSt.unitID = myStepSt.unionCmd.typebaseIdx[0].unitID;

            // Because entry 0 here is the variable, the unit ID written to StartEvent is the one
            // Param[2] holds after SearchParam, not the axis board's.
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)myStepSt.unitID;
            m_flowBinData[taskIndex].StepSt[stepIndex] = myStepSt;

        }
        //------------------------Judge制御--------------------
        //軸入出力応答確認
        private void SetParam_jAxisInOut(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            // Uses the same layout as the positioning output, with the axis board from Param[0] as
            // entry 0 and a UM link from Param[1] as entry 1; the only difference is the INT32
            // type code on entry 0.
            StepSt myStepSt = new StepSt();
            resDevice = new DEVICE_SEL[2]; //タイプベースの数とフローのパラメータ数が一致しないと#2148 位置決め出力:受渡し速度 でエラー出力を出す

            myStepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            myStepSt.cmdSubType = (byte)0;

            myStepSt.cmdStNum = 2;    //ユニオン要素数const PLC_CMD.BASE_DATA_SETto
            myStepSt.unionCmd.typebaseIdx = new TypeBaseSt[myStepSt.cmdStNum];
            GenerationInstance(myStepSt);
            //軸ボード
            TypeBase sourceTypeBase;
            sourceTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            SearchParam(ref sourceTypeBase, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.AXIS_BOARD });
            myStepSt.unionCmd.typebaseIdx[0].datatype_l = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND_L.DATA_KIND_L_INT32;
            myStepSt.unionCmd.typebaseIdx[0].unitID = sourceTypeBase.UnitID;
            myStepSt.unionCmd.typebaseIdx[0].boardID = sourceTypeBase.BoardID;
            myStepSt.unionCmd.typebaseIdx[0].data = GetAxisBoardData((NX_Fit_Lib.Data.StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo, (int)(sourceTypeBase.DataNo + 1));
            myStepSt.unionCmd.typebaseIdx[0].val = sourceTypeBase.DataVal;

            //サンプリングタイミングtypeBaseSt
            sourceTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            SearchParam(ref sourceTypeBase, ref resDevice[1], new DEVICE_SEL[] { DEVICE_SEL.UM });
            myStepSt.unionCmd.typebaseIdx[1].datatype_l = getTypeBaseDataKind(sourceTypeBase.DataKind, TypeBase.DATA_KIND.DATA_KIND_LINK);
            myStepSt.unionCmd.typebaseIdx[1].unitID = sourceTypeBase.UnitID;
            myStepSt.unionCmd.typebaseIdx[1].boardID = sourceTypeBase.BoardID;
            myStepSt.unionCmd.typebaseIdx[1].data = sourceTypeBase.DataNo;
            myStepSt.unionCmd.typebaseIdx[1].val = sourceTypeBase.DataVal;

            //サンプリングタイミングのユニット番号取得。
            myStepSt.unitID = myStepSt.unionCmd.typebaseIdx[0].unitID;

            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)myStepSt.unitID;
            m_flowBinData[taskIndex].StepSt[stepIndex] = myStepSt;
        }
        //位置比較
        private void SetParam_jAxisPos(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            StepSt myStepSt = new StepSt();
            resDevice = new DEVICE_SEL[2]; //タイプベースの数とフローのパラメータ数が一致しないと#2148 位置決め出力:受渡し速度 でエラー出力を出す

            myStepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            Byte param;
            // Param[1]'s DataVal selects the comparison sub-type. Byte.TryParse leaves param at 0
            // when the text is not a whole number from 0 to 255, e.g. "3" gives 3 but "300", null
            // or an empty string gives 0. The return value is ignored, so text that does not parse
            // yields sub-type 0 without any error.
            Byte.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out param);
            myStepSt.cmdSubType = param;

            myStepSt.cmdStNum = 2;    //ユニオン要素数const PLC_CMD.BASE_DATA_SETto
            myStepSt.unionCmd.typebaseIdx = new TypeBaseSt[myStepSt.cmdStNum];
            GenerationInstance(myStepSt);

            //軸ボード
            TypeBase sourceTypeBase;
            // Entry 0 is the axis board with an INT32 type code, as in the response check.
            sourceTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            SearchParam(ref sourceTypeBase, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.AXIS_BOARD });
            myStepSt.unionCmd.typebaseIdx[0].datatype_l = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND_L.DATA_KIND_L_INT32;
            myStepSt.unionCmd.typebaseIdx[0].unitID = sourceTypeBase.UnitID;
            myStepSt.unionCmd.typebaseIdx[0].boardID = sourceTypeBase.BoardID;
            // Param[2]'s DataVal is the extra lookup argument here. The sampling timing entry then
            // comes from Param[3], because Param[1] has already been used for the sub-type.
            myStepSt.unionCmd.typebaseIdx[0].data = GetAxisBoardData((NX_Fit_Lib.Data.StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo, (int)(sourceTypeBase.DataNo + 1), m_flowTaskData[taskIndex].Step[stepIndex].Param[2].DataVal);
            myStepSt.unionCmd.typebaseIdx[0].val = sourceTypeBase.DataVal;

            //サンプリングタイミング
            sourceTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[3];
            // Entry 1 is the UM link for sampling timing, typed through DATA_KIND_LINK.
            SearchParam(ref sourceTypeBase, ref resDevice[1], new DEVICE_SEL[] { DEVICE_SEL.UM });
            myStepSt.unionCmd.typebaseIdx[1].datatype_l = getTypeBaseDataKind(sourceTypeBase.DataKind, TypeBase.DATA_KIND.DATA_KIND_LINK);
            myStepSt.unionCmd.typebaseIdx[1].unitID = sourceTypeBase.UnitID;
            myStepSt.unionCmd.typebaseIdx[1].boardID = sourceTypeBase.BoardID;
            myStepSt.unionCmd.typebaseIdx[1].data = sourceTypeBase.DataNo;
            myStepSt.unionCmd.typebaseIdx[1].val = sourceTypeBase.DataVal;

            //サンプリングタイミングのユニット番号取得。
            myStepSt.unitID = myStepSt.unionCmd.typebaseIdx[0].unitID;

            // StartEvent receives the axis board's unit ID, since entry 0 is the board in this
            // command.
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)myStepSt.unitID;
            m_flowBinData[taskIndex].StepSt[stepIndex] = myStepSt;

        }
        //------------------------AD変換制御--------------------
        //準備
        private void SetParam_pADPreset(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            // Builds a two-entry AD preparation record: entry 0 is the AD board from Param[0],
            // resolved against either board family, and entry 1 is the sampling timing UM link
            // from Param[1].
            StepSt myStepSt = new StepSt();
            resDevice = new DEVICE_SEL[2]; //タイプベースの数とフローのパラメータ数が一致しないと#2148 位置決め出力:受渡し速度 でエラー出力を出す

            myStepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            myStepSt.cmdSubType = (byte)0;

            myStepSt.cmdStNum = 2;    //ユニオン要素数const PLC_CMD.BASE_DATA_SETto
            myStepSt.unionCmd.typebaseIdx = new TypeBaseSt[myStepSt.cmdStNum];
            GenerationInstance(myStepSt);
            //ADボード
            TypeBase sourceTypeBase;
            sourceTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            // SearchParam is first tried against AD_BOARD only. A UnitID above zero afterwards
            // selects the first branch.
            SearchParam(ref sourceTypeBase, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.AD_BOARD });
            // Otherwise the same parameter is searched again against AD2_BOARD, which overwrites
            // both sourceTypeBase and resDevice[0] before the entry is filled.
            if (sourceTypeBase.UnitID > 0)
            {
                myStepSt.unionCmd.typebaseIdx[0].datatype_l = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND_L.DATA_KIND_L_UINT8;
                myStepSt.unionCmd.typebaseIdx[0].unitID = sourceTypeBase.UnitID;
                myStepSt.unionCmd.typebaseIdx[0].boardID = sourceTypeBase.BoardID;
                myStepSt.unionCmd.typebaseIdx[0].data = GetADBoardData((NX_Fit_Lib.Data.StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo, (int)(sourceTypeBase.DataNo + 1));
                myStepSt.unionCmd.typebaseIdx[0].val = sourceTypeBase.DataVal;
            }
            else
            {
                // This second search starts from the parameter as the first SearchParam left it.
                // Both branches fill the same five fields with a UINT8 type code; they differ only
                // in which board data function is called.
                SearchParam(ref sourceTypeBase, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.AD2_BOARD });
                myStepSt.unionCmd.typebaseIdx[0].datatype_l = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND_L.DATA_KIND_L_UINT8;
                myStepSt.unionCmd.typebaseIdx[0].unitID = sourceTypeBase.UnitID;
                myStepSt.unionCmd.typebaseIdx[0].boardID = sourceTypeBase.BoardID;
                // As with the first family, the lookup passes DataNo plus one, e.g. DataNo 1 is
                // passed as 2.
                myStepSt.unionCmd.typebaseIdx[0].data = GetAD2BoardData((NX_Fit_Lib.Data.StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo, (int)(sourceTypeBase.DataNo + 1));
                myStepSt.unionCmd.typebaseIdx[0].val = sourceTypeBase.DataVal;
            }

            //サンプリングタイミングtypeBaseSt
            sourceTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            // The sampling timing entry comes from Param[1] whichever board family was chosen
            // above.
            SearchParam(ref sourceTypeBase, ref resDevice[1], new DEVICE_SEL[] { DEVICE_SEL.UM });
            myStepSt.unionCmd.typebaseIdx[1].datatype_l = getTypeBaseDataKind(sourceTypeBase.DataKind, TypeBase.DATA_KIND.DATA_KIND_LINK);
            myStepSt.unionCmd.typebaseIdx[1].unitID = sourceTypeBase.UnitID;
            myStepSt.unionCmd.typebaseIdx[1].boardID = sourceTypeBase.BoardID;
            myStepSt.unionCmd.typebaseIdx[1].data = sourceTypeBase.DataNo;
            myStepSt.unionCmd.typebaseIdx[1].val = sourceTypeBase.DataVal;

            //サンプリングタイミングのユニット番号取得。
            myStepSt.unitID = myStepSt.unionCmd.typebaseIdx[0].unitID;

            // StartEvent takes the unit ID of whichever AD board family entry 0 ended up with.
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)myStepSt.unitID;
            m_flowBinData[taskIndex].StepSt[stepIndex] = myStepSt;

        }
        //変数参照
        private void SetParam_pADGetVal(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            // Reads an AD value into a variable. Entry 0 is the variable from Param[1], typed
            // through DATA_KIND_I32. Entry 1 is the AD board from Param[0], with the same AD_BOARD
            // then AD2_BOARD fallback as the preparation step.
            StepSt myStepSt = new StepSt();
            resDevice = new DEVICE_SEL[2]; //タイプベースの数とフローのパラメータ数が一致しないと#2148 位置決め出力:受渡し速度 でエラー出力を出す

            myStepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            myStepSt.cmdSubType = (byte)0;

            myStepSt.cmdStNum = 2;    //ユニオン要素数const PLC_CMD.BASE_DATA_SETto
            myStepSt.unionCmd.typebaseIdx = new TypeBaseSt[myStepSt.cmdStNum];
            GenerationInstance(myStepSt);
            //変数
            TypeBase sourceTypeBase;
            sourceTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            SearchParam(ref sourceTypeBase, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.UM });
            myStepSt.unionCmd.typebaseIdx[0].datatype_l = getTypeBaseDataKind(sourceTypeBase.DataKind, TypeBase.DATA_KIND.DATA_KIND_I32);
            myStepSt.unionCmd.typebaseIdx[0].unitID = sourceTypeBase.UnitID;
            myStepSt.unionCmd.typebaseIdx[0].boardID = sourceTypeBase.BoardID;
            myStepSt.unionCmd.typebaseIdx[0].data = sourceTypeBase.DataNo;
            myStepSt.unionCmd.typebaseIdx[0].val = sourceTypeBase.DataVal;

            //ADボード
            sourceTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            SearchParam(ref sourceTypeBase, ref resDevice[1], new DEVICE_SEL[] { DEVICE_SEL.AD_BOARD });
            // The fallback test uses the UnitID left by the AD_BOARD search. Both branches use
            // INT32 and write into resDevice[1], not resDevice[0].
            if (sourceTypeBase.UnitID > 0)
            {
                myStepSt.unionCmd.typebaseIdx[1].datatype_l = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND_L.DATA_KIND_L_INT32;
                myStepSt.unionCmd.typebaseIdx[1].unitID = sourceTypeBase.UnitID;
                myStepSt.unionCmd.typebaseIdx[1].boardID = sourceTypeBase.BoardID;
                myStepSt.unionCmd.typebaseIdx[1].data = GetADBoardData((NX_Fit_Lib.Data.StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo, (int)(sourceTypeBase.DataNo + 1));
                myStepSt.unionCmd.typebaseIdx[1].val = sourceTypeBase.DataVal;
            }
            else
            {
                // The repeated search overwrites resDevice[1], so only the AD2_BOARD result is
                // reported when this branch runs.
                SearchParam(ref sourceTypeBase, ref resDevice[1], new DEVICE_SEL[] { DEVICE_SEL.AD2_BOARD });
                myStepSt.unionCmd.typebaseIdx[1].datatype_l = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND_L.DATA_KIND_L_INT32;
                myStepSt.unionCmd.typebaseIdx[1].unitID = sourceTypeBase.UnitID;
                myStepSt.unionCmd.typebaseIdx[1].boardID = sourceTypeBase.BoardID;
                myStepSt.unionCmd.typebaseIdx[1].data = GetAD2BoardData((NX_Fit_Lib.Data.StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo, (int)(sourceTypeBase.DataNo + 1));
                myStepSt.unionCmd.typebaseIdx[1].val = sourceTypeBase.DataVal;
            }

            //サンプリングタイミングのユニット番号取得。
            myStepSt.unitID = myStepSt.unionCmd.typebaseIdx[0].unitID;

            // StartEvent receives the variable's unit ID here, since entry 0 holds Param[1] rather
            // than the board.
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)myStepSt.unitID;
            m_flowBinData[taskIndex].StepSt[stepIndex] = myStepSt;

        }
        //値比較
        private void SetParam_jADVal(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            // Builds a two-entry AD comparison record: the AD board from Param[0] as entry 0 and a
            // UM variable from Param[2] as entry 1.
            StepSt myStepSt = new StepSt();
            resDevice = new DEVICE_SEL[2]; //タイプベースの数とフローのパラメータ数が一致しないと#2148 位置決め出力:受渡し速度 でエラー出力を出す

            myStepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            Byte param;
            // As in the position comparison, Param[1]'s text sets cmdSubType and becomes 0 when it
            // fails to parse.
            Byte.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out param);
            myStepSt.cmdSubType = param;

            myStepSt.cmdStNum = 2;    //ユニオン要素数const PLC_CMD.BASE_DATA_SETto
            myStepSt.unionCmd.typebaseIdx = new TypeBaseSt[myStepSt.cmdStNum];
            GenerationInstance(myStepSt);

            //ADボード
            TypeBase sourceTypeBase;
            sourceTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            SearchParam(ref sourceTypeBase, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.AD_BOARD });
            // Board resolution mirrors the preparation step, but the type code is INT32 in both
            // branches.
            if (sourceTypeBase.UnitID > 0)
            {
                myStepSt.unionCmd.typebaseIdx[0].datatype_l = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND_L.DATA_KIND_L_INT32;
                myStepSt.unionCmd.typebaseIdx[0].unitID = sourceTypeBase.UnitID;
                myStepSt.unionCmd.typebaseIdx[0].boardID = sourceTypeBase.BoardID;
                myStepSt.unionCmd.typebaseIdx[0].data = GetADBoardData((NX_Fit_Lib.Data.StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo, (int)(sourceTypeBase.DataNo + 1));
                myStepSt.unionCmd.typebaseIdx[0].val = sourceTypeBase.DataVal;
            }
            else
            {
                SearchParam(ref sourceTypeBase, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.AD2_BOARD });
                myStepSt.unionCmd.typebaseIdx[0].datatype_l = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND_L.DATA_KIND_L_INT32;
                myStepSt.unionCmd.typebaseIdx[0].unitID = sourceTypeBase.UnitID;
                myStepSt.unionCmd.typebaseIdx[0].boardID = sourceTypeBase.BoardID;
                myStepSt.unionCmd.typebaseIdx[0].data = GetAD2BoardData((NX_Fit_Lib.Data.StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo, (int)(sourceTypeBase.DataNo + 1));
                myStepSt.unionCmd.typebaseIdx[0].val = sourceTypeBase.DataVal;
            }

            //変数
            sourceTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[2];
            // Param[2] becomes entry 1 as a UM link, and this command has no separate sampling
            // timing entry.
            SearchParam(ref sourceTypeBase, ref resDevice[1], new DEVICE_SEL[] { DEVICE_SEL.UM });
            myStepSt.unionCmd.typebaseIdx[1].datatype_l = getTypeBaseDataKind(sourceTypeBase.DataKind, TypeBase.DATA_KIND.DATA_KIND_LINK);
            myStepSt.unionCmd.typebaseIdx[1].unitID = sourceTypeBase.UnitID;
            myStepSt.unionCmd.typebaseIdx[1].boardID = sourceTypeBase.BoardID;
            myStepSt.unionCmd.typebaseIdx[1].data = sourceTypeBase.DataNo;
            myStepSt.unionCmd.typebaseIdx[1].val = sourceTypeBase.DataVal;


            //サンプリングタイミングのユニット番号取得。
            myStepSt.unitID = myStepSt.unionCmd.typebaseIdx[0].unitID;

            // StartEvent takes the AD board's unit ID from entry 0.
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)myStepSt.unitID;
            m_flowBinData[taskIndex].StepSt[stepIndex] = myStepSt;

        }
        //------------------------DA出力制御--------------------
        //DA直接出力命令
        private void SetParam_pDAOutput(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            // Builds four entries: the DA board from Param[0], two UM links, and a constant entry
            // 3 that carries the channel as a bit mask. resDevice[3] is never passed to
            // SearchParam, so it keeps the enum's default value.
            StepSt myStepSt = new StepSt();
            resDevice = new DEVICE_SEL[4]; //タイプベースの数とフローのパラメータ数が一致しないと#2148 位置決め出力:受渡し速度 でエラー出力を出す

            myStepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            myStepSt.cmdSubType = (byte)0;

            myStepSt.cmdStNum = 4;    //ユニオン要素数const PLC_CMD.BASE_DATA_SETto
            myStepSt.unionCmd.typebaseIdx = new TypeBaseSt[myStepSt.cmdStNum];
            GenerationInstance(myStepSt);

            //DAボード
            TypeBase sourceTypeBase;
            sourceTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            SearchParam(ref sourceTypeBase, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.DA_BOARD });
            int bitPos = (int)sourceTypeBase.DataNo; //DAボードのチャンネルをビット位置に置き換える
            myStepSt.unionCmd.typebaseIdx[0].datatype_l = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND_L.DATA_KIND_L_UINT8;
            myStepSt.unionCmd.typebaseIdx[0].unitID = sourceTypeBase.UnitID;
            myStepSt.unionCmd.typebaseIdx[0].boardID = sourceTypeBase.BoardID;
            // The board lookup always receives 1 rather than DataNo plus one, so the channel
            // reaches the command only through bitPos in entry 3.
            myStepSt.unionCmd.typebaseIdx[0].data = GetDABoardData((NX_Fit_Lib.Data.StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo, (int)(1));
            myStepSt.unionCmd.typebaseIdx[0].val = sourceTypeBase.DataVal;

            //DA変数
            sourceTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            // The DA variable comes from Param[1] as a UM link, typed through DATA_KIND_LINK.
            SearchParam(ref sourceTypeBase, ref resDevice[1], new DEVICE_SEL[] { DEVICE_SEL.UM });
            myStepSt.unionCmd.typebaseIdx[1].datatype_l = getTypeBaseDataKind(sourceTypeBase.DataKind, TypeBase.DATA_KIND.DATA_KIND_LINK);
            myStepSt.unionCmd.typebaseIdx[1].unitID = sourceTypeBase.UnitID;
            myStepSt.unionCmd.typebaseIdx[1].boardID = sourceTypeBase.BoardID;
            myStepSt.unionCmd.typebaseIdx[1].data = sourceTypeBase.DataNo;
            myStepSt.unionCmd.typebaseIdx[1].val = sourceTypeBase.DataVal;

            //サンプリングタイミング
            sourceTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            SearchParam(ref sourceTypeBase, ref resDevice[2], new DEVICE_SEL[] { DEVICE_SEL.UM });
            myStepSt.unionCmd.typebaseIdx[2].datatype_l = getTypeBaseDataKind(sourceTypeBase.DataKind, TypeBase.DATA_KIND.DATA_KIND_LINK);
            myStepSt.unionCmd.typebaseIdx[2].unitID = sourceTypeBase.UnitID;
            myStepSt.unionCmd.typebaseIdx[2].boardID = sourceTypeBase.BoardID;
            myStepSt.unionCmd.typebaseIdx[2].data = sourceTypeBase.DataNo;
            myStepSt.unionCmd.typebaseIdx[2].val = sourceTypeBase.DataVal;

            // Entry 3 is a constant: its unit and board are 0, its val is an empty string, and its
            // type code is DATA_KIND_L_DOUBLE.
            myStepSt.unionCmd.typebaseIdx[3].datatype_l = (byte)TypeBase.DATA_KIND_L.DATA_KIND_L_DOUBLE;
            myStepSt.unionCmd.typebaseIdx[3].unitID = 0;
            myStepSt.unionCmd.typebaseIdx[3].boardID = 0;
            // The mask sets the bit that matches the channel number, e.g. DataNo 2 gives 1 << 2 =
            // 4. C# uses only the low five bits of an int shift count, so DataNo 32 gives the same
            // mask, 1, as DataNo 0.
            myStepSt.unionCmd.typebaseIdx[3].data = (int)1 << bitPos; //DA直接出力命令は準備で組み合わせたDAボードのチャンネルのビット位置をユニオンに組み込み
            myStepSt.unionCmd.typebaseIdx[3].val = "";

            //サンプリングタイミングのユニット番号取得。
            myStepSt.unitID = myStepSt.unionCmd.typebaseIdx[0].unitID;

            // StartEvent takes the DA board's unit ID from entry 0.
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)myStepSt.unitID;
            m_flowBinData[taskIndex].StepSt[stepIndex] = myStepSt;
        }
        //DAスロープ出力
        private void SetParam_pDASlope(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            // Builds four entries for the slope output: the DA board from Param[0], the target
            // value from Param[1], sampling timing from Param[2], and a constant double entry 3
            // whose data is 1.0. resDevice[3] is never searched.
            StepSt myStepSt = new StepSt();
            resDevice = new DEVICE_SEL[4]; //タイプベースの数とフローのパラメータ数が一致しないと#2148 位置決め出力:受渡し速度 でエラー出力を出す

            myStepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            myStepSt.cmdSubType = (byte)0;

            myStepSt.cmdStNum = 4;    //ユニオン要素数const PLC_CMD.BASE_DATA_SETto
            myStepSt.unionCmd.typebaseIdx = new TypeBaseSt[myStepSt.cmdStNum];
            GenerationInstance(myStepSt);
            //DAボード
            TypeBase sourceTypeBase;
            sourceTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            SearchParam(ref sourceTypeBase, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.DA_BOARD });
            int bitPos = (int)sourceTypeBase.DataNo; //DAボードのチャンネルをビット位置に置き換える
            myStepSt.unionCmd.typebaseIdx[0].datatype_l = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND_L.DATA_KIND_L_UINT8;
            myStepSt.unionCmd.typebaseIdx[0].unitID = sourceTypeBase.UnitID;
            myStepSt.unionCmd.typebaseIdx[0].boardID = sourceTypeBase.BoardID;
            // The parameter's name becomes a label built from the one-based channel, e.g. DataNo 0
            // gives "DA:1:" followed by the fixed suffix. This happens after SearchParam has
            // already run.
            sourceTypeBase.ParamName = "DA:" + (bitPos + 1).ToString() + ":スロープ目標";
            // Unlike the direct output, entry 0's data is the raw channel number, and no board
            // data function is called.
            myStepSt.unionCmd.typebaseIdx[0].data = sourceTypeBase.DataNo;
            myStepSt.unionCmd.typebaseIdx[0].val = sourceTypeBase.DataVal;

            //目標値
            sourceTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            // The target value is a UM link from Param[1].
            SearchParam(ref sourceTypeBase, ref resDevice[1], new DEVICE_SEL[] { DEVICE_SEL.UM });
            myStepSt.unionCmd.typebaseIdx[1].datatype_l = getTypeBaseDataKind(sourceTypeBase.DataKind, TypeBase.DATA_KIND.DATA_KIND_LINK);
            myStepSt.unionCmd.typebaseIdx[1].unitID = sourceTypeBase.UnitID;
            myStepSt.unionCmd.typebaseIdx[1].boardID = sourceTypeBase.BoardID;
            myStepSt.unionCmd.typebaseIdx[1].data = sourceTypeBase.DataNo;
            myStepSt.unionCmd.typebaseIdx[1].val = sourceTypeBase.DataVal;

            //サンプリングタイミング
            sourceTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[2];
            // Sampling timing comes from Param[2] here, after the target value.
            SearchParam(ref sourceTypeBase, ref resDevice[2], new DEVICE_SEL[] { DEVICE_SEL.UM });
            myStepSt.unionCmd.typebaseIdx[2].datatype_l = getTypeBaseDataKind(sourceTypeBase.DataKind, TypeBase.DATA_KIND.DATA_KIND_LINK);
            myStepSt.unionCmd.typebaseIdx[2].unitID = sourceTypeBase.UnitID;
            myStepSt.unionCmd.typebaseIdx[2].boardID = sourceTypeBase.BoardID;
            myStepSt.unionCmd.typebaseIdx[2].data = sourceTypeBase.DataNo;
            myStepSt.unionCmd.typebaseIdx[2].val = sourceTypeBase.DataVal;

            myStepSt.unionCmd.typebaseIdx[3].datatype_l = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND_L.DATA_KIND_L_DOUBLE;
            myStepSt.unionCmd.typebaseIdx[3].unitID = 0;
            myStepSt.unionCmd.typebaseIdx[3].boardID = 0;
            myStepSt.unionCmd.typebaseIdx[3].data = 1.0d;
            // val on entry 3 is the DataVal of the sampling timing parameter, the last one loaded
            // into sourceTypeBase.
            myStepSt.unionCmd.typebaseIdx[3].val = sourceTypeBase.DataVal;
            
            //サンプリングタイミングのユニット番号取得。
            myStepSt.unitID = myStepSt.unionCmd.typebaseIdx[0].unitID;

            // StartEvent takes the DA board's unit ID from entry 0.
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)myStepSt.unitID;
            m_flowBinData[taskIndex].StepSt[stepIndex] = myStepSt;
        }
        //DAスロープ停止
        private void SetParam_pDASlopeStop(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            StepSt myStepSt = new StepSt();
            // Builds two entries to stop a slope: the DA board from Param[0] and a constant double
            // entry 1 whose data is 0. resDevice[1] is never searched and stays at the enum
            // default.
            resDevice = new DEVICE_SEL[2]; //タイプベースの数とフローのパラメータ数が一致しないと#2148 位置決め出力:受渡し速度 でエラー出力を出す

            myStepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            myStepSt.cmdSubType = (byte)0;

            myStepSt.cmdStNum = 2;    //ユニオン要素数const PLC_CMD.BASE_DATA_SETto
            myStepSt.unionCmd.typebaseIdx = new TypeBaseSt[myStepSt.cmdStNum];
            GenerationInstance(myStepSt);

            //DAボード
            TypeBase sourceTypeBase;
            sourceTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            // Only Param[0] is read by this command; no UM parameter is searched.
            SearchParam(ref sourceTypeBase, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.DA_BOARD });
            int bitPos = (int)sourceTypeBase.DataNo; //DAボードのチャンネルをビット位置に置き換える
            myStepSt.unionCmd.typebaseIdx[0].datatype_l = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND_L.DATA_KIND_L_UINT8;
            myStepSt.unionCmd.typebaseIdx[0].unitID = sourceTypeBase.UnitID;
            myStepSt.unionCmd.typebaseIdx[0].boardID = sourceTypeBase.BoardID;
            // Uses the same one-based labelling as the slope step but with the output suffix, e.g.
            // DataNo 3 gives "DA:4:" followed by the suffix.
            sourceTypeBase.ParamName = "DA:" + (bitPos + 1).ToString() + ":スロープ出力";
            // As in the slope step, entry 0's data is the raw channel number rather than a board
            // lookup.
            myStepSt.unionCmd.typebaseIdx[0].data = sourceTypeBase.DataNo;
            myStepSt.unionCmd.typebaseIdx[0].val = sourceTypeBase.DataVal;

            myStepSt.unionCmd.typebaseIdx[1].datatype_l = (byte)TypeBase.DATA_KIND_L.DATA_KIND_L_DOUBLE;
            myStepSt.unionCmd.typebaseIdx[1].unitID = 0;
            myStepSt.unionCmd.typebaseIdx[1].boardID = 0;
            myStepSt.unionCmd.typebaseIdx[1].data = 0d;
            // Entry 1's val repeats the board parameter's DataVal, since sourceTypeBase still
            // holds Param[0] at this point.
            myStepSt.unionCmd.typebaseIdx[1].val = sourceTypeBase.DataVal;

            //サンプリングタイミングのユニット番号取得。
            myStepSt.unitID = myStepSt.unionCmd.typebaseIdx[0].unitID;

            // StartEvent takes the DA board's unit ID, the only unit this record refers to.
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)myStepSt.unitID;
            m_flowBinData[taskIndex].StepSt[stepIndex] = myStepSt;
        }

    }
}
