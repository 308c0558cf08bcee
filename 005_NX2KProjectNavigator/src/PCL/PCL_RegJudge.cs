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

        public enum ERROR_CODE
        {
            OK = 0,
            RMG,    // 出力分解能
            MinSp,  // 最低規制速度
            FL,     // 初速度
            FH,     // 上限速度
            UDR     // 加減速時間
        }
        /// <summary>
        /// This is static shared state. It holds the result of the last Judge call only, and
        /// concurrent calls overwrite each other.
        /// </summary>
        private static ERROR_CODE m_errorCode = ERROR_CODE.OK;
        public static ERROR_CODE ErrorCode
        {
            get { return m_errorCode; }
        }

        public static Boolean   Judge(PARAM param, REG reg)
        {
            Boolean ret = false;

            // エラーコードをリセット
            m_errorCode = ERROR_CODE.OK;

            // Casting to ushort drops the fraction, and negative, NaN or oversized values do not
            // map to their magnitude. The range check applies only to the truncated value.
            if( (ushort)reg.RMG < 1 || 4095 < (ushort)reg.RMG )
            {
                m_errorCode = ERROR_CODE.RMG;
            }
            else if (param.FL < param.MinSp || param.FH < param.MinSp)
            {
                m_errorCode = ERROR_CODE.MinSp;
            }
            else if( (ushort)reg.RFL < 1 || 16383 < (ushort)reg.RFL )
            {
                m_errorCode = ERROR_CODE.FL;
            }
            else if( (ushort)reg.RFH < 1 || 16383 < (ushort)reg.RFH )
            {
                m_errorCode = ERROR_CODE.FH;
            }
            else if( (ushort)reg.RUR < 1 || 16383 < (ushort)reg.RUR )
            {
                m_errorCode = ERROR_CODE.UDR;
            }
            else if( (ushort)reg.RDR < 1 || 16383 < (ushort)reg.RDR )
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
