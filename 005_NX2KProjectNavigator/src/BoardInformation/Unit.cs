/*
 * Models one expansion unit: eight board slots (IDs 1 to 8) and two touch-panel slots (IDs 1 to
 * 2), with each ID stored at list index ID minus 1. The constructor fills every slot with a
 * placeholder: a NullBoard for each board and a blank TouchPanel for each panel. The add, delete
 * and set methods then swap slot contents in place, always keeping the slot's UnitID and BoardID
 * or TouchPanelID. Save writes the unit and all its children to XML. Load rebuilds both lists from
 * that XML, so after Load the lists hold only what the document contained.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace NX2K_Project_Navigator.BoardInformation
{
    /// <summary>
    /// 機能拡張収容台情報
    /// </summary>
    public class Unit
    {
        /// <summary>
        /// Backing field for UnitID. It is 0 while the constructor runs, so the constructor's
        /// placeholders all start with UnitID 0.
        /// </summary>
        private int unitID;

        /// <summary>
        /// 機能拡張収容台コメント
        /// </summary>
        public String Comment { get; set; }

        /// <summary>
        /// 機能拡張収容台ID(1Fix)
        /// </summary>
        public int UnitID 
        {
            get
            {
                return unitID;
            } 
            // Copies the new unit number into every board and touch panel already in the lists, so
            // that each child saves the same unit number as its parent. Children added later get
            // the value only when a method stamps it on them.
            set
            {
                unitID = value;
                foreach (var element in boardList)
                {
                    element.UnitID = value;
                }
                foreach (var element2 in touchPanelList)
                {
                    element2.UnitID = value;
                }
            }
        }

        /// <summary>
        /// 収容ボードリスト(8Fix)
        /// </summary>
        internal List<ExtensionBoard> boardList;


        /// <summary>
        /// タッチパネル情報リスト(2Fix)
        /// </summary>
        internal List<TouchPanel> touchPanelList;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Unit()
        {
            // Fills all eight slots so that index-based access by boardID - 1 never falls outside
            // the list after construction. For example, BoardID 1 sits at index 0 and BoardID 8 at
            // index 7.
            boardList = new List<ExtensionBoard>(8);
            for (int i = 1; i <= 8; ++i)
            {
                NullBoard board = new NullBoard();
                board.UnitID = this.unitID;
                board.BoardID = i;
                boardList.Add(board);
            }

            // Creates two blank panels with TouchPanelID 1 and 2, so TouchPanelCount is 2 after
            // construction.
            touchPanelList = new List<TouchPanel>();
            for (int i = 1; i <= 2; ++i)
            {
                TouchPanel touchPanel = new TouchPanel();
                touchPanel.UnitID = this.unitID;
                touchPanel.TouchPanelID = i;
                touchPanelList.Add(touchPanel);
            }
        }


        /// <summary>
        /// ボード追加メソッド
        /// </summary>
        /// <param name="boardname">ボード名</param>
        /// <param name="boardID">ボードID(左から順に1～8)</param>
        public bool AddBoard(string boardname, int boardID)
        {
            // Rejects IDs outside 1 to 8 before any indexing. For a valid ID, boardID 3 maps to
            // pos 2. The matching case builds a new board of that kind, which replaces whatever
            // was in the slot, including its settings. A name that matches no case leaves the slot
            // unchanged and still returns true.
            if (boardID < 1 || boardID > 8)
            {
                return false;
            }

            int pos = boardID - 1;
            switch (boardname)
            {
                case "IO":
                    {
                        IOBoard board = new IOBoard();
                        board.UnitID = this.UnitID;
                        board.BoardID = boardID;
                        boardList[pos] = board;
                        break;
                    }
                //IO拡張(PNP)
                case "IO(PNP)":
                    {
                        IOPNPBoard board = new IOPNPBoard();
                        board.UnitID = this.UnitID;
                        board.BoardID = boardID;
                        boardList[pos] = board;
                        break;
                    }
                //AD
                case "AD":
                    {
                        ADBoard board = new ADBoard();
                        board.UnitID = this.UnitID;
                        board.BoardID = boardID;
                        boardList[pos] = board;
                        break;
                    }
                //AD2
                case "AD2":
                    {
                        AD2Board board = new AD2Board();
                        board.UnitID = this.UnitID;
                        board.BoardID = boardID;
                        boardList[pos] = board;
                        break;
                    }
                //DA
                case "DA":
                    {
                        DABoard board = new DABoard();
                        board.UnitID = this.UnitID;
                        board.BoardID = boardID;
                        boardList[pos] = board;
                        break;
                    }
                //P4
                case "P4":
                    {
                        P4Board board = new P4Board();
                        board.UnitID = this.UnitID;
                        board.BoardID = boardID;
                        boardList[pos] = board;
                        break;
                    }
                //P1
                case "P1":
                    {
                        P1Board board = new P1Board();
                        board.UnitID = this.UnitID;
                        board.BoardID = boardID;
                        boardList[pos] = board;
                        break;
                    }
                //カウンタ
                case "CNT":
                    {
                        CounterBoard board = new CounterBoard();
                        board.UnitID = this.unitID;
                        board.BoardID = boardID;
                        boardList[pos] = board;
                        break;
                    }
                //SCI用
                case "SCI":
                    {
                        SCIBoard board = new SCIBoard();
                        board.UnitID = this.unitID;
                        board.BoardID = boardID;
                        boardList[pos] = board;
                        break;
                    }
                // 新規に機能拡張収容台情報を追加する場合はここに実装する。
            }

            return true;
        }


        /// <summary>
        /// ボード削除メソッド
        /// </summary>
        /// <param name="boardID">ボードID(1～8)</param>
        public bool DelBoard(int boardID)
        {
            if (boardID < 1 || boardID > 8)
            {
                return false;
            }

            // Deleting a board means putting a NullBoard back in its slot rather than removing it,
            // so the list keeps its length. The placeholder copies UnitID and BoardID from the
            // board it replaces.
            NullBoard board = new NullBoard();
            board.UnitID = boardList[boardID - 1].UnitID;
            board.BoardID = boardList[boardID - 1].BoardID;
            boardList[boardID - 1] = board;

            return true;
        }


        /// <summary>
        /// ボード差分情報削除メソッド
        /// </summary>
        /// <param name="boardID">ボードID(1～8)</param>
        public bool DelBoardFormDiffInfo(int boardID)
        {
            if (boardID < 1 || boardID > 8)
                return false;
            
            // The board stays in its slot. Only the board's own DelBoardDiffInfo runs, and what it
            // clears is up to that board type.
            boardList[boardID - 1].DelBoardDiffInfo();

            return true;
        }


        /// <summary>
        /// ボードハンドラ取得メソッド
        /// </summary>
        /// <param name="boardID">ボードID(1～8)</param>
        public ExtensionBoard GetHandleBoard(int boardID)
        {
            // Returns null for an out-of-range ID, so callers must check the result before using
            // it. Otherwise it returns the live object in the slot, not a copy.
            if (boardID < 1 || 8 < boardID)
            {
                return null;
            }
            int pos = boardID - 1;
            return boardList[pos];
        }


        /// <summary>
        /// ボードセッタ
        /// </summary>
        /// <param name="boardID">ボードID(1～8)</param>
        /// <param name="board">設定するボード</param>
        public void SetBoard(int boardID, ExtensionBoard board)
        {
            // An out-of-range ID is ignored without a result. The given board is stored as is; its
            // UnitID and BoardID are not adjusted to match the slot.
            if (boardID < 1 || 8 < boardID)
                return;
            int pos = boardID - 1;
            boardList[pos] = board;
        }


        /// <summary>
        /// タッチパネル追加メソッド
        /// </summary>
        /// <param name="touchPanelID">タッチパネルID(1～2)</param>
        public bool AddTouchPanel(int touchPanelID)
        {
            if (touchPanelID < 1 || touchPanelID > 2)
            {
                return false;
            }

            // Always builds a fresh panel, so any existing panel in that slot and its settings are
            // discarded.
            TouchPanel touchPanel = new TouchPanel();
            touchPanel.UnitID = this.unitID;
            touchPanel.TouchPanelID = touchPanelID;
            int idx = touchPanelID - 1;
            // Replaces the panel when the slot already exists. Otherwise List.Insert appends,
            // which works only when idx equals Count. For example, after Load has read one panel,
            // Count is 1 and ID 2 gives idx 1, which is appended. With an empty list, however, ID
            // 2 gives idx 1, which is greater than Count 0, and Insert throws
            // ArgumentOutOfRangeException.
            if (idx < touchPanelList.Count)
                touchPanelList[idx] = touchPanel;
            else
                touchPanelList.Insert(idx, touchPanel);

            return true;
        }


        /// <summary>
        /// タッチパネル削除メソッド
        /// </summary>
        /// <param name="touchPanelID">タッチパネルID(1～2)</param>
        public bool DelTouchPanel(int touchPanelID)
        {
            if (touchPanelID < 1 || touchPanelID > 2)
                return false;

            // The list indexer throws if idx is not below Count, which can happen after Load has
            // read fewer than two panels.
            int idx = touchPanelID - 1;

            // Resets the panel to a blank TouchPanel that keeps the old UnitID and TouchPanelID,
            // mirroring how DelBoard resets a board.
            TouchPanel touchPanel = new TouchPanel();
            touchPanel.UnitID = touchPanelList[idx].UnitID;
            touchPanel.TouchPanelID = touchPanelList[idx].TouchPanelID;
            touchPanelList[idx] = touchPanel;
            
            return true;
        }


        /// <summary>
        /// タッチパネル差分情報削除メソッド
        /// </summary>
        /// <param name="touchPanelID">タッチパネルID(1～2)</param>
        public bool DelTouchPanelDiffInfo(int touchPanelID)
        {
            if (touchPanelID < 1 || touchPanelID > 2)
                return false;
            
            touchPanelList[touchPanelID - 1].DelTPDiffInfo();
            
            return true;
        }


        /// <summary>
        /// TouchPanel情報取得メソッド
        /// </summary>
        /// <param name="touchPanelID">タッチパネルID(1～2)</param>
        public TouchPanel GetHandleTouchPanel(int touchPanelID)
        {
            int idx = touchPanelID -1 ;

            // Two guards apply: the ID must be 1 or 2, and the slot must exist in the current
            // list, which after Load may be shorter than 2. Either failure returns null.
            if (idx < 0 || 2 <= idx)
                return null;
            if ((touchPanelList.Count - 1) < idx)
                return null;

            // Re-stamps the unit's number on the panel on every read, because panels built by Load
            // or passed to SetTouchPanel may carry a different UnitID.
            touchPanelList[idx].UnitID = this.unitID;
            return touchPanelList[idx];
        }


        /// <summary>
        /// TouchPanel情報設定メソッド
        /// </summary>
        /// <param name="touchPanelNo">タッチパネル番号(1～2)</param>
        /// <param name="touchPanel">設定するタッチパネル</param>
        public void SetTouchPanel(int touchPanelNo, TouchPanel touchPanel)
        {
            // No range check is made here; the List indexer throws for an index outside 0 to
            // Count-1. The panel is stored unchanged.
            int idx = touchPanelNo - 1;
            touchPanelList[idx] = touchPanel;
        }


        /// <summary>
        /// TouchPanel List Countゲッタ
        /// </summary>
        public int TouchPanelCount
        {
            get
            {
                return touchPanelList.Count;
            }
        }


        /// <summary>
        /// XML出力メソッド
        /// </summary>
        /// <param name="doc">出力先ドキュメント</param>
        public XmlElement Save(XmlDocument doc)
        {
            // Child order is Comment, then UnitNo, then one element per board in slot order, then
            // one per touch panel. Load finds these by tag name, so it depends on the tag names
            // but not on this order.
            XmlElement elmUnit;
            XmlElement elmUnitComment;
            XmlElement elmUnitID;

            elmUnit = doc.CreateElement("Unit");

            elmUnitComment = doc.CreateElement("Comment");
            elmUnitComment.InnerText = this.Comment;
            elmUnit.AppendChild(elmUnitComment);

            elmUnitID = doc.CreateElement("UnitNo");
            elmUnitID.InnerText = this.UnitID.ToString();
            elmUnit.AppendChild(elmUnitID);


            foreach (var element in boardList)
            {
                XmlElement elmExpansionBoard = element.Save(doc);
                elmUnit.AppendChild(elmExpansionBoard);
            }

            foreach (var element in touchPanelList)
            {
                XmlElement elmTouchPanel = element.Save(doc);
                elmUnit.AppendChild(elmTouchPanel);
            }

            return elmUnit;
        }


        /// <summary>
        /// XML取込メソッド
        /// </summary>
        /// <param name="elm">取込元要素</param>
        public void Load(XmlElement elm)
        {
            // New empty lists replace the constructor's placeholders. Because of this, the board
            // list afterwards holds only the boards that load successfully, in document order. It
            // is not indexed by BoardNo and may have fewer than eight entries.
            boardList = new List<ExtensionBoard>(8);
            touchPanelList = new List<TouchPanel>();

            // GetElementsByTagName searches all descendants, and Item(0) is null when no such
            // element exists, which makes InnerText throw.
            XmlNodeList comment = elm.GetElementsByTagName("Comment");
            this.Comment = comment.Item(0).InnerText;

            XmlNodeList currentID = elm.GetElementsByTagName("UnitNo");
            // The lists are still empty at this point, so the UnitID setter has no children to
            // update.
            this.UnitID = Convert.ToInt32(currentID.Item(0).InnerText);

            XmlNodeList elmExpansionBoards = elm.GetElementsByTagName("FunctionBoard");

            foreach (XmlElement node in elmExpansionBoards)
            {
                // Each board takes its unit and board numbers from its own FunctionBoard
                // attributes, not from the unit's UnitNo.
                int unitID = Convert.ToInt32(node.GetAttribute("UnitNo"));
                int boardID = Convert.ToInt32(node.GetAttribute("BoardNo"));
                string typeStr = node.GetAttribute("BoardType");
                // The third argument makes the type-name match case-insensitive. The second makes
                // an unresolvable BoardType return null, and such a board is skipped without an
                // error.
                Type type = Type.GetType(typeStr, false, true);
                if (type == null) continue;
                // The resolved type must derive from ExtensionBoard and have a parameterless
                // constructor; otherwise the cast or CreateInstance throws.
                ExtensionBoard board = (ExtensionBoard)Activator.CreateInstance(type);
                // Load runs first, so the attribute values assigned next take precedence over any
                // IDs that board.Load itself may set.
                board.Load(node);
                board.UnitID = unitID;
                board.BoardID = boardID;

                boardList.Add(board);
            }

            XmlNodeList elmTouchPanels = elm.GetElementsByTagName("TouchPanel");

            foreach (XmlElement node in elmTouchPanels)
            {
                // Panels are appended in document order. Their UnitID is whatever TouchPanel.Load
                // sets, until GetHandleTouchPanel re-stamps it.
                TouchPanel tp = new TouchPanel();

                tp.Load(node);

                touchPanelList.Add(tp);
            }
        }
    }
}
