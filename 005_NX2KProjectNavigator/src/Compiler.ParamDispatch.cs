/*
 * Translates the parameters of one flow step into compiled form by switching on the step's part
 * number and handing the step to a part-specific setter. Each setter reports, through an out array
 * of DEVICE_SEL values, which device each parameter slot refers to. That array is then checked
 * together with the compiled step held in m_flowBinData. A failed check is logged as a
 * unit-assignment compile error; a passed check records each UM, USM or UT slot along with its
 * value, unit and position. The source step in m_flowTaskData and the compiled step in
 * m_flowBinData are addressed by the same task and step indices. The two getTypeBaseDataKind
 * helpers and the string-copy variant map a storage kind and a read or write direction to a
 * CALC_TYPE byte.
 */
using NX_Fit_Lib;
using NX_Fit_Lib.Data;
using Ionic.Zip;

namespace NX2K_Project_Navigator
{
    public partial class Compiler
    {
        /// <summary>
        /// Returns 1 when the step's parameters were set and its device assignments passed the
        /// check, and 0 when a compile error was recorded for the step. Both indices must be valid
        /// for m_flowTaskData and for m_flowBinData, because the method reads the step's part
        /// number, IDs and compiled structure from both without a range check. A 0 from the
        /// P_CALC_EXP path means the expression itself was rejected. A 0 from the end of the method
        /// means the unit-assignment check failed.
        /// </summary>
        private int SetStringDataParam(int taskIndex, int stepIndex)
        {
            // Starts as success and is only lowered when the device check fails; the expression
            // path returns directly instead of going through this variable.
            int ret = 1;
            int tmp;
            // Starts as an empty array so that err is never null when it reaches the check below.
            // Part numbers that fall to the default case leave it empty, and the check and the
            // loop then see zero slots.
            DEVICE_SEL[] err = new DEVICE_SEL[0];

            // The stored part number is cast to the PARTS_NO enum. A value with no matching case
            // falls to the default branch: no setter runs, but the device check after the switch
            // still executes.
            switch ((StepData.PARTS_NO)this.m_flowTaskData[taskIndex].Step[stepIndex].PartsNo)
            {
                /*
                 * ﾋﾞｯﾄ出力
                 */
                case StepData.PARTS_NO.P_BIT_OUT:
                    // Every setter has the same shape, taking the task and step indices and
                    // writing its per-slot device selections into err. What each part does with
                    // its parameters lives in these setters, so adding a new part means adding a
                    // case here that assigns err.
                    SetParam_pBitOut(taskIndex, stepIndex, out err);
                    break;
                /*
                 * ﾎﾟｰﾄ出力
                 */
                case StepData.PARTS_NO.P_PORT_OUT:
                    SetParam_pPortOut(taskIndex, stepIndex, out err);
                    break;
                /*
                 * ﾋﾞｯﾄ出力ﾊﾟﾙｽ
                 */
                case StepData.PARTS_NO.P_BLINK_OUT:
                    SetParam_pBlinkOut(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 入力値Read
                 */
                case StepData.PARTS_NO.P_GET_PORT_IN:
                    SetParam_pGetPortIn(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 出力値Read
                 */
                case StepData.PARTS_NO.P_GET_PORT_OUT:
                    SetParam_pGetOutPort(taskIndex, stepIndex, out err);
                    break;

                /*
                 * 入力ﾋﾞｯﾄの状態判定
                 */
                case StepData.PARTS_NO.J_BIT_IN:
                    SetParam_jInBit(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 出力の状態判定
                 */
                case StepData.PARTS_NO.J_BIT_OUT:
                    SetParam_jOutBit(taskIndex, stepIndex, out err);
                    break;
                /*
                 * PF ﾊﾟﾙｽ出力状態判定
                 */
                case StepData.PARTS_NO.J_BRINK_STATUS:
                    SetParam_jBrinkStatus(taskIndex, stepIndex, out err);
                    break;

                /*
                 * 位置決め移動
                 */
                case StepData.PARTS_NO.P_AXIS_JOG:
                // Jog, inching and absolute moves share one setter. Any difference between them
                // has to come from the step data the setter reads, because the dispatch passes
                // nothing else.
                case StepData.PARTS_NO.P_AXIS_INCH: // 120706 ACSﾊﾟﾗ追加対応
                case StepData.PARTS_NO.P_AXIS_ABS: // 120706 ACSﾊﾟﾗ追加対応
                    SetParam_pAxisMove(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 位置決め原点復帰
                 */
                case StepData.PARTS_NO.P_AXIS_ORG:
                    SetParam_pAxisOrg(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 位置決め割り込み移動
                 */
                case StepData.PARTS_NO.P_AXIS_INT:
                    SetParam_pAxisInt(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 位置決め減速停止
                 */
                case StepData.PARTS_NO.P_AXIS_STOP:
                    SetParam_pAxisStop(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 位置決め速度ｵｰﾊﾞｰﾗｲﾄﾞ
                 */
                case StepData.PARTS_NO.P_AXIS_SPD_OVRD:
                    SetParam_pAxisSpdOvrd(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 位置決め位置ｵｰﾊﾞｰﾗｲﾄﾞ
                 */
                case StepData.PARTS_NO.P_AXIS_POS_OVRD:
                    SetParam_pAxisPosOvrd(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 位置決め位置あわせ
                 */
                case StepData.PARTS_NO.P_WRITE_AXIS_POS:
                    SetParam_pAxisWritePos(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 位置決め出力1
                 */
                case StepData.PARTS_NO.P_OUT_AXIS_ALM_CLR:
                    // The four axis output parts (alarm clear, servo on, brake and deviation
                    // clear) all route to the same setter, so they are distinguished only by the
                    // part number stored in the step.
                    SetParam_pAxisOutput(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 位置決め出力2
                 */
                case StepData.PARTS_NO.P_OUT_AXIS_SV_ON:
                    SetParam_pAxisOutput(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 位置決め出力3
                 */
                case StepData.PARTS_NO.P_OUT_AXIS_BREAK:
                    SetParam_pAxisOutput(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 位置決め出力4
                 */
                case StepData.PARTS_NO.P_OUT_AXIS_DEV_CLR:
                    SetParam_pAxisOutput(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 位置決め位置取得
                 */
                case StepData.PARTS_NO.P_GET_AXIS_POS:
                    SetParam_pAxisGetPos(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 位置決め完了
                 */
                case StepData.PARTS_NO.J_AXIS_INP:
                    // All axis status judgements use one judge setter; the completion,
                    // position-override and signal cases below repeat this same call, and the
                    // position judgement is the only axis judge with its own setter.
                    SetParam_jAxisInOut(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 位置決め位置
                 */
                case StepData.PARTS_NO.J_AXIS_POS:
                    SetParam_jAxisPos(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 位置決め動作中
                 */
                case StepData.PARTS_NO.J_AXIS_BUSY:
                    SetParam_jAxisInOut(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 位置決め正常完了信号
                 */
                case StepData.PARTS_NO.J_AXIS_ORG_ING:
                    SetParam_jAxisInOut(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 位置決め速度ｵｰﾊﾞｰﾗｲﾄﾞ中
                 */
                case StepData.PARTS_NO.J_AXIS_ELP:
                    SetParam_jAxisInOut(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 位置決め位置ｵｰﾊﾞｰﾗｲﾄﾞ中
                 */
                case StepData.PARTS_NO.J_AXIS_ELM:
                    SetParam_jAxisInOut(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 位置決め出力信号1
                 */
                case StepData.PARTS_NO.J_AXIS_ALM_CLR:
                    SetParam_jAxisInOut(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 位置決め出力信号2
                 */
                case StepData.PARTS_NO.J_AXIS_SV_ON:
                    SetParam_jAxisInOut(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 位置決め出力信号3
                 */
                case StepData.PARTS_NO.J_AXIS_BREAK:
                    SetParam_jAxisInOut(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 位置決め出力信号4
                 */
                case StepData.PARTS_NO.J_AXIS_DEV_CLR:
                    SetParam_jAxisInOut(taskIndex, stepIndex, out err);
                    break;
                // The alarm and origin judgements have no label comment, but they route exactly
                // like the other axis signal judgements.
                case StepData.PARTS_NO.J_AXIS_ALM:
                    SetParam_jAxisInOut(taskIndex, stepIndex, out err);
                    break;
                case StepData.PARTS_NO.J_AXIS_ORG:
                    SetParam_jAxisInOut(taskIndex, stepIndex, out err);
                    break;

                /*
                 * AD出力値設定
                 */
                case StepData.PARTS_NO.P_AD_PRESET:
                    SetParam_pADPreset(taskIndex, stepIndex, out err);
                    break;
                /*
                 * AD入力値取得
                 */
                case StepData.PARTS_NO.P_GET_AD_VAL:
                    SetParam_pADGetVal(taskIndex, stepIndex, out err);
                    break;
                /*
                 * AD取得値の判定
                 */
                case StepData.PARTS_NO.J_AD_VAL:
                    SetParam_jADVal(taskIndex, stepIndex, out err);
                    break;

                /*
                 * DA出力値設定
                 */
                case StepData.PARTS_NO.P_OUT_DA:
                    SetParam_pDAOutput(taskIndex, stepIndex, out err);
                    break;

                // The DA slope and slope-stop parts each have their own setter, separate from the
                // plain DA output setter above.
                case StepData.PARTS_NO.P_SLOPE_DA:
                    SetParam_pDASlope(taskIndex, stepIndex, out err);
                    break;

                case StepData.PARTS_NO.P_SLOPE_STOP_DA:
                    SetParam_pDASlopeStop(taskIndex, stepIndex, out err);
                    break;

                /*
                 * DA取得値Read
                 */
                case StepData.PARTS_NO.P_GET_DA_VAL:
                    SetParam_pDAGetVal(taskIndex, stepIndex, out err);
                    break;
                /*
                 * DA取得値の判定
                 */
                case StepData.PARTS_NO.J_DA_VAL:
                    SetParam_jDAVal(taskIndex, stepIndex, out err);
                    break;

                /*
                 * CNT実行値設定
                 */
                case StepData.PARTS_NO.P_WRITE_CNT_VAL:
                    SetParam_pCNTWriteCnt(taskIndex, stepIndex, out err);
                    break;
                /*
                 * CNT取得値Read
                 */
                case StepData.PARTS_NO.P_GET_CNT_VAL:
                    SetParam_pCNTGetVal(taskIndex, stepIndex, out err);
                    break;
                /*
                 * CNT取得値の判定
                 */
                case StepData.PARTS_NO.J_CNT_VAL:
                    SetParam_jCNTVal(taskIndex, stepIndex, out err);
                    break;

                /*
                 * SCI送信
                 */
                case StepData.PARTS_NO.P_SCI_SEND:
                    SetParam_pSCISend(taskIndex, stepIndex, out err);
                    break;
                /*
                 * SCI受信ﾃﾞｰﾀｸﾘｱ
                 */
                case StepData.PARTS_NO.P_SCI_DATA_CLEAR:
                    SetParam_pSCIDataClear(taskIndex, stepIndex, out err);
                    break;
                /*
                 * SCIﾃﾞｰﾀ取得
                 */
                case StepData.PARTS_NO.P_SCI_GET_DATA:
                    SetParam_pSCIGetData(taskIndex, stepIndex, out err);
                    break;
                /*
                 * SCI受信数取得
                 */
                case StepData.PARTS_NO.P_SCI_GET_RECEIVE_COUNT:
                    SetParam_pSCIGetReceiveCount(taskIndex, stepIndex, out err);
                    break;
                /*
                 * SCI受信数判定
                 */
                case StepData.PARTS_NO.J_SCI_RECEIVE_COUNT:
                    SetParam_jSCIReceiveCount(taskIndex, stepIndex, out err);
                    break;
                case StepData.PARTS_NO.P_SCI_GET_EMG:
                    SetParam_pSCIGetEmg(taskIndex, stepIndex, out err);
                    break;
                case StepData.PARTS_NO.J_SCI_EMG:
                    SetParam_jSCIGetEmg(taskIndex, stepIndex, out err);
                    break;
                /*
                 * SCI送信完了検出
                 */
                case StepData.PARTS_NO.J_SCI_CHECK_SENT:
                    SetParam_jSCICheckSent(taskIndex, stepIndex, out err);
                    break;
                /*
                 * SCIエラークリア
                 */
                case StepData.PARTS_NO.P_SCI_SET_EMG:
                    SetParam_pSCIErrorClear(taskIndex, stepIndex, out err);
                    break;

                /*
                 * 四則演算(整数)
                 */
                case StepData.PARTS_NO.P_CALC_ADD:
                    // The arithmetic parts are split between two setters, SetParam_pCalc2 and
                    // SetParam_pCalc1. Add, sub, mul, div, mod, the two MATH_AS cases, both
                    // concatenations and power go to SetParam_pCalc2. The others, from NOT onward,
                    // go to SetParam_pCalc1.
                    SetParam_pCalc2(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 四則演算(整数)
                 */
                case StepData.PARTS_NO.P_CALC_SUB:
                    SetParam_pCalc2(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 四則演算(整数)
                 */
                case StepData.PARTS_NO.P_CALC_MUL:
                    SetParam_pCalc2(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 四則演算(整数)
                 */
                case StepData.PARTS_NO.P_CALC_DIV:
                    SetParam_pCalc2(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 四則演算(整数)
                 */
                case StepData.PARTS_NO.P_CALC_MOD:
                    SetParam_pCalc2(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 四則演算(整数)
                 */
                case StepData.PARTS_NO.P_CALC_NOT:
                    // From here the NOT, negative, AND, OR, XOR and shift parts all use
                    // SetParam_pCalc1, even though they sit among the cases that use
                    // SetParam_pCalc2.
                    SetParam_pCalc1(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 四則演算(整数)
                 */
                case StepData.PARTS_NO.MATH_NEGATIVE:
                    SetParam_pCalc1(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 四則演算(整数)
                 */
                case StepData.PARTS_NO.P_CALC_AND:
                    SetParam_pCalc1(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 四則演算(整数)
                 */
                case StepData.PARTS_NO.P_CALC_OR:
                    SetParam_pCalc1(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 四則演算(整数)
                 */
                case StepData.PARTS_NO.P_CALC_XOR:
                    SetParam_pCalc1(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 四則演算(整数)
                 */
                case StepData.PARTS_NO.P_CALC_SHIFTL:
                    SetParam_pCalc1(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 四則演算(整数)
                 */
                case StepData.PARTS_NO.P_CALC_SHIFTR:
                    SetParam_pCalc1(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 四則演算(整数)
                 */
                case StepData.PARTS_NO.P_CALC_ABS:
                // Absolute value, square root, the trigonometric functions and move are stacked as
                // fall-through labels on a single SetParam_pCalc1 call.
                case StepData.PARTS_NO.P_CALC_SQRT:
                case StepData.PARTS_NO.P_CALC_SIN:
                case StepData.PARTS_NO.P_CALC_COS:
                case StepData.PARTS_NO.P_CALC_TAN:
                case StepData.PARTS_NO.P_CALC_ASIN:
                case StepData.PARTS_NO.P_CALC_ACOS:
                case StepData.PARTS_NO.P_CALC_ATAN:
                case StepData.PARTS_NO.P_CALC_MOVE:
                    SetParam_pCalc1(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 四則演算(整数)
                 */
                case StepData.PARTS_NO.MATH_AS_LEFT:
                    SetParam_pCalc2(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 四則演算(整数)
                 */
                case StepData.PARTS_NO.MATH_AS_RIGHT:
                    SetParam_pCalc2(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 四則演算(整数)
                 */
                case StepData.PARTS_NO.MATH_SWAP:
                    SetParam_pCalc1(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 四則演算(整数)
                 */
                case StepData.PARTS_NO.MATH_CALC_CONCAT:
                    SetParam_pCalc2(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 四則演算(整数)
                 */
                case StepData.PARTS_NO.MATH_CONCAT_STRING:
                    SetParam_pCalc2(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 四則演算(整数)
                 */
                case StepData.PARTS_NO.MATH_POWER:
                    SetParam_pCalc2(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 四則演算(整数)
                 */
                case StepData.PARTS_NO.MATH_INVERSION:
                    SetParam_pCalc1(taskIndex, stepIndex, out err);
                    break;

                /*
                 * ﾕｰｻﾞ断
                 */
                case StepData.PARTS_NO.J_CALC_UM:
                    SetParam_jUM(taskIndex, stepIndex, out err);
                    break;
                
                /*
                 * 数式計算
                 */
                case StepData.PARTS_NO.P_CALC_EXP:
                    // Declared inside the case because only the expression setter produces a
                    // message string. C# scopes it to the whole switch block, but no other case
                    // uses it.
                    string buff;
                    // The expression setter is the only one whose boolean result is checked. On
                    // false, buff holds the text passed with the CALC_EXP_VAL error for this task
                    // and step.
                    if (SetParam_pCalcExp(taskIndex, stepIndex, out err, out buff) == false)
                    {
                        m_compileErr.SetErrInfo(
                            this.m_flowTaskData[taskIndex].FlowTaskID,
                            this.m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                            CompileErrorInfo.COMPILE_ERROR.CALC_EXP_VAL,
                            buff);
                        // Returning here skips the device check and the UM/USM/UT recording. A
                        // rejected expression therefore adds only the expression error, never a
                        // second unit-assignment error for the same step.
                        return 0;
                    }
                    break;


                case StepData.PARTS_NO.P_TIMER_CTRL:
                    SetParam_pTimerCtrl(taskIndex, stepIndex, out err);
                    break;

                case StepData.PARTS_NO.P_TIMER_DWELL:
                    SetParam_pTimerDwell(taskIndex, stepIndex, out err);
                    break;

                case StepData.PARTS_NO.P_GET_TIMER_VALUE:
                    SetParam_pGetTimerValue(taskIndex, stepIndex, out err);
                    break;

                case StepData.PARTS_NO.P_UM_COPY:
                    SetParam_pUMCopy(taskIndex, stepIndex, out err);
                    break;

                // 最小値・最大値・平均も設定なし
                case StepData.PARTS_NO.P_CALC_MIN:
                case StepData.PARTS_NO.P_CALC_MAX:
                case StepData.PARTS_NO.P_CALC_AVG:
                case StepData.PARTS_NO.P_UM_SET:
                    // The minimum, maximum and average parts are stacked onto the UM-set setter,
                    // so they produce whatever parameters that setter writes.
                    SetParam_pUMSet(taskIndex, stepIndex, out err);
                    break;

                /*
                 * TASK変数への書込み
                 */
                case StepData.PARTS_NO.P_TP_WRITE:
                    SetParam_pTPWrite(taskIndex, stepIndex, out err);
                    break;
                /*
                 * TASK変数から読み出し
                 */
                case StepData.PARTS_NO.P_TP_READ:
                    SetParam_pTPRead(taskIndex, stepIndex, out err);
                    break;

                case StepData.PARTS_NO.P_TP_CWRITE:
                    SetParam_pTPCWrite(taskIndex, stepIndex, out err);
                    break;

                case StepData.PARTS_NO.P_TP_CREAD:
                    SetParam_pTPCRead(taskIndex, stepIndex, out err);
                    break;

                case StepData.PARTS_NO.P_TASK_CTRL:
                    SetParam_pTaskCtrl(taskIndex, stepIndex, out err);
                    break;
                /*
                 * サブルーチン呼び出し
                 */
                case StepData.PARTS_NO.P_SUB:
                    SetParam_pSubCall(taskIndex, stepIndex, out err);
                    break;
                /*
                 * ﾀｽｸ非常停止状態参照
                 */
                case StepData.PARTS_NO.P_GET_EMG:
                    SetParam_pGetEmg(taskIndex, stepIndex, out err);
                    break;
                /*
                 * ﾀｽｸ非常停止状態ﾘｾｯﾄ
                 */
                case StepData.PARTS_NO.P_CLR_EMG:
                    SetParam_pClrEmg(taskIndex, stepIndex, out err);
                    break;

                case StepData.PARTS_NO.P_WRITE_CPU_MEMORY:
                    SetParam_pWriteCPUMemory(taskIndex, stepIndex, out err);
                    break;
                case StepData.PARTS_NO.P_READ_CPU_MEMORY:
                    SetParam_pReadCPUMemory(taskIndex, stepIndex, out err);
                    break;
                /*
                 * ﾀｲﾏｰ経過時間判定
                 */
                case StepData.PARTS_NO.J_TIMER:
                    SetParam_jTimer(taskIndex, stepIndex, out err);
                    break;
                /*
                 * ﾀｽｸ状態判定
                 */
                case StepData.PARTS_NO.J_TASK:
                    SetParam_jTask(taskIndex, stepIndex, out err);
                    break;
                /*
                 * ﾀｽｸ変数判定
                 */
                case StepData.PARTS_NO.J_TP_DATA:
                    SetParam_jTPData(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 非常停止状態判定
                 */
                case StepData.PARTS_NO.J_EMG:
                    SetParam_jEmg(taskIndex, stepIndex, out err);
                    break;
                /*
                 * ﾀｽｸ非常停止状態参照無効ﾌﾗｸﾞ判定
                 */
                case StepData.PARTS_NO.J_EMG_CLR_EN:
                    SetParam_jClrEmgEnable(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 文字列連結
                 */
                case StepData.PARTS_NO.P_STR_CONCAT:
                    // The string-part setters are spelled SetPram rather than SetParam, and calls
                    // must use that spelling as it stands.
                    SetPram_pStrConcat(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 文字列分解
                 */
                case StepData.PARTS_NO.P_STR_SUB:
                    SetPram_pStrSub(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 文字列変換(atoi)
                 */
                case StepData.PARTS_NO.P_ATOI:
                    SetPram_pAtoi(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 文字列変換(itoa)
                 */
                case StepData.PARTS_NO.P_ITOA:
                    SetPram_pItoa(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 文字列長取得
                 */
                case StepData.PARTS_NO.P_GET_STR_LEN:
                    SetPram_pGetStrLen(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 文字列比較
                 */
                case StepData.PARTS_NO.J_STR_CMP:
                    SetPram_jStrCmp(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 文字列検索
                 */
                case StepData.PARTS_NO.P_STR_FIND:
                    SetPram_pStrFind(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 文字列複写
                 */
                case StepData.PARTS_NO.P_STR_COPY:
                    SetPram_pStrCopy(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 文字列設定
                 */
                case StepData.PARTS_NO.P_STR_SET:
                    SetPram_pSetStr(taskIndex, stepIndex, out err);
                    break;

                /*
                 * 開始
                 */
                case StepData.PARTS_NO.START:
                    SetParam_Start(taskIndex, stepIndex, out err);
                    break;
                /*
                 * 終了
                 */
                case StepData.PARTS_NO.END:
                    SetParam_End(taskIndex, stepIndex, out err);
                    break;
                // Unknown or unhandled part numbers are silently ignored here. Any compile error
                // for such a step can only come from the device check below, which is given the
                // empty err array.
                default :
                    break;
            }

            // Runs for every part that reached the end of the switch. It checks the compiled step
            // structure against the device selections the setter reported. A result of 0 is
            // treated as failure and any other value as success.
            tmp = CheckSearchParamErr(this.m_flowBinData[taskIndex].StepSt[stepIndex], err);
            if (tmp == 0)
            {
                // The unit-assignment error carries no extra text, unlike the expression error
                // above. It is filed under the step's flow task ID and step ID, not under the
                // array indices.
                m_compileErr.SetErrInfo(
                    this.m_flowTaskData[taskIndex].FlowTaskID,
                    this.m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                    CompileErrorInfo.COMPILE_ERROR.UNIT_ASSIGN);
                // Setting ret instead of returning skips the recording loop for this step, since
                // that loop lives only in the else branch.
                ret = 0;
            }
            else
            {
                // Treats err as parallel to the step's typebaseIdx array: entry i of err describes
                // typebaseIdx[i]. A setter that reported more entries than the compiled step has
                // typebase slots would make the indexing below go out of range.
                for (int i = 0; i < err.Length; i++)
                {
                    // UM slots are recorded with the slot's stored value, the step's unit ID, the
                    // task and step indices, and the slot position. This lets each UM use be
                    // traced back to an exact parameter.
                    if (err[i] == DEVICE_SEL.UM)
                    {
                        SetUMInfo(this.m_flowBinData[taskIndex].StepSt[stepIndex].unionCmd.typebaseIdx[i].val,
                            this.m_flowBinData[taskIndex].StepSt[stepIndex].unitID, taskIndex, stepIndex, i);
                    }


                    // This if is separate from the UM test above, but an entry can equal only one
                    // DEVICE_SEL value, so each slot reaches at most one of the three Set*Info
                    // calls. Slots with any other device selection are not recorded.
                    if (err[i] == DEVICE_SEL.USM)
                    {
                        SetUSMInfo(this.m_flowBinData[taskIndex].StepSt[stepIndex].unionCmd.typebaseIdx[i].val,
                            this.m_flowBinData[taskIndex].StepSt[stepIndex].unitID, taskIndex, stepIndex, i);
                    }
                    else if (err[i] == DEVICE_SEL.UT)
                    {
                        SetUTInfo(this.m_flowBinData[taskIndex].StepSt[stepIndex].unionCmd.typebaseIdx[i].val,
                            this.m_flowBinData[taskIndex].StepSt[stepIndex].unitID, taskIndex, stepIndex, i);
                    }

                }

            }

            // 1 when the device check passed and its UM/USM/UT slots were recorded, 0 when the
            // unit-assignment error was logged.
            return ret;
        }

        /// <summary>
        /// Shorthand for the numeric (non-string) mapping; it forwards with isStringMem set to
        /// false.
        /// </summary>
        private byte getTypeBaseDataKind(byte kind, TypeBase.DATA_KIND setORget)
        {
            return getTypeBaseDataKind(kind, setORget, false);
        }
        /// <summary>
        /// Maps a TYPE_KIND byte plus a read or write direction to a CALC_TYPE byte. The string
        /// flag picks the string-memory variant of each code. For example, LOCAL with GET and
        /// isStringMem true gives S_LOCAL_STRING_GET, and the same call with isStringMem false
        /// gives S_LOCAL_GET.
        /// </summary>
        private byte getTypeBaseDataKind(byte kind, TypeBase.DATA_KIND setORget, bool isStringMem)
        {
            // NONE is the result for any kind outside CONT, GLOBAL and LOCAL. It is also the
            // result when the direction is neither SET nor GET for a GLOBAL or LOCAL kind, since
            // none of their branches then assigns.
            byte kind_val = (byte)TypeBase.CALC_TYPE.NONE;

            switch (kind)
            {
                // Constants do not depend on direction: setORget is ignored, and only the string
                // flag picks between S_CONT and S_CONT_STRING.
                case (byte)TypeBase.TYPE_KIND.CONT:
                    if (!isStringMem)
                    {
                        kind_val = (byte)TypeBase.CALC_TYPE.S_CONT;
                    }
                    else
                    {
                        kind_val = (byte)TypeBase.CALC_TYPE.S_CONT_STRING;
                    }
                    break;

                case (byte)TypeBase.TYPE_KIND.GLOBAL:
                    // The four branches cover each combination of the string flag with SET and
                    // GET; the LOCAL case below repeats the same pattern with the local codes.
                    if (!isStringMem && setORget == TypeBase.DATA_KIND.SET)
                    {
                        kind_val = (byte)TypeBase.CALC_TYPE.S_GLOBAL_SET;
                    }
                    else if (!isStringMem && setORget == TypeBase.DATA_KIND.GET)
                    {
                        kind_val = (byte)TypeBase.CALC_TYPE.S_GLOBAL_GET;
                    }
                    else if (isStringMem && setORget == TypeBase.DATA_KIND.SET)
                    {
                        kind_val = (byte)TypeBase.CALC_TYPE.S_GLOBAL_STRING_SET;
                    }
                    else if(isStringMem && setORget == TypeBase.DATA_KIND.GET)
                    {
                        kind_val = (byte)TypeBase.CALC_TYPE.S_GLOBAL_STRING_GET;
                    }
                    break;

                case (byte)TypeBase.TYPE_KIND.LOCAL:
                    if (!isStringMem && setORget == TypeBase.DATA_KIND.SET)
                    {
                        kind_val = (byte)TypeBase.CALC_TYPE.S_LOCAL_SET;
                    }
                    else if (!isStringMem && setORget == TypeBase.DATA_KIND.GET)
                    {
                        kind_val = (byte)TypeBase.CALC_TYPE.S_LOCAL_GET;
                    }
                    else if (isStringMem && setORget == TypeBase.DATA_KIND.SET)
                    {
                        kind_val = (byte)TypeBase.CALC_TYPE.S_LOCAL_STRING_SET;
                    }
                    else if (isStringMem && setORget == TypeBase.DATA_KIND.GET)
                    {
                        kind_val = (byte)TypeBase.CALC_TYPE.S_LOCAL_STRING_GET;
                    }
                    break;

                // Kinds other than CONT, GLOBAL and LOCAL keep the NONE value set at the start.
                default:
                    break;
            }
            return kind_val;
        }
        /// <summary>
        /// Mapping used for string copies. It differs from the three-argument mapping in three
        /// ways: reads use the CPY_GET string codes, any direction other than GET is treated as a
        /// write, and kinds it does not handle are returned unchanged.
        /// </summary>
        private byte getTypeBaseDataKindStrCpy(byte kind, TypeBase.DATA_KIND setORget) //ACS対応（文字列メモリ）
        {
            // Starting from the input instead of NONE means a CONT or unknown kind comes back as
            // its own TYPE_KIND byte, not as a CALC_TYPE code. Callers must not assume the result
            // is always a CALC_TYPE value.
            byte kind_val = (byte)kind;

            switch (kind)
            {
                case (byte)TypeBase.TYPE_KIND.GLOBAL://ACS対応（文字列メモリ）
                    // Only GET selects the copy-read code. Every other direction, including values
                    // beyond SET, falls to the plain string-set code below.
                    if (setORget == TypeBase.DATA_KIND.GET)//ACS対応（文字列メモリ）
                    {//ACS対応（文字列メモリ）
                        kind_val = (byte)TypeBase.CALC_TYPE.S_GLOBAL_STRING_CPY_GET;//ACS対応（文字列メモリ）
                    }//ACS対応（文字列メモリ）
                    else//ACS対応（文字列メモリ）
                    {//ACS対応（文字列メモリ）
                        // Writes share S_GLOBAL_STRING_SET with the three-argument mapping, so
                        // only reads differ between the two helpers.
                        kind_val = (byte)TypeBase.CALC_TYPE.S_GLOBAL_STRING_SET;//ACS対応（文字列メモリ）
                    }//ACS対応（文字列メモリ）
                    break;

                // Same rule as the global case, using the local string codes: GET gives
                // S_LOCAL_STRING_CPY_GET and anything else gives S_LOCAL_STRING_SET.
                case (byte)TypeBase.TYPE_KIND.LOCAL://ACS対応（文字列メモリ）
                    if (setORget == TypeBase.DATA_KIND.GET)//ACS対応（文字列メモリ）
                    {//ACS対応（文字列メモリ）
                        kind_val = (byte)TypeBase.CALC_TYPE.S_LOCAL_STRING_CPY_GET;//ACS対応（文字列メモリ）
                    }//ACS対応（文字列メモリ）
                    else//ACS対応（文字列メモリ）
                    {//ACS対応（文字列メモリ）
                        kind_val = (byte)TypeBase.CALC_TYPE.S_LOCAL_STRING_SET;//ACS対応（文字列メモリ）
                    }//ACS対応（文字列メモリ）
                    break;

                // Leaves kind_val equal to the incoming kind, as set at the start.
                default:
                    break;
            }//ACS対応（文字列メモリ）
            return kind_val;
        }
    }
}
