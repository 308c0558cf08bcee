/*
 * Builds and maintains a three-level WinForms tree: one root for the project, one child per unit,
 * and under each unit eight board nodes followed by touch panel nodes. Init must run first to
 * supply the unit manager and the TreeView, and a reload method then rebuilds the tree either from
 * the manager or from a UnitInfo array. Selection IDs are computed only from a node's level and
 * index, so the fixed order of boards at indexes 0–7 and touch panels from index 8 links the
 * getters, the Select methods, the text updates and the highlight methods.
 */
using System;
using System.Windows.Forms;
using NX2K_Project_Navigator.BoardInformation;
using NX_Fit_Lib.Data;

namespace NX2K_Project_Navigator.UI
{

    /// <summary>
    /// ハードウェア表示ツリーのコントローラ
    /// </summary>
    internal class HardWareTreeViewController
    {

        /// <summary>
        /// Label fragments that are concatenated into node text.
        /// </summary>
        private static class Msg
        {
            public const string ユニットID = "ユニットID";
            public const string プロジェクト = "プロジェクト";
            public const string ボード = "ボード";
            public const string ボードID = "ボードID";
            public const string タッチパネル = "タッチパネル";
        }

        /// <summary>
        /// These values equal TreeNode.Level: the root is 0, units are 1, and boards and touch
        /// panels are both 2, which is why the selection getters can tell them apart only by index.
        /// </summary>
        public const int SYSTEM_LEVEL = 0;      // SystemのLevel
        public const int UNIT_LEVEL = 1;        // UnitのLevel
        public const int BOARD_TOUCHPANEL_LEVEL = 2;

        /// <summary>
        /// Index of the only root node in m_tv.Nodes.
        /// </summary>
        protected const int SYSTEM_NODE = 0;

        private UnitManager m_unit_manager;
        private TreeView m_tv;

        public
        HardWareTreeViewController()
        {
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void
        Init(
            ref UnitManager um,
            TreeView tv )
        {
            // Every other member dereferences these two fields, so calling anything before Init
            // throws a NullReferenceException.
            m_unit_manager = um;
            m_tv = tv;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void
        ReloadHardConstTree()
        {
            m_tv.Nodes.Clear();

            // The tree is assembled on a detached node and attached with one Add, so the view
            // never shows a partial tree.
            TreeNode tn_system = new TreeNode();
            tn_system.Text = this.getSystemNodeTxt();

            // Unit IDs run from 1 to CurrentUnitSize and unit i lands at child index i-1, which
            // getSelectedUnitID reverses by adding 1.
            for (int i = 1; i <= m_unit_manager.CurrentUnitSize; i++)
            {
                Unit unit = m_unit_manager.GetHandleUnit(i);
                tn_system.Nodes.Add( this.getUnitNodeTxt( unit ) );

                // Boards 1–8 take child indexes 0–7, and touch panels 1 and 2 follow at indexes 8
                // and 9.
                for (int j = 1; j <= 8; j++)
                {
                    ExtensionBoard brd = unit.GetHandleBoard(j);
                    tn_system.Nodes[i - 1].Nodes.Add(this.getBoardNodeTxt(brd));
                }

                for (int k = 1; k <= 2; k++)
                {
                    TouchPanel tp = unit.GetHandleTouchPanel(k);
                    tn_system.Nodes[i - 1].Nodes.Add(getTouchPanelNodeTxt(tp));
                }
            }

            m_tv.Nodes.Clear();
            m_tv.Nodes.Add(tn_system);

            // CloseAllNode has an empty body, so nodes keep the collapsed state that new TreeNodes
            // start with.
            this.CloseAllNode();
        }

        /// <summary>
        /// ツリー生成
        /// </summary>
        public void
        ReloadHardConstTree(UnitInfo[] unitInfo, string sysName)
        {
            m_tv.Nodes.Clear();

            TreeNode tn_system = new TreeNode();
            tn_system.Text = this.getSystemNodeTxt();

            // Units are numbered by array position, each BoardInfo array needs at least eight
            // entries, and only board nodes are added here, so no child exists at index 8 or
            // above.
            for (int uid = 1; uid <= unitInfo.Length; uid++)
            {
                // D2 pads the ID to two digits: uid 3 gives "[ユニットID03]".
                tn_system.Nodes.Add("[ユニットID" + (uid).ToString("D2") + "]");

                for (int bid = 1; bid <= 8; bid++)
                {
                    tn_system.Nodes[uid - 1].Nodes.Add(
                        getBoardNodeTxt(unitInfo[uid - 1].BoardInfo[bid - 1], bid));
                }
            }

            m_tv.Nodes.Clear();
            m_tv.Nodes.Add(tn_system);

            this.CloseAllNode();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void
        ClearHardConstTree()
        {
            m_tv.Nodes.Clear();
        }

        /// <summary>
        /// 選択したユニットIDを返却する
        /// </summary>
        public int
        SelectUnitID
        {
            get { return getSelectedUnitID(); }
        }

        /// <summary>
        /// 選択したボードIDを返却する
        /// </summary>
        public int
        SelectBoardID
        {
            get { return getSelectedBoardID(); }
        }

        /// <summary>
        /// 選択したタッチパネルIDを返却する
        /// </summary>
        public int
        SelectTPID
        {
            get { return getSelectedTouchPanelID(); }
        }

        /// <summary>
        /// 選択したユニットIDを返却する
        /// </summary>
        private int
        getSelectedUnitID()
        {
            // With no selection the result is 0, the same value the root returns.
            if (m_tv.SelectedNode == null)
            {
                return 0;
            }

            switch (m_tv.SelectedNode.Level)
            {
                case UNIT_LEVEL:                                // ユニットの場合
                    return (m_tv.SelectedNode.Index + 1);
                case BOARD_TOUCHPANEL_LEVEL:                    // ボード or タッチパネルの場合
                    // For a board or touch panel, the unit ID comes from the parent's index.
                    return (m_tv.SelectedNode.Parent.Index + 1);

                default:                                        // 上記以外は 0 を返却
                    return 0;
            }
        }

        /// <summary>
        /// 選択したボードIDを返却する
        /// </summary>
        private int
        getSelectedBoardID()
        {
            // Any level-2 node passes this check, so touch panel 1 at index 8 yields 9 here.
            if (m_tv.SelectedNode == null ||
                m_tv.SelectedNode.Level != BOARD_TOUCHPANEL_LEVEL)
            {
                return 0;
            }

            return (m_tv.SelectedNode.Index + 1);
        }

        /// <summary>
        /// 選択したタッチパネルIDを返却する
        /// </summary>
        private int
        getSelectedTouchPanelID()
        {
            if (m_tv.SelectedNode == null ||
                m_tv.SelectedNode.Level != BOARD_TOUCHPANEL_LEVEL)
            {
                return 0;
            }

            // Touch panel nodes at indexes 8 and 9 map to IDs 1 and 2, for example 9 - 8 + 1 = 2.
            return (m_tv.SelectedNode.Index - 8 + 1);
        }

        /// <summary>
        /// ルートノード選択
        /// </summary>
        public void
        SelectRootNode()
        {
            // The collection indexer throws ArgumentOutOfRangeException if the tree is empty.
            m_tv.SelectedNode = m_tv.Nodes[HardWareTreeViewController.SYSTEM_NODE];
        }

        /// <summary>
        /// ユニット選択
        /// </summary>
        public void
        SelectNode(int unitID)
        {
            // 引数のユニットを選択状態にする
            m_tv.SelectedNode = m_tv.Nodes[SYSTEM_NODE].Nodes[unitID - 1];
        }

        /// <summary>
        /// ボード選択
        /// </summary>
        public void
        SelectBoardNode(int unitID, int boardID)
        {
            // 引数のボードを選択状態にする
            m_tv.SelectedNode = m_tv.Nodes[SYSTEM_NODE].Nodes[unitID - 1].Nodes[boardID - 1];
        }

        /// <summary>
        /// タッチパネル選択
        /// </summary>
        public void
        SelectTPNode(int unitID, int touchPanelID)
        {
            // Touch panel ID 1 maps to child index 8 and ID 2 to index 9.
            m_tv.SelectedNode = m_tv.Nodes[SYSTEM_NODE].Nodes[unitID - 1].Nodes[touchPanelID + 8 - 1];
        }

        /// <summary>
        /// ツリー折りたたみ
        /// </summary>
        public void
        CloseAllNode()
        {
        }

        /// <summary>
        /// ノード展開
        /// </summary>
        public void
        ShowNode()
        {
            // ExpandAll on the root opens every unit and all of its children.
            m_tv.Nodes[0].ExpandAll();
        }

        /// <summary>
        /// ノード展開
        /// </summary>
        public void
        ShowNode(int unitID)
        {
            m_tv.Nodes[0].ExpandAll();
        }

        /// <summary>
        /// 更新したボードの拡張ボード通信ツリーを更新する
        /// </summary>
        public void
        UpdateBoardNodeText(ExtensionBoard board)
        {
            // The board's own 1-based UnitID and BoardID locate its node.
            m_tv.Nodes[SYSTEM_NODE].Nodes[board.UnitID - 1].Nodes[board.BoardID - 1].Text = this.getBoardNodeTxt(board);
            
        }

        /// <summary>
        /// 更新したユニットのタッチパネルの情報を更新する
        /// </summary>
        public void
        UpdateTPNodeText(int unitID)
        {
            Unit unit = m_unit_manager.GetHandleUnit(unitID);

            int tp_count = unit.TouchPanelCount;

            // eq. TOUCH_PANEL_A -> 1
            for (int i = 1; i <= 2; i++)
            {
                // Touch panel IDs 1 and 2 are fetched in turn, and each one's text replaces the
                // node at index i + 7.
                TouchPanel tp = m_unit_manager.GetHandleUnit(unitID).GetHandleTouchPanel(i);

                string txt = this.getTouchPanelNodeTxt(tp);

                m_tv.Nodes[SYSTEM_NODE].Nodes[unitID - 1].Nodes[i + 8 - 1].Text = txt;
            }
        }

        /// <summary>
        /// 指定したタッチパネルのノードを削除する
        /// </summary>
        public void
        DelTPNode(TouchPanel tp)
        {
            // Remove shifts any later sibling down one index, so after removing panel 1, panel 2
            // sits at index 8.
            m_tv.Nodes[SYSTEM_NODE].Nodes[tp.UnitID - 1].Nodes[tp.TouchPanelID + 8 - 1].Remove();
        }

        private string
        getSystemNodeTxt()
        {
            // The result has the form "[プロジェクト] : " followed by the manager's ProjectName.
            return ("[" + Msg.プロジェクト + "] : " + m_unit_manager.ProjectName);
        }

        private string
        getUnitNodeTxt(Unit unit)
        {
            return ("[ユニットID" + unit.UnitID.ToString("D2") + "]");
        }

        private string
        getBoardNodeTxt(ExtensionBoard brd)
        {
            string str = string.Empty;
            // "--" marks an empty slot and gets no suffix, while a type name X becomes "[ボードID3] :
            // Xボード" for board 3.
            if (brd.BoardTypeName != "--")
            {
                str = Msg.ボード;
            }
            return ("[" + Msg.ボードID + brd.BoardID.ToString() + "] : " + brd.BoardTypeName + str);
        }

        private string
        getBoardNodeTxt(BoardInfo boardInfo, int boardID)
        {
            // NONE gives the same "--" text as the other overload, and any other enum value is
            // appended by its name.
            if (boardInfo.BoardType == BoardInfo.BOARD_Type.NONE)
                return ("[ボードID" + boardID.ToString() + "] : --");
            else
                return ("[ボードID" + boardID.ToString() + "] : " + boardInfo.BoardType + Msg.ボード);
        }

        private string
        getTouchPanelNodeTxt(TouchPanel tp)
        {
            string name = "--";

            // A null or empty name is shown as "--".
            if (!string.IsNullOrEmpty(tp.Name))
            {
                name = tp.Name;
            }

            return ("[" + Msg.タッチパネル + tp.TouchPanelID.ToString() + "] : " + name);
        }

        internal TreeNode
        GetBoardNode(int uid, int bid)
        {
            // Unlike the other lookups, uid and bid are used here as 0-based indexes with no
            // subtraction.
            return m_tv.Nodes[0].Nodes[uid].Nodes[bid];
        }

        internal int
        GetUnitIDList()
        {
            // This returns the number of unit nodes, not a list.
            return m_tv.Nodes[0].Nodes.Count;
        }

        internal int
        GetBoardIDList(int uid)
        {
            return 8;       // ボードIDは 1 ～ 8 で固定
        }

        
        public void
        SetModifiedBoardNode( int unitID, int boardID, bool modified )
        {
            if (modified) {
                // Orange marks a modified board, and Color.Empty restores the TreeView's default
                // background.
                m_tv.Nodes[ 0 ].Nodes[ unitID - 1 ].Nodes[ boardID - 1 ].BackColor = System.Drawing.Color.Orange;
            } else {
                m_tv.Nodes[ 0 ].Nodes[ unitID - 1 ].Nodes[ boardID - 1 ].BackColor = System.Drawing.Color.Empty;
            }
        }

        public void
        SetModifiedTPNode( int unitID, int touchPanelID, bool modified )
        {
            if (modified) {
                // The same highlight applies to touch panel nodes, using the +8 offset to skip
                // past the board nodes.
                m_tv.Nodes[ 0 ].Nodes[ unitID - 1 ].Nodes[ touchPanelID + 8 - 1 ].BackColor = System.Drawing.Color.Orange;
            } else {
                m_tv.Nodes[ 0 ].Nodes[ unitID - 1 ].Nodes[ touchPanelID + 8 - 1 ].BackColor = System.Drawing.Color.Empty;
            }
        }
    }
}
