/*
 * Compiles flowchart step parameters into binary step records and resolves the names those
 * parameters use against the project's device tables. The two string step builders read three
 * editor parameters of a step and pass each through SearchParam. SearchParam fills in unit, board,
 * name and data number and reports which device kind matched. The builders then store the finished
 * StepSt in m_flowBinData at the same task and step index and copy its unit ID into the step's
 * start event. Other helpers build board item names from part numbers, read a task ID from a
 * task's .output file and match it to a task index, and record which steps use each UM, USM and UT
 * name.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace NX2K_Project_Navigator
{
    /// <summary>
    /// コンパイラクラス
    /// </summary>
    public partial class Compiler
    {
        #region 各パーツ パラメータ作成メソッド
        /// <summary>
        /// 文字列コピー(3引数)
        /// </summary>
        /// <param name="taskIndex">タスクインデックス</param>
        /// <param name="stepIndex">ステップインデックス</param>
        private void SetPram_pStrCopy(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            // This method always emits exactly three parameter entries, in the editor's order:
            // destination (mmName1), copy source (mmName2) and count (value).
            NX_Fit_Lib.Data.StepSt stepSt = new NX_Fit_Lib.Data.StepSt();
            // resDevice must exist before any SearchParam call, because each call takes one slot
            // by ref. A slot keeps the enum's default value unless a lookup branch that assigns it
            // matches, for example when the argument is an immediate.
            resDevice = new DEVICE_SEL[3];      // 引数３つ

            // The command number is cast to a byte, so only its low eight bits reach the record.
            stepSt.cmdID = (byte)this.m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;      // コマンド番号
            // Sub type 7 is fixed for this builder; SetPram_pSetStr writes 8 instead.
            stepSt.cmdSubType = 7;
            stepSt.cmdStNum = 3;
            // The entry array is sized from cmdStNum, so the count stored in the record and the
            // number of entries filled below agree at three.
            stepSt.unionCmd.typebaseIdx = new NX_Fit_Lib.Data.TypeBaseSt[stepSt.cmdStNum];

            this.GenerationInstance(stepSt);

            // [0] 文字列
            var baseP = this.m_flowTaskData[taskIndex].Step[stepIndex].Param[0];

            // A name (ADDRESS, kind 1) is looked up as string memory; a UM indirect (kind 2) as
            // user memory.
            this.SearchParam(ref baseP, ref resDevice[0],
                (baseP.DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.ADDRESS) ? DEVICE_SEL.USM : DEVICE_SEL.UM
            );

            // The first entry asks getTypeBaseDataKindStrCpy for its type with INITDATA, the
            // second with GET. The count entry uses getTypeBaseDataKind instead.
            stepSt.unionCmd.typebaseIdx[0].datatype_l = (byte)this.getTypeBaseDataKindStrCpy(baseP.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.INITDATA);
            stepSt.unionCmd.typebaseIdx[0].datatype |= (byte)0x0;

            // These fields are copied from baseP after SearchParam has run, so IDs and data
            // numbers from a matched table reach the binary here. For an immediate, only the
            // fields the editor already set are copied.
            stepSt.unionCmd.typebaseIdx[0].unitID = baseP.UnitID;
            stepSt.unionCmd.typebaseIdx[0].boardID = baseP.BoardID;
            stepSt.unionCmd.typebaseIdx[0].data = baseP.DataNo;
            stepSt.unionCmd.typebaseIdx[0].val = baseP.DataVal;

            // [1] 文字列格納先ｍ
            baseP = this.m_flowTaskData[taskIndex].Step[stepIndex].Param[1];

            this.SearchParam(ref baseP, ref resDevice[1],
                (baseP.DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.ADDRESS) ? DEVICE_SEL.USM : DEVICE_SEL.UM
            );

            // Same lookup rule as the first argument, but the type is requested with GET rather
            // than INITDATA.
            stepSt.unionCmd.typebaseIdx[1].datatype_l = (byte)this.getTypeBaseDataKindStrCpy(baseP.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.GET);
            // Bit 0x40 is set only on the copy source entry, as on pUMCopy's source.
            stepSt.unionCmd.typebaseIdx[1].datatype |= (byte)0b0100_0000;


            stepSt.unionCmd.typebaseIdx[1].unitID = baseP.UnitID;
            stepSt.unionCmd.typebaseIdx[1].boardID = baseP.BoardID;
            stepSt.unionCmd.typebaseIdx[1].data = baseP.DataNo;
            stepSt.unionCmd.typebaseIdx[1].val = baseP.DataVal;

            // [2] 文字列長格納先変数
            baseP = this.m_flowTaskData[taskIndex].Step[stepIndex].Param[2];

            // The count (read) may only be a constant or user memory.
            this.SearchParam(ref baseP, ref resDevice[2],
                DEVICE_SEL.UM
            );

            // Of the three entries, only the count is typed through getTypeBaseDataKind rather
            // than the StrCpy variant.
            stepSt.unionCmd.typebaseIdx[2].datatype_l = (byte)this.getTypeBaseDataKind(baseP.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.GET);
            stepSt.unionCmd.typebaseIdx[2].datatype |= (byte)0x0 ;

            stepSt.unionCmd.typebaseIdx[2].unitID = baseP.UnitID;
            stepSt.unionCmd.typebaseIdx[2].boardID = baseP.BoardID;
            stepSt.unionCmd.typebaseIdx[2].data = baseP.DataNo;
            stepSt.unionCmd.typebaseIdx[2].val = baseP.DataVal;

            // Only entry 0 sets the record's unit ID, and the same value goes into the step's
            // start event. So the first argument alone decides the unit for both.
            stepSt.unitID = stepSt.unionCmd.typebaseIdx[0].unitID;
            this.m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)stepSt.unitID; // ユニットID


            // バイナリに登録
            this.m_flowBinData[taskIndex].StepSt[stepIndex] = stepSt;
        }


        /// <summary>
        /// 文字列設定(3引数)
        /// </summary>
        /// <param name="taskIndex">タスクインデックス</param>
        /// <param name="stepIndex">ステップインデックス</param>
        private void SetPram_pSetStr(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            NX_Fit_Lib.Data.StepSt stepSt = new NX_Fit_Lib.Data.StepSt();
            resDevice = new DEVICE_SEL[3];      // 引数３つ
            // Entries are gathered in a list because SetStringDataParam adds the second argument's
            // entries to it. The record's count is therefore taken from the list at the end rather
            // than fixed in advance.
            List<NX_Fit_Lib.Data.TypeBaseSt> typeStList = new List<NX_Fit_Lib.Data.TypeBaseSt>();

            stepSt.cmdID = (byte)this.m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;      // コマンド番号
            // Sub type 8 for this builder, against 7 in SetPram_pStrCopy.
            stepSt.cmdSubType = 8;

            NX_Fit_Lib.Data.TypeBase baseP;
            // typeBase is filled for one single entry at a time. The count variable gets a fresh
            // instance below, so no field set for the first entry carries into the last one.
            NX_Fit_Lib.Data.TypeBaseSt typeBase = new NX_Fit_Lib.Data.TypeBaseSt();

            // TB[0] 文字列格納先
            baseP = this.m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            // The destination uses the same choice as the string arguments in SetPram_pStrCopy:
            // ADDRESS names are searched as USM, anything else as UM.
            this.SearchParam(ref baseP, ref resDevice[0],
                (baseP.DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.ADDRESS) ? DEVICE_SEL.USM : DEVICE_SEL.UM
            );

            // The extra true argument is passed only for this entry. The count entry below uses
            // the two-argument form.
            typeBase.datatype_l = (byte)this.getTypeBaseDataKind(baseP.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.INITDATA, true);
            typeBase.unitID = baseP.UnitID;
            typeBase.boardID = baseP.BoardID;
            typeBase.data = baseP.DataNo;
            typeBase.val = baseP.DataVal;
            // This entry is added before anything for the second argument, which keeps it at index
            // 0 of the final array.
            typeStList.Add(typeBase);

            
            //文字列種別情報
            baseP = this.m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            // This lookup fills baseP and resDevice[1] before SetStringDataParam reads both, so it
            // has to run first.
            this.SearchParam(ref baseP, ref resDevice[1],
                (baseP.DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.ADDRESS) ? DEVICE_SEL.USM : DEVICE_SEL.UM
            );
            // The entries for the second argument go between the destination and the count
            // variable. That order is what ends up in the binary.
            SetStringDataParam(ref typeStList, ref resDevice[1], baseP);


            // 文字列長格納先変数
            typeBase = new NX_Fit_Lib.Data.TypeBaseSt();
            baseP = this.m_flowTaskData[taskIndex].Step[stepIndex].Param[2];
            // Only UM is allowed for the count. A name that exists only as string memory, a timer
            // or a board item is left unresolved, and its slot in resDevice keeps its default.
            this.SearchParam(ref baseP, ref resDevice[2],
                DEVICE_SEL.UM
            );

            typeBase.datatype_l = (byte)this.getTypeBaseDataKind(baseP.DataKind, NX_Fit_Lib.Data.TypeBase.DATA_KIND.GET);
            typeBase.unitID = baseP.UnitID;
            typeBase.boardID = baseP.BoardID;
            typeBase.data = baseP.DataNo;
            typeBase.val = baseP.DataVal;
            // The count variable always ends the list, whatever SetStringDataParam added before
            // it.
            typeStList.Add(typeBase);


            // バイナリに登録
            stepSt.cmdStNum = (ushort)typeStList.Count;
            // The entry count and the entry array come from the same list, so they agree however
            // many entries the second argument produced.
            stepSt.unionCmd.typebaseIdx = typeStList.ToArray();
            // As in SetPram_pStrCopy, the first entry alone supplies the unit ID for the record
            // and the start event.
            stepSt.unitID = stepSt.unionCmd.typebaseIdx[0].unitID;
            this.m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)stepSt.unitID; // ユニットID


            // バイナリに登録
            this.m_flowBinData[taskIndex].StepSt[stepIndex] = stepSt;
        }


        /// <summary>
        /// 軸移動処理モードを取得
        /// </summary>
        /// <param name="partsNo">パーツ番号</param>
        private byte GetAxisMoveMode(NX_Fit_Lib.Data.StepData.PARTS_NO partsNo)
        {
            // JOG gives 2, ABS gives 1 and INCH gives 0. Any other part falls through the switch
            // and also gets 0, the same as INCH.
            byte moveMode = 0;      // 軸移動処理モード(実行モード)
            switch (partsNo)
            {
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_AXIS_JOG:
                    moveMode = 2;
                    break;
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_AXIS_INCH:
                    moveMode = 0;
                    break;
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_AXIS_ABS:
                    moveMode = 1;
                    break;
            }
            return (moveMode);
        }


        /// <summary>
        /// IOボードデータを取得
        /// </summary>
        /// <param name="partsNo">パーツ番号</param>
        /// <returns>該当データNo</returns>
        private double GetIOBoardData(NX_Fit_Lib.Data.StepData.PARTS_NO partsNo)
        {
            // Every board helper below follows the same pattern: a fresh parameter of kind
            // INITDATA, a name of the form board:item or board:number:item, and its DataNo as the
            // result.
            NX_Fit_Lib.Data.TypeBase baseP = new NX_Fit_Lib.Data.TypeBase();
            baseP.DataKind = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.INITDATA;

            // Bit output and port output share the output port name, and only input port reads get
            // the input port name. Parts not listed leave ParamName unset.
            switch (partsNo)
            {
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_BIT_OUT:      // 汎用入出力(ビット出力)
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_PORT_OUT:     // 汎用入出力(バイト出力)
                    baseP.ParamName = "IO:出力ポート";      // ポート情報(出力)
                    break;
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_GET_PORT_IN:      // 汎用入出力(ビット入力)
                    baseP.ParamName = "IO:入力ポート";      // ポート情報(入力)
                    break;
            }

            // The result is the DataNo of this freshly built parameter after its name has been
            // set; no other field of it is written here.
            return (baseP.DataNo);
        }


        /// <summary>
        /// 軸ボードデータを取得
        /// </summary>
        /// <param name="partsNo">パーツ番号</param>
        /// <param name="axisNo">軸番号</param>
        /// <param name="dataVal">取得値文字列</param>
        /// <returns>該当データNo</returns>
        private double GetAxisBoardData(NX_Fit_Lib.Data.StepData.PARTS_NO partsNo, int axisNo, params string[] dataVal)
        {
            // Names are built as "AXIS:" + axis number + ":" + item. For axis 3 and J_AXIS_BUSY,
            // the name is AXIS:3:軸動作ステータス.
            NX_Fit_Lib.Data.TypeBase baseP = new NX_Fit_Lib.Data.TypeBase();
            baseP.DataKind = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.INITDATA;

            switch (partsNo)
            {
                case NX_Fit_Lib.Data.StepData.PARTS_NO.J_AXIS_BUSY:
                    baseP.ParamName = "AXIS:" + axisNo + ":軸動作ステータス";     // ステータス情報(AXIS ~ 軸動作ステータス)
                    break;
                case NX_Fit_Lib.Data.StepData.PARTS_NO.J_AXIS_ALM:
                    baseP.ParamName = "AXIS:" + axisNo + ":アラーム入力ステータス";     // ステータス情報(AXIS ~ アラーム入力ステータス)
                    break;
                case NX_Fit_Lib.Data.StepData.PARTS_NO.J_AXIS_ELP:
                    baseP.ParamName = "AXIS:" + axisNo + ":＋エンドリミットステータス";     // ステータス情報(AXIS ~ ＋エンドリミットステータス)
                    break;
                case NX_Fit_Lib.Data.StepData.PARTS_NO.J_AXIS_ELM:
                    baseP.ParamName = "AXIS:" + axisNo + ":－エンドリミットステータス";     // ステータス情報(AXIS ~ －エンドリミットステータス)
                    break;
                case NX_Fit_Lib.Data.StepData.PARTS_NO.J_AXIS_ORG:
                    baseP.ParamName = "AXIS:" + axisNo + ":原点センサ入力ステータス";     // ステータス情報(AXIS ~ 原点センサ入力ステータス)
                    break;
                case NX_Fit_Lib.Data.StepData.PARTS_NO.J_AXIS_INP:
                    baseP.ParamName = "AXIS:" + axisNo + ":インポジション入力ステータス";     // ステータス情報(AXIS ~ インポジション入力ステータス)
                    break;
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_GET_AXIS_POS:
                case NX_Fit_Lib.Data.StepData.PARTS_NO.J_AXIS_POS:
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_WRITE_AXIS_POS:
                    // dataVal is read only for the three position parts, and only its first
                    // element, so callers of those parts must pass at least one string. "0" and
                    // "2" both select the command value item and "1" the feedback value. Any other
                    // text leaves ParamName unset.
                    switch (dataVal[0])
                    {
                        case "0":       // 目標座標値
                            baseP.ParamName = "AXIS:" + axisNo + ":指令値";     // 目標情報(AXIS ~ 指令値)
                            break;
                        case "1":       // 現在値
                            baseP.ParamName = "AXIS:" + axisNo + ":フィードバック値";     // 目標情報(AXIS ~ フィードバック値)
                            break;
                        case "2":       // どちらもなし
                            baseP.ParamName = "AXIS:" + axisNo + ":指令値";     // 目標情報(AXIS ~ 指令値)
                            break;
                    }

                    break;
                // Each output item is reached from both the P_OUT_ part and the matching J_ part,
                // so the two resolve to the same name.
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_OUT_AXIS_ALM_CLR:
                case NX_Fit_Lib.Data.StepData.PARTS_NO.J_AXIS_ALM_CLR:
                    baseP.ParamName = "AXIS:" + axisNo + ":アラームクリア出力";     // 出力情報(AXIS ~ アラームクリア出力)
                    break;
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_OUT_AXIS_SV_ON:
                case NX_Fit_Lib.Data.StepData.PARTS_NO.J_AXIS_SV_ON:
                    baseP.ParamName = "AXIS:" + axisNo + ":サーボ出力";     // 出力情報(AXIS ~サーボ出力)
                    break;
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_OUT_AXIS_BREAK:
                case NX_Fit_Lib.Data.StepData.PARTS_NO.J_AXIS_BREAK:
                    baseP.ParamName = "AXIS:" + axisNo + ":ブレーキ解除出力";     // 出力情報(AXIS ~ブレーキ解除出力)
                    break;
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_OUT_AXIS_DEV_CLR:
                case NX_Fit_Lib.Data.StepData.PARTS_NO.J_AXIS_DEV_CLR:
                    baseP.ParamName = "AXIS:" + axisNo + ":偏差カウンタクリア出力";     // 出力情報(AXIS ~偏差カウンタクリア出力)
                    break;
                case NX_Fit_Lib.Data.StepData.PARTS_NO.J_AXIS_ORG_ING:
                    baseP.ParamName = "AXIS:" + axisNo + ":原点復帰中ステータス";     // ステータス情報(AXIS ~ 原点復帰中ステータス)
                    break;
            }

            return (baseP.DataNo);
        }


        /// <summary>
        /// AD入力ボードデータを取得
        /// </summary>
        /// <param name="partsNo">パーツ番号</param>
        /// <param name="CHNo">CH番号</param>
        /// <returns>該当データNo</returns>
        private double GetADBoardData(NX_Fit_Lib.Data.StepData.PARTS_NO partsNo, int CHNo)
        {
            // The channel number is written with ToString, so channel 0 and P_GET_AD_VAL give
            // AD:0:入力値. Preset and input value are the only two items.
            NX_Fit_Lib.Data.TypeBase baseP = new NX_Fit_Lib.Data.TypeBase();
            baseP.DataKind = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.INITDATA;

            switch (partsNo)
            {
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_AD_PRESET:
                    baseP.ParamName = "AD:" + CHNo.ToString() + ":プリセット値";  // AD ~ プリセット値
                    break;
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_GET_AD_VAL:
                case NX_Fit_Lib.Data.StepData.PARTS_NO.J_AD_VAL:
                    baseP.ParamName = "AD:" + CHNo.ToString() + ":入力値";  // AD ~ 入力値
                    break;
            }

            return (baseP.DataNo);
        }


        /// <summary>
        /// AD入力ボードデータを取得
        /// </summary>
        /// <param name="partsNo">パーツ番号</param>
        /// <param name="CHNo">CH番号</param>
        /// <returns>該当データNo</returns>
        private double GetAD2BoardData(NX_Fit_Lib.Data.StepData.PARTS_NO partsNo, int CHNo)
        {
            // This is the same as GetADBoardData except for the AD2 prefix, so the two helpers
            // never build the same name for a channel.
            NX_Fit_Lib.Data.TypeBase baseP = new NX_Fit_Lib.Data.TypeBase();
            baseP.DataKind = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.INITDATA;

            switch (partsNo)
            {
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_AD_PRESET:
                    baseP.ParamName = "AD2:" + CHNo.ToString() + ":プリセット値";  // AD ~ プリセット値
                    break;
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_GET_AD_VAL:
                case NX_Fit_Lib.Data.StepData.PARTS_NO.J_AD_VAL:
                    baseP.ParamName = "AD2:" + CHNo.ToString() + ":入力値";  // AD ~ 入力値
                    break;
            }

            return (baseP.DataNo);
        }


        /// <summary>
        /// DA出力ボードデータを取得
        /// </summary>
        /// <param name="partsNo">パーツ番号</param>
        /// <param name="CHNo">CH番号</param>
        /// <returns>該当データNo</returns>
        private double GetDABoardData(NX_Fit_Lib.Data.StepData.PARTS_NO partsNo, int CHNo)
        {
            // All three DA parts, the output and both reads, map to the single output value item
            // of the channel.
            NX_Fit_Lib.Data.TypeBase baseP = new NX_Fit_Lib.Data.TypeBase();
            baseP.DataKind = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.INITDATA;
            
            switch (partsNo)
            {
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_OUT_DA:
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_GET_DA_VAL:
                case NX_Fit_Lib.Data.StepData.PARTS_NO.J_DA_VAL:
                    baseP.ParamName = "DA:" + CHNo.ToString() + ":出力値";  // DA ~ 出力値
                    break;
            }

            return (baseP.DataNo);
        }


        /// <summary>
        /// カウンタボードデータを取得
        /// </summary>
        /// <param name="partsNo">パーツ番号</param>
        /// <param name="CHNo">CH番号</param>
        private double GetCNTBoardData(NX_Fit_Lib.Data.StepData.PARTS_NO partsNo, int CHNo)
        {
            // Writing, reading and judging the counter all map to the same count value item of the
            // channel.
            NX_Fit_Lib.Data.TypeBase baseP = new NX_Fit_Lib.Data.TypeBase();
            baseP.DataKind = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.INITDATA;

            switch (partsNo)
            {
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_WRITE_CNT_VAL:
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_GET_CNT_VAL:
                case NX_Fit_Lib.Data.StepData.PARTS_NO.J_CNT_VAL:
                    baseP.ParamName = "CNT:" + CHNo.ToString() + ":カウント値";   // CNT ~ カウント値
                    break;
            }

            return (baseP.DataNo);
        }


        /// <summary>
        /// SCIボードデータを取得
        /// </summary>
        /// <param name="partsNo">パーツ番号</param>
        /// <param name="CHNo">CH番号</param>
        /// <returns>該当データNo</returns>
        private double GetSCIBoardData(NX_Fit_Lib.Data.StepData.PARTS_NO partsNo, int CHNo)
        {
            // Sending and the sent check share the send trigger item. The three EMG parts share
            // the communication status item.
            NX_Fit_Lib.Data.TypeBase baseP = new NX_Fit_Lib.Data.TypeBase();
            baseP.DataKind = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.INITDATA;

            switch (partsNo)
            {
                case NX_Fit_Lib.Data.StepData.PARTS_NO.J_SCI_CHECK_SENT:
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_SCI_SEND:
                    baseP.ParamName = "SCI:" + CHNo.ToString() + ":送信トリガ";     // SCI ~ 送信トリガ
                    break;
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_SCI_GET_DATA:
                    baseP.ParamName = "SCI:" + CHNo.ToString() + ":取得値";     // SCI ~ 取得値
                    break;
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_SCI_DATA_CLEAR:
                    baseP.ParamName = "SCI:" + CHNo.ToString() + ":受信バッファクリア用変数";     // SCI ~ 受信バッファクリア用変数
                    break;
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_SCI_GET_RECEIVE_COUNT:
                case NX_Fit_Lib.Data.StepData.PARTS_NO.J_SCI_RECEIVE_COUNT:
                    baseP.ParamName = "SCI:" + CHNo.ToString() + ":受信データ長";     // SCI ~ 受信データ長
                    break;
                case NX_Fit_Lib.Data.StepData.PARTS_NO.J_SCI_EMG:
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_SCI_GET_EMG:
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_SCI_SET_EMG:
                    baseP.ParamName = "SCI:" + CHNo.ToString() + ":通信ステータス";     // SCI ~ 通信ステータス
                    break;
            }

            return (baseP.DataNo);
        }
        #endregion

        /// <summary>
        /// File.outputファイルからtaskIDを取得
        /// </summary>
        /// <param name="taskName">タスク名</param>
        private uint[] ReadTaskID(string taskName)
        {
            FileStream fs;
            StreamReader sr;
            string buff = "";
            // resultID starts as four zeros. That is also what comes back when the file can't be
            // opened or has no taskID line.
            uint[] resultID = new uint[4];
            
            try
            {
                // The path is the project folder plus FlowChart\<taskName>.output.
                // FileShare.ReadWrite lets this read succeed while another handle has the file
                // open for writing.
                fs = new FileStream(this.m_projectFolder + @"\FlowChart\" + taskName + ".output", FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                sr = new StreamReader(fs, System.Text.Encoding.UTF8);

                while (!sr.EndOfStream)
                {
                    // taskIDを探す
                    buff = sr.ReadLine();
                    // Contains matches anywhere in the line. Only the first matching line is used,
                    // because the loop breaks right after it.
                    if (buff.Contains("taskID="))
                    {
                        string[] buffSplit = buff.Split('=');
                        // The second field of a split on '=' has its '-' separators removed,
                        // leaving 32 hex digits for four 8-digit words. For
                        // 00000001-0002-0003-0004-000500060007, the words are 0x00000001,
                        // 0x00020003, 0x00040005 and 0x00060007.
                        string hex = String.Join("", buffSplit[1].Split('-'));

                        for (int i = 0; i < 4; i++)
                        {
                            // A chunk that isn't valid hex is stored as 0 by TryParse, and the
                            // loop goes on. A value shorter than 32 digits makes Substring throw;
                            // the empty catch below then returns only the words parsed so far.
                            UInt32.TryParse(hex.Substring(i * 8, 8), System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.CurrentInfo, out resultID[i]);
                        }
                        break;
                    }
                }

                sr.Close();
            }
            catch
            {
            }

            // Because every exception is swallowed, the caller can't tell a missing file or a
            // malformed line from a file whose ID really parses to zeros.
            return (resultID);
        }

        /// <summary>
        /// 引数が数値かラベルかを判定し、パラメータ値と外部ボード情報を取得する
        /// 使用デバイスとの紐づけはしない
        /// </summary>
        private void SearchParam(ref NX_Fit_Lib.Data.TypeBase baseSt1, ref NX_Fit_Lib.Data.TypeBase baseSt2, ref DEVICE_SEL resDevice, params DEVICE_SEL[] device)
        {
            // Lookups run in a fixed order: external boards, UM, USM, UT, then TP. The first match
            // returns, so a name present in several tables resolves to the earliest one the device
            // list allows. When nothing matches, the parameters are left as they came in.
            int searchCmp = 0;
            int searchCmp2 = 0;
            int searchCmp3 = 0;
            string search = "";

            // ラベルか数値か
            if (baseSt1.DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
            {
                // An immediate keeps its own value as the parameter name and skips every table.
                // resDevice keeps whatever the caller passed.
                baseSt1.ParamName = baseSt1.DataVal;
                return;
            }

            // 外部ボード検索
            if (CheckDevice_ExtBoard(device))
            {
                // Units are scanned in order, with eight board slots each. Empty slots are
                // skipped, and a slot is searched only when its board kind maps to a device the
                // caller allowed.
                for (searchCmp = 0; searchCmp < this.m_cmplInitData.UnitData.Count; searchCmp++)
                {
                    for (searchCmp2 = 0; searchCmp2 < 8; searchCmp2++)
                    {
                        if ((this.m_cmplInitData.UnitData[searchCmp].ExtBoard[searchCmp2] != null) &&
                            CheckDevice_ExtBoard(device, this.m_cmplInitData.UnitData[searchCmp].ExtBoard[searchCmp2].BoardSel)
                        )
                        {
                            // パーツに文字列をセットしているので文字列探す
                            search = SearchInitDataExtBoard(this.m_cmplInitData.UnitData[searchCmp].ExtBoard[searchCmp2], baseSt1.DataVal);

                            // An empty result means the name isn't on that board, so the scan
                            // moves on to the next slot and then the next unit.
                            if (search != "")
                            {
                                // IDs are 1-based: unit index 0 with slot 2 gives UnitID 1 and
                                // BoardID 3. The string found on the board replaces ParamName, and
                                // DataNo is not changed on this path.
                                baseSt1.UnitID = (byte)(searchCmp + 1);
                                baseSt1.BoardID = (byte)(searchCmp2 + 1);
                                baseSt1.ParamName = search;
                                return;
                            }
                        }
                    }
                }
            }

            // UM検索
            if (CheckDevice_UM(device) && (this.m_cmplInitData.UMData != null))
            {
                BoardInformation.UMData umData;
                // On a match, the entry's NX2K address replaces DataNo, the unit comes from the UM
                // entry and BoardID is 0.
                if (this.m_cmplInitData.FindUM(baseSt1.DataVal, out umData))
                {
                    baseSt1.UnitID = (byte)umData.UnitID;
                    baseSt1.BoardID = 0;
                    baseSt1.ParamName = "MAIN:ユーザメモリ";
                    baseSt1.DataNo = umData.Nx2kAddress;
                    resDevice = DEVICE_SEL.UM;
                    return;
                }
            }

            // USM検索
            if (CheckDevice_USM(device) && (this.m_cmplInitData.USMData != null))
            {
                BoardInformation.USMData umData;
                if (this.m_cmplInitData.FindUSM(baseSt1.DataVal, out umData))
                {
                    baseSt1.UnitID = (byte)umData.UnitID;
                    baseSt1.BoardID = 0;
                    baseSt1.ParamName = "MAIN:ユーザ文字列メモリ";
                    // Unlike the UM branch, the USM address is added to the DataNo already set, so
                    // an offset given with the parameter is kept: DataNo 2 with an address of 100
                    // gives 102.
                    baseSt1.DataNo = (baseSt1.DataNo + umData.Address);
                    resDevice = DEVICE_SEL.USM;
                    return;
                }
            }

            // UT検索
            if (CheckDevice_UT(device) && (this.m_cmplInitData.UTData != null))
            {
                for (searchCmp = 0; searchCmp < this.m_cmplInitData.UTData.Count; searchCmp++)
                {
                    // Timers match by exact name only. Unit and board are both set to 0, and
                    // DataNo is left as it was.
                    if (this.m_cmplInitData.UTData[searchCmp].Name == baseSt1.DataVal)
                    {
                        baseSt1.UnitID = 0;
                        baseSt1.BoardID = 0;
                        baseSt1.ParamName = "MAIN:ユーザタイマ";
                        resDevice = DEVICE_SEL.UT;
                        return;
                    }
                }
            }

            // TP検索
            if (CheckDevice_TP(device))
            {
                // On this path the first parameter's value only names the TP entry; the second
                // parameter is what gets resolved inside it, and baseSt1 itself is not changed.
                for (searchCmp = 0; searchCmp < this.m_cmplInitData.UnitData.Count; searchCmp++)
                {
                    if (this.m_cmplInitData.UnitData[searchCmp].TPData != null)
                    {
                        for (searchCmp2 = 0; searchCmp2 < this.m_cmplInitData.UnitData[searchCmp].TPData.Count; searchCmp2++)
                        {
                            if (this.m_cmplInitData.UnitData[searchCmp].TPData[searchCmp2].Name == baseSt1.DataVal)
                            {
                                // An ADDRESS second parameter is looked up as UM but takes its
                                // unit and board IDs from the TP entry rather than from the UM
                                // entry. If UM isn't allowed or the name isn't found, the search
                                // goes on to the next TP entry.
                                if (baseSt2.DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.ADDRESS)
                                {
                                    // ユーザメモリ
                                    BoardInformation.UMData umData;
                                    if (CheckDevice_UM(device) && (this.m_cmplInitData.UMData != null))
                                    {
                                        if (this.m_cmplInitData.FindUM(baseSt2.DataVal, out umData))
                                        {
                                            baseSt2.UnitID = Convert.ToByte(this.m_cmplInitData.UnitData[searchCmp].TPData[searchCmp2].UnitID);
                                            baseSt2.BoardID = Convert.ToByte(this.m_cmplInitData.UnitData[searchCmp].TPData[searchCmp2].BoardID);
                                            baseSt2.ParamName = "MAIN:ユーザメモリ";
                                            baseSt2.DataNo = umData.Nx2kAddress;
                                            resDevice = DEVICE_SEL.UM;
                                            return;
                                        }
                                    }
                                }
                                else
                                {
                                    // 共有変数
                                    int memIndex = baseSt2.DataVal.IndexOf('[') + 1;
                                    int memEndIndex = baseSt2.DataVal.IndexOf(']') - 1;

                                    int memNo = -1;
                                    bool isMemNoIndex = true;
                                    // Index form needs ']' at position 6 and '[' at position 3 or
                                    // earlier, so at least two characters sit between them.
                                    // MEM[12] gives 12 and AB[123] gives 123. A[1] or MEM[1234]
                                    // don't qualify, and neither does non-numeric text between the
                                    // brackets; these are matched by name instead.
                                    if (memIndex > 0 && 0 < memIndex && memIndex < memEndIndex && memEndIndex == 5)
                                    {
                                        isMemNoIndex = Int32.TryParse(baseSt2.DataVal.Substring(memIndex, memEndIndex - memIndex + 1), out memNo);
                                    }
                                    else
                                    {
                                        isMemNoIndex = false;
                                    }

                                    // Names are compared only when the value is not in index form,
                                    // and member numbers only when it is.
                                    for (searchCmp3 = 0; searchCmp3 < this.m_cmplInitData.UnitData[searchCmp].TPData[searchCmp2].MemName.Count; searchCmp3++)
                                    {
                                        if (!isMemNoIndex && this.m_cmplInitData.UnitData[searchCmp].TPData[searchCmp2].MemName[searchCmp3] == baseSt2.DataVal
                                            || (isMemNoIndex && this.m_cmplInitData.UnitData[searchCmp].TPData[searchCmp2].MemNo[searchCmp3] == memNo)
                                        )
                                        {
                                            baseSt2.UnitID = Convert.ToByte(this.m_cmplInitData.UnitData[searchCmp].TPData[searchCmp2].UnitID);
                                            baseSt2.BoardID = Convert.ToByte(this.m_cmplInitData.UnitData[searchCmp].TPData[searchCmp2].BoardID);
                                            // The resolved member leaves here as an immediate
                                            // whose ParamName is the member number, with unit and
                                            // board from the TP entry.
                                            baseSt2.DataKind = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM;
                                            baseSt2.ParamName = this.m_cmplInitData.UnitData[searchCmp].TPData[searchCmp2].MemNo[searchCmp3].ToString();
                                            resDevice = DEVICE_SEL.TP;
                                            return;
                                        }
                                    }

                                    // A value in index form with no listed member still resolves,
                                    // using the bracketed number itself. A name with no match
                                    // falls through to the next TP entry.
                                    if (isMemNoIndex)
                                    {
                                        baseSt2.UnitID = Convert.ToByte(this.m_cmplInitData.UnitData[searchCmp].TPData[searchCmp2].UnitID);
                                        baseSt2.BoardID = Convert.ToByte(this.m_cmplInitData.UnitData[searchCmp].TPData[searchCmp2].BoardID);
                                        baseSt2.DataKind = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM;
                                        baseSt2.ParamName = memNo.ToString();
                                        resDevice = DEVICE_SEL.TP;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 引数が数値かラベルかを判定し、パラメータ値と外部ボード情報を取得する
        /// 使用デバイスとの紐づけはしない
        /// </summary>
        private void SearchParam(ref NX_Fit_Lib.Data.TypeBase baseSt, ref DEVICE_SEL resDevice, params DEVICE_SEL[] device)
        {
            // The TP search writes into a throwaway second parameter, so through this overload
            // only baseSt and resDevice reach the caller.
            NX_Fit_Lib.Data.TypeBase basest2 = new NX_Fit_Lib.Data.TypeBase();
            this.SearchParam(ref baseSt, ref basest2, ref resDevice, device);
        }

        /// <summary>
        /// UMをプロジェクト全体で把握するための対応表作成処理
        /// </summary>
        /// <param name="umName">UM変数名</param>
        /// <param name="partsUnitID">パーツを持つタスクのUnitChartID</param>
        /// <param name="taskIndex">パーツのタスクインデックス</param>
        /// <param name="stepIndex">パーツのステップインデックス</param>
        /// <param name="paramIndex">パーツの何個目の引数にUMを使用しているか</param>
        private void SetUMInfo(string umName, int partsUnitID, int taskIndex, int stepIndex, int paramIndex)
        {
            int umInfoCmp;
            // Each call gets its own array of unit chart ID, task, step and argument index, so no
            // two recorded uses share one array.
            int[] partsInfo = new int[4];
            UM_INFO umInfo = new UM_INFO();

            partsInfo[0] = partsUnitID;     // ユニットID
            partsInfo[1] = taskIndex;       // タスク番号
            partsInfo[2] = stepIndex;       // ステップ番号
            partsInfo[3] = paramIndex;      // 引数番号

            // 変数ごとでパーツ情報を格納
            for (umInfoCmp = 0; umInfoCmp < this.m_umInfo.Count; umInfoCmp++)
            {
                // Names are compared exactly. A match appends this use and breaks, leaving
                // umInfoCmp below Count.
                if (this.m_umInfo[umInfoCmp].UMName == umName)
                {
                    this.m_umInfo[umInfoCmp].PartsInfo.Add(partsInfo);//既出変数は格納先変数名のみ取得
                    break;
                }
            }

            // 初出の際は定義する
            if (umInfoCmp == this.m_umInfo.Count)
            {
                // umInfoCmp reaching Count means no entry had this name, so a new entry is created
                // holding this first use.
                umInfo = new UM_INFO();
                umInfo.PartsInfo = new List<int[]>();
                umInfo.UMName = umName;
                // 格納先のユニット・アドレス（[番地]名称 または 名称で検索）
                BoardInformation.UMData um;
                // If FindUM fails, the entry is still added, with its unit, address and number
                // left at their defaults.
                if (this.m_cmplInitData.FindUM(umName, out um))
                {
                    umInfo.UMUnitID = um.UnitID;
                    umInfo.UMAddress = (uint)um.Nx2kAddress;
                    // UMNo is (UnitID - 1) * BOARD_NO + (address - 1) % BOARD_NO. With BOARD_NO as
                    // B, unit 2 and address 5 give B + 4 when B is above 4. The modulo keeps the
                    // offset within one unit's block of B numbers.
                    umInfo.UMNo = (um.UnitID - 1) * (int)BoardInformation.UMNO_FLOM_RULE.BOARD_NO + (um.Nx2kAddress - 1) % (int)BoardInformation.UMNO_FLOM_RULE.BOARD_NO;
                }
                umInfo.PartsInfo.Add(partsInfo);
                this.m_umInfo.Add(umInfo);//初出の変数とその格納先変数名を取得
            }
        }

        /// <summary>
        /// USMをプロジェクト全体で把握するための対応表作成処理
        /// </summary>
        /// <param name="umName">USM変数名</param>
        /// <param name="partsUnitID">パーツを持つタスクのUnitChartID</param>
        /// <param name="taskIndex">パーツのタスクインデックス</param>
        /// <param name="stepIndex">パーツのステップインデックス</param>
        /// <param name="paramIndex">パーツの何個目の引数にUSMを使用しているか</param>
        private void SetUSMInfo(string umName, int partsUnitID, int taskIndex, int stepIndex, int paramIndex)
        {
            int umInfoCmp;
            int[] partsInfo = new int[4];
            // This is the same bookkeeping as SetUMInfo, but for USM names and without an address
            // lookup, so only the name and its uses are stored.
            USM_INFO umInfo = new USM_INFO();

            partsInfo[0] = partsUnitID;     // ユニットID
            partsInfo[1] = taskIndex;       // タスク番号
            partsInfo[2] = stepIndex;       // ステップ番号
            partsInfo[3] = paramIndex;      // 引数番号

            // 変数ごとでパーツ情報を格納
            for (umInfoCmp = 0; umInfoCmp < this.m_usmInfo.Count; umInfoCmp++)
            {
                if (this.m_usmInfo[umInfoCmp].UMName == umName)
                {
                    // Nothing checks for repeats: calling twice for the same step and argument
                    // records that use twice.
                    this.m_usmInfo[umInfoCmp].PartsInfo.Add(partsInfo);//既出変数は格納先変数名のみ取得
                    break;
                }
            }

            // 初出の際は定義する
            if (umInfoCmp == this.m_usmInfo.Count)
            {
                umInfo = new USM_INFO();
                umInfo.PartsInfo = new List<int[]>();
                umInfo.UMName = umName;
                umInfo.PartsInfo.Add(partsInfo);
                this.m_usmInfo.Add(umInfo);//初出の変数とその格納先変数名を取得
            }
        }


        /// <summary>
        /// UTをプロジェクト全体で把握するための対応表作成処理
        /// </summary>
        /// <param name="utName">UT変数名</param>
        /// <param name="partsUnitID">パーツを持つタスクのUnitChartID</param>
        /// <param name="taskIndex">パーツのタスクインデックス</param>
        /// <param name="stepIndex">パーツのステップインデックス</param>
        /// <param name="paramIndex">パーツの何個目の引数にUTを使用しているか</param>
        private void SetUTInfo(string utName, int partsUnitID, int taskIndex, int stepIndex, int paramIndex)
        {
            int utInfoCmp;
            int[] partsInfo = new int[4];
            // This is the same bookkeeping as SetUSMInfo, keyed on timer names in m_utInfo.
            UT_INFO utInfo = new UT_INFO();

            partsInfo[0] = partsUnitID;     // ユニットID
            partsInfo[1] = taskIndex;       // タスク番号
            partsInfo[2] = stepIndex;       // ステップ番号
            partsInfo[3] = paramIndex;      // 引数番号

            // 変数ごとでパーツ情報を格納
            for (utInfoCmp = 0; utInfoCmp < this.m_utInfo.Count; utInfoCmp++)
            {
                if (this.m_utInfo[utInfoCmp].UTName == utName)
                {
                    // As with UM and USM, a name seen before only gains one more use, and repeated
                    // calls add duplicate uses.
                    this.m_utInfo[utInfoCmp].PartsInfo.Add(partsInfo);//既出変数は格納先変数名のみ取得
                    break;
                }
            }

            // 初出の際は定義する
            if (utInfoCmp == this.m_utInfo.Count)
            {
                utInfo = new UT_INFO();
                utInfo.PartsInfo = new List<int[]>();
                utInfo.UTName = utName;
                utInfo.PartsInfo.Add(partsInfo);
                this.m_utInfo.Add(utInfo);//初出の変数とその格納先変数名を取得
            }
        }

        /// <summary>
        /// 使用デバイス（外部ボード）部分の確認をする
        /// </summary>
        /// <param name="device">探索デバイス</param>
        private bool CheckDevice_ExtBoard(DEVICE_SEL[] device)
        {
            bool ret = false;

            // Returns true as soon as any requested device is one of the seven external board
            // kinds. An empty list gives false, which makes SearchParam skip the board scan.
            for (int searchCmp = 0; searchCmp < device.Length; searchCmp++)
            {
                if (device[searchCmp] == DEVICE_SEL.IO_BOARD ||
                    device[searchCmp] == DEVICE_SEL.AXIS_BOARD ||
                    device[searchCmp] == DEVICE_SEL.AD_BOARD ||
                    device[searchCmp] == DEVICE_SEL.AD2_BOARD ||
                    device[searchCmp] == DEVICE_SEL.DA_BOARD ||
                    device[searchCmp] == DEVICE_SEL.CNT_BOARD ||
                    device[searchCmp] == DEVICE_SEL.SCI_BOARD
                )
                {
                    ret = true;
                    break;
                }
            }

            return (ret);
        }


        /// <summary>
        /// Maps a board's BOARD_SEL to the device kind a caller would request, then looks for that
        /// kind in the list. IO and IOPNP both count as IO_BOARD, and AXIS1 and AXIS4 as
        /// AXIS_BOARD. Any other board kind returns false, so such boards are never searched.
        /// </summary>
        private bool CheckDevice_ExtBoard(DEVICE_SEL[] device, NX2K_Project_Navigator.BoardInformation.ExtBoardData.BOARD_SEL boardSel)
        {
            bool ret = false;
            int searchCmp;

            DEVICE_SEL checkDevice;
            switch (boardSel)
            {
                case BoardInformation.ExtBoardData.BOARD_SEL.IO:
                case BoardInformation.ExtBoardData.BOARD_SEL.IOPNP:
                    checkDevice = DEVICE_SEL.IO_BOARD;
                    break;
                case BoardInformation.ExtBoardData.BOARD_SEL.AXIS1:
                case BoardInformation.ExtBoardData.BOARD_SEL.AXIS4:
                    checkDevice = DEVICE_SEL.AXIS_BOARD;
                    break;
                case BoardInformation.ExtBoardData.BOARD_SEL.AD:
                    checkDevice = DEVICE_SEL.AD_BOARD;
                    break;
                case BoardInformation.ExtBoardData.BOARD_SEL.AD2:
                    checkDevice = DEVICE_SEL.AD2_BOARD;
                    break;
                case BoardInformation.ExtBoardData.BOARD_SEL.DA:
                    checkDevice = DEVICE_SEL.DA_BOARD;
                    break;
                case BoardInformation.ExtBoardData.BOARD_SEL.CNT:
                    checkDevice = DEVICE_SEL.CNT_BOARD;
                    break;
                case BoardInformation.ExtBoardData.BOARD_SEL.SCI:
                    checkDevice = DEVICE_SEL.SCI_BOARD;
                    break;
                default:
                    return ret;
            }
            

            for (searchCmp = 0; searchCmp < device.Length; searchCmp++)
            {
                if (device[searchCmp] == checkDevice)
                {
                    ret = true;
                    break;
                }
            }

            return (ret);
        }


        /// <summary>
        /// 使用デバイス（UM）部分の確認をする
        /// </summary>
        /// <param name="device">探索デバイス</param>
        private bool CheckDevice_UM(DEVICE_SEL[] device)
        {
            bool ret = false;

            // This uses the same linear scan as the other CheckDevice_* helpers. Repeats in the
            // list make no difference, and an empty list gives false.
            for (int searchCmp = 0; searchCmp < device.Length; searchCmp++)
            {
                if (device[searchCmp] == DEVICE_SEL.UM)
                {
                    ret = true;
                    break;
                }
            }

            return (ret);
        }


        /// <summary>
        /// 使用デバイス（USM）部分の確認をする
        /// </summary>
        /// <param name="device">探索デバイス</param>
        private bool CheckDevice_USM(DEVICE_SEL[] device)
        {
            bool ret = false;

            // True only when USM was among the requested devices; this gates the USM lookup and
            // nothing else.
            for (int searchCmp = 0; searchCmp < device.Length; searchCmp++)
            {
                if (device[searchCmp] == DEVICE_SEL.USM)
                {
                    ret = true;
                    break;
                }
            }

            return (ret);
        }


        /// <summary>
        /// 使用デバイス（UT）部分の確認をする
        /// </summary>
        /// <param name="device">探索デバイス</param>
        private bool CheckDevice_UT(DEVICE_SEL[] device)
        {
            bool ret = false;

            // True only when UT was requested; this gates the timer name lookup.
            for (int searchCmp = 0; searchCmp < device.Length; searchCmp++)
            {
                if (device[searchCmp] == DEVICE_SEL.UT)
                {
                    ret = true;
                    break;
                }
            }

            return (ret);
        }


        /// <summary>
        /// 使用デバイス（TP）部分の確認をする
        /// </summary>
        /// <param name="device">探索デバイス</param>
        private bool CheckDevice_TP(DEVICE_SEL[] device)
        {
            bool ret = false;

            // True only when TP was requested. The TP branch of SearchParam still checks UM
            // separately for ADDRESS parameters.
            for (int searchCmp = 0; searchCmp < device.Length; searchCmp++)
            {
                if (device[searchCmp] == DEVICE_SEL.TP)
                {
                    ret = true;
                    break;
                }
            }

            return (ret);
        }


        /// <summary>
        /// ユニットIDとユニットチャートIDを紐づかせて、取得する
        /// </summary>
        /// <param name="taskID">ユニットチャートID</param>
        /// <param name="taskNo">ユニットチャートIDから見たユニットID</param>
        private bool GetTaskNo(uint[] taskID, ref int taskNo)
        {
            bool retTaskNo = false;
            int flowTaskDataCmp;
            int cmp;

            // タスク配列から該当のidを探す
            for (flowTaskDataCmp = 0; flowTaskDataCmp < this.m_flowTaskData.Length; flowTaskDataCmp++)
            {
                // The flag is reset to true for each task and cleared at the first differing word,
                // so after the loop it is true only if some task matched.
                retTaskNo = true;

                // 対象のタスクかどうか
                for (cmp = 0; cmp < taskID.Length; cmp++)
                {
                    // Only taskID.Length words are compared, so with the four words from
                    // ReadTaskID the first task whose first four FlowTaskID words are equal wins.
                    // An empty taskID matches the first task.
                    if (this.m_flowTaskData[flowTaskDataCmp].FlowTaskID[cmp] != taskID[cmp])
                    {
                        retTaskNo = false;
                        break;
                    }
                }

                // 対象タスク配列だったら抜ける
                if (retTaskNo)
                {
                    taskNo = flowTaskDataCmp;
                    break;
                }
            }

            // On false, taskNo keeps the caller's value; this includes the case where there are no
            // tasks at all.
            return retTaskNo;
        }
    }
}
