
/*
 * Holds a user variable's name, unit number and address as plain values behind pass-through
 * properties with no checks.
 */
namespace NX2K_Project_Navigator.BoardInformation
{
    /// <summary>
    ///  ユーザ変数が有するデータを表します。
    /// </summary>
    public class USMData
    {
        #region Private members
        /// <summary>
        /// Null until Name is set.
        /// </summary>
        private string m_name;		// 変数名
        private int m_unitID;		// ユニットID
        /// <summary>
        /// Unsigned, so the address cannot be negative, unlike the int unit number.
        /// </summary>
        private uint m_address;		// 変数のアドレス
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
        
        /// <summary>
        ///   ユニット番号を設定／取得します。
        /// </summary>
        public int UnitID
        {
            get { return m_unitID; }
            set { m_unitID = value; }
        }
        
        /// <summary>
        ///   アドレスを設定／取得します。
        /// </summary>
        public uint Address
        {
            get { return m_address; }
            set { m_address = value; }
        }
        #endregion
    }
}
