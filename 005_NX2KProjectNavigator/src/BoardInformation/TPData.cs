/*
 * Stores one table point variable: its name, its unit and board numbers, and two lists, one of
 * member names and one of integer member indexes. The constructor creates both lists empty, so
 * callers can add to them at once, while the name starts null and both numbers start at zero. The
 * class does not link the two lists, so their lengths can differ.
 */
using System.Collections.Generic;

namespace NX2K_Project_Navigator.BoardInformation
{
    /// <summary>
    ///  テーブルポイント変数が有するデータを表します。
    /// </summary>
    public class TPData
    {
        #region Private members
        /// <summary>TP変数名称</summary>
        private string m_name = null;
        /// <summary>ユニット番号</summary>
        private int m_unitID = 0;
        /// <summary>ボード番号</summary>
        private int m_boardID = 0;
        /// <summary>TP変数名配列</summary>
        private List<string> m_memName = null;
        /// <summary>TP変数ｲﾝﾃﾞｯｸｽ(ﾃｰﾌﾞﾙ要素数に等しい)</summary>
        private List<int> m_memNo = null;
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
        ///   ボード番号を設定／取得します。
        /// </summary>
        public int BoardID
        {
            get { return m_boardID; }
            set { m_boardID = value; }
        }

        /// <summary>
        ///   TP変数名配列を設定／取得します。
        /// </summary>
        public List<string> MemName
        {
            get { return m_memName; }
            set { m_memName = value; }
        }

        /// <summary>
        ///   TP変数ｲﾝﾃﾞｯｸｽを設定／取得します。
        /// </summary>
        /// <remarks>
        ///   ﾃｰﾌﾞﾙ要素数に等しい。FITで整数はint型。
        /// </remarks>
        public List<int> MemNo
        {
            get { return m_memNo; }
            set { m_memNo = value; }
        }
        #endregion

        /// <summary>
        /// Creating the lists here means MemName and MemNo are not null on a new object, though
        /// their setters can still replace them with null.
        /// </summary>
        public TPData()
        {
            m_memName = new List<string>();
            m_memNo = new List<int>();
        }
    }
}
