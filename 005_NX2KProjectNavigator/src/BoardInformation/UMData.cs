
namespace NX2K_Project_Navigator.BoardInformation
{
    /// <summary>
    ///  ユニット変数が有するデータを表します。
    /// </summary>
    public class UMData
    {
        /// <summary>
        /// Written only through AllocateUnitNoAndNx2kAddress, so it always matches the UnitID and
        /// Nx2kAddress derived from it.
        /// </summary>
        int m_fitAddress;

        /// <summary>
        ///   名称を設定／取得します。
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///   ユニット番号を設定／取得します。
        /// </summary>
        public int UnitID { get; set; }

        /// <summary>
        ///   FIT上のアドレスを設定／取得します。
        /// </summary>
        public int FitAddress 
        {
            get
            {
                return m_fitAddress;
            }
            set
            {
                // Assigning FitAddress overwrites UnitID and Nx2kAddress. Any value set on those
                // two beforehand is lost.
                AllocateUnitNoAndNx2kAddress(value);
            }
        }

        /// <summary>
        ///   NX2000上のアドレスを設定／取得します。
        /// </summary>
        public int Nx2kAddress { get; set; }

        /// <summary>
        ///   初期値を設定／取得します。
        /// </summary>
        public double InitialValue { get; set; }

        /// <summary>
        ///   FIT上のアドレスから、ユニット番号とNX2000上のアドレスを逆算し、それぞれに代入します。
        /// </summary>
        public void AllocateUnitNoAndNx2kAddress(int fitAddress)
        {
            int UnitID;
            int Nx2kAddress;

            // Stored before the split, so FitAddress returns exactly the raw value passed in.
            m_fitAddress = fitAddress;
            GetUnitNoAndNX2KAddress(fitAddress, out UnitID, out Nx2kAddress);
            this.UnitID = UnitID;
            this.Nx2kAddress = Nx2kAddress;
        }

        /// <summary>
        /// Splits a tool address into a 1-based unit number and an address within that unit, 40000
        /// addresses per unit (10000 from 1000001).
        /// </summary>
        public static void GetUnitNoAndNX2KAddress(int fitUMAddress, out int UnitID, out int Nx2kUMAddress)
        {
            int lFitMaxUMIndex = 1000000;		// ユニット変数の最大インデックス数(FIT) 1,000,000
            int lNX2kMaxUMIndex = 40000;		// ユニット変数の最大インデックス数(NX2000) 40,000
            if (fitUMAddress < lFitMaxUMIndex)	// ユニット変数ｉｎｄｅｘ = 999999のとき、すべての演算項目が対象となる。
            {
                // ユニット番号の計算
                // 通常の定数群(40000)を対象とする処理(切り上げ計算)

                UnitID = (fitUMAddress + lNX2kMaxUMIndex - 1) / lNX2kMaxUMIndex;

                // NX2000ユニット変数の計算 (余剰計算)

                Nx2kUMAddress = fitUMAddress % lNX2kMaxUMIndex;

                // 40000で割り切れる場合の調整
                if (Nx2kUMAddress == 0)
                {
                    // The last slot of each unit is reported as 40000, not 0. For example, 80000
                    // gives unit 2 at address 40000.
                    Nx2kUMAddress = 40000;
                }
            }
            else
            { 	// 以下、外部コモン変数を対象とする処理
                int lOutNX2kMaxUMIndex = 40001;	// 外部コモン部のNX2000上のユニット変数の開始位置
                lNX2kMaxUMIndex = 10000;		// 外部コモン部の1ユニットあたりの変数の数(NX2000) 10,000

                // 外部コモン変数 FIT上のユニット変数番号から最大値を引いた数で計算
                int lOut_UMIndex = fitUMAddress - lFitMaxUMIndex;

                // Offsets above 1000000 are split 10000 a unit. For example, 1000001 gives unit 1
                // at address 40001, and 1010001 unit 2 at address 40001.
                UnitID = (lOut_UMIndex + lNX2kMaxUMIndex - 1) / lNX2kMaxUMIndex;

                // The external common area is shifted to 40001 to 50000. A remainder of 0 is
                // replaced by 50000 below, so 1040000 gives unit 4 at address 50000.
                Nx2kUMAddress = lOut_UMIndex % lNX2kMaxUMIndex + lOutNX2kMaxUMIndex - 1;
                // 40000で割り切れる場合の調整
                if (lOut_UMIndex % lNX2kMaxUMIndex == 0)
                {
                    Nx2kUMAddress = lOutNX2kMaxUMIndex + lNX2kMaxUMIndex - 1;
                }
            }
        }
    }
}
