/*
 * Turns the parameters of one flow step into a binary StepSt record for flag checks, string
 * handling, and the start and end of a flow. Except for the start step, each method reads the
 * step's CommandNo and any Param entries it needs from m_flowTaskData. It resolves the user's
 * references through SearchParam or SetStringDataParam, then fills the TypeBaseSt array in
 * unionCmd with each operand's data kind, unit, board, data number and value. The unit of the
 * first operand becomes the execution unit, which is copied into the step's StartEvent.UnitID
 * before the record is stored in m_flowBinData at the same task and step index. The returned
 * resDevice array has one slot per operand position, and any slot that is not searched keeps its
 * default value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NX_Fit_Lib.Data;
using System.Windows.Forms;

namespace NX2K_Project_Navigator
{
    public partial class Compiler
    {
        /// <summary>
        /// Builds a two-operand record. The first operand is a fixed flag on unit 1, board 0, whose
        /// number is offset by the index of the task named in Param[0]. The second is the user
        /// variable in Param[1] that receives the result. Only resDevice[1] is searched, so
        /// resDevice[0] keeps its default.
        /// </summary>
        private void SetParam_jTask(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice) {
            StepSt stepSt = new StepSt();
            resDevice = new DEVICE_SEL[2];
            stepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            stepSt.cmdSubType = (byte)0;

            // コマンドパラメータ数セット
            stepSt.cmdStNum = 2;
            // The array is allocated with cmdStNum entries, and GenerationInstance is called on
            // the record after that allocation and before any entry field below is written.
            stepSt.unionCmd.typebaseIdx = new TypeBaseSt[stepSt.cmdStNum];

            // TYPEBASE データ生成
            GenerationInstance(stepSt);

            // フロータスク状態
            TypeBase typeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];

            // taskNumIndex starts at -1 and is passed by ref to GetTaskNo together with the IDs
            // ReadTaskID reads from Param[0].DataVal. If GetTaskNo leaves it unchanged, the flag
            // number below comes out one less than DataNo.
            int taskNumIndex = -1;
            uint[] taskID = this.ReadTaskID(typeBase.DataVal);
            this.GetTaskNo(taskID, ref taskNumIndex);

            // Param[0] is switched to the BIN kind and given the fixed flag name before its DataNo
            // is read. The operand therefore goes out as BIN on unit 1, board 0, whatever kind the
            // user picked.
            typeBase.DataKind = (byte)TypeBase.DATA_KIND.BIN;
            typeBase.ParamName = "MAIN:フロータスク状態";

            stepSt.unionCmd.typebaseIdx[0].datatype_l = typeBase.DataKind;
            stepSt.unionCmd.typebaseIdx[0].unitID = 1;
            stepSt.unionCmd.typebaseIdx[0].boardID = 0;
            // Example: DataNo 100 and taskNumIndex 3 give data 103, so consecutive task indices
            // select consecutive flag numbers. The int sum is converted to double for the data
            // field.
            stepSt.unionCmd.typebaseIdx[0].data = (double)(typeBase.DataNo + taskNumIndex);
            stepSt.unionCmd.typebaseIdx[0].val = "";

            // 結果値
            typeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            // SearchParam gets UM as the only allowed device for the result target and writes the
            // device it finds into resDevice[1]. It takes typeBase by ref, so the fields read
            // afterwards are the resolved ones.
            SearchParam(ref typeBase, ref resDevice[1], new DEVICE_SEL[] { DEVICE_SEL.UM });
            // The kind is derived from the parameter's own kind together with SET, the direction
            // used for the operand that receives the result.
            stepSt.unionCmd.typebaseIdx[1].datatype_l = this.getTypeBaseDataKind(typeBase.DataKind, TypeBase.DATA_KIND.SET);
            stepSt.unionCmd.typebaseIdx[1].unitID = typeBase.UnitID;
            stepSt.unionCmd.typebaseIdx[1].boardID = typeBase.BoardID;
            stepSt.unionCmd.typebaseIdx[1].data = typeBase.DataNo;
            // Like the flag operand, the result operand gets an empty val instead of the
            // parameter's DataVal.
            stepSt.unionCmd.typebaseIdx[1].val = "";

            // Step実行ユニット
            stepSt.unitID = stepSt.unionCmd.typebaseIdx[0].unitID;       // 実行ユニットセット

            // ユニットID設定
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)stepSt.unitID;
            // バイナリデータ登録
            m_flowBinData[taskIndex].StepSt[stepIndex] = stepSt;
        }

        /// <summary>
        /// Builds a two-operand record for a TP device check. Param[0] and Param[1] are resolved
        /// together into the source operand, Param[2] supplies only the subtype, and Param[3] names
        /// the variable that receives the result.
        /// </summary>
        private void SetParam_jTPData(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice) {

            StepSt stepSt = new StepSt();
            resDevice = new DEVICE_SEL[2];
            stepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;

            byte tmpSubType = 0;
            // Byte.TryParse leaves tmpSubType at 0 when DataVal is not a whole number from 0 to
            // 255. Text such as "abc" or "300" yields subtype 0 without an error, while "5" yields
            // 5.
            Byte.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[2].DataVal, out tmpSubType);
            stepSt.cmdSubType = tmpSubType;
            TypeBase tyBase, tyBase2;

            // コマンドパラメータ数セット
            stepSt.cmdStNum = 2;
            stepSt.unionCmd.typebaseIdx = new TypeBaseSt[stepSt.cmdStNum];

            // TYPEBASE データ生成
            GenerationInstance(stepSt);

            tyBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            tyBase2 = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            // This overload takes both parameters by ref and limits the search to TP, storing the
            // device it finds in resDevice[0].
            SearchParam(ref tyBase, ref tyBase2, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.TP });
            // The source's kind is fixed to BIN, and its unit, board, number and value all come
            // from tyBase2 as resolved by SearchParam, not from tyBase.
            stepSt.unionCmd.typebaseIdx[0].datatype_l = (byte)TypeBase.DATA_KIND.BIN;
            stepSt.unionCmd.typebaseIdx[0].unitID = tyBase2.UnitID;
            stepSt.unionCmd.typebaseIdx[0].boardID = tyBase2.BoardID;
            stepSt.unionCmd.typebaseIdx[0].data = tyBase2.DataNo;
            stepSt.unionCmd.typebaseIdx[0].val = tyBase2.DataVal;

            tyBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[3];
            // Param[3] is resolved against UM into resDevice[1]. Param[2] is never searched
            // because it only carries the subtype.
            SearchParam(ref tyBase, ref resDevice[1], new DEVICE_SEL[] { DEVICE_SEL.UM });
            stepSt.unionCmd.typebaseIdx[1].datatype_l = this.getTypeBaseDataKind(tyBase.DataKind, TypeBase.DATA_KIND.SET);
            stepSt.unionCmd.typebaseIdx[1].unitID = tyBase.UnitID;
            stepSt.unionCmd.typebaseIdx[1].boardID = tyBase.BoardID;
            stepSt.unionCmd.typebaseIdx[1].data = tyBase.DataNo;
            // Both operands here carry the parameter's DataVal as val, unlike the flag-check
            // builders above and below, which leave it empty.
            stepSt.unionCmd.typebaseIdx[1].val = tyBase.DataVal;

            // Step実行ユニット
            stepSt.unitID = stepSt.unionCmd.typebaseIdx[0].unitID;       // 実行ユニットセット

            // ユニットID設定
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)stepSt.unitID;
            // バイナリデータ登録
            m_flowBinData[taskIndex].StepSt[stepIndex] = stepSt;
        }

        /// <summary>
        /// Builds a two-operand record that reads a fixed emergency-stop flag on unit 1, board 0
        /// and stores the outcome in the UM variable named by Param[0]. No parameter feeds the
        /// flag, and only resDevice[1] is filled.
        /// </summary>
        private void SetParam_jEmg(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice) {
            StepSt stepSt = new StepSt();
            resDevice = new DEVICE_SEL[2];
            stepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            stepSt.cmdSubType = (byte)0;

            // コマンドパラメータ数セット
            stepSt.cmdStNum = 2;
            stepSt.unionCmd.typebaseIdx = new TypeBaseSt[stepSt.cmdStNum];

            // TYPEBASE データ生成
            GenerationInstance(stepSt);

            // 非常停止状態
            TypeBase typeBase = new TypeBase();

            // A new TypeBase is created just to name the flag. Its DataNo is read only after the
            // name is assigned, and none of the step's parameters touch it.
            typeBase.ParamName = "MAIN:非常停止状態";
            stepSt.unionCmd.typebaseIdx[0].datatype_l = (byte)TypeBase.DATA_KIND.BIN;
            // The fixed unit 1 in entry 0 becomes the step's execution unit.
            stepSt.unionCmd.typebaseIdx[0].unitID = 1;
            stepSt.unionCmd.typebaseIdx[0].boardID = 0;
            stepSt.unionCmd.typebaseIdx[0].data = typeBase.DataNo;
            stepSt.unionCmd.typebaseIdx[0].val = "";

            // The same local is reused for Param[0], the result target, which is searched among UM
            // devices and encoded with the SET kind.
            typeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            SearchParam(ref typeBase, ref resDevice[1], new DEVICE_SEL[] { DEVICE_SEL.UM });
            stepSt.unionCmd.typebaseIdx[1].datatype_l = this.getTypeBaseDataKind(typeBase.DataKind, TypeBase.DATA_KIND.SET);
            stepSt.unionCmd.typebaseIdx[1].unitID = typeBase.UnitID;
            stepSt.unionCmd.typebaseIdx[1].boardID = typeBase.BoardID;
            stepSt.unionCmd.typebaseIdx[1].data = typeBase.DataNo;
            stepSt.unionCmd.typebaseIdx[1].val = "";

            // Step実行ユニット
            stepSt.unitID = stepSt.unionCmd.typebaseIdx[0].unitID;       // 実行ユニットセット

            // ユニットID設定
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)stepSt.unitID;
            // バイナリデータ登録
            m_flowBinData[taskIndex].StepSt[stepIndex] = stepSt;
        }

        /// <summary>
        /// Builds a record with no user parameters. Entry 0 reads the fixed flag for whether the
        /// emergency stop may be released, and entry 1 is a raw constant with data 1. Neither
        /// resDevice slot is searched, so both keep their default value.
        /// </summary>
        private void SetParam_jClrEmgEnable(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice) {
            StepSt stepSt = new StepSt();
            resDevice = new DEVICE_SEL[2];
            stepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            stepSt.cmdSubType = (byte)0;

            // コマンドパラメータ数セット
            stepSt.cmdStNum = 2;
            stepSt.unionCmd.typebaseIdx = new TypeBaseSt[stepSt.cmdStNum];

            // TYPEBASE データ生成
            GenerationInstance(stepSt);

            // 非常停止解除有効状態
            TypeBase typeBase = new TypeBase();

            typeBase.ParamName = "MAIN:非常停止状態解除可";
            stepSt.unionCmd.typebaseIdx[0].datatype_l = (byte)TypeBase.DATA_KIND.BIN;
            stepSt.unionCmd.typebaseIdx[0].unitID = 1;
            stepSt.unionCmd.typebaseIdx[0].boardID = 0;
            stepSt.unionCmd.typebaseIdx[0].data = typeBase.DataNo;
            stepSt.unionCmd.typebaseIdx[0].val = "";

            // 非常停止解除実行
            stepSt.unionCmd.typebaseIdx[1].datatype_l = 0;
            // Entry 1 has kind, unit and board all 0 and carries only the number 1. This is the
            // same raw shape used for the third operand of the number and string conversions
            // below.
            stepSt.unionCmd.typebaseIdx[1].unitID = 0;
            stepSt.unionCmd.typebaseIdx[1].boardID = 0;
            // The execution unit is set from the literal 1 rather than read from entry 0. Both
            // hold 1, but changing entry 0's unit would not move this step.
            stepSt.unionCmd.typebaseIdx[1].data = 1;
            stepSt.unionCmd.typebaseIdx[1].val = "";

            // Step実行ユニット
            stepSt.unitID = 1;       // 実行ユニットセット

            // ユニットID設定
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)stepSt.unitID;
            // バイナリデータ登録
            m_flowBinData[taskIndex].StepSt[stepIndex] = stepSt;
        }

        /// <summary>
        /// 開始ステップパラメータ登録
        /// </summary>
        /// <param name="taskIndex">タスク番号</param>
        /// <param name="stepIndex">ステップ番号</param>
        /// <returns></returns>
        private void SetParam_Start(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice) {
            // The start step produces no operands and writes neither a StepSt into m_flowBinData
            // nor a unit into StartEvent. Callers get an empty device array.
            resDevice = new DEVICE_SEL[0];
        }

        /// <summary>
        /// 終了ステップのパラメータ登録
        /// </summary>
        /// <param name="taskIndex">タスク番号</param>
        /// <param name="stepIndex">ステップ番号</param>
        /// <returns>実行ユニット</returns>
        private void SetParam_End(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice) {
            StepSt stepSt = new StepSt();

            resDevice = new DEVICE_SEL[0];
            //コマンドID取得
            stepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            stepSt.cmdSubType = 0;

            // コマンドパラメータ数セット
            stepSt.cmdStNum = 0;
            // A zero-length array rather than null matches cmdStNum 0. The end step then uses unit
            // 0, so its StartEvent.UnitID becomes 0.
            stepSt.unionCmd.typebaseIdx = new TypeBaseSt[stepSt.cmdStNum];

            // TYPEBASE データ生成
            GenerationInstance(stepSt);

            // Step実行ユニット
            stepSt.unitID = 0;       // 実行ユニットセット

            // ユニットID設定
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)stepSt.unitID;
            // バイナリデータ登録
            m_flowBinData[taskIndex].StepSt[stepIndex] = stepSt;
        }
        /// <summary>
        /// Builds a string copy step with the target from Param[0] first, then whatever entries
        /// SetStringDataParam appends for Param[1] and Param[2], so the operand count is not fixed.
        /// </summary>
        private void SetPram_pStrConcat(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice) {
            StepSt stepSt = new StepSt();
            resDevice = new DEVICE_SEL[3];
            stepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            // The string subtypes here are written as literal numbers 2, 3 and 9, while the others
            // use StepSt.CMD_SUB_TYPE_STR; keep both in step if the enum changes.
            stepSt.cmdSubType = (byte)2;

            // TYPEBASE データ生成
            TypeBase ty;
            // A list is used because SetStringDataParam appends its own entries to ls. cmdStNum is
            // taken from ls.Count only after every append, so it matches the array placed in
            // unionCmd.
            List<TypeBaseSt> ls = new List<TypeBaseSt>();

            // コピー先
            ty = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            // The device kind depends on the stored kind: a name (GLOBAL) is a string variable,
            // anything else a string constant; this test must run before SearchParam can change
            // the kind.
            SearchParam(ref ty, ref resDevice[0], new DEVICE_SEL[] { (ty.DataKind == (byte)TypeBase.TYPE_KIND.GLOBAL) ? DEVICE_SEL.USM : DEVICE_SEL.NONE });

            TypeBaseSt tyBaseSt;
            // Entry 0 is built separately and added before the other parameters. This keeps the
            // copy target at index 0 and makes its unit the step's execution unit.
            tyBaseSt = new TypeBaseSt();
            // The trailing true passes the string flag through to getTypeBaseDataKind; the copy
            // target is stored (SET).
            tyBaseSt.datatype_l = this.getTypeBaseDataKind(ty.DataKind, TypeBase.DATA_KIND.SET, true);
            tyBaseSt.unitID = ty.UnitID;
            tyBaseSt.boardID = ty.BoardID;
            tyBaseSt.data = ty.DataNo;
            tyBaseSt.val = ty.DataVal;
            ls.Add(tyBaseSt);

            // コピー文字列記録域
            this.SetStringDataParam(ref ls, ref resDevice[1], m_flowTaskData[taskIndex].Step[stepIndex].Param[1]);

            // コピー文字列クリア値
            this.SetStringDataParam(ref ls, ref resDevice[2], m_flowTaskData[taskIndex].Step[stepIndex].Param[2]);

            // コマンドパラメータ数セット
            stepSt.cmdStNum = (ushort)ls.Count;
            // ls.ToArray builds the operand array. typebaseIdx[0] is always present here because
            // entry 0 was added unconditionally above.
            stepSt.unionCmd.typebaseIdx = ls.ToArray();
            // Step実行ユニット設定
            stepSt.unitID = stepSt.unionCmd.typebaseIdx[0].unitID;

            // ユニットID設定
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)stepSt.unitID;
            // バイナリデータ登録
            m_flowBinData[taskIndex].StepSt[stepIndex] = stepSt;
        }
        /// <summary>
        /// Builds a four-operand substring step: the target string from Param[0], the source string
        /// from Param[1], and the start and end positions from Param[2] and Param[3]. Each
        /// parameter fills the resDevice slot with its own index.
        /// </summary>
        private void SetPram_pStrSub(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice) {
            StepSt stepSt = new StepSt();
            resDevice = new DEVICE_SEL[4];
            stepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            stepSt.cmdSubType = (byte)3;

            // コマンドパラメータ数セット
            stepSt.cmdStNum = 4;
            stepSt.unionCmd.typebaseIdx = new TypeBaseSt[stepSt.cmdStNum];

            // TYPEBASE データ生成
            GenerationInstance(stepSt);

            TypeBase ty;

            // 文字列選択
            ty = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            SearchParam(ref ty, ref resDevice[0], new DEVICE_SEL[] { (ty.DataKind == (byte)TypeBase.TYPE_KIND.GLOBAL) ? DEVICE_SEL.USM : DEVICE_SEL.NONE });
            stepSt.unionCmd.typebaseIdx[0].datatype_l = this.getTypeBaseDataKind(ty.DataKind, TypeBase.DATA_KIND.SET, true);
            stepSt.unionCmd.typebaseIdx[0].unitID = ty.UnitID;
            stepSt.unionCmd.typebaseIdx[0].boardID = ty.BoardID;
            stepSt.unionCmd.typebaseIdx[0].data = ty.DataNo;
            stepSt.unionCmd.typebaseIdx[0].val = ty.DataVal;

            ty = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            SearchParam(ref ty, ref resDevice[1], new DEVICE_SEL[] { (ty.DataKind == (byte)TypeBase.TYPE_KIND.GLOBAL) ? DEVICE_SEL.USM : DEVICE_SEL.NONE });
            // The cut-out source is read (BIN = GET) while the first operand is stored (SET), both
            // with the string flag.
            stepSt.unionCmd.typebaseIdx[1].datatype_l = this.getTypeBaseDataKind(ty.DataKind, TypeBase.DATA_KIND.BIN, true);
            stepSt.unionCmd.typebaseIdx[1].unitID = ty.UnitID;
            stepSt.unionCmd.typebaseIdx[1].boardID = ty.BoardID;
            stepSt.unionCmd.typebaseIdx[1].data = ty.DataNo;
            stepSt.unionCmd.typebaseIdx[1].val = ty.DataVal;

            // 開始位置　変数（数値）
            ty = m_flowTaskData[taskIndex].Step[stepIndex].Param[2];
            // The start and end positions are numeric operands, searched among UM devices only and
            // encoded as BIN without the string flag.
            SearchParam(ref ty, ref resDevice[2], new DEVICE_SEL[] { DEVICE_SEL.UM });
            stepSt.unionCmd.typebaseIdx[2].datatype_l = this.getTypeBaseDataKind(ty.DataKind, TypeBase.DATA_KIND.BIN);
            stepSt.unionCmd.typebaseIdx[2].unitID = ty.UnitID;
            stepSt.unionCmd.typebaseIdx[2].boardID = ty.BoardID;
            stepSt.unionCmd.typebaseIdx[2].data = ty.DataNo;
            stepSt.unionCmd.typebaseIdx[2].val = ty.DataVal;

            // 終了位置　変数（数値）
            ty = m_flowTaskData[taskIndex].Step[stepIndex].Param[3];
            SearchParam(ref ty, ref resDevice[3], new DEVICE_SEL[] { DEVICE_SEL.UM });
            stepSt.unionCmd.typebaseIdx[3].datatype_l = this.getTypeBaseDataKind(ty.DataKind, TypeBase.DATA_KIND.BIN);
            stepSt.unionCmd.typebaseIdx[3].unitID = ty.UnitID;
            stepSt.unionCmd.typebaseIdx[3].boardID = ty.BoardID;
            stepSt.unionCmd.typebaseIdx[3].data = ty.DataNo;
            stepSt.unionCmd.typebaseIdx[3].val = ty.DataVal;

            // Step実行ユニット
            stepSt.unitID = stepSt.unionCmd.typebaseIdx[0].unitID;       // 実行ユニットセット

            // ユニットID設定
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)stepSt.unitID;
            // バイナリデータ登録
            m_flowBinData[taskIndex].StepSt[stepIndex] = stepSt;
        }
        /// <summary>
        /// Builds a string-to-number step. Param[0] is the numeric destination (UM, SET), Param[1]
        /// the source string (string flag, BIN), and Param[2] a third operand passed on as a raw
        /// value.
        /// </summary>
        private void SetPram_pAtoi(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice) {
            StepSt stepSt = new StepSt();
            resDevice = new DEVICE_SEL[3];
            stepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            stepSt.cmdSubType = (byte)StepSt.CMD_SUB_TYPE_STR.ATOI;

            // コマンドパラメータ数セット
            stepSt.cmdStNum = 3;
            stepSt.unionCmd.typebaseIdx = new TypeBaseSt[stepSt.cmdStNum];

            // TYPEBASE データ生成
            GenerationInstance(stepSt);

            TypeBase ty;

            // 文字列選択
            ty = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            // The destination is searched among UM devices only and encoded with SET and no string
            // flag.
            SearchParam(ref ty, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.UM });
            stepSt.unionCmd.typebaseIdx[0].datatype_l = this.getTypeBaseDataKind(ty.DataKind, TypeBase.DATA_KIND.SET);
            stepSt.unionCmd.typebaseIdx[0].unitID = ty.UnitID;
            stepSt.unionCmd.typebaseIdx[0].boardID = ty.BoardID;
            stepSt.unionCmd.typebaseIdx[0].data = ty.DataNo;
            stepSt.unionCmd.typebaseIdx[0].val = ty.DataVal;

            ty = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            SearchParam(ref ty, ref resDevice[1], new DEVICE_SEL[] { (ty.DataKind == (byte)TypeBase.TYPE_KIND.GLOBAL) ? DEVICE_SEL.USM : DEVICE_SEL.NONE });
            stepSt.unionCmd.typebaseIdx[1].datatype_l = this.getTypeBaseDataKind(ty.DataKind, TypeBase.DATA_KIND.BIN, true);
            stepSt.unionCmd.typebaseIdx[1].unitID = ty.UnitID;
            stepSt.unionCmd.typebaseIdx[1].boardID = ty.BoardID;
            stepSt.unionCmd.typebaseIdx[1].data = ty.DataNo;
            stepSt.unionCmd.typebaseIdx[1].val = ty.DataVal;

            ty = m_flowTaskData[taskIndex].Step[stepIndex].Param[2];
            // Param[2] is still searched so that resDevice[2] records its device, but the entry
            // keeps only DataNo and DataVal, with kind, unit and board forced to 0.
            SearchParam(ref ty, ref resDevice[2], new DEVICE_SEL[] { DEVICE_SEL.UM });
            stepSt.unionCmd.typebaseIdx[2].datatype_l = 0;
            stepSt.unionCmd.typebaseIdx[2].unitID = 0;
            stepSt.unionCmd.typebaseIdx[2].boardID = 0;
            stepSt.unionCmd.typebaseIdx[2].data = ty.DataNo;
            stepSt.unionCmd.typebaseIdx[2].val = ty.DataVal;

            // Step実行ユニット
            stepSt.unitID = stepSt.unionCmd.typebaseIdx[0].unitID;       // 実行ユニットセット

            // ユニットID設定
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)stepSt.unitID;
            // バイナリデータ登録
            m_flowBinData[taskIndex].StepSt[stepIndex] = stepSt;
        }
        /// <summary>
        /// Mirrors the string-to-number builder. Param[0] is the string destination (string flag,
        /// SET), Param[1] the numeric source read from UM, and Param[2] the same raw third operand.
        /// </summary>
        private void SetPram_pItoa(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice) {
            StepSt stepSt = new StepSt();
            resDevice = new DEVICE_SEL[3];
            stepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            stepSt.cmdSubType = (byte)StepSt.CMD_SUB_TYPE_STR.ITOA;

            // コマンドパラメータ数セット
            stepSt.cmdStNum = 3;
            stepSt.unionCmd.typebaseIdx = new TypeBaseSt[stepSt.cmdStNum];

            // TYPEBASE データ生成
            GenerationInstance(stepSt);

            TypeBase ty;

            // 文字列選択
            ty = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            SearchParam(ref ty, ref resDevice[0], new DEVICE_SEL[] { (ty.DataKind == (byte)TypeBase.TYPE_KIND.GLOBAL) ? DEVICE_SEL.USM : DEVICE_SEL.NONE });
            stepSt.unionCmd.typebaseIdx[0].datatype_l = this.getTypeBaseDataKind(ty.DataKind, TypeBase.DATA_KIND.SET, true);
            stepSt.unionCmd.typebaseIdx[0].unitID = ty.UnitID;
            stepSt.unionCmd.typebaseIdx[0].boardID = ty.BoardID;
            stepSt.unionCmd.typebaseIdx[0].data = ty.DataNo;
            stepSt.unionCmd.typebaseIdx[0].val = ty.DataVal;

            ty = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            SearchParam(ref ty, ref resDevice[1], new DEVICE_SEL[] { DEVICE_SEL.UM });
            // The numeric source is read with BIN and no string flag, while the string destination
            // above uses SET with the flag.
            stepSt.unionCmd.typebaseIdx[1].datatype_l = this.getTypeBaseDataKind(ty.DataKind, TypeBase.DATA_KIND.BIN);
            stepSt.unionCmd.typebaseIdx[1].unitID = ty.UnitID;
            stepSt.unionCmd.typebaseIdx[1].boardID = ty.BoardID;
            stepSt.unionCmd.typebaseIdx[1].data = ty.DataNo;
            stepSt.unionCmd.typebaseIdx[1].val = ty.DataVal;

            ty = m_flowTaskData[taskIndex].Step[stepIndex].Param[2];
            SearchParam(ref ty, ref resDevice[2], new DEVICE_SEL[] { DEVICE_SEL.UM });
            stepSt.unionCmd.typebaseIdx[2].datatype_l = 0;
            stepSt.unionCmd.typebaseIdx[2].unitID = 0;
            stepSt.unionCmd.typebaseIdx[2].boardID = 0;
            stepSt.unionCmd.typebaseIdx[2].data = ty.DataNo;
            stepSt.unionCmd.typebaseIdx[2].val = ty.DataVal;

            // Step実行ユニット
            stepSt.unitID = stepSt.unionCmd.typebaseIdx[0].unitID;       // 実行ユニットセット

            // ユニットID設定
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)stepSt.unitID;
            // バイナリデータ登録
            m_flowBinData[taskIndex].StepSt[stepIndex] = stepSt;
        }
        /// <summary>
        /// Builds a two-operand length step: Param[0] is the UM variable that receives the length
        /// and Param[1] the string measured. resDevice has three slots but only the first two are
        /// filled, so resDevice[2] keeps its default.
        /// </summary>
        private void SetPram_pGetStrLen(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice) {
            StepSt stepSt = new StepSt();
            resDevice = new DEVICE_SEL[3];
            stepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            stepSt.cmdSubType = (byte)StepSt.CMD_SUB_TYPE_STR.LEN;

            // コマンドパラメータ数セット
            stepSt.cmdStNum = 2;
            stepSt.unionCmd.typebaseIdx = new TypeBaseSt[stepSt.cmdStNum];

            // TYPEBASE データ生成
            GenerationInstance(stepSt);

            TypeBase ty;

            // 文字列長記録先
            ty = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            SearchParam(ref ty, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.UM });
            // The length target is resolved among UM devices only and encoded with SET and no
            // string flag.
            stepSt.unionCmd.typebaseIdx[0].datatype_l = this.getTypeBaseDataKind(ty.DataKind, TypeBase.DATA_KIND.SET);
            stepSt.unionCmd.typebaseIdx[0].unitID = ty.UnitID;
            stepSt.unionCmd.typebaseIdx[0].boardID = ty.BoardID;
            stepSt.unionCmd.typebaseIdx[0].data = ty.DataNo;
            stepSt.unionCmd.typebaseIdx[0].val = ty.DataVal;

            ty = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            SearchParam(ref ty, ref resDevice[1], new DEVICE_SEL[] { (ty.DataKind == (byte)TypeBase.TYPE_KIND.GLOBAL) ? DEVICE_SEL.USM : DEVICE_SEL.NONE });
            stepSt.unionCmd.typebaseIdx[1].datatype_l = this.getTypeBaseDataKind(ty.DataKind, TypeBase.DATA_KIND.BIN, true);
            stepSt.unionCmd.typebaseIdx[1].unitID = ty.UnitID;
            stepSt.unionCmd.typebaseIdx[1].boardID = ty.BoardID;
            stepSt.unionCmd.typebaseIdx[1].data = ty.DataNo;
            stepSt.unionCmd.typebaseIdx[1].val = ty.DataVal;

            // Step実行ユニット
            stepSt.unitID = stepSt.unionCmd.typebaseIdx[0].unitID;       // 実行ユニットセット

            // ユニットID設定
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)stepSt.unitID;
            // バイナリデータ登録
            m_flowBinData[taskIndex].StepSt[stepIndex] = stepSt;
        }

        /// <summary>
        /// Builds a string comparison whose operator comes from Param[1] and whose operands come
        /// from Param[0] and Param[2] through SetStringDataParam, which fills resDevice[0] and
        /// resDevice[1].
        /// </summary>
        private void SetPram_jStrCmp(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice) {
            StepSt stepSt = new StepSt();
            resDevice = new DEVICE_SEL[2];
            stepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            // DataVal "0" selects EQUAL and "1" selects UNEQUAL, using exact string equality. Any
            // other text, including " 0", leaves cmdSubType as the freshly constructed StepSt had
            // it, without an error.
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal == "0") {
                stepSt.cmdSubType = (byte)StepSt.CMD_SUB_TYPE_CONDOP.EQUAL;
            } else if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal == "1") {
                stepSt.cmdSubType = (byte)StepSt.CMD_SUB_TYPE_CONDOP.UNEQUAL;
            }

            // TYPEBASE データ生成
            List<TypeBaseSt> ls = new List<TypeBaseSt>();

            // Entries are appended in parameter order, so the execution unit comes from the first
            // entry added for Param[0]. An empty list would make the typebaseIdx[0] read below
            // throw IndexOutOfRangeException.
            SetStringDataParam(ref ls, ref resDevice[0], m_flowTaskData[taskIndex].Step[stepIndex].Param[0]);
            SetStringDataParam(ref ls, ref resDevice[1], m_flowTaskData[taskIndex].Step[stepIndex].Param[2]);

            // コマンドパラメータ数セット
            stepSt.cmdStNum = (ushort)ls.Count;
            stepSt.unionCmd.typebaseIdx = ls.ToArray();
            // Step実行ユニット
            stepSt.unitID = stepSt.unionCmd.typebaseIdx[0].unitID;       // 実行ユニットセット

            // ユニットID設定
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)stepSt.unitID;
            // バイナリデータ登録
            m_flowBinData[taskIndex].StepSt[stepIndex] = stepSt;
        }

        /// <summary>
        /// Builds a string search step. The operands are the UM destination for the result from
        /// Param[0], the pattern string from Param[1], the entries appended for the searched string
        /// in Param[2], a raw start position from Param[3], and an end position read from UM via
        /// Param[4].
        /// </summary>
        private void SetPram_pStrFind(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice) {
            StepSt stepSt = new StepSt();
            resDevice = new DEVICE_SEL[5];
            stepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            stepSt.cmdSubType = (byte)9;

            TypeBase ty;

            // TYPEBASE データ生成
            List<TypeBaseSt> ls = new List<TypeBaseSt>();
            // One TypeBaseSt local is reused, but a fresh instance is created before each fill, so
            // nothing set for one entry carries into the next.
            TypeBaseSt tyBaseSt = new TypeBaseSt();

            // 検索文字列保存先
            ty = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            SearchParam(ref ty, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.UM });
            tyBaseSt.datatype_l = this.getTypeBaseDataKind(ty.DataKind, TypeBase.DATA_KIND.SET);
            tyBaseSt.unitID = ty.UnitID;
            tyBaseSt.boardID = ty.BoardID;
            tyBaseSt.data = ty.DataNo;
            tyBaseSt.val = ty.DataVal;
            ls.Add(tyBaseSt);

            // 検索パターン
            ty = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            SearchParam(ref ty, ref resDevice[1], new DEVICE_SEL[] { (ty.DataKind == (byte)TypeBase.TYPE_KIND.GLOBAL) ? DEVICE_SEL.USM : DEVICE_SEL.NONE });
            tyBaseSt = new TypeBaseSt();
            // The pattern is read with BIN and the string flag, while the result destination above
            // uses SET without it.
            tyBaseSt.datatype_l = this.getTypeBaseDataKind(ty.DataKind, TypeBase.DATA_KIND.BIN, true);
            tyBaseSt.unitID = ty.UnitID;
            tyBaseSt.boardID = ty.BoardID;
            tyBaseSt.data = ty.DataNo;
            tyBaseSt.val = ty.DataVal;
            ls.Add(tyBaseSt);

            // 検索対象
            ty = m_flowTaskData[taskIndex].Step[stepIndex].Param[2];
            // Param[2] is searched here, and the resolved copy is handed to SetStringDataParam,
            // which receives the same resDevice[2] slot by ref. The copy builder, by contrast,
            // passes the raw parameter straight to SetStringDataParam.
            SearchParam(ref ty, ref resDevice[2], new DEVICE_SEL[] { (ty.DataKind == (byte)TypeBase.TYPE_KIND.GLOBAL) ? DEVICE_SEL.USM : DEVICE_SEL.NONE });
            this.SetStringDataParam(ref ls, ref resDevice[2], ty);

            tyBaseSt = new TypeBaseSt();

            // 開始位置　変数
            ty = m_flowTaskData[taskIndex].Step[stepIndex].Param[3];
            SearchParam(ref ty, ref resDevice[3], new DEVICE_SEL[] { DEVICE_SEL.UM });
            // The start position keeps only DataNo and DataVal, with kind, unit and board 0. The
            // end position below is instead a UM read encoded with BIN, so the two positions are
            // encoded differently.
            tyBaseSt.datatype_l = 0;
            tyBaseSt.unitID = 0;
            tyBaseSt.boardID = 0;
            tyBaseSt.data = ty.DataNo;
            tyBaseSt.val = ty.DataVal;
            ls.Add(tyBaseSt);

            tyBaseSt = new TypeBaseSt();

            // 終了位置　変数
            ty = m_flowTaskData[taskIndex].Step[stepIndex].Param[4];
            SearchParam(ref ty, ref resDevice[4], new DEVICE_SEL[] { DEVICE_SEL.UM });
            tyBaseSt.datatype_l = this.getTypeBaseDataKind(ty.DataKind, TypeBase.DATA_KIND.BIN);
            tyBaseSt.unitID = ty.UnitID;
            tyBaseSt.boardID = ty.BoardID;
            tyBaseSt.data = ty.DataNo;
            tyBaseSt.val = ty.DataVal;
            ls.Add(tyBaseSt);

            // コマンドパラメータ数セット
            stepSt.cmdStNum = (ushort)ls.Count;

            // The operand array follows append order, so the result destination from Param[0]
            // stays at index 0 and supplies the execution unit.
            stepSt.unionCmd.typebaseIdx = ls.ToArray();

            // Step実行ユニット
            stepSt.unitID = stepSt.unionCmd.typebaseIdx[0].unitID;       // 実行ユニットセット

            // ユニットID設定
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)stepSt.unitID;
            // バイナリデータ登録
            m_flowBinData[taskIndex].StepSt[stepIndex] = stepSt;
        }
    }
}
