/*
 * Holds one touch-panel memory entry: an integer address, a kind, a name and a comment, each a
 * plain get/set property over a private field. The Serializable attribute lets the object go
 * through .NET serialization. setKind is the only member with logic, turning a kind name given as
 * text into the matching MEMORY_KIND value.
 */
using System;

namespace NX2K_Project_Navigator.BoardInformation
{
    [Serializable()]
    public class TouchPanelMemory
    {
        private int m_address;
        private MEMORY_KIND m_kind;
        private string m_name;
        private string m_comment;

        /// <summary>アドレス取得・設定用プロパティ</summary>
        public int Address 
        {
            get { return m_address; }
            set { m_address = value; }
        }

        /// <summary>メモリ種別取得・設定用プロパティ</summary>
        public MEMORY_KIND Kind
        {
            get { return m_kind; }
            set { m_kind = value; }
        }

        /// <summary>メモリ種別設定用メソッド</summary>
        public bool setKind(string kindName)
        {
            bool ret = true;
            // Names must match exactly and case-sensitively, e.g. "USER" sets MEMORY_KIND.USER but
            // "user" falls through to the else branch.
            if (kindName == "SYSTEM_RESERVED")
            {
                Kind = MEMORY_KIND.SYSTEM_RESERVED;
            }
            else if (kindName == "SYSTEM_DATA")
            {
                Kind = MEMORY_KIND.SYSTEM_DATA;
            }
            else if (kindName == "SYSTEM_USE")
            {
                Kind = MEMORY_KIND.SYSTEM_USE;
            }
            else if (kindName == "USER")
            {
                Kind = MEMORY_KIND.USER;
            }
            else
            {
                // Any other name, including null or empty, returns false and leaves Kind at its
                // previous value.
                ret = false;
            }

            return ret;
        }

        /// <summary>メモリ名取得・設定用プロパティ</summary>
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>コメント取得・設定用プロパティ</summary>
        public string Comment
        {
            get { return m_comment; }
            set { m_comment = value; }
        }


        /// <summary>
        /// Values run 0 to 3 in declaration order, so SYSTEM_RESERVED is 0 and USER is 3.
        /// </summary>
        public enum MEMORY_KIND : int
        {
            SYSTEM_RESERVED = 0,
            SYSTEM_DATA,
            SYSTEM_USE,
            USER
        }

    }
}
