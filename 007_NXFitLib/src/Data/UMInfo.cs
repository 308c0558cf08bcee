/*
 * Fixes the UM address ranges for up to 25 units and splits a flat address into a unit number plus
 * that unit's own address. Volatile addresses 1 to 1000000 are cut into blocks of 40000, and
 * non-volatile addresses 1000001 to 1250000 into blocks of 10000, so each range spans exactly 25
 * units.
 */
namespace NX_Fit_Lib.Data
{
  /// <summary>
  /// UMボリューム情報
  /// </summary>
  public static class UMInfo
  {
    #region Fitでアクセスするコントローラ数
    public const uint UNIT_NUM_MAX = 25;
    #endregion

    #region 1ユニットのボリュームUMの容量
    public const uint VOLAUM_MIN_ADRS_FIT = 1;
    public const uint VOLAUM_MAX_ADRS_FIT = 1000000;

    public const uint VOLAUM_MIN_ADRS_NX2K = 1;
    public const uint VOLAUM_MAX_ADRS_NX2K = 40000;

    public const uint VOLAUM_UNIT_NUM_OF_MEM = 40000;

    #endregion

    #region 1ユニットのNVUMの容量
    public const uint NONVOLA_UM_MIN_ADRS_FIT = 1000001;
    public const uint NONVOLA_UM_MAX_ADRS_FIT = 1250000;

    public const uint NONVOLA_UM_MIN_ADRS_NX2K = 40001;
    public const uint NONVOLA_UM_MAX_ADRS_NX2K = 50000;

    public const uint NONVOLA_UM_UNIT_NUM_OF_MEM = 10000;

    #endregion

    #region Fitから各コントローラのUMへのアクセス
    public static bool GetUMAdrsOnNX2K(uint FitUmAdrs, out uint UnitID, out uint Nx2kUmAdrs)
    {
      // Both out values are always assigned, and a false return leaves both at 0.
      if (VOLAUM_MIN_ADRS_FIT <= FitUmAdrs && FitUmAdrs <= VOLAUM_MAX_ADRS_FIT)
      {
        // Volatile UM
        uint num_of_mem = VOLAUM_UNIT_NUM_OF_MEM;
        // Ceiling division numbers units from 1: 40000 is in unit 1 and 40001 is in unit 2.
        UnitID = (FitUmAdrs + num_of_mem - 1) / num_of_mem;

        uint max = VOLAUM_MAX_ADRS_NX2K;

        // A remainder of 0 is the last slot of a block, so 80000 gives unit 2, address 40000,
        // while 40001 gives unit 2, address 1.
        Nx2kUmAdrs = (FitUmAdrs % num_of_mem) == 0 ? max : FitUmAdrs % num_of_mem;
        return true;
      }
      else if (NONVOLA_UM_MIN_ADRS_FIT <= FitUmAdrs && FitUmAdrs <= NONVOLA_UM_MAX_ADRS_FIT)
      {
        // Non-Volatile UM

        uint FitAdrs = FitUmAdrs - VOLAUM_MAX_ADRS_FIT;

        uint num_of_mem = NONVOLA_UM_UNIT_NUM_OF_MEM;
        UnitID = (FitAdrs + num_of_mem - 1) / num_of_mem;

        uint addr = NONVOLA_UM_MIN_ADRS_NX2K;
        uint max = NONVOLA_UM_MAX_ADRS_NX2K;

        // The result is shifted into 40001 to 50000. For example, 1010001 gives FitAdrs 10001,
        // unit 2, address 40001, and 1020000 gives unit 2, address 50000.
        Nx2kUmAdrs = (FitAdrs % num_of_mem) == 0 ? max : FitAdrs % num_of_mem + addr - 1;
        return true;
      }
      else
      {
        // 出力対象外
        UnitID = 0;
        Nx2kUmAdrs = 0;
        return false;
      }
    }

    #endregion
  }
}
