/*
 * These Compiler methods turn single flow steps into StepSt command records: SCI error clear,
 * fixed-arity calculations, UM jumps, free-form expressions and timer control, dwell and read.
 * Each SetParam_ method reads CommandNo, PartsNo and Param from
 * m_flowTaskData[taskIndex].Step[stepIndex] and passes each used parameter by ref to SearchParam
 * with the device kind it expects. It then copies UnitID, BoardID, DataNo and DataVal into
 * TypeBaseSt slots and stores the finished record in m_flowBinData[taskIndex].StepSt[stepIndex].
 * Resolved devices go back to the caller through resDevice, one entry per parameter passed to
 * SearchParam. The expression path needs InitExprParser to run first: getExpParams parses the text
 * with m_expParser and converts it to RPN, and getExpFactorParam turns each token into a slot,
 * using m_OP_Dic for operators.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NX_Fit_Lib.Data;
using NX2K_Project_Navigator.BoardInformation;
using ExpressionConverter.INEpression;
using ExpressionConverter;

namespace NX2K_Project_Navigator {
    /// <summary>
    /// バイナリファイルを生成するコンパイラのクラス
    /// </summary>
    public partial class Compiler {

        /// <summary>
        /// Builds a two-slot command. Slot 0 comes from Param[0], resolved against SCI_BOARD. Slot
        /// 1 is a fixed all-zero placeholder.
        /// </summary>
        private void SetParam_pSCIErrorClear(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice) {
            StepSt sendCmd = new StepSt();   //コマンド格納クラス
            // The array holds one entry because only one parameter goes through SearchParam here;
            // the caller reads it as the device list for this step.
            resDevice = new DEVICE_SEL[1]; //コマンドの実見のあるデバイスの情報格納用
            sendCmd.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo; //コマンドID
            sendCmd.cmdSubType = 0x00;  //サブタイプ（使用無し）
            sendCmd.cmdStNum = 2;       //パラメータ数
            sendCmd.unionCmd.typebaseIdx = new TypeBaseSt[sendCmd.cmdStNum];
            // The parameter count must be set, and typebaseIdx sized from it, before sendCmd is
            // handed to GenerationInstance, so keep these three lines in this order.
            GenerationInstance(sendCmd); // 配列生成
            
            TypeBase param = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            // param and resDevice[0] are passed by ref, so the UnitID, BoardID and DataVal read
            // below are the values as they stand after this call.
            SearchParam(ref param, ref resDevice[0], DEVICE_SEL.SCI_BOARD);

            // 1番目のパラメータ
            sendCmd.unionCmd.typebaseIdx[0].datatype_l = (byte)0x01;               // データ種別
            // Unit and board come from the resolved parameter, but they only describe this slot;
            // the command's own unit is set separately below.
            sendCmd.unionCmd.typebaseIdx[0].unitID = param.UnitID;        // 実行ユニットID
            sendCmd.unionCmd.typebaseIdx[0].boardID = param.BoardID;       // 実行ボードID
            // The data number is truncated to int and then shifted by one before lookup, so DataNo
            // 0 asks GetSCIBoardData for entry 1 of this step's part.
            sendCmd.unionCmd.typebaseIdx[0].data = GetSCIBoardData((StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo,
                                                                   (int)param.DataNo+1);     // データ
            sendCmd.unionCmd.typebaseIdx[0].val = param.DataVal;         // バリュー
            // 2番目のパラメータ(固定)
            sendCmd.unionCmd.typebaseIdx[1].datatype_l = (byte)0x00;    // データ種別 変数
            // The second slot carries no information: kind 0, unit 0, board 0, data 0.
            sendCmd.unionCmd.typebaseIdx[1].unitID = 0x00;              // 実行ユニットID
            sendCmd.unionCmd.typebaseIdx[1].boardID = 0x00;             // 実行ボードID
            sendCmd.unionCmd.typebaseIdx[1].data = 0;                   // データ
            // val is the text "0", matching the zero data above.
            sendCmd.unionCmd.typebaseIdx[1].val = "0";                  // バリュー

            // The unit ID is the constant 0x01, not taken from the resolved parameter, unlike the
            // other builders in this class.
            sendCmd.unitID = 0x01; // ユニットID

            // The step's start event is given the same unit as the command; the byte unit ID is
            // widened to ushort.
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)sendCmd.unitID; // 発火するステップのユニットIDをセット

            // The finished record replaces whatever was stored at this task and step index.
            m_flowBinData[taskIndex].StepSt[stepIndex] = sendCmd;
        }
        
        /// <summary>
        /// Three-operand calculation. Param[0] is the destination, read with SET intent; Param[1]
        /// and Param[2] are the two sources, read with GET intent. Each is resolved against UM and
        /// reported in resDevice[0..2] in the same order.
        /// </summary>
        private void SetParam_pCalc2(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice) {
            StepSt sendCmd = new StepSt();   //コマンド格納クラス
            resDevice = new DEVICE_SEL[3]; //コマンドの実見のあるデバイスの情報格納用
            sendCmd.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo; //コマンドID
            // The operation comes from the part number, e.g. P_CALC_SUB gives subtype 0x01 and
            // pCalcVV_mlt gives 0x02.
            sendCmd.cmdSubType = GetCalcType((StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo);  // 計算サブタイプ
            sendCmd.cmdStNum = 3;       //パラメータ数
            sendCmd.unionCmd.typebaseIdx = new TypeBaseSt[sendCmd.cmdStNum];
            GenerationInstance(sendCmd); // 配列生成

            TypeBase param = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            SearchParam(ref param, ref resDevice[0], DEVICE_SEL.UM);


            // The second argument tells getTypeBaseDataKind whether this slot is written (SET) or
            // read (GET); the destination is the only SET slot.
            sendCmd.unionCmd.typebaseIdx[0].datatype_l = getTypeBaseDataKind(param.DataKind, TypeBase.DATA_KIND.SET);               // データ種別
            sendCmd.unionCmd.typebaseIdx[0].unitID = param.UnitID;        // 実行ユニットID
            sendCmd.unionCmd.typebaseIdx[0].boardID = param.BoardID;       // 実行ボードID
            sendCmd.unionCmd.typebaseIdx[0].data = param.DataNo;          // データ
            sendCmd.unionCmd.typebaseIdx[0].val = param.DataVal;         // バリュー

            // param is reassigned from the step before each SearchParam call, so one operand's
            // lookup does not carry into the next.
            param = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            SearchParam(ref param, ref resDevice[1], DEVICE_SEL.UM);

            sendCmd.unionCmd.typebaseIdx[1].datatype_l = getTypeBaseDataKind(param.DataKind, TypeBase.DATA_KIND.GET);               // データ種別
            sendCmd.unionCmd.typebaseIdx[1].unitID = param.UnitID;        // 実行ユニットID
            sendCmd.unionCmd.typebaseIdx[1].boardID = param.BoardID;       // 実行ボードID
            sendCmd.unionCmd.typebaseIdx[1].data = param.DataNo;          // データ
            sendCmd.unionCmd.typebaseIdx[1].val = param.DataVal;         // バリュー


            param = m_flowTaskData[taskIndex].Step[stepIndex].Param[2];
            SearchParam(ref param, ref resDevice[2], DEVICE_SEL.UM);

            sendCmd.unionCmd.typebaseIdx[2].datatype_l = getTypeBaseDataKind(param.DataKind, TypeBase.DATA_KIND.GET);               // データ種別
            sendCmd.unionCmd.typebaseIdx[2].unitID = param.UnitID;        // 実行ユニットID
            sendCmd.unionCmd.typebaseIdx[2].boardID = param.BoardID;       // 実行ボードID
            sendCmd.unionCmd.typebaseIdx[2].data = param.DataNo;          // データ
            sendCmd.unionCmd.typebaseIdx[2].val = param.DataVal;         // バリュー

            // The command runs on the unit that owns the destination operand in slot 0.
            sendCmd.unitID = sendCmd.unionCmd.typebaseIdx[0].unitID; // ユニットID

            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)sendCmd.unitID; // 発火するステップのユニットIDをセット
            m_flowBinData[taskIndex].StepSt[stepIndex] = sendCmd;
        }

        /// <summary>
        /// Two-operand form of the calculation: Param[0] is the destination (SET) and Param[1] is
        /// the single source (GET). The subtype again comes from GetCalcType.
        /// </summary>
        private void SetParam_pCalc1(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice) {
            StepSt sendCmd = new StepSt();   //コマンド格納クラス
            resDevice = new DEVICE_SEL[2]; //コマンドの実見のあるデバイスの情報格納用
            sendCmd.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo; //コマンドID
            sendCmd.cmdSubType = GetCalcType((StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo);  // 計算サブタイプ
            sendCmd.cmdStNum = 2;       //パラメータ数
            sendCmd.unionCmd.typebaseIdx = new TypeBaseSt[sendCmd.cmdStNum];
            GenerationInstance(sendCmd); // 配列生成

            TypeBase param = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            SearchParam(ref param, ref resDevice[0], DEVICE_SEL.UM);

            // Same SET/GET split as in SetParam_pCalc2: only the destination slot is marked for
            // writing.
            sendCmd.unionCmd.typebaseIdx[0].datatype_l = getTypeBaseDataKind(param.DataKind, TypeBase.DATA_KIND.SET);               // データ種別
            sendCmd.unionCmd.typebaseIdx[0].unitID = param.UnitID;        // 実行ユニットID
            sendCmd.unionCmd.typebaseIdx[0].boardID = param.BoardID;       // 実行ボードID
            sendCmd.unionCmd.typebaseIdx[0].data = param.DataNo;          // データ
            sendCmd.unionCmd.typebaseIdx[0].val = param.DataVal;         // バリュー

            param = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            SearchParam(ref param, ref resDevice[1], DEVICE_SEL.UM);

            sendCmd.unionCmd.typebaseIdx[1].datatype_l = getTypeBaseDataKind(param.DataKind, TypeBase.DATA_KIND.GET);               // データ種別
            sendCmd.unionCmd.typebaseIdx[1].unitID = param.UnitID;        // 実行ユニットID
            sendCmd.unionCmd.typebaseIdx[1].boardID = param.BoardID;       // 実行ボードID
            sendCmd.unionCmd.typebaseIdx[1].data = param.DataNo;          // データ
            sendCmd.unionCmd.typebaseIdx[1].val = param.DataVal;         // バリュー


            // As in the three-operand form, the command's unit follows the destination slot.
            sendCmd.unitID = sendCmd.unionCmd.typebaseIdx[0].unitID; // ユニットID

            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)sendCmd.unitID; // 発火するステップのユニットIDをセット

            m_flowBinData[taskIndex].StepSt[stepIndex] = sendCmd;
        }

        /// <summary>
        /// UM jump. Param[0] supplies only the subtype as text. Param[1] and Param[2] become slots
        /// 0 and 1, so resDevice[i] belongs to Param[i+1].
        /// </summary>
        private void SetParam_jUM(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice) {
            StepSt sendCmd = new StepSt();   //コマンド格納クラス
            resDevice = new DEVICE_SEL[2]; //コマンドの実見のあるデバイスの情報格納用
            sendCmd.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo; //コマンドID
            // The TryParse result is not checked. Text that is not an integer in 0–255 (e.g. "300"
            // or "abc") leaves cmdSubType at 0.
            byte.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[0].DataVal, out sendCmd.cmdSubType);  //サブタイプ
            sendCmd.cmdStNum = 2;       //パラメータ数
            sendCmd.unionCmd.typebaseIdx = new TypeBaseSt[sendCmd.cmdStNum];
            GenerationInstance(sendCmd); // 配列生成

            TypeBase param = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            SearchParam(ref param, ref resDevice[0], DEVICE_SEL.UM);

            // 1番目のパラメータ
            sendCmd.unionCmd.typebaseIdx[0].datatype_l = getTypeBaseDataKind(param.DataKind, TypeBase.DATA_KIND.GET);               // データ種別
            // Both slots are read-only operands (GET); this command writes no destination slot.
            sendCmd.unionCmd.typebaseIdx[0].unitID = param.UnitID;        // 実行ユニットID
            sendCmd.unionCmd.typebaseIdx[0].boardID = param.BoardID;       // 実行ボードID
            sendCmd.unionCmd.typebaseIdx[0].data = param.DataNo;          // データ
            sendCmd.unionCmd.typebaseIdx[0].val = param.DataVal;         // バリュー

            // Param[2] is resolved into resDevice[1], keeping resDevice indices aligned with slot
            // indices rather than with Param indices.
            param = m_flowTaskData[taskIndex].Step[stepIndex].Param[2];
            SearchParam(ref param, ref resDevice[1], DEVICE_SEL.UM);
            // 2番目のパラメータ
            sendCmd.unionCmd.typebaseIdx[1].datatype_l = getTypeBaseDataKind(param.DataKind, TypeBase.DATA_KIND.GET);               // データ種別
            sendCmd.unionCmd.typebaseIdx[1].unitID = param.UnitID;        // 実行ユニットID
            sendCmd.unionCmd.typebaseIdx[1].boardID = param.BoardID;       // 実行ボードID
            sendCmd.unionCmd.typebaseIdx[1].data = param.DataNo;          // データ
            sendCmd.unionCmd.typebaseIdx[1].val = param.DataVal;         // バリュー

            // The unit is taken from the first compared operand, since there is no destination.
            sendCmd.unitID = sendCmd.unionCmd.typebaseIdx[0].unitID; // ユニットID

            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)sendCmd.unitID; // 発火するステップのユニットIDをセット

            m_flowBinData[taskIndex].StepSt[stepIndex] = sendCmd;
        }

        /// <summary>
        /// Maps a calculation part number to the subtype byte sent in cmdSubType. Several parts
        /// share a code: both add families give 0x00, sub 0x01, mul 0x02, div 0x03, mod 0x04. Both
        /// VV and VVV compares give 0x05, VC/VVC add 0x06, VC/VVC min 0x07, VC/VCV compare 0x08,
        /// and VVC compare 0x09.
        /// </summary>
        private byte GetCalcType(StepData.PARTS_NO partsNo) {
            // default(byte) is 0, so a part not listed below falls through to 0x00, the same code
            // as addition.
            byte subType = default(byte);
            switch (partsNo) {
                case StepData.PARTS_NO.pCalcVV_add:      // 変数＋変数を変数に代入
                    subType = 0x00;
                    break;
                case StepData.PARTS_NO.pCalcVV_min:      // 変数－変数を変数に代入
                    subType = 0x01;
                    break;
                case StepData.PARTS_NO.pCalcVV_mlt:      // 変数×変数を変数に代入
                    subType = 0x02;
                    break;
                case StepData.PARTS_NO.pCalcVV_div:      // 変数÷変数を変数に代入
                    subType = 0x03;
                    break;
                case StepData.PARTS_NO.pCalcVV_mod:      // 変数％変数を変数に代入
                    subType = 0x04;
                    break;
                case StepData.PARTS_NO.P_CALC_ADD:     // 変数＋変数を変数に代入
                    subType = 0x00;
                    break;
                case StepData.PARTS_NO.P_CALC_SUB:     // 変数－変数を変数に代入
                    subType = 0x01;
                    break;
                case StepData.PARTS_NO.P_CALC_MUL:     // 変数×変数を変数に代入
                    subType = 0x02;
                    break;
                case StepData.PARTS_NO.P_CALC_DIV:     // 変数÷変数を変数に代入
                    subType = 0x03;
                    break;
                case StepData.PARTS_NO.P_CALC_MOD:     // 変数％変数を変数に代入
                    subType = 0x04;
                    break;
                case StepData.PARTS_NO.pCalcVVV_cmp:     // 変数と変数を比較して、比較結果を演算フラグにセット
                    subType = 0x05;
                    break;
                case StepData.PARTS_NO.pCalcVCV_cmp:     // 変数と定数を比較して、比較結果を演算フラグにセット
                    subType = 0x08;
                    break;
                // VVC add and VC add share 0x06.
                case StepData.PARTS_NO.pCalcVVC_add:     // 変数＋変数を定数に代入（定数はレジスタ格納のみ）
                    subType = 0x06;
                    break;
                case StepData.PARTS_NO.pCalcVVC_cmp:     // 変数と変数を比較して、比較結果を定数に代入
                    subType = 0x09;
                    break;
                // pCalcVVC_min and pCalcVC_min share 0x07.
                case StepData.PARTS_NO.pCalcVVC_min:
                    subType = 0x07;
                    break;
                // pCalcVV_cmp and pCalcVVV_cmp share 0x05.
                case StepData.PARTS_NO.pCalcVV_cmp:
                    subType = 0x05;
                    break;
                case StepData.PARTS_NO.pCalcVC_add:
                    subType = 0x06;
                    break;
                case StepData.PARTS_NO.pCalcVC_min:
                    subType = 0x07;
                    break;
                // pCalcVC_cmp and pCalcVCV_cmp share 0x08.
                case StepData.PARTS_NO.pCalcVC_cmp:
                    subType = 0x08;
                    break;
                // Unlisted parts keep the initial 0.
                default:
                    break;
            }
            return subType;
        }
        /// <summary>
        /// Creates a new parser and operator table. Both must exist before SetParam_pCalcExp runs,
        /// and calling this again replaces both. The table also decides, in getExpFactorParam's
        /// default branch, which token kinds count as operators: any kind not added here is
        /// rejected there.
        /// </summary>
        private void InitExprParser() {
            this.m_expParser = new Parser();
            // 「演算演算子分類」のそれぞれkindを、NX_Fit_Lib.Data.StepSt.OP_DATAと結びつける辞書を作成
            this.m_OP_Dic = new Dictionary<ExpTokenKind, StepSt.OP_DATA>();
            // Entries are added through the indexer, so assigning a key twice would overwrite it
            // rather than throw. The table maps 18 token kinds, from bit-not through logical or.
            m_OP_Dic[ExpTokenKind.EXP_OP_BITNOT] = StepSt.OP_DATA.BITNOT;
            m_OP_Dic[ExpTokenKind.MUL] = StepSt.OP_DATA.MUL;
            m_OP_Dic[ExpTokenKind.DIV] = StepSt.OP_DATA.DIV;
            m_OP_Dic[ExpTokenKind.MOD] = StepSt.OP_DATA.MOD;
            m_OP_Dic[ExpTokenKind.ADD] = StepSt.OP_DATA.ADD;
            m_OP_Dic[ExpTokenKind.SUB] = StepSt.OP_DATA.SUB;
            m_OP_Dic[ExpTokenKind.EXP_OP_SHIFTL] = StepSt.OP_DATA.SHIFTL;
            m_OP_Dic[ExpTokenKind.EXP_OP_BITAND] = StepSt.OP_DATA.BITAND;
            m_OP_Dic[ExpTokenKind.EXP_OP_BITXOR] = StepSt.OP_DATA.BITXOR;
            m_OP_Dic[ExpTokenKind.EXP_OP_BITOR] = StepSt.OP_DATA.BITOR;
            m_OP_Dic[ExpTokenKind.EXP_CMP_LT] = StepSt.OP_DATA.LT;
            m_OP_Dic[ExpTokenKind.EXP_CMP_GT] = StepSt.OP_DATA.GT;
            m_OP_Dic[ExpTokenKind.EXP_CMP_LE] = StepSt.OP_DATA.LE;
            m_OP_Dic[ExpTokenKind.EXP_CMP_GE] = StepSt.OP_DATA.GE;
            m_OP_Dic[ExpTokenKind.EXP_CMP_EQ] = StepSt.OP_DATA.EQ;
            m_OP_Dic[ExpTokenKind.EXP_CMP_NE] = StepSt.OP_DATA.NE;
            m_OP_Dic[ExpTokenKind.EXP_CMP_AN] = StepSt.OP_DATA.AN;
            m_OP_Dic[ExpTokenKind.EXP_CMP_OR] = StepSt.OP_DATA.OR;        
        }
        /// <summary>
        /// Compiles a free-form assignment. Slot 0 is the destination from Param[0]; the expression
        /// text is Param[1].DataVal. The expression's RPN tokens follow, then a NON operand at the
        /// end. Returns false with errorMsg set when parsing or a token lookup fails.
        /// </summary>
        private bool SetParam_pCalcExp(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice, out string errorMsg) {
            StepSt sendCmd = new StepSt();  //コマンド格納クラス
            TypeBase param;
            // deviceList and sendCmdList always grow together, so resDevice[i] describes
            // typebaseIdx[i].
            List<DEVICE_SEL> deviceList = new List<DEVICE_SEL>();   // 最終的な実デバイス格納用リスト
            List<TypeBaseSt> sendCmdList = new List<TypeBaseSt>();  // 1番目以降のトークン格納用
            TypeBaseSt inputParam = new TypeBaseSt();   // トークン情報格納クラス

            sendCmd.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo; // コマンドID
            sendCmd.cmdSubType = 0x00;  // サブタイプ（使用無し）

            // 代入先
            DEVICE_SEL tmpDeviceSel = DEVICE_SEL.NONE;
            param = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            // The destination is resolved against UM like the other calculation commands, and its
            // kind is requested with SET intent.
            SearchParam(ref param, ref tmpDeviceSel, DEVICE_SEL.UM);
            inputParam.datatype_l = getTypeBaseDataKind(param.DataKind, TypeBase.DATA_KIND.SET);               // データ種別
            inputParam.unitID = param.UnitID;        // 実行ユニットID
            inputParam.boardID = param.BoardID;       // 実行ボードID
            inputParam.data = param.DataNo;          // データ
            inputParam.val = param.DataVal;         // バリュー
            sendCmdList.Add(inputParam);// 1番目のパラメータ格納
            deviceList.Add(tmpDeviceSel);

            // 代入式を解析して各tokenをsendCmdList,deviceListに格納する
            if (!getExpParams(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, ref sendCmdList, ref deviceList, out errorMsg)) {
                // On failure the caller still receives the devices gathered so far. m_flowBinData
                // is not written, so the earlier record at this index stays in place.
                resDevice = deviceList.ToArray();
                return false;
            }

            // 保険で代入式の最後(Exp関数では必須)に空のトークンを加えておく
            inputParam = new TypeBaseSt();
            // The closing entry is an OPERAND whose data is OP_DATA.NON, added after all
            // expression tokens.
            inputParam.datatype_l = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.OPERAND;             // データ種別
            inputParam.unitID = 0x00;        // 実行ユニットID
            inputParam.boardID = 0x00;       // 実行ボードID
            inputParam.data = (double)StepSt.OP_DATA.NON;          // データ
            inputParam.val = StepSt.OP_DATA.NON.ToString();         // バリュー
            sendCmdList.Add(inputParam);// 格納
            // The closing entry is paired with NONE so the two lists stay the same length.
            deviceList.Add(DEVICE_SEL.NONE);

            resDevice = deviceList.ToArray();
            // The count is cast to byte, so a list of 256 entries would store 0 here.
            sendCmd.cmdStNum = (byte)sendCmdList.Count();       // パラメータ数
            // The array comes straight from the list; GenerationInstance is not called on this
            // path.
            sendCmd.unionCmd.typebaseIdx = sendCmdList.ToArray(); ;
            // As with the other calculations, the command's unit follows the destination in slot
            // 0.
            sendCmd.unitID = sendCmd.unionCmd.typebaseIdx[0].unitID; // ユニットID

            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)sendCmd.unitID; // 発火するステップのユニットIDをセット

            m_flowBinData[taskIndex].StepSt[stepIndex] = sendCmd;
            return true;
        }

        /// <summary>
        /// Parses one expression string, converts it to RPN and adds one slot and one device per
        /// RPN token to the caller's lists. It stops at the first token that cannot be converted.
        /// Entries added before the failure remain in the lists.
        /// </summary>
        private bool getExpParams(string expStr, ref List<TypeBaseSt> paramList, ref List<DEVICE_SEL> resDeviceList, out string errorMsg) {
            errorMsg = string.Empty;

            // Spaces are trimmed first so that surrounding quotes are exposed: the input  "A+1"
            // with spaces outside the quotes becomes A+1. Trailing and leading quote runs are all
            // removed; spaces inside the quotes stay.
            expStr = expStr.TrimStart(' ');
            expStr = expStr.TrimEnd(' ');
            expStr = expStr.TrimEnd('\"');
            expStr = expStr.TrimStart('\"');

            // 式を解析
            m_expParser.Parse(expStr);

            // IsParserSucceed is read after Parse on the shared m_expParser, so it reflects only
            // this expression.
            if (m_expParser.IsParserSucceed) {
                // RPN(逆ポーランド記法)に変換
                RPNExpression result = RPNConverter.Convert(m_expParser.GetResultExpression());
                // 解析結果の各トークンの情報を、paramListとresDeviceListに詰める事で、Fit実行に必要な式のトークンデータを作成している
                foreach (var exp in result.ExpData) {
                    // A fresh slot is made for each token so no field leaks from the previous one.
                    TypeBaseSt tmpParam = new TypeBaseSt();
                    DEVICE_SEL tmpDevice;

                    // Tokens arrive in RPN order, so a+b*2 is added as a, b, 2, MUL, ADD, with
                    // operands ahead of their operator.
                    if (getExpFactorParam(exp, out tmpParam, out tmpDevice, ref errorMsg)) {
                        resDeviceList.Add(tmpDevice);
                        paramList.Add(tmpParam);
                    } else {
                        return false;
                    }
                }
            } else {
                // A parse failure replaces errorMsg with a header and then each line returned by
                // GetErrUnderLine.
                errorMsg = "式の解析に失敗しました" + Environment.NewLine;
                foreach (string str in m_expParser.GetErrUnderLine()) {
                    errorMsg += str + Environment.NewLine;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Converts one RPN token into a slot by kind. ID is a variable name that must resolve to
        /// UM. UM_NUMBER is a numeric UM address. NUMBER is an immediate value. Any other kind must
        /// be in m_OP_Dic or the token is rejected.
        /// </summary>
        private bool getExpFactorParam(ExpToken token, out TypeBaseSt param, out DEVICE_SEL resDevice, ref string errorMsg) {
            // The out values are set first so every early return hands back NONE and an empty
            // slot.
            resDevice = DEVICE_SEL.NONE;
            param = new TypeBaseSt();
            TypeBase tmpParam;
            UserMemory addrUM;
            switch (token.Kind) {
                case ExpTokenKind.ID:
                    tmpParam = new TypeBase();
                    // A pointer token reads through the variable (IN_GET); a plain one uses the
                    // SET kind.
                    if (token.IsPointer) {
                        tmpParam.DataKind = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IN_GET;
                    } else {
                        tmpParam.DataKind = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.SET;
                    }
                    tmpParam.DataVal = token.GetValueAsString();

                    // リストアップされている変数名と前方一致するものを探す
                    SearchParam(ref tmpParam, ref resDevice, DEVICE_SEL.UM);

                    // UMで見つからなかった場合はエラー（IM等はFix必要無しで直接アドレス使用）
                    if (resDevice != DEVICE_SEL.UM) {
                        // Errors are appended here rather than assigned, and each ends with a
                        // newline. The underline lines returned for this identifier follow.
                        errorMsg += "存在しない変数 \"" + token.GetValueAsString() + "\" を式に使用しています" + Environment.NewLine;
                        foreach (string str in m_expParser.GetErrUnderLine(token.GetValueAsString())) {
                            errorMsg += str + Environment.NewLine;
                        }
                        return false;
                    }

                    // The slot is filled from tmpParam after SearchParam has run, so unit, board,
                    // data number and value are the looked-up ones.
                    param.unitID = tmpParam.UnitID;
                    param.boardID = tmpParam.BoardID;
                    param.datatype_l = tmpParam.DataKind;
                    param.val = tmpParam.DataVal;
                    param.data = tmpParam.DataNo;
                    break;
                case ExpTokenKind.UM_NUMBER:
                    addrUM = new UserMemory();
                    // The numeric token is cast to uint, so a fractional address is truncated;
                    // 12.7 becomes address 12.
                    addrUM.SetFitAddress((uint)token.GetValueAsDouble());
                    // The unit comes from the converted address. The board is 0 because these
                    // addresses are not tied to a board.
                    param.unitID = (byte)addrUM.UnitID;
                    param.boardID = 0x00;
                    if (token.IsPointer) {
                        param.datatype_l = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IN_GET;
                    } else {
                        param.datatype_l = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.SET;
                    }
                    param.val = token.GetValueAsString();
                    // data holds the converted NX2KAddress, while val keeps the address text as
                    // written.
                    param.data = addrUM.NX2KAddress;
                    resDevice = DEVICE_SEL.NONE;    // 使ってない
                    break;
                case ExpTokenKind.NUMBER:
                    param.unitID = 0x00;
                    param.boardID = 0x00;
                    // An immediate constant: val keeps the literal text and data its numeric
                    // value.
                    param.datatype_l = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM;
                    param.val = token.GetValueAsString();
                    param.data = token.GetValueAsDouble();
                    resDevice = DEVICE_SEL.NONE;    // 使ってない
                    break;
                default:
                    // 演算演算子分類でない場合
                    if (!m_OP_Dic.ContainsKey(token.Kind)) {
                        // This message, unlike the one for an unknown variable, is not followed by
                        // a newline.
                        errorMsg += "解析不能なトークン \"" + token.GetValueAsString() + "\" があります";
                        return false;
                    }
                    // 演算演算子分類
                    param.unitID = 0x00;
                    param.boardID = 0x00;
                    param.datatype_l = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.OPERAND;
                    // val holds the enum name and data its integer, e.g. an ADD token gives val
                    // "ADD" and data (int)OP_DATA.ADD.
                    param.val = m_OP_Dic[token.Kind].ToString();
                    param.data = (int)m_OP_Dic[token.Kind];
                    resDevice = DEVICE_SEL.NONE;    // 使ってない
                    break;
            }
            return true;
        }

        /// <summary>
        /// Timer control. Slot 0 is the timer from Param[0], resolved against UT. Slot 1 is built
        /// from Param[1] with kind 0 and zero unit and board.
        /// </summary>
        private void SetParam_pTimerCtrl(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice) {
            StepSt sendCmd = new StepSt();   //コマンド格納クラス
            resDevice = new DEVICE_SEL[2]; //コマンドの実見のあるデバイスの情報格納用
            sendCmd.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo; //コマンドID
            sendCmd.cmdSubType = 0x00;  //サブタイプ（使用無し）
            sendCmd.cmdStNum = 2;       //パラメータ数
            sendCmd.unionCmd.typebaseIdx = new TypeBaseSt[sendCmd.cmdStNum];
            GenerationInstance(sendCmd); // 配列生成

            // 1番目のパラメータ
            TypeBase param = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            // resDevice[1] is never passed to SearchParam here, so it keeps the enum's default
            // value.
            SearchParam(ref param, ref resDevice[0], DEVICE_SEL.UT);
            sendCmd.unionCmd.typebaseIdx[0].datatype_l = (byte)0x01;    // データ種別
            sendCmd.unionCmd.typebaseIdx[0].unitID = param.UnitID;        // 実行ユニットID
            sendCmd.unionCmd.typebaseIdx[0].boardID = param.BoardID;       // 実行ボードID
            // The timer number is offset by 100 in the sent data, e.g. DataNo 3 is sent as 103.
            sendCmd.unionCmd.typebaseIdx[0].data = param.DataNo + 100;          // データ
            sendCmd.unionCmd.typebaseIdx[0].val = param.DataVal;        // バリュー

            // 2番目のパラメータ(固定)
            param = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            // The second parameter's kind is forced to 0, and ParamName is set to DataVal, before
            // the slot is filled from it.
            param.DataKind = (byte)0x00;
            param.ParamName = param.DataVal;
            sendCmd.unionCmd.typebaseIdx[1].datatype_l = param.DataKind;    // データ種別
            sendCmd.unionCmd.typebaseIdx[1].unitID = 0x00;                  // 実行ユニットID
            sendCmd.unionCmd.typebaseIdx[1].boardID = 0x00;                 // 実行ボードID
            sendCmd.unionCmd.typebaseIdx[1].data = param.DataNo;            // データ
            sendCmd.unionCmd.typebaseIdx[1].val = param.DataVal;            // バリュー

            // The command runs on the timer's unit.
            sendCmd.unitID = sendCmd.unionCmd.typebaseIdx[0].unitID; // ユニットID
            
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)sendCmd.unitID; // 発火するステップのユニットIDをセット

            m_flowBinData[taskIndex].StepSt[stepIndex] = sendCmd;
        }

        /// <summary>
        /// Dwell with a single operand taken from Param[1], read with GET intent; Param[0] is not
        /// read here. Unlike the other builders, it sets neither sendCmd.unitID nor the step's
        /// StartEvent.UnitID.
        /// </summary>
        private void SetParam_pTimerDwell(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice) {
            StepSt sendCmd = new StepSt();   //コマンド格納クラス
            resDevice = new DEVICE_SEL[1]; //コマンドの実見のあるデバイスの情報格納用
            sendCmd.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo; //コマンドID
            sendCmd.cmdSubType = 0x00;  //サブタイプ（使用無し）
            sendCmd.cmdStNum = 1;       //パラメータ数
            sendCmd.unionCmd.typebaseIdx = new TypeBaseSt[sendCmd.cmdStNum];
            GenerationInstance(sendCmd); // 配列生成

            // 1番目のパラメータ
            TypeBase param = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            // The dwell operand is resolved against UM, not UT.
            SearchParam(ref param, ref resDevice[0], DEVICE_SEL.UM);
            sendCmd.unionCmd.typebaseIdx[0].datatype_l = getTypeBaseDataKind(param.DataKind, TypeBase.DATA_KIND.GET);                  // データ種別
            sendCmd.unionCmd.typebaseIdx[0].unitID = param.UnitID;        // 実行ユニットID
            sendCmd.unionCmd.typebaseIdx[0].boardID = param.BoardID;       // 実行ボードID
            sendCmd.unionCmd.typebaseIdx[0].data = param.DataNo;          // データ
            sendCmd.unionCmd.typebaseIdx[0].val = param.DataVal;        // バリュー

            m_flowBinData[taskIndex].StepSt[stepIndex] = sendCmd;
        }
        /// <summary>
        /// Reads a timer into a variable. Slot 0 is the destination from Param[0] (UM, SET intent).
        /// Slot 1 is the timer from Param[1], resolved against UT.
        /// </summary>
        private void SetParam_pGetTimerValue(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice) {
            StepSt sendCmd = new StepSt();   //コマンド格納クラス
            resDevice = new DEVICE_SEL[2]; //コマンドの実見のあるデバイスの情報格納用
            sendCmd.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo; //コマンドID
            sendCmd.cmdSubType = 0x00;  //サブタイプ（使用無し）
            sendCmd.cmdStNum = 2;       //パラメータ数
            sendCmd.unionCmd.typebaseIdx = new TypeBaseSt[sendCmd.cmdStNum];
            GenerationInstance(sendCmd); // 配列生成

            // 1番目のパラメータ
            TypeBase param = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            SearchParam(ref param, ref resDevice[0], DEVICE_SEL.UM);
            sendCmd.unionCmd.typebaseIdx[0].datatype_l = getTypeBaseDataKind(param.DataKind, TypeBase.DATA_KIND.SET);    // データ種別
            sendCmd.unionCmd.typebaseIdx[0].unitID = param.UnitID;        // 実行ユニットID
            sendCmd.unionCmd.typebaseIdx[0].boardID = param.BoardID;       // 実行ボードID
            sendCmd.unionCmd.typebaseIdx[0].data = param.DataNo;          // データ
            sendCmd.unionCmd.typebaseIdx[0].val = param.DataVal;        // バリュー

            // 2番目のパラメータ
            param = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            SearchParam(ref param, ref resDevice[1], DEVICE_SEL.UT);
            // The timer slot uses kind 0x02. Its DataNo is sent unchanged, without the +100 offset
            // used in SetParam_pTimerCtrl.
            sendCmd.unionCmd.typebaseIdx[1].datatype_l = (byte)0x02;    // データ種別
            sendCmd.unionCmd.typebaseIdx[1].unitID = param.UnitID;        // 実行ユニットID
            sendCmd.unionCmd.typebaseIdx[1].boardID = param.BoardID;       // 実行ボードID
            sendCmd.unionCmd.typebaseIdx[1].data = param.DataNo;          // データ
            sendCmd.unionCmd.typebaseIdx[1].val = param.DataVal;        // バリュー

            // The command's unit follows the destination variable in slot 0.
            sendCmd.unitID = sendCmd.unionCmd.typebaseIdx[0].unitID; // ユニットID

            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)sendCmd.unitID; // 発火するステップのユニットIDをセット

            m_flowBinData[taskIndex].StepSt[stepIndex] = sendCmd;
        }
    }
}
