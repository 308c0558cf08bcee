/*
 * Validates the parameters of motion-axis, AD and DA flow steps while flow tasks are compiled.
 * Each check looks up a step in m_flowTaskData by task and step index, reads its Param list,
 * parses immediate values and tests them against fixed ranges or against limits held in the board
 * data of m_cmplInitData. On the first failure a check records an error code with the task's
 * FlowTaskID and the step's StepID through m_compileErr and returns RES_NG. Several checks force a
 * parameter's DataKind to immediate before parsing it, so that parameter is always treated as a
 * literal. The AD and DA entry points choose a check from the step's PartsNo, and the board-bound
 * checks first resolve Param[0] to a unit and board through SearchParam.
 */
namespace NX2K_Project_Navigator
{
    public partial class Compiler 
    {
        //---------------------------------------------------------------------
        //  Motion  軸一時停止
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_Axis_pStop(int taskIndex, int stepIndex)
        {
            // The parameter list is a run of four-entry blocks, one block per axis. Only the
            // second entry of each block, the stop method, is validated here; the other three
            // entries of a block are not examined by this method.
            int result = RES_OK;
            bool parse;
            int num;
            int count = 0;
            // x is the block width. The axis count is the parameter count divided by 4 with
            // integer division, so 9 parameters give 2 axes and the ninth entry is ignored, while
            // 3 parameters give 0 axes and fall into the unit-assignment error below.
            int x = 4;
            int axisNum = m_flowTaskData[taskIndex].Step[stepIndex].Param.Count / x;
            // Zero complete blocks means no axis was given, reported as UNIT_ASSIGN. More than 32
            // blocks is rejected under its own code, so the loop only ever runs for 1 to 32 axes.
            if (axisNum == 0)
            {
                m_compileErr.SetErrInfo(
                    m_flowTaskData[taskIndex].FlowTaskID,
                    m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                    CompileErrorInfo.COMPILE_ERROR.UNIT_ASSIGN,
                    new object[0]);
                result = RES_NG;
            }
            else if (32 < axisNum)
            {
                m_compileErr.SetErrInfo(
                    m_flowTaskData[taskIndex].FlowTaskID,
                    m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                    CompileErrorInfo.COMPILE_ERROR.AXIS_PSTOP_AXISNUM,
                    new object[0]);
                result = RES_NG;
            }
            else
            {
                // count holds the index where the current block starts. For i = 0, 1, 2 it is 0,
                // 4, 8, so the stop methods read are Param[1], Param[5] and Param[9].
                for (int i = 0; i < axisNum; ++i)
                {
                    //停止方法
                    m_flowTaskData[taskIndex].Step[stepIndex].Param[count + 1].DataKind = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM;
                    // int.TryParse sets num to 0 when the text is not an integer, and 0 lies
                    // inside 0..1. Only the !parse test below rejects non-numeric text; CheckRange
                    // on its own would accept it.
                    parse = int.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[count + 1].DataVal, out num);
                    result = CheckRange(num, 0, 1);
                    if (result == RES_NG || !parse)
                    {
                        // The zero-based axis index goes in as the error argument, so a bad method
                        // in the third block is reported with 2. Checking stops at the first bad
                        // axis, and later blocks are not examined.
                        m_compileErr.SetErrInfo(
                            m_flowTaskData[taskIndex].FlowTaskID,
                            m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                            CompileErrorInfo.COMPILE_ERROR.AXIS_PSTOP_METHOD,
                            new object[] { i });
                        return RES_NG;
                    }
                    count += x;
                }
            }
            return result;
        }
        //---------------------------------------------------------------------
        //  Motion  軸速度オーバーライド
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_Axis_pSpeedOverRide(int taskIndex, int stepIndex)
        {
            // Param[0] names the axis and must resolve to an axis board. Param[1] is the override
            // speed, which is range-checked only when it is an immediate value.
            int result = RES_OK;
            bool parse;
            double num;
            NX_Fit_Lib.Data.TypeBase baseDev;
            DEVICE_SEL nextSel = DEVICE_SEL.NONE;

            baseDev = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            // baseDev's DataKind is set to NO_COUNTER before baseDev is handed to SearchParam
            // together with DEVICE_SEL.AXIS_BOARD. The UnitID and BoardID that the rest of the
            // method uses are read from baseDev after that call.
            baseDev.DataKind = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.NO_COUNTER;
            this.SearchParam(ref baseDev, ref nextSel, DEVICE_SEL.AXIS_BOARD);

            // A UnitID of 0 or less means no axis board matched Param[0]. The speed cannot be
            // bounded without a board, so AXIS_SEL_ERROR is recorded and the method returns at
            // once.
            if (baseDev.UnitID <= 0)
            {
                m_compileErr.SetErrInfo(
                    m_flowTaskData[taskIndex].FlowTaskID,
                    m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                    CompileErrorInfo.COMPILE_ERROR.AXIS_SEL_ERROR,
                    new object[0]);
                return RES_NG;
            }
            else
            {
                // A speed of any other data kind has no literal to test at this point and is
                // accepted here without a range check.
                if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
                {
                    parse = this.ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out num);
                    // UnitID and BoardID are one-based. For example, UnitID 1 with BoardID 2
                    // selects UnitData[0].ExtBoard[1], and that board entry is read as
                    // AxisBoardData.
                    NX2K_Project_Navigator.BoardInformation.AxisBoardData boardData =
                        (NX2K_Project_Navigator.BoardInformation.AxisBoardData)m_cmplInitData.UnitData[(baseDev.UnitID - 1)].ExtBoard[(baseDev.BoardID - 1)];
                    // The bounds come from the first entries of MinSpeed and MaxSpeed only, so
                    // every axis on the board is checked against the same pair. With limits of 1
                    // and 1000, a speed of 500 passes and 1500 fails.
                    result = CheckRange(num, (double)boardData.MinSpeed[0], (double)boardData.MaxSpeed[0]);
                    // ConvertNumeric's success flag is tested alongside the range result, so text
                    // that does not convert is reported as AXIS_PSPDOVRD_SPEED even when
                    // CheckRange returned RES_OK for the out value.
                    if (result == RES_NG || !parse)
                    {
                        m_compileErr.SetErrInfo(
                            m_flowTaskData[taskIndex].FlowTaskID,
                            m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                            CompileErrorInfo.COMPILE_ERROR.AXIS_PSPDOVRD_SPEED,
                            new object[0]);
                        return RES_NG;
                    }
                }
            }
            return result;
        }


        //---------------------------------------------------------------------
        //  Motion  軸位置オーバーライド
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_Axis_pPosOverRide(int taskIndex, int stepIndex)
        {
            // Param[1] is the selector reported under AXIS_PPOSOVRD_ABSINC and Param[2] is the
            // position. The selector is checked first, and the method returns at the first error,
            // so a bad selector hides any problem with the position.
            int result = RES_OK;

            // The selector is always treated as an immediate literal, overriding whatever kind it
            // had. This is why it is parsed unconditionally below rather than only when it is
            // immediate.
            m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind =
                 (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM;


            bool parse;
            int num;
            // As in the other int.TryParse checks, a failed parse leaves num at 0, which is inside
            // 0..1, so only the !parse term catches non-numeric text. A value of 2 is caught by
            // CheckRange instead.
            parse = int.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out num);
            result = CheckRange(num, 0, 1);
            if (result == RES_NG || !parse)
            {
                m_compileErr.SetErrInfo(
                    m_flowTaskData[taskIndex].FlowTaskID,
                    m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                    CompileErrorInfo.COMPILE_ERROR.AXIS_PPOSOVRD_ABSINC,
                    new object[0]);
                return RES_NG;
            }

            // The position is parsed as a double and bounded by the 32-bit integer range, so
            // 100000 passes and 3000000000 fails. A position of any other data kind is not
            // checked.
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[2].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
            {
                double d;
                parse = this.ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[2].DataVal, out d);
                result = CheckRange(d, int.MinValue, int.MaxValue);
                if (result == RES_NG || !parse)
                {
                    m_compileErr.SetErrInfo(
                        m_flowTaskData[taskIndex].FlowTaskID,
                        m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.AXIS_PPOSOVRD_POS,
                        new object[0]);
                    return RES_NG;
                }
            }
            return result;
        }
        //---------------------------------------------------------------------
        //  Motion  軸現在座標値書込み
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_Axis_pWritePos(int taskIndex, int stepIndex)
        {
            // This follows the same steps as the position override, but the selector in Param[1]
            // may be 0, 1 or 2, and failures are reported under the AXIS_PWRITEPOS codes.
            int result = RES_OK;

            // Because Param[1] is forced to immediate it is always parsed. A value of 3 fails
            // CheckRange, while non-numeric text fails through the !parse test, since TryParse
            // yields 0.
            m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind =
                 (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM;

            bool parse;
            int num;
            parse = int.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out num);
            result = CheckRange(num, 0, 2);
            if (result == RES_NG || !parse)
            {
                m_compileErr.SetErrInfo(
                    m_flowTaskData[taskIndex].FlowTaskID,
                    m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                    CompileErrorInfo.COMPILE_ERROR.AXIS_PWRITEPOS_CNTSELECT,
                    new object[0]);
                return RES_NG;
            }

            // Param[2] holds the value to write. Only an immediate value is bounded, to the 32-bit
            // integer range, and a value of another kind passes untouched.
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[2].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
            {
                double d;
                parse = this.ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[2].DataVal, out d);
                result = CheckRange(d, int.MinValue, int.MaxValue);
                if (result == RES_NG || !parse)
                {
                    m_compileErr.SetErrInfo(
                        m_flowTaskData[taskIndex].FlowTaskID,
                        m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.AXIS_PWRITEPOS_VAL,
                        new object[0]);
                    return RES_NG;
                }
            }
            return result;
        }
        //---------------------------------------------------------------------
        //  Motion  出力軸状態確認 アラームクリア
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_Axis_pOutAlmClr(int taskIndex, int stepIndex)
        {
            // The state checks that follow all share one pattern. Param[1] is checked only when it
            // is immediate, it must parse as an integer between the OFF and ON constants, and a
            // failure records that method's own STATE error code.
            int result = RES_OK;
            // A state parameter that is not immediate is left unchecked, and result stays RES_OK.
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
            {
                bool parse;
                int num;
                // If the text is not an integer, num becomes 0. Whether the check then fails
                // depends on the !parse flag, not on where 0 falls relative to OFF and ON.
                parse = int.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out num);
                result = CheckRange(num, OFF, ON);
                if (result == RES_NG || !parse)
                {
                    m_compileErr.SetErrInfo(
                        m_flowTaskData[taskIndex].FlowTaskID,
                        m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.AXIS_POUTALMCLR_STATE,
                        new object[0]);
                    return RES_NG;
                }
            }
            return result;
        }
        //---------------------------------------------------------------------
        //  Motion  出力軸状態確認 サーボON
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_Axis_pOutSvOn(int taskIndex, int stepIndex)
        {
            // Only the error code differs from the alarm-clear check. An immediate state in
            // Param[1] outside OFF..ON, or one that fails to parse, records AXIS_POUTSVON_STATE.
            int result = RES_OK;
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
            {
                bool parse;
                int num;
                parse = int.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out num);
                // OFF and ON are the bounds handed to CheckRange, so any integer between them
                // passes; for example 5 would pass only if ON were 5 or more.
                result = CheckRange(num, OFF, ON);
                if (result == RES_NG || !parse)
                {
                    m_compileErr.SetErrInfo(
                        m_flowTaskData[taskIndex].FlowTaskID,
                        m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.AXIS_POUTSVON_STATE,
                        new object[0]);
                    return RES_NG;
                }
            }
            return result;
        }
        //---------------------------------------------------------------------
        //  Motion  出力軸状態確認 動作一時停止
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_Axis_pOutBreak(int taskIndex, int stepIndex)
        {
            // The same OFF..ON test on an immediate Param[1], reported as AXIS_POUTBREAK_STATE.
            // Param[0] is not examined by this check.
            int result = RES_OK;
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
            {
                bool parse;
                int num;
                parse = int.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out num);
                result = CheckRange(num, OFF, ON);
                if (result == RES_NG || !parse)
                {
                    m_compileErr.SetErrInfo(
                        m_flowTaskData[taskIndex].FlowTaskID,
                        m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.AXIS_POUTBREAK_STATE,
                        new object[0]);
                    return RES_NG;
                }
            }
            return result;
        }
        //---------------------------------------------------------------------
        //  Motion  出力軸状態確認 デバイスクリア
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_Axis_pOutDevClr(int taskIndex, int stepIndex)
        {
            // The same OFF..ON test on an immediate Param[1], reported as AXIS_POUTDEVCLR_STATE on
            // a range or parse failure.
            int result = RES_OK;
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
            {
                bool parse;
                int num;
                parse = int.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out num);
                result = CheckRange(num, OFF, ON);
                if (result == RES_NG || !parse)
                {
                    m_compileErr.SetErrInfo(
                        m_flowTaskData[taskIndex].FlowTaskID,
                        m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.AXIS_POUTDEVCLR_STATE,
                        new object[0]);
                    return RES_NG;
                }
            }
            return result;
        }
        //---------------------------------------------------------------------
        //  Motion  入力軸状態確認 現在座標値読出し
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_Axis_pGetPos(int taskIndex, int stepIndex)
        {
            // Param[1] is forced to immediate and must be 0 or 1. Param[0] and any further
            // parameters are not examined here.
            int result = RES_OK;

            m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind =
                (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM;


            bool parse;
            int num;
            parse = int.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out num);
            // A value such as 2 fails this range and is reported as AXIS_PGETPOS_KIND. Text that
            // does not parse is reported the same way through the !parse flag.
            result = CheckRange(num, 0, 1);
            if (result == RES_NG || !parse)
            {
                m_compileErr.SetErrInfo(
                    m_flowTaskData[taskIndex].FlowTaskID,
                    m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                    CompileErrorInfo.COMPILE_ERROR.AXIS_PGETPOS_KIND,
                    new object[0]);
                return RES_NG;
            }

            return result;
        }
        //---------------------------------------------------------------------
        //  Motion  入力軸状態確認 軸ビジー
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_Axis_jBusy(int taskIndex, int stepIndex)
        {
            // The input-state checks from here on mirror the output-state ones. An immediate
            // Param[1] must be an integer from OFF to ON, and each method differs only in the
            // error code it records.
            int result = RES_OK;
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
            {
                bool parse;
                int num;
                parse = int.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out num);
                result = CheckRange(num, OFF, ON);
                if (result == RES_NG || !parse)
                {
                    m_compileErr.SetErrInfo(
                        m_flowTaskData[taskIndex].FlowTaskID,
                        m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.AXIS_JBUSY_STATE,
                        new object[0]);
                    return RES_NG;
                }
            }
            return result;
        }
        //---------------------------------------------------------------------
        //  Motion  入力軸状態確認 座標値比較
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_Axis_jPos(int taskIndex, int stepIndex)
        {
            // Three parameters are checked in order, returning at the first failure: the kind in
            // Param[1] (0 to 5), the counter selector in Param[2] (0 or 1), then the position in
            // Param[3].
            int result = RES_OK;

            m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind =
                (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM;

            bool parse;
            int num;
            parse = int.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out num);
            // The kind accepts six values, 0 through 5. A value of 6, or text that does not parse,
            // is reported as AXIS_JPOS_KIND.
            result = CheckRange(num, 0, 5);
            if (result == RES_NG || !parse)
            {
                m_compileErr.SetErrInfo(
                    m_flowTaskData[taskIndex].FlowTaskID,
                    m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                    CompileErrorInfo.COMPILE_ERROR.AXIS_JPOS_KIND,
                    new object[0]);
                return RES_NG;
            }

            // Param[2] is also forced to immediate. num is reused for it, but TryParse overwrites
            // num, so the kind's value never carries into this check.
            m_flowTaskData[taskIndex].Step[stepIndex].Param[2].DataKind =
                (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM;

            parse = int.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[2].DataVal, out num);
            result = CheckRange(num, 0, 1);
            if (result == RES_NG || !parse)
            {
                m_compileErr.SetErrInfo(
                    m_flowTaskData[taskIndex].FlowTaskID,
                    m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                    CompileErrorInfo.COMPILE_ERROR.AXIS_JPOS_CNTSEL,
                    new object[0]);
                return RES_NG;
            }

            // Only an immediate comparison position is bounded, to the 32-bit integer range. A
            // position of another data kind passes without a check.
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[3].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
            {
                double d;
                parse = this.ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[3].DataVal, out d);
                result = CheckRange(d, int.MinValue, int.MaxValue);
                if (result == RES_NG || !parse)
                {
                    m_compileErr.SetErrInfo(
                        m_flowTaskData[taskIndex].FlowTaskID,
                        m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.AXIS_JPOS_POS,
                        new object[0]);
                    return RES_NG;
                }
            }
            return result;
        }
        //---------------------------------------------------------------------
        //  Motion  入力軸状態確認 入力軸アラーム
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_Axis_jAlm(int taskIndex, int stepIndex)
        {
            // The same OFF..ON state test on an immediate Param[1], reported as AXIS_JALM_STATE.
            int result = RES_OK;
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
            {
                bool parse;
                int num;
                parse = int.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out num);
                result = CheckRange(num, OFF, ON);
                if (result == RES_NG || !parse)
                {
                    m_compileErr.SetErrInfo(
                        m_flowTaskData[taskIndex].FlowTaskID,
                        m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.AXIS_JALM_STATE,
                        new object[0]);
                    return RES_NG;
                }
            }
            return result;
        }
        //---------------------------------------------------------------------
        //  Motion  入力軸状態確認 リミットエラー(＋)
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_Axis_jELp(int taskIndex, int stepIndex)
        {
            // The same OFF..ON state test on an immediate Param[1], reported as AXIS_JELP_STATE.
            int result = RES_OK;
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
            {
                bool parse;
                int num;
                parse = int.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out num);
                result = CheckRange(num, OFF, ON);
                if (result == RES_NG || !parse)
                {
                    m_compileErr.SetErrInfo(
                        m_flowTaskData[taskIndex].FlowTaskID,
                        m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.AXIS_JELP_STATE,
                        new object[0]);
                    return RES_NG;
                }
            }
            return result;
        }
        //---------------------------------------------------------------------
        //  Motion  入力軸状態確認 リミットエラー(－)
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_Axis_jELm(int taskIndex, int stepIndex)
        {
            // The same OFF..ON state test on an immediate Param[1], reported as AXIS_JELM_STATE.
            int result = RES_OK;
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
            {
                bool parse;
                int num;
                parse = int.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out num);
                result = CheckRange(num, OFF, ON);
                if (result == RES_NG || !parse)
                {
                    m_compileErr.SetErrInfo(
                        m_flowTaskData[taskIndex].FlowTaskID,
                        m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.AXIS_JELM_STATE,
                        new object[0]);
                    return RES_NG;
                }
            }
            return result;
        }
        //---------------------------------------------------------------------
        //  Motion  入力軸状態確認 原点確認成立
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_Axis_jOrg(int taskIndex, int stepIndex)
        {
            // The same OFF..ON state test on an immediate Param[1], reported as AXIS_JORG_STATE.
            int result = RES_OK;
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
            {
                bool parse;
                int num;
                parse = int.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out num);
                result = CheckRange(num, OFF, ON);
                if (result == RES_NG || !parse)
                {
                    m_compileErr.SetErrInfo(
                        m_flowTaskData[taskIndex].FlowTaskID,
                        m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.AXIS_JORG_STATE,
                        new object[0]);
                    return RES_NG;
                }
            }
            return result;
        }
        //---------------------------------------------------------------------
        //  Motion  入力軸状態確認 入力軸入力
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_Axis_jInp(int taskIndex, int stepIndex)
        {
            // The same OFF..ON state test on an immediate Param[1], reported as AXIS_JINP_STATE.
            int result = RES_OK;
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
            {
                bool parse;
                int num;
                parse = int.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out num);
                result = CheckRange(num, OFF, ON);
                if (result == RES_NG || !parse)
                {
                    m_compileErr.SetErrInfo(
                        m_flowTaskData[taskIndex].FlowTaskID,
                        m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.AXIS_JINP_STATE,
                        new object[0]);
                    return RES_NG;
                }
            }
            return result;
        }
        //---------------------------------------------------------------------
        //  Motion  入力軸状態確認 アラームクリア
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_Axis_jAlmClr(int taskIndex, int stepIndex)
        {
            // The same OFF..ON state test on an immediate Param[1], reported as
            // AXIS_JALMCLR_STATE.
            int result = RES_OK;
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
            {
                bool parse;
                int num;
                parse = int.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out num);
                result = CheckRange(num, OFF, ON);
                if (result == RES_NG || !parse)
                {
                    m_compileErr.SetErrInfo(
                        m_flowTaskData[taskIndex].FlowTaskID,
                        m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.AXIS_JALMCLR_STATE,
                        new object[0]);
                    return RES_NG;
                }
            }
            return result;
        }
        //---------------------------------------------------------------------
        //  Motion  入力軸状態確認 サーボＯＮ状態
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_Axis_jSvOn(int taskIndex, int stepIndex)
        {
            // The same OFF..ON state test on an immediate Param[1], reported as AXIS_JSVON_STATE.
            int result = RES_OK;
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
            {
                bool parse;
                int num;
                parse = int.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out num);
                result = CheckRange(num, OFF, ON);
                if (result == RES_NG || !parse)
                {
                    m_compileErr.SetErrInfo(
                        m_flowTaskData[taskIndex].FlowTaskID,
                        m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.AXIS_JSVON_STATE,
                        new object[0]);
                    return RES_NG;
                }
            }
            return result;
        }
        //---------------------------------------------------------------------
        //  Motion  入力軸状態確認 動作一時停止
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_Axis_jBreak(int taskIndex, int stepIndex)
        {
            // The same OFF..ON state test on an immediate Param[1], reported as AXIS_JBREAK_STATE.
            int result = RES_OK;
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
            {
                bool parse;
                int num;
                parse = int.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out num);
                result = CheckRange(num, OFF, ON);
                if (result == RES_NG || !parse)
                {
                    m_compileErr.SetErrInfo(
                        m_flowTaskData[taskIndex].FlowTaskID,
                        m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.AXIS_JBREAK_STATE,
                        new object[0]);
                    return RES_NG;
                }
            }
            return result;
        }
        //---------------------------------------------------------------------
        //  Motion  入力軸状態確認 デバイスクリア
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_Axis_jDevClr(int taskIndex, int stepIndex)
        {
            // The same OFF..ON state test on an immediate Param[1], reported as
            // AXIS_JDEVCLR_STATE.
            int result = RES_OK;
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
            {
                bool parse;
                int num;
                parse = int.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out num);
                result = CheckRange(num, OFF, ON);
                if (result == RES_NG || !parse)
                {
                    m_compileErr.SetErrInfo(
                        m_flowTaskData[taskIndex].FlowTaskID,
                        m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.AXIS_JDEVCLR_STATE,
                        new object[0]);
                    return RES_NG;
                }
            }
            return result;
        }
        //---------------------------------------------------------------------
        //  Motion  入力軸状態確認 原点確認・開始
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_Axis_jOrgIng(int taskIndex, int stepIndex)
        {
            // The same OFF..ON state test on an immediate Param[1]. A parse or range failure
            // records an error and returns RES_NG.
            int result = RES_OK;
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
            {
                bool parse;
                int num;
                parse = int.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out num);
                result = CheckRange(num, OFF, ON);
                if (result == RES_NG || !parse)
                {
                    m_compileErr.SetErrInfo(
                        m_flowTaskData[taskIndex].FlowTaskID,
                        m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.AXIS_JDEVCLR_STATE,
                        new object[0]);
                    return RES_NG;
                }
            }
            return result;
        }
        //---------------------------------------------------------------------
        //  AD
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_AD(int taskIndex, int stepIndex)
        {
            // Routes an AD step to its check by PartsNo. Part numbers other than the three listed
            // fall to default and get no parameter check from this method.
            int result = RES_OK;
            switch ((NX_Fit_Lib.Data.StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo)
            {
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_AD_PRESET:
                    CheckFlowStepParam_AD_pADPreset(taskIndex, stepIndex);
                    break;
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_GET_AD_VAL:
                    CheckFlowStepParam_AD_pGetADVal(taskIndex, stepIndex);
                    break;
                case NX_Fit_Lib.Data.StepData.PARTS_NO.J_AD_VAL:
                    CheckFlowStepParam_AD_jADVal(taskIndex, stepIndex);
                    break;
                default:
                    break;
            }
            return result;
        }
        //---------------------------------------------------------------------
        //  AD 変換開始指定
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_AD_pADPreset(int taskIndex, int stepIndex)
        {
            // The channel named by Param[0] is resolved first against AD boards and, if none
            // matches, against AD2 boards. The preset in Param[1] is then checked against that
            // channel's limits.
            int result = RES_OK;
            bool parse;
            double param;
            // The lookup works on a fresh TypeBase that carries only Param[0]'s DataVal, so the
            // step's own parameter object is not the one SearchParam fills in.
            NX_Fit_Lib.Data.TypeBase baseDev = new NX_Fit_Lib.Data.TypeBase();
            DEVICE_SEL nextSel = DEVICE_SEL.NONE;
            baseDev.DataVal = m_flowTaskData[taskIndex].Step[stepIndex].Param[0].DataVal;
            SearchParam(ref baseDev, ref nextSel, DEVICE_SEL.AD_BOARD);
          
            if (0 < baseDev.UnitID)
            {
                NX2K_Project_Navigator.BoardInformation.ADBoardData boardData =
           (NX2K_Project_Navigator.BoardInformation.ADBoardData)this.m_cmplInitData.UnitData[(baseDev.UnitID - 1)].ExtBoard[(baseDev.BoardID - 1)];
                // DataNo picks the channel within the board, so Max and Min are per channel. With
                // a channel min of -10 and max of 10, a preset of 5 passes and 12 fails.
                double max = boardData.Max[(int)baseDev.DataNo];
                double min = boardData.Min[(int)baseDev.DataNo];
                // A preset that is not immediate is not range-checked, but the board lookup above
                // still has to succeed for the step to pass.
                if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
                {
                    parse = this.ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal,out param);
                    result = CheckRange(param, min, max);
                    if (result == RES_NG || !parse)
                    {
                        m_compileErr.SetErrInfo(
                            m_flowTaskData[taskIndex].FlowTaskID,
                            m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                            CompileErrorInfo.COMPILE_ERROR.AD_PPRESET_VAL,
                            new object[0]);
                        return RES_NG;
                    }
                }
            }
            else
            {
                // The same baseDev and nextSel are searched again, this time with AD2_BOARD.
                // UNIT_ASSIGN is recorded only if this second search also yields no unit.
                SearchParam(ref baseDev, ref nextSel, DEVICE_SEL.AD2_BOARD);
                if (0 < baseDev.UnitID)
                {
                    // The AD2 path repeats the AD path, reading its limits from AD2BoardData and
                    // reporting the same AD_PPRESET_VAL code.
                    NX2K_Project_Navigator.BoardInformation.AD2BoardData boardData =
               (NX2K_Project_Navigator.BoardInformation.AD2BoardData)this.m_cmplInitData.UnitData[(baseDev.UnitID - 1)].ExtBoard[(baseDev.BoardID - 1)];
                    double max = boardData.Max[(int)baseDev.DataNo];
                    double min = boardData.Min[(int)baseDev.DataNo];
                    if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
                    {
                        parse = this.ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out param);
                        result = CheckRange(param, min, max);
                        if (result == RES_NG || !parse)
                        {
                            m_compileErr.SetErrInfo(
                                m_flowTaskData[taskIndex].FlowTaskID,
                                m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                                CompileErrorInfo.COMPILE_ERROR.AD_PPRESET_VAL,
                                new object[0]);
                            return RES_NG;
                        }
                    }
                }
                else
                {
                    // Neither board type matched the channel, so the step is reported as
                    // unassigned and the preset is never examined.
                    m_compileErr.SetErrInfo(
                        m_flowTaskData[taskIndex].FlowTaskID,
                        m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.UNIT_ASSIGN,
                        new object[0]);
                    return RES_NG;
                }

            }
            return result;
        }
        //---------------------------------------------------------------------
        //  AD 入力データ転送
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_AD_pGetADVal(int taskIndex, int stepIndex)
        {
            int result = RES_OK;
            return result;
        }
        //---------------------------------------------------------------------
        //  その他  AD入力値比較
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_AD_jADVal(int taskIndex, int stepIndex)
        {
            // Resolves the channel as the AD preset check does, trying AD then AD2 boards. It then
            // validates the comparison kind in Param[1] and the threshold in Param[2].
            int result = RES_OK;
            bool parse;
            int num;
            double param;

            NX_Fit_Lib.Data.TypeBase baseDev = new NX_Fit_Lib.Data.TypeBase();
            DEVICE_SEL nextSel = DEVICE_SEL.NONE;
            baseDev.DataVal = m_flowTaskData[taskIndex].Step[stepIndex].Param[0].DataVal;
            SearchParam(ref baseDev, ref nextSel, DEVICE_SEL.AD_BOARD);
            // The AD2 search runs only when the AD search left UnitID at exactly 0.
            if (baseDev.UnitID == 0)
            {
                SearchParam(ref baseDev, ref nextSel, DEVICE_SEL.AD2_BOARD);
            }
            if (0 < baseDev.UnitID)
            {
                // Reading the board as BaseADBoardData lets one block handle a board found by
                // either search.
                NX2K_Project_Navigator.BoardInformation.BaseADBoardData boardData =
                    (NX2K_Project_Navigator.BoardInformation.BaseADBoardData)this.m_cmplInitData.UnitData[(baseDev.UnitID - 1)].ExtBoard[(baseDev.BoardID - 1)];
                double max = boardData.Max[(int)baseDev.DataNo];
                double min = boardData.Min[(int)baseDev.DataNo];
                // The comparison kind is forced immediate and must be 0 to 5, the same span as the
                // axis position comparison.
                m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind = (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM;
                parse = int.TryParse(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out num);
                result = CheckRange(num, 0, 5);
                if (result == RES_NG || !parse)
                {
                    m_compileErr.SetErrInfo(
                        m_flowTaskData[taskIndex].FlowTaskID,
                        m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.AD_JADVAL_KIND,
                        new object[0]);
                    return RES_NG;
                }
                // The threshold is checked against the channel's Min and Max only when it is
                // immediate. With limits of 0 and 4095, a threshold of 5000 fails with
                // AD_JADVAL_VAL.
                if (m_flowTaskData[taskIndex].Step[stepIndex].Param[2].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
                {
                    parse = this.ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[2].DataVal, out param);
                    result = CheckRange(param, min, max);
                    if (result == RES_NG || !parse)
                    {
                        m_compileErr.SetErrInfo(
                            m_flowTaskData[taskIndex].FlowTaskID,
                            m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                            CompileErrorInfo.COMPILE_ERROR.AD_JADVAL_VAL,
                            new object[0]);
                        return RES_NG;
                    }
                }
            }
            else
            {
                // When no board matches, neither the kind nor the threshold is examined.
                // UNIT_ASSIGN is recorded and the method stops.
                m_compileErr.SetErrInfo(
                    m_flowTaskData[taskIndex].FlowTaskID,
                    m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                    CompileErrorInfo.COMPILE_ERROR.UNIT_ASSIGN,
                    new object[0]);
                return RES_NG;
            }
            return result;
        }
        //---------------------------------------------------------------------
        //  DA
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_DA(int taskIndex, int stepIndex)
        {
            // Routes a DA step by PartsNo to one of four checks. Other part numbers fall through
            // to default and are not checked here.
            int result = RES_OK;
            switch ((NX_Fit_Lib.Data.StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo)
            {
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_OUT_DA:
                    CheckFlowStepParam_DA_pOutDA(taskIndex, stepIndex);
                    break;
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_SLOPE_DA:
                    CheckFlowStepParam_DA_pSlopwDA(taskIndex, stepIndex);
                    break;
                case NX_Fit_Lib.Data.StepData.PARTS_NO.P_GET_DA_VAL:
                    CheckFlowStepParam_DA_pGetDAVal(taskIndex, stepIndex);
                    break;
                case NX_Fit_Lib.Data.StepData.PARTS_NO.J_DA_VAL:
                    CheckFlowStepParam_DA_jDAVal(taskIndex, stepIndex);
                    break;
                default:
                    break;
            }
            return result;
        }
        //---------------------------------------------------------------------
        //  DA DA出力指定
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_DA_pOutDA(int taskIndex, int stepIndex)
        {
            // Unlike the AD checks there is no second board type. The channel in Param[0] must
            // resolve to a DA board, otherwise the step is reported as UNIT_ASSIGN.
            int result = RES_OK;
            bool parse;
            double num;
            NX_Fit_Lib.Data.TypeBase baseDev = new NX_Fit_Lib.Data.TypeBase();
            DEVICE_SEL nextSel = DEVICE_SEL.NONE;
            baseDev.DataVal = m_flowTaskData[taskIndex].Step[stepIndex].Param[0].DataVal;
            SearchParam(ref baseDev, ref nextSel, DEVICE_SEL.DA_BOARD);

            if (0 < baseDev.UnitID)
            {
                NX2K_Project_Navigator.BoardInformation.DABoardData boardData =
           (NX2K_Project_Navigator.BoardInformation.DABoardData)this.m_cmplInitData.UnitData[(baseDev.UnitID - 1)].ExtBoard[(baseDev.BoardID - 1)];
                // Per-channel limits indexed by DataNo bound the output value in Param[1]; for
                // example, with limits of 0 and 10, an immediate value of 11 records
                // DA_POUTDA_VAL.
                double max = boardData.Max[(int)baseDev.DataNo];
                double min = boardData.Min[(int)baseDev.DataNo];
                if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
                {
                    parse = this.ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out num);
                    result = CheckRange(num, min, max);
                    if (result == RES_NG || !parse)
                    {
                        m_compileErr.SetErrInfo(
                            m_flowTaskData[taskIndex].FlowTaskID,
                            m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                            CompileErrorInfo.COMPILE_ERROR.DA_POUTDA_VAL,
                            new object[0]);
                        return RES_NG;
                    }
                }
            }
            else
            {
                m_compileErr.SetErrInfo(
                    m_flowTaskData[taskIndex].FlowTaskID,
                    m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                    CompileErrorInfo.COMPILE_ERROR.UNIT_ASSIGN,
                    new object[0]);
                return RES_NG;
            }
            return result;
        }
        //---------------------------------------------------------------------
        //  DA 変換スロープ出力指定
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_DA_pSlopwDA(int taskIndex, int stepIndex)
        {
            // No board lookup is done here. The value in Param[1] and the time in Param[2] are
            // each checked against 0 to int.MaxValue, and each only when it is immediate.
            int result = RES_OK;
            bool parse;
            double num;
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
            {
                parse = this.ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out num);
                // The value is converted as a double, so -1 or 3000000000 fails this bound and is
                // reported as DA_PSLOP_VAL.
                result = CheckRange(num, 0, int.MaxValue);
                if (result == RES_NG || !parse)
                {
                    m_compileErr.SetErrInfo(
                        m_flowTaskData[taskIndex].FlowTaskID,
                        m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.DA_PSLOP_VAL,
                        new object[0]);
                    return RES_NG;
                }
            }

            // The time is checked whether or not the value was immediate, since the two blocks are
            // independent. A negative time records DA_PSLOP_TIME.
            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[2].DataKind == (byte)NX_Fit_Lib.Data.TypeBase.DATA_KIND.IMM)
            {
                parse = this.ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[2].DataVal, out num);
                result = CheckRange(num, 0, int.MaxValue);
                if (result == RES_NG || !parse)
                {
                    m_compileErr.SetErrInfo(
                        m_flowTaskData[taskIndex].FlowTaskID,
                        m_flowTaskData[taskIndex].Step[stepIndex].StepID,
                        CompileErrorInfo.COMPILE_ERROR.DA_PSLOP_TIME,
                        new object[0]);
                    return RES_NG;
                }
            }
            return result;
        }

        //---------------------------------------------------------------------
        //  AD DA出力実効値読込み
        //---------------------------------------------------------------------
        private int CheckFlowStepParam_DA_pGetDAVal(int taskIndex, int stepIndex)
        {
            int result = RES_OK;
            return result;
        }
    }
} 
