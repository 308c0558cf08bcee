using NX_Fit_Lib.Data;

namespace NX2K_Project_Navigator
{
    /// <summary>
    /// コンパイラ内で使う定数
    /// </summary>
    public partial class Compiler
    {
        /// <summary>
        /// チェック処理の戻り値（1:正常終了, 0:異常）
        /// </summary>
        private static class Result
        {
            public const int SUCCESS = 1;
            public const int ERROR = 0;
        }

        private const int RES_OK = Result.SUCCESS;
        private const int RES_NG = Result.ERROR;

        private const int ON = 1;
        private const int OFF = 0;

        /// <summary>
        /// パラメータ・転送データの種類
        /// </summary>
        private enum DATA_KIND
        {
            CONSTANT = TypeBase.DATA_KIND.IMM,              // 定数
            CONST = TypeBase.DATA_KIND.IMM,                 // 定数（転送データ種別）
            STRING = TypeBase.DATA_KIND.IMM_STR,            // 文字列定数
            INTEGER = TypeBase.DATA_KIND_L.DATA_KIND_L_INT32,   // 整数（ボードデータ番号）
            SH = TypeBase.DATA_KIND.NONE,                   // データなし
            UT = TypeBase.DATA_KIND.GET,                    // ユーザタイマ
            TASK = TypeBase.DATA_KIND.GET,                  // タスク
        }

        /// <summary>
        /// UM/USM/UT 情報の PartsInfo の並び
        /// </summary>
        private enum UT_STEP_DATA
        {
            CPU_NO,         // ユニットID
            TASK_NO,        // タスク番号
            STEP_NO,        // ステップ番号
            PARAM_NO,       // 引数番号
        }
    }
}
