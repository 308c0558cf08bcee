namespace NX2K_Project_Navigator.BoardInformation
{
    /// <summary>
    /// UM番号からユニットIDを求める規則（ユニットあたりのUM数）
    /// </summary>
    public enum UMNO_FLOM_RULE
    {
        BOARD_NO = (int)NX_Fit_Lib.Data.UMInfo.VOLAUM_UNIT_NUM_OF_MEM,
    }

    /// <summary>
    /// UT番号からユニットIDを求める規則（ユニットあたりのUT数）
    /// </summary>
    public enum UTNO_FLOM_RULE
    {
        BOARD_NO = NX2KLibrary.UT_NUMBER_PER_UNIT,
    }

    /// <summary>
    /// 終了事象のステップ指定種類
    /// </summary>
    public enum STEP_SPECIFY_TYPE
    {
        NEXT = 0,       // 次のステップ
        EXE = 1,        // 実行
        JUMP_CPU = 2,   // 他ユニットへのジャンプ
    }

    /// <summary>
    /// 終了事象データ（StepSpecifySt と同じ並び）のバイト位置
    /// </summary>
    public enum ENDEVENT_DATA
    {
        UNIT_ID = 1,
        BOARD_ID = 2,
        RESERVE_DATA = 3,
        FLOW_ID_FIRST = 4,
        FLOW_ID_SECOND = 5,
        STEP_ID_FIRST = 6,
        STEP_ID_SECOND = 7,
    }

    /// <summary>
    /// パラメータデータ（TypeBaseSt と同じ並び）のバイト位置
    /// </summary>
    public enum PARAM
    {
        DATA_KIND = 0,
        UNIT_ID = 1,
        BOARD_ID = 2,
        RESERVE = 3,
        DATA_NO = 8,
    }

    /// <summary>
    /// データサイズ
    /// </summary>
    public enum SIZE
    {
        PARAM = 16,
    }
}
