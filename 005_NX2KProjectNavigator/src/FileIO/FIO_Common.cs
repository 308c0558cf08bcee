namespace NX2K_Project_Navigator.FileIO
{
    /// <summary>
    /// フロータスクのファイル出力で使う定数
    /// </summary>
    public static class FIO_Common
    {
        /// <summary>
        /// タスク種類（0:通常 1:非常停止 2:サブルーチン）
        /// </summary>
        public enum FLOWTASK_KIND
        {
            EMA = 1,        // 非常停止タスク
        }

        /// <summary>
        /// 非常停止時動作（0:停止 1:継続）
        /// </summary>
        public enum EMERGENCY_INIT_STATE
        {
            EMERGENCY = 1,  // 非常停止中も動作する
        }
    }
}
