/*
 * Converts speed, resolution and time settings to register values and back, using public static
 * fields as state shared between calls. Calc_RMG stores RMG from R and MaxSp, and Calc_MinSp then
 * reads that RMG, so these must run in that order. Calc_RMG_Min and Calc_MaxSp work in reverse,
 * and the other methods take arguments but still overwrite their matching field.
 */
namespace PCL
{
    /// <summary>
    /// P4EX 速度レジスタ導出計算クラス
    /// </summary>
    public class PCL_RegCalc
    {
        // 入力分解能
        public static double R;

        // 指令パルス周波数[pps]
        public static double FL;
        public static double FH;

        public static double UDM;                   // 演算クロック数
        public static double UR;                    // 加速時間[mS]
        public static double DR;                    // 減速時間[mS]

        // レジスタ設定値（10進数表記）
        public static double RMG;                   // 出力分解能
        public static double RFL;                   // 初速度
        public static double RFH;                   // 最高速度
        public static double RUR;                   // 加速時間
        public static double RDR;                   // 減速時間

        public static double MinSp;                 // 最低規制速度
        public static double MaxSp;                 // 最大規制速度

        /// <summary>
        /// 最大出力分解能算出
        /// </summary>
        /// <returns></returns>
        public static double Calc_RMG()
        {
            RMG = 9.8298e+06 / (MaxSp / R) * 2.0 - 1.0;
            return RMG;
        }
        
        public static double Calc_MinSp()
        {
            // 1.96608e+07 / 16384 is 1200, so this is 1200 / (RMG + 1) * R; RMG 1199 with R 0.001
            // gives 0.001.
            MinSp = 1.96608e+07 / ((RMG + 1.0) * 16384.0) * R;
            return MinSp;
        }

        public static double Calc_RFL(double fl, double r, double rmg)
        {
            double regMax = 16384.0;
            double clock = 1.96608e+07;
            // Equals fl / r * (rmg + 1) / 1200; fl 1000, r 0.001 and rmg 2 give 1e6 * 3 / 1200 =
            // 2500.
            RFL = fl / r * (rmg + 1.0) * (regMax / clock);
            return RFL;
        }

        public static double Calc_RFH(double fh, double r, double rmg)
        {
            double regMax = 16384.0;
            double clock = 1.96608e+07;
            RFH = fh / r * (rmg + 1.0) * (regMax / clock);
            return RFH;
        }

        public static double Calc_RUR(double ur, double udm, double rfh, double rfl)
        {
            // When rfh equals rfl, the divisor is zero and the double result is infinity or NaN
            // rather than an exception; Judge rejects both.
            RUR = ur / 1000 * 1.96608e+7 / (udm * (rfh - rfl)) - 1;
            return RUR;
        }

        public static double Calc_RDR(double dr, double udm, double rfh, double rfl)
        {
            RDR = dr / 1000 * 1.96608e+7 / (udm * (rfh - rfl)) - 1;
            return RDR;
        }

        public static double Calc_RMG_Min()
        {
            RMG = 1.96608e+07 * R / (MinSp * 16384.0) - 1.0;
            return RMG;
        }

        /// レジスタ演算値から最大周波数規制計算
        public static double Calc_MaxSp()
        {
            MaxSp = 9.8298e+06 * R * 2.0 / (RMG + 1.0);
            return MaxSp;
        }
    }
}
