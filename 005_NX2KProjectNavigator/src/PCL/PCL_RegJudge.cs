/*
 * Checks a set of computed register values against their allowed ranges. The first check that
 * fails is reported through the static ErrorCode. Each Judge call resets it, and it keeps that
 * result until the next call.
 */
using System;

namespace PCL
{
    /// <summary>
    /// P4 EX 速度レジスタ導出 レジスタ値確認クラス
    /// </summary>
    public class PCL_RegJudge
    {
        public struct PARAM
        {
            public double MaxSpd;
            public double MinSp;
            public double R;
            public double FL;
            public double FH;
            public int UR;
            public int DR;
            public int UDM;
        }

        public struct REG
        {
            public double RMG;
            public double MinSp;
            public double RFL;
            public double RFH;
            public double RUR;
            public double RDR;
        }

        /// <summary>
        /// RUR and RDR failures share the UDR code, so the code alone does not say which of the two
        /// times was out of range.
        /// </summary>
        public enum ERROR_CODE
        {
            OK = 0,
            RMG,    // 出力分解能
            MinSp,  // 最低規制速度
            FL,     // 初速度
            FH,     // 上限速度
            UDR     // 加減速時間
        }
        private static ERROR_CODE m_errorCode = ERROR_CODE.OK;
        public static ERROR_CODE ErrorCode
        {
            get { return m_errorCode; }
        }

        /// <summary>
        /// Checks run in a fixed order (RMG, speeds against MinSp, RFL, RFH, RUR, RDR) and stop at
        /// the first failure, returning true only if all pass; RMG 0.9 truncates to 0 and fails,
        /// while 4095.7 passes as 4095.
        /// </summary>
        public static Boolean   Judge(PARAM param, REG reg)
        {
            Boolean ret = false;

            // エラーコードをリセット
            m_errorCode = ERROR_CODE.OK;

            // The fraction is dropped before the range check, and NaN values are out of range.
            // The range check applies only to the truncated value.
            if( !(1 <= Math.Truncate(reg.RMG) && Math.Truncate(reg.RMG) <= 4095) )
            {
                m_errorCode = ERROR_CODE.RMG;
            }
            else if (param.FL < param.MinSp || param.FH < param.MinSp)
            {
                m_errorCode = ERROR_CODE.MinSp;
            }
            else if( !(1 <= Math.Truncate(reg.RFL) && Math.Truncate(reg.RFL) <= 16383) )
            {
                m_errorCode = ERROR_CODE.FL;
            }
            else if( !(1 <= Math.Truncate(reg.RFH) && Math.Truncate(reg.RFH) <= 16383) )
            {
                m_errorCode = ERROR_CODE.FH;
            }
            else if( !(1 <= Math.Truncate(reg.RUR) && Math.Truncate(reg.RUR) <= 16383) )
            {
                m_errorCode = ERROR_CODE.UDR;
            }
            else if( !(1 <= Math.Truncate(reg.RDR) && Math.Truncate(reg.RDR) <= 16383) )
            {
                m_errorCode = ERROR_CODE.UDR;
            }
            else
            {
                ret = true;
            }
            return ret;
        }
    }
}
