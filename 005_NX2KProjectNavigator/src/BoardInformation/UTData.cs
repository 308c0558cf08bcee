
/*
 * Holds only the name of a user task, exposed through a plain property.
 */
namespace NX2K_Project_Navigator.BoardInformation
{
    /// <summary>
    ///  ユーザタスクが有するデータを表します。
    /// </summary>
    public class UTData
    {
        #region Private members
        /// <summary>
        /// Null until Name is assigned; no other state is kept.
        /// </summary>
        private string m_name;		// タスク名
        #endregion

        #region Properties
        /// <summary>
        ///   名称を設定／取得します。
        /// </summary>
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }
        #endregion
    }
}
