/*
 * Hosts the docked tool window that shows the hardware tree of units, their eight board slots and
 * two touch panel slots, and drives every edit made from it. Tree clicks and context menus lead to
 * handlers that open board or touch panel windows, add or delete units, or delete single boards
 * and panels. Each change goes to the shared UnitManager in a fixed order: diff info first, then
 * the stored data, then the board file for the compiler. Afterwards the tree controller is
 * refreshed. The WindowManager tracks open child windows by unit and slot ID, so those keys must
 * be corrected whenever IDs shift. Init must be called before any handler runs, because it
 * supplies the UnitManager.
 */
namespace NX2K_Project_Navigator.UI
{
    using global::NX2K_Project_Navigator.BoardInformation;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// Tool window whose tree view and context menus give access to units, extension boards and
    /// touch panels. Child board and touch panel windows report saves, imports, exports, data
    /// changes and closing back to handlers in this class.
    /// </summary>
    public class DW_InitSetting : DW_Base_Tool
    {
        public const bool isMultiUnit = true;
        private IContainer components;
        private ToolStripContainer toolStripContainer;
        private ToolStrip tsHardConst;
        private ToolStripButton tsbAddUnit;
        private ContextMenuStrip cmsUnit;
        private ToolStripMenuItem tsmiDelUnit;
        private ContextMenuStrip cmsBoard;
        private ToolStripMenuItem tsmiDelBrd;
        private ContextMenuStrip cmsTP;
        private ToolStripMenuItem tsmiDelTP;
        private ContextMenuStrip cmsSystem;
        public ToolStripMenuItem tsmiAddUnit;
        private ToolStripMenuItem ボード情報の設定ToolStripMenuItem;
        private ToolStripMenuItem タッチパネルの設定ToolStripMenuItem;
        private TreeView m_hwtv;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private ToolStripButton tsbHelp;
        private ToolStripSeparator toolStripSeparator1;
        public UnitManager m_um;
        private WindowManager m_wm;
        private HardWareTreeViewController m_hwtvc;
        /// <summary>
        /// Backing delegate for evh_SaveUnitData. SaveBoard invokes it after every stored board
        /// update.
        /// </summary>
        private EventHandler eu;

        /// <summary>
        /// Explicit accessors combine and remove handlers under a lock on this instance, so
        /// subscribing from several threads cannot lose a handler.
        /// </summary>
        public event EventHandler evh_SaveUnitData
        {
            add { lock (this) { eu = (EventHandler) Delegate.Combine(eu, value); } }
            remove { lock (this) { eu = (EventHandler) Delegate.Remove(eu, value); } }
        }

        /// <summary>
        /// InitializeComponent must run first because it creates m_hwtv, which the next lines hook.
        /// m_um stays unset until Init is called.
        /// </summary>
        public DW_InitSetting()
        {
            this.InitializeComponent();
            this.m_hwtv.MouseDown += new MouseEventHandler(this.hwtv_MouseDown);
            this.m_hwtv.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.hwtv_NodeMouseDoubleClick);
            this.m_wm = new WindowManager();
            this.m_hwtvc = new HardWareTreeViewController();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Shared by the toolbar button and the root node's context menu. The unit is added before
        /// the diff info and the compiler output are written, so both include it. The tree is
        /// rebuilt next, and open board windows then reapply their node texts, because the rebuild
        /// takes texts from stored data.
        /// </summary>
        private void AddUnit_Click(object sender, EventArgs e)
        {
            this.m_um.AddUnit();
            this.m_um.SetUnitNumDiffInfo(0);
            this.m_um.WriteDiffInfo();
            this.m_um.OutputBoardInfoForCompiler();
            this.m_hwtvc.ReloadHardConstTree();
            this.dispEditBoardNodeText();
            this.m_hwtvc.ShowNode();
        }

        /// <summary>
        /// The selected unit ID is read before the confirmation dialog, which may change focus. If
        /// the user declines, nothing is closed or changed.
        /// </summary>
        private void DelUnit_Click(object sender, EventArgs e)
        {
            int selectUnitID = this.m_hwtvc.SelectUnitID;
            if (MessageBox.Show("ユニットを削除しますか？", "削除確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
            {
                return;
            }
            // Closes the deleted unit's board windows. Its touch panel windows are closed in the
            // loop below, which checks both panel IDs, 1 and 2.
            foreach (DW_Base boardWindow in this.m_wm.getBoardWindows(selectUnitID))
            {
                if (boardWindow != null)
                {
                    boardWindow.Close();
                }
            }
            DW_TouchPanel touchPanelWindow;
            for (int tpID = 1; tpID <= 2; tpID++)
            {
                touchPanelWindow = this.m_wm.getTouchPanelWindow(selectUnitID, tpID);
                if (touchPanelWindow != null)
                {
                    touchPanelWindow.Close();
                }
            }
            // Diff info is written once before DelUnit and once after it, with false and then
            // true. The unit's entries are taken out and the unit count change is recorded as -1,
            // where AddUnit_Click passes 0.
            this.m_um.DelUnitFormDiffInfo(selectUnitID);
            this.m_um.SetUnitNumDiffInfo(-1);
            this.m_um.WriteDiffInfo(false);
            this.m_um.DelUnit(this.m_hwtvc.SelectUnitID);
            this.m_um.WriteDiffInfo(true);
            this.m_um.OutputBoardInfoForCompiler();
            // Windows of every later unit must be re-keyed one unit lower. The loop runs to
            // CurrentUnitSize + 1 so the old last unit is still visited after the removal.
            // Example: with three units and unit 2 deleted, unit IDs 3 down to the new count plus
            // one are scanned. All windows are gathered before any is re-registered, so the
            // lookups see the IDs as they stood before renumbering.
            List<DW_Board_Base> boardWindows = new List<DW_Board_Base>();
            for (int unitID = selectUnitID + 1; unitID <= this.m_um.CurrentUnitSize + 1; unitID++)
            {
                foreach (DW_Base boardWindow in this.m_wm.getBoardWindows(unitID))
                {
                    if (boardWindow != null)
                    {
                        boardWindows.Add((DW_Board_Base) boardWindow);
                    }
                }
            }
            // Each window is removed from the manager, given its new unit ID, and then registered
            // again. This files it under the lower ID, so a board window of unit 3 becomes a
            // window of unit 2.
            for (int i = 0; i < boardWindows.Count; i++)
            {
                this.m_wm.CloseWindow(boardWindows[i]);
                boardWindows[i].ReloadUnitID(boardWindows[i].GetBoard().UnitID - 1);
                this.m_wm.AddOpenWindow(boardWindows[i]);
            }
            List<DW_TouchPanel> touchPanelWindows = new List<DW_TouchPanel>();
            for (int unitID = selectUnitID + 1; unitID <= this.m_um.CurrentUnitSize + 1; unitID++)
            {
                for (int tpID = 1; tpID <= 2; tpID++)
                {
                    touchPanelWindow = this.m_wm.getTouchPanelWindow(unitID, tpID);
                    if (touchPanelWindow != null)
                    {
                        touchPanelWindows.Add(touchPanelWindow);
                    }
                }
            }
            for (int i = 0; i < touchPanelWindows.Count; i++)
            {
                touchPanelWindows[i].TouchPanel.UnitID += 1;
                this.m_wm.CloseWindow(touchPanelWindows[i]);
                touchPanelWindows[i].ReloadUnitID(touchPanelWindows[i].TouchPanel.UnitID - 1);
                this.m_wm.AddOpenWindow(touchPanelWindows[i]);
            }
            // The tree is rebuilt from stored data. Open board windows then reapply their node
            // texts, and the display state is restored.
            this.m_hwtvc.ReloadHardConstTree();
            this.dispEditBoardNodeText();
            this.m_hwtvc.ShowNode();
        }

        /// <summary>
        /// Walks every unit up to CurrentUnitSize and pushes the board held by each open board
        /// window into the tree. Node texts then reflect what the windows hold, not only what the
        /// rebuild read from the unit manager.
        /// </summary>
        private void dispEditBoardNodeText()
        {
            for (int unitID = 1; unitID <= this.m_um.CurrentUnitSize; unitID++)
            {
                foreach (DW_Base boardWindow in this.m_wm.getBoardWindows(unitID))
                {
                    if (boardWindow != null)
                    {
                        this.m_hwtvc.UpdateBoardNodeText(((DW_Board_Base) boardWindow).GetBoard());
                    }
                }
            }
        }

        /// <summary>
        /// Registered as each touch panel window's validation delegate. Error texts are collected
        /// with CRLF endings, and an empty string means the panel passed. The blank-name check
        /// comes first, followed by the unit manager's own checks.
        /// </summary>
        private string ValidateTouchPanelConf(TouchPanel newTP)
        {
            string s = string.Empty;
            if (string.IsNullOrEmpty(newTP.Name))
            {
                s += "タッチパネル名称は空欄にできません。\r\n";
            }
            s = s + this.m_um.ValidateNewTouchPanel(newTP);
            return s;
        }

        /// <summary>
        /// Registered as CheckBoardInfo on every board window. The result of
        /// UnitManager.ValidateNewBoard is returned unchanged.
        /// </summary>
        private string checkBoardConf(ExtensionBoard checkBrd)
        {
            string s = string.Empty;
            return this.m_um.ValidateNewBoard(checkBrd);
        }

        /// <summary>
        /// Runs as a board window closes. The node text is refreshed from the board stored in the
        /// unit manager, not from the window's copy, so edits that were never saved drop out of the
        /// tree. IO bit numbers are then reassigned because the set of open IO windows has changed.
        /// </summary>
        private void closeBoardConf(object sender, FormClosingEventArgs e)
        {
            ExtensionBoard board = ((DW_Board_Base) sender).GetBoard();
            ExtensionBoard brd = this.m_um.GetHandleUnit(board.UnitID).GetHandleBoard(board.BoardID);
            if (brd != null)
            {
                this.m_hwtvc.UpdateBoardNodeText(brd);
            }
            this.allocateIOBitNo();
        }

        private void closeTouchPanelConf(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// An export needs a stored board. If the slot still holds a NullBoard, the user is told to
        /// press the register button first and the method returns.
        /// </summary>
        private void ExportBoardConf(object sender, EventArgs e)
        {
            ExtensionBoard board = ((DW_Board_Base) sender).GetBoard();
            int brdID = board.BoardID;
            int unitID = board.UnitID;
            int exportAxis = 0;
            if (this.m_um.GetHandleUnit(unitID).GetHandleBoard(brdID) is NullBoard)
            {
                MessageBox.Show("出力する情報がありません。\r\n登録ボタンを押し、確定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }
            // A P4 board exports one axis, chosen in a dialog before the file dialog. Cancelling
            // the axis dialog ends the export without asking for a file.
            if (board is P4Board)
            {
                Frm_SelectAxis axis = new Frm_SelectAxis(Frm_SelectAxis.Mode.EXPORT);
                axis.ShowDialog();
                if (axis.Result == DialogResult.OK)
                {
                    exportAxis = axis.ExportAxis;
                }
                else
                {
                    return;
                }
            }
            if (this.saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (board is P4Board)
            {
                this.m_um.ExportP4(this.saveFileDialog1.FileName, unitID, brdID, exportAxis);
            }
            else
            {
                this.m_um.Export(this.saveFileDialog1.FileName, unitID, brdID);
            }
        }

        /// <summary>
        /// The import works on a clone, so the window's board stays untouched if the import fails.
        /// On success the clone is pushed into the open window with ResetBoardInfo. The unit
        /// manager is not updated here; the imported data reaches it only when the window is saved.
        /// </summary>
        private void ImportBoardConf(object sender, EventArgs e)
        {
            ExtensionBoard c = (ExtensionBoard) ((DW_Board_Base) sender).GetBoard().Clone();
            int brdID = c.BoardID;
            int unitID = c.UnitID;
            List<int> importAxises = new List<int>();
            if (c is P4Board)
            {
                Frm_SelectAxis axis = new Frm_SelectAxis(Frm_SelectAxis.Mode.INPORT);
                axis.ShowDialog();
                if (axis.Result == DialogResult.OK)
                {
                    importAxises = axis.ImportAxises;
                }
                else
                {
                    return;
                }
            }
            DialogResult result = this.openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                string str = string.Empty;
                if (c is P4Board)
                {
                    // Each selected axis is imported from the same file into the same clone, one
                    // call per axis number.
                    foreach (int axisNo in importAxises)
                    {
                        str = this.m_um.ImportP4(this.openFileDialog1.FileName, ref c, axisNo);
                    }
                }
                else
                {
                    str = this.m_um.Import(this.openFileDialog1.FileName, ref c);
                }
                if (str != string.Empty)
                {
                    MessageBox.Show(str, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
                else if (this.m_wm.isOpenBoardWindow(unitID, brdID))
                {
                    ((DW_Board_Base) sender).ResetBoardInfo(c);
                }
            }
        }

        /// <summary>
        /// Imports preset data from a sample embedded in the assembly instead of from a file. The
        /// sample and the target axes come from Frm_ImportAxisSample, and a cancelled dialog
        /// changes nothing.
        /// </summary>
        private void ImportBoardConfSample(object sender, EventArgs e)
        {
            ExtensionBoard c = (ExtensionBoard) ((DW_Board_Base) sender).GetBoard().Clone();
            int brdID = c.BoardID;
            int unitID = c.UnitID;
            Stream stream = null;
            List<int> importAxises = new List<int>();
            Frm_ImportAxisSample sample = new Frm_ImportAxisSample(c);
            sample.ShowDialog();
            if (sample.Result == DialogResult.OK)
            {
                importAxises = sample.ImportAxises;
                Assembly executingAssembly = Assembly.GetExecutingAssembly();
                // Each of the three sample choices maps to its own embedded .nx2kbrd resource. Any
                // other value leaves stream null, so nothing is imported, str stays empty and the
                // unchanged clone is pushed back into the window.
                switch (sample.SelSample)
                {
                    case Frm_ImportAxisSample.SEL_SAMPLE.MITSUBISHI:
                    {
                        stream = executingAssembly.GetManifestResourceStream("NX2K_Project_Navigator.Resources.Mitsubishi.nx2kbrd");
                        break;
                    }
                    case Frm_ImportAxisSample.SEL_SAMPLE.YASUKAWA:
                    {
                        stream = executingAssembly.GetManifestResourceStream("NX2K_Project_Navigator.Resources.Yasukawa.nx2kbrd");
                        break;
                    }
                    case Frm_ImportAxisSample.SEL_SAMPLE.PANA:
                    {
                        stream = executingAssembly.GetManifestResourceStream("NX2K_Project_Navigator.Resources.Panasonic.nx2kbrd");
                        break;
                    }
                }
                string str = string.Empty;
                if (stream != null)
                {
                    if ((c is P4Board))
                    {
                        // Every axis reads the same stream. It is rewound to offset 0 after each
                        // ImportSample call so the next axis reads from the start of the sample.
                        foreach (int axisNo in importAxises)
                        {
                            str = this.m_um.ImportSample(stream, ref c, axisNo);
                            stream.Seek(0L, SeekOrigin.Begin);
                        }
                    }
                    else
                    {
                        str = this.m_um.ImportSample(stream, ref c, 0);
                    }
                    // Errors raised while disposing the resource stream are caught and ignored, so
                    // the import result is still reported.
                    try
                    {
                        stream.Dispose();
                    }
                    catch
                    {
                    }
                }
                if (str != string.Empty)
                {
                    MessageBox.Show(str, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
                else if (this.m_wm.isOpenBoardWindow(unitID, brdID))
                {
                    ((DW_Board_Base) sender).ResetBoardInfo(c);
                }
            }
        }

        public void ReloadTreeView()
        {
            this.m_hwtvc.ReloadHardConstTree();
            this.m_hwtvc.ShowNode();
        }

        /// <summary>
        /// Deletes the board in the selected slot. An open window for it is flagged
        /// CloseWithoutSave and then closed. The diff info is updated while the board still exists,
        /// and DelBoard runs after that.
        /// </summary>
        private void removeBoardConf_Click(object sender, EventArgs e)
        {
            int num = this.m_hwtvc.SelectBoardID;
            int selectUnitID = this.m_hwtvc.SelectUnitID;
            if (MessageBox.Show("ボード設定を削除しますか？", "削除確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                DW_Board_Base board = null;
                if (this.m_wm.isOpenBoardWindow(selectUnitID, num))
                {
                    board = (DW_Board_Base) this.m_wm.getBoardWindow(selectUnitID, num);
                    board.CloseWithoutSave = true;
                    board.Close();
                }
                this.m_um.GetHandleUnit(selectUnitID).DelBoardFormDiffInfo(num);
                this.m_um.WriteDiffInfo();
                this.m_um.GetHandleUnit(selectUnitID).DelBoard(num);
                this.m_um.OutputBoardInfoForCompiler();
                // After DelBoard, the board read back for the slot is used to redraw the node. IO
                // numbering, the project ID and the node's modified mark are then updated, with
                // the mark cleared by passing false.
                ExtensionBoard brd = this.m_um.GetHandleUnit(selectUnitID).GetHandleBoard(num);
                this.m_hwtvc.UpdateBoardNodeText(brd);
                this.allocateIOBitNo();
                this.m_um.UpdateProjectID();
                this.ModifiedNotice_Board(selectUnitID, num, false);
            }
        }

        /// <summary>
        /// Numbers IO boards consecutively from 1, in tree order: unit by unit, then slot by slot.
        /// Tree indices are zero-based and window IDs are one-based, hence the +1. Every IO node
        /// takes a number, but only open windows receive it. Example: IO boards in unit 1 slots 1
        /// and 3 and unit 2 slot 2 get 1, 2 and 3.
        /// </summary>
        private void allocateIOBitNo()
        {
            int bitNo = 1;
            for (int unitIndex = 0; unitIndex < this.m_hwtvc.GetUnitIDList(); unitIndex++)
            {
                for (int boardIndex = 0; boardIndex < this.m_hwtvc.GetBoardIDList(unitIndex); boardIndex++)
                {
                    if (this.m_hwtvc.GetBoardNode(unitIndex, boardIndex).Text.Contains("IO") || this.m_hwtvc.GetBoardNode(unitIndex, boardIndex).Text.Contains("IO(PNP)"))
                    {
                        if (this.m_wm.isOpenBoardWindow(unitIndex + 1, boardIndex + 1))
                        {
                            ((DW_Board_IO) this.m_wm.getBoardWindow(unitIndex + 1, boardIndex + 1)).ResettingBitNo(bitNo);
                        }
                        bitNo++;
                    }
                }
            }
        }

        /// <summary>
        /// A clone is stored, so later edits in the window do not reach the saved board until the
        /// next save. The compiler file and diff info are then rewritten.
        /// </summary>
        public void SaveBoard(ExtensionBoard brd , bool isModified)
        {
            int brdID = brd.BoardID;
            int unitID = brd.UnitID;
            this.m_um.GetHandleUnit(unitID).SetBoard(brdID, (ExtensionBoard) brd.Clone());
            this.m_um.OutputBoardInfoForCompiler();
            this.m_um.WriteDiffInfo();
            // DataChange, which saves init data, runs only when the stored slot now holds a
            // NullBoard and the window reported no modification. The tree is updated and
            // evh_SaveUnitData is raised in every case.
            if ((m_um.GetHandleUnit(unitID).GetHandleBoard(brdID) is NullBoard) && !isModified)
            {
                DataChange(null, EventArgs.Empty);
            }
            this.m_hwtvc.UpdateBoardNodeText(brd);
            this.eu(this, EventArgs.Empty);
        }

        /// <summary>
        /// Handler for each board window's SaveBoardData event. It passes that window's board and
        /// its IsModified flag to SaveBoard.
        /// </summary>
        public void SaveBoardConf(object sender, EventArgs e)
        {
            SaveBoard(((DW_Board_Base)sender).GetBoard(), ((DW_Board_Base)sender).IsModified);
        }

        /// <summary>
        /// Stores the window's TouchPanel object itself, not a clone, and writes diff info. The
        /// unit's panel node texts are refreshed and the saved panel's node is selected.
        /// </summary>
        private void SaveTouchPanelConf(object sender, EventArgs e)
        {
            TouchPanel touchPanel = ((DW_TouchPanel) sender).TouchPanel;
            this.m_um.GetHandleUnit(touchPanel.UnitID).SetTouchPanel(touchPanel.TouchPanelID, touchPanel);
            this.m_um.WriteDiffInfo();
            this.m_hwtvc.UpdateTPNodeText(touchPanel.UnitID);
            this.m_hwtvc.SelectTPNode(touchPanel.UnitID, touchPanel.TouchPanelID);
        }

        /// <summary>
        /// The next three members pass straight through to the WindowManager, covering all open
        /// child windows.
        /// </summary>
        public bool SaveAllWindows()
        {
            return this.m_wm.SaveAllWindows();
        }

        public bool CloseAllWindows()
        {
            return this.m_wm.CloseAllWindows();
        }

        public bool isExistModifeidWindow()
        {
            return this.m_wm.isExsitModifedWindow();
        }
        
        /// <summary>
        /// Fills default names from a tag of two-digit unit ID, underscore and board ID. Unit 1,
        /// board 3 gives "01_3". Board types not listed below are left unchanged.
        /// </summary>
        public void SetBoardDefault(ExtensionBoard board)
        {
            string str2;
            int num;
            string str = string.Format("{0:D02}_{1:D01}", board.UnitID, board.BoardID);
            if ((board) is IOBoard)
            {
                board.SetProperty("portName", string.Format("DIO" + str, new object[0]));
                num = 0;
                // An IO board gets 16 input and 16 output bit names. Keys count from 00 and values
                // count from 01, so in_bit00Name becomes "IN01_3_01" and in_bit15Name becomes
                // "IN01_3_16".
                while (num < 0x10)
                {
                    str2 = "in_bit" + num.ToString("D2") + "Name";
                    board.SetProperty(str2, "IN" + str + "_" + (num + 1).ToString("D2"));
                    str2 = "out_bit" + num.ToString("D2") + "Name";
                    board.SetProperty(str2, "OUT" + str + "_" + (num + 1).ToString("D2"));
                    num++;
                }
            }
            else if ((board) is DABoard)
            {
                board.SetProperty("ch1Name", "DA" + str + "_ch1");
                board.SetProperty("ch2Name", "DA" + str + "_ch2");
            }
            else if ((board) is ADBoard)
            {
                board.SetProperty("ch1Name", "AD" + str + "_ch1");
                board.SetProperty("ch2Name", "AD" + str + "_ch2");
            }
            else if ((board) is AD2Board)
            {
                // AD2 boards name eight channels as ch1 to ch8. P4, counter and SCI boards below
                // name four channels each, and the axis boards also set "mm" as the display unit.
                for (num = 1; num <= 8; num++)
                {
                    str2 = "ch" + num.ToString();
                    board.SetProperty(str2 + "Name", "AD" + str + "_" + str2);
                }
            }
            else if ((board) is P1Board)
            {
                board.SetProperty("ch1Name", "Axis" + str + "_1");
                board.SetProperty("ch1DispUnit", "mm");
            }
            else if ((board) is P4Board)
            {
                for (num = 1; num <= 4; num++)
                {
                    str2 = "ch" + num.ToString();
                    board.SetProperty(str2 + "Name", "Axis" + str + "_" + num.ToString());
                    board.SetProperty(str2 + "DispUnit", "mm");
                }
            }
            else if ((board) is CounterBoard)
            {
                for (num = 1; num <= 4; num++)
                {
                    str2 = "ch" + num.ToString();
                    board.SetProperty(str2 + "Name", "CNT" + str + "_" + str2);
                }
            }
            else if ((board) is SCIBoard)
            {
                for (num = 1; num <= 4; num++)
                {
                    str2 = "ch" + num.ToString();
                    board.SetProperty(str2 + "Name", "SCI" + str + "_" + str2);
                }
            }
        }

        /// <summary>
        /// This and the next handler both call openConfFromTreeview, which decides from the
        /// selected node whether to open a board or a touch panel.
        /// </summary>
        private void tsmiEditBoardConf_Click(object sender, EventArgs e)
        {
            this.openConfFromTreeview();
        }

        private void tsmiOpenTouchPanelConf(object sender, EventArgs e)
        {
            this.openConfFromTreeview();
        }

        /// <summary>
        /// Wizard path that imports a file into the wizard's board object in place. For a P4 board
        /// the axes are chosen first. On success the board window is opened and registered, then
        /// looked up by its IDs and marked as changed by the wizard, and the wizard is closed.
        /// </summary>
        private void newBrdWizerdImportFromFile(object sender, EventArgs e)
        {
            ExtensionBoard board = ((Frm_WizedNewBoard) sender).GetBoard();
            int brdID = board.BoardID;
            int unitID = board.UnitID;
            List<int> importAxises = new List<int>();
            if (board is P4Board)
            {
                Frm_SelectAxis axis = new Frm_SelectAxis(Frm_SelectAxis.Mode.INPORT);
                axis.ShowDialog();
                if (axis.Result == DialogResult.OK)
                {
                    importAxises = axis.ImportAxises;
                }
                else
                {
                    return;
                }
            }
            DialogResult result = this.openFileDialog1.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }
            string str = string.Empty;
            if (board is P4Board)
            {
                foreach (int num in importAxises)
                {
                    str = this.m_um.ImportP4(this.openFileDialog1.FileName, ref board, num);
                }
            }
            else
            {
                str = this.m_um.Import(this.openFileDialog1.FileName, ref board);
            }
            if (str != string.Empty)
            {
                MessageBox.Show(str, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            else
            {
                this.openBoardConf(board);
                ((DW_Board_Base) this.m_wm.getBoardWindow(unitID, brdID)).ChangedByWizerdNewBoard();
                ((Frm_WizedNewBoard) sender).Close();
            }
        }

        /// <summary>
        /// Wizard path for manual setup. Default names are filled in before the board window opens.
        /// </summary>
        private void newBrdWizerdOpenManualConf(object sender, EventArgs e)
        {
            ExtensionBoard board = ((Frm_WizedNewBoard) sender).GetBoard();
            this.SetBoardDefault(board);
            this.openBoardConf(board);
        }

        /// <summary>
        /// Wizard path for axis boards. The board returned by FrmAxisWizard gets default names. A
        /// P1 window is made when the wizard's original board is a P1Board; otherwise a P4 window
        /// is made. Save, export, import, change, closing, help and sample-import handlers are then
        /// subscribed, and the window is shown and registered.
        /// </summary>
        private void newBrdWizerdOpenNewPWiserd(object sender, EventArgs e)
        {
            ExtensionBoard board = ((Frm_WizedNewBoard) sender).GetBoard();
            FrmAxisWizard wizard = new FrmAxisWizard(board);
            if (wizard.ShowDialog() == DialogResult.OK)
            {
                ExtensionBoard boardInfo = wizard.BoardInfo;
                this.SetBoardDefault(boardInfo);
                DW_Board_Base board2 = null;
                if (board is P1Board)
                {
                    board2 = new DW_Board_P1((P1Board) boardInfo);
                }
                else
                {
                    board2 = new DW_Board_P4((P4Board) boardInfo);
                }
                board2.Init(boardInfo, this.m_um.ProjectName);
                board2.CheckBoardInfo = new DW_Board_Base.CheckBoardInfoDelegate(this.checkBoardConf);
                board2.SaveBoardData += new EventHandler(this.SaveBoardConf);
                board2.ExportBoardData += new EventHandler(this.ExportBoardConf);
                board2.ImportBoardData += new EventHandler(this.ImportBoardConf);
                board2.DataChange += new EventHandler(this.DataChange);
                board2.FormClosing += new FormClosingEventHandler(this.closeBoardConf);
                board2.DispHelp += new EventHandler(this.DispHelpConf);
                board2.ImportBoardData_Sample += new EventHandler(this.ImportBoardConfSample);
                board2.Show(base.DockPanel);
                this.m_hwtvc.UpdateBoardNodeText(boardInfo);
                this.m_wm.AddOpenWindow(board2);
            }
        }

        /// <summary>
        /// Deletes the selected touch panel. Its window is closed first, and the diff info is
        /// updated before the panel is removed. recorrectAllTouchPanelKey then re-keys the
        /// remaining open panel windows. The unit node is selected and the panel's modified mark is
        /// cleared.
        /// </summary>
        private void DelTP_Click(object sender, EventArgs e)
        {
            int selectUnitID = this.m_hwtvc.SelectUnitID;
            int selectTPID = this.m_hwtvc.SelectTPID;
            if (MessageBox.Show("タッチパネル設定を削除しますか？", "削除確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                DW_TouchPanel touchPanelWindow = this.m_wm.getTouchPanelWindow(this.m_hwtvc.SelectUnitID, this.m_hwtvc.SelectTPID);
                if (touchPanelWindow != null)
                {
                    touchPanelWindow.Close();
                }
                TouchPanel handleTouchPanel = this.m_um.GetHandleUnit(selectUnitID).GetHandleTouchPanel(selectTPID);
                this.m_um.GetHandleUnit(selectUnitID).DelTouchPanelDiffInfo(selectTPID);
                this.m_um.WriteDiffInfo();
                this.m_um.GetHandleUnit(selectUnitID).DelTouchPanel(selectTPID);
                this.m_wm.recorrectAllTouchPanelKey();
                this.m_hwtvc.UpdateTPNodeText(selectUnitID);
                this.m_hwtvc.SelectNode(selectUnitID);
                ModifiedNotice_TP(selectUnitID, selectTPID, false);
            }
        }

        private void hwtv_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            this.openConfFromTreeview();
        }

        /// <summary>
        /// A right click first moves the selection to the node under the cursor, so the menu and
        /// later handlers act on that node. Level 0 is the root, level 1 a unit and level 2 a slot.
        /// </summary>
        private void hwtv_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.m_hwtv.SelectedNode = this.m_hwtv.GetNodeAt(e.X, e.Y);
                if ((this.m_hwtv.SelectedNode != null) && (this.m_hwtv.SelectedNode.Index > -1))
                {
                    switch (this.m_hwtv.SelectedNode.Level)
                    {
                        case 0:
                        {
                            this.cmsSystem.Show(System.Windows.Forms.Cursor.Position);
                            break;
                        }
                        case 1:
                        {
                            // Deleting a unit is offered only while more than one unit exists, so
                            // the last unit cannot be removed here.
                            if (this.m_um.CurrentUnitSize > 1)
                            {
                                this.tsmiDelUnit.Enabled = true;
                            }
                            else
                            {
                                this.tsmiDelUnit.Enabled = false;
                            }
                            this.cmsUnit.Show(System.Windows.Forms.Cursor.Position);
                            break;
                        }
                        case 2:
                        {
                            // Slot nodes whose text contains "--" get no delete item. Children at
                            // index 0 to 7 are the eight board slots; any later index is a touch
                            // panel slot.
                            if (this.m_hwtv.SelectedNode.Text.Contains("--"))
                            {
                                this.tsmiDelBrd.Visible = false;
                                this.tsmiDelTP.Visible = false;
                            }
                            else
                            {
                                this.tsmiDelBrd.Visible = true;
                                this.tsmiDelTP.Visible = true;
                            }
                            if (this.m_hwtv.SelectedNode.Index < 8)
                            {
                                this.cmsBoard.Show(System.Windows.Forms.Cursor.Position);
                            }
                            else
                            {
                                this.cmsTP.Show(System.Windows.Forms.Cursor.Position);
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Must be called before any handler runs. It stores the shared UnitManager, hands it and
        /// the tree view to the controller, and then builds and shows the tree.
        /// </summary>
        public void Init(ref UnitManager unit_manager)
        {
            this.tsbAddUnit.Visible = true;
            this.tsmiDelUnit.Visible = true;
            this.tsmiAddUnit.Visible = true;
            this.m_um = unit_manager;
            this.m_hwtvc.Init(ref this.m_um, this.m_hwtv);
            this.m_hwtvc.ReloadHardConstTree();
            this.m_hwtvc.ShowNode();
        }

        /// <summary>
        /// Builds the layout from resources and wires events. Both add-unit items call
        /// AddUnit_Click, the delete items call their delete handlers, and the edit items open
        /// configuration windows from the tree. FormClosing is routed to a handler that only hides
        /// the window.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NX2K_Project_Navigator.UI.DW_InitSetting));
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.m_hwtv = new System.Windows.Forms.TreeView();
            this.tsHardConst = new System.Windows.Forms.ToolStrip();
            this.tsbAddUnit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.cmsUnit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDelUnit = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsBoard = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ボード情報の設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelBrd = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsTP = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.タッチパネルの設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelTP = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSystem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAddUnit = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.tsHardConst.SuspendLayout();
            this.cmsUnit.SuspendLayout();
            this.cmsBoard.SuspendLayout();
            this.cmsTP.SuspendLayout();
            this.cmsSystem.SuspendLayout();
            base.SuspendLayout();
            this.toolStripContainer.AccessibleDescription = null;
            this.toolStripContainer.AccessibleName = null;
            resources.ApplyResources(this.toolStripContainer, "toolStripContainer");
            this.toolStripContainer.BottomToolStripPanel.AccessibleDescription = null;
            this.toolStripContainer.BottomToolStripPanel.AccessibleName = null;
            this.toolStripContainer.BottomToolStripPanel.BackgroundImage = null;
            resources.ApplyResources(this.toolStripContainer.BottomToolStripPanel, "toolStripContainer.BottomToolStripPanel");
            this.toolStripContainer.BottomToolStripPanel.Font = null;
            this.toolStripContainer.BottomToolStripPanelVisible = false;
            this.toolStripContainer.ContentPanel.AccessibleDescription = null;
            this.toolStripContainer.ContentPanel.AccessibleName = null;
            resources.ApplyResources(this.toolStripContainer.ContentPanel, "toolStripContainer.ContentPanel");
            this.toolStripContainer.ContentPanel.BackgroundImage = null;
            this.toolStripContainer.ContentPanel.Controls.Add(this.m_hwtv);
            this.toolStripContainer.ContentPanel.Font = null;
            this.toolStripContainer.Font = null;
            this.toolStripContainer.LeftToolStripPanel.AccessibleDescription = null;
            this.toolStripContainer.LeftToolStripPanel.AccessibleName = null;
            this.toolStripContainer.LeftToolStripPanel.BackgroundImage = null;
            resources.ApplyResources(this.toolStripContainer.LeftToolStripPanel, "toolStripContainer.LeftToolStripPanel");
            this.toolStripContainer.LeftToolStripPanel.Font = null;
            this.toolStripContainer.LeftToolStripPanelVisible = false;
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.RightToolStripPanel.AccessibleDescription = null;
            this.toolStripContainer.RightToolStripPanel.AccessibleName = null;
            this.toolStripContainer.RightToolStripPanel.BackgroundImage = null;
            resources.ApplyResources(this.toolStripContainer.RightToolStripPanel, "toolStripContainer.RightToolStripPanel");
            this.toolStripContainer.RightToolStripPanel.Font = null;
            this.toolStripContainer.RightToolStripPanelVisible = false;
            this.toolStripContainer.TopToolStripPanel.AccessibleDescription = null;
            this.toolStripContainer.TopToolStripPanel.AccessibleName = null;
            this.toolStripContainer.TopToolStripPanel.BackgroundImage = null;
            resources.ApplyResources(this.toolStripContainer.TopToolStripPanel, "toolStripContainer.TopToolStripPanel");
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.tsHardConst);
            this.toolStripContainer.TopToolStripPanel.Font = null;
            this.m_hwtv.AccessibleDescription = null;
            this.m_hwtv.AccessibleName = null;
            resources.ApplyResources(this.m_hwtv, "m_hwtv");
            this.m_hwtv.BackgroundImage = null;
            this.m_hwtv.Font = null;
            this.m_hwtv.Name = "m_hwtv";
            this.tsHardConst.AccessibleDescription = null;
            this.tsHardConst.AccessibleName = null;
            resources.ApplyResources(this.tsHardConst, "tsHardConst");
            this.tsHardConst.BackgroundImage = null;
            this.tsHardConst.Font = null;
            this.tsHardConst.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsbAddUnit, this.toolStripSeparator1, this.tsbHelp });
            this.tsHardConst.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsHardConst.Name = "tsHardConst";
            this.tsbAddUnit.AccessibleDescription = null;
            this.tsbAddUnit.AccessibleName = null;
            resources.ApplyResources(this.tsbAddUnit, "tsbAddUnit");
            this.tsbAddUnit.BackgroundImage = null;
            this.tsbAddUnit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbAddUnit.Name = "tsbAddUnit";
            this.tsbAddUnit.Click += new System.EventHandler(this.AddUnit_Click);
            this.toolStripSeparator1.AccessibleDescription = null;
            this.toolStripSeparator1.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.tsbHelp.AccessibleDescription = null;
            this.tsbHelp.AccessibleName = null;
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.BackgroundImage = null;
            this.tsbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            this.cmsUnit.AccessibleDescription = null;
            this.cmsUnit.AccessibleName = null;
            resources.ApplyResources(this.cmsUnit, "cmsUnit");
            this.cmsUnit.BackgroundImage = null;
            this.cmsUnit.Font = null;
            this.cmsUnit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiDelUnit });
            this.cmsUnit.Name = "cmsUnit";
            this.tsmiDelUnit.AccessibleDescription = null;
            this.tsmiDelUnit.AccessibleName = null;
            resources.ApplyResources(this.tsmiDelUnit, "tsmiDelUnit");
            this.tsmiDelUnit.BackgroundImage = null;
            this.tsmiDelUnit.Name = "tsmiDelUnit";
            this.tsmiDelUnit.ShortcutKeyDisplayString = null;
            this.tsmiDelUnit.Click += new System.EventHandler(this.DelUnit_Click);
            this.cmsBoard.AccessibleDescription = null;
            this.cmsBoard.AccessibleName = null;
            resources.ApplyResources(this.cmsBoard, "cmsBoard");
            this.cmsBoard.BackgroundImage = null;
            this.cmsBoard.Font = null;
            this.cmsBoard.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ボード情報の設定ToolStripMenuItem, this.tsmiDelBrd });
            this.cmsBoard.Name = "cmsBoard";
            this.ボード情報の設定ToolStripMenuItem.AccessibleDescription = null;
            this.ボード情報の設定ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.ボード情報の設定ToolStripMenuItem, "ボード情報の設定ToolStripMenuItem");
            this.ボード情報の設定ToolStripMenuItem.BackgroundImage = null;
            this.ボード情報の設定ToolStripMenuItem.Name = "ボード情報の設定ToolStripMenuItem";
            this.ボード情報の設定ToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.ボード情報の設定ToolStripMenuItem.Click += new System.EventHandler(this.tsmiEditBoardConf_Click);
            this.tsmiDelBrd.AccessibleDescription = null;
            this.tsmiDelBrd.AccessibleName = null;
            resources.ApplyResources(this.tsmiDelBrd, "tsmiDelBrd");
            this.tsmiDelBrd.BackgroundImage = null;
            this.tsmiDelBrd.Name = "tsmiDelBrd";
            this.tsmiDelBrd.ShortcutKeyDisplayString = null;
            this.tsmiDelBrd.Click += new System.EventHandler(this.removeBoardConf_Click);
            this.cmsTP.AccessibleDescription = null;
            this.cmsTP.AccessibleName = null;
            resources.ApplyResources(this.cmsTP, "cmsTP");
            this.cmsTP.BackgroundImage = null;
            this.cmsTP.Font = null;
            this.cmsTP.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.タッチパネルの設定ToolStripMenuItem, this.tsmiDelTP });
            this.cmsTP.Name = "cmsTP";
            this.タッチパネルの設定ToolStripMenuItem.AccessibleDescription = null;
            this.タッチパネルの設定ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.タッチパネルの設定ToolStripMenuItem, "タッチパネルの設定ToolStripMenuItem");
            this.タッチパネルの設定ToolStripMenuItem.BackgroundImage = null;
            this.タッチパネルの設定ToolStripMenuItem.Name = "タッチパネルの設定ToolStripMenuItem";
            this.タッチパネルの設定ToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.タッチパネルの設定ToolStripMenuItem.Click += new System.EventHandler(this.tsmiOpenTouchPanelConf);
            this.tsmiDelTP.AccessibleDescription = null;
            this.tsmiDelTP.AccessibleName = null;
            resources.ApplyResources(this.tsmiDelTP, "tsmiDelTP");
            this.tsmiDelTP.BackgroundImage = null;
            this.tsmiDelTP.Name = "tsmiDelTP";
            this.tsmiDelTP.ShortcutKeyDisplayString = null;
            this.tsmiDelTP.Click += new System.EventHandler(this.DelTP_Click);
            this.cmsSystem.AccessibleDescription = null;
            this.cmsSystem.AccessibleName = null;
            resources.ApplyResources(this.cmsSystem, "cmsSystem");
            this.cmsSystem.BackgroundImage = null;
            this.cmsSystem.Font = null;
            this.cmsSystem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiAddUnit });
            this.cmsSystem.Name = "cmsSystem";
            this.tsmiAddUnit.AccessibleDescription = null;
            this.tsmiAddUnit.AccessibleName = null;
            resources.ApplyResources(this.tsmiAddUnit, "tsmiAddUnit");
            this.tsmiAddUnit.BackgroundImage = null;
            this.tsmiAddUnit.Name = "tsmiAddUnit";
            this.tsmiAddUnit.ShortcutKeyDisplayString = null;
            this.tsmiAddUnit.Click += new System.EventHandler(this.AddUnit_Click);
            this.saveFileDialog1.DefaultExt = "nx2kbrd";
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            this.openFileDialog1.DefaultExt = "nx2kbrd";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            this.openFileDialog1.RestoreDirectory = true;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            base.Controls.Add(this.toolStripContainer);
            this.Font = null;
            base.Icon = null;
            base.Name = "DW_InitSetting";
            base.TabText = null;
            base.ToolTipText = null;
            base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DW_HardConstructure_FormClosing);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.tsHardConst.ResumeLayout(false);
            this.tsHardConst.PerformLayout();
            this.cmsUnit.ResumeLayout(false);
            this.cmsBoard.ResumeLayout(false);
            this.cmsTP.ResumeLayout(false);
            this.cmsSystem.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Chooses the window class from the board's runtime type. An unrecognized type returns
        /// without opening anything. The new window gets its validation delegate and all event
        /// handlers, is docked and registered, and IO bits are reassigned so a new IO window
        /// receives its number.
        /// </summary>
        private void openBoardConf(ExtensionBoard board)
        {
            DW_Board_Base wBoardIO = null;
            if ((board) is IOBoard)
            {
                wBoardIO = new DW_Board_IO((IOBoard) board);
            }
            else if ((board) is DABoard)
            {
                wBoardIO = new DW_Board_DA((DABoard) board);
            }
            else if ((board) is ADBoard)
            {
                wBoardIO = new DW_Board_AD((ADBoard) board);
            }
            else if ((board) is AD2Board)
            {
                wBoardIO = new DW_Board_AD2((AD2Board) board);
            }
            else if ((board) is P1Board)
            {
                wBoardIO = new DW_Board_P1((P1Board) board);
            }
            else if ((board) is P4Board)
            {
                wBoardIO = new DW_Board_P4((P4Board) board);
            }
            else if ((board) is CounterBoard)
            {
                wBoardIO = new DW_Board_CNT((CounterBoard) board);
            }
            else if ((board) is SCIBoard)
            {
                wBoardIO = new DW_Board_SCI((SCIBoard) board);
            }
            else
            {
                return;
            }
            wBoardIO.Init(board, this.m_um.ProjectName);
            wBoardIO.CheckBoardInfo = new DW_Board_Base.CheckBoardInfoDelegate(this.checkBoardConf);
            wBoardIO.SaveBoardData += new EventHandler(this.SaveBoardConf);
            wBoardIO.ExportBoardData += new EventHandler(this.ExportBoardConf);
            wBoardIO.ImportBoardData += new EventHandler(this.ImportBoardConf);
            wBoardIO.DataChange += new EventHandler(this.DataChange);
            wBoardIO.FormClosing += new FormClosingEventHandler(this.closeBoardConf);
            wBoardIO.DispHelp += new EventHandler(this.DispHelpConf);
            wBoardIO.ImportBoardData_Sample += new EventHandler(this.ImportBoardConfSample);
            wBoardIO.evh_ModifiedNotice += new DW_Board_Base.dlgModifiedNotice(this.ModifiedNotice_Board);
            wBoardIO.Show(base.DockPanel);
            this.m_hwtvc.UpdateBoardNodeText(board);
            this.m_wm.AddOpenWindow(wBoardIO);
            this.allocateIOBitNo();
        }

        public void OpenBoardConf(ExtensionBoard board)
        {
            this.openBoardConf(board);
        }

        /// <summary>
        /// An empty slot, which holds a NullBoard, starts the new-board wizard as a modal dialog
        /// offering manual setup, the axis wizard or file import. A filled slot opens its board
        /// window directly.
        /// </summary>
        private void openBoardConf(int unitID, int brdID)
        {
            ExtensionBoard brd = this.m_um.GetHandleUnit(unitID).GetHandleBoard(brdID);
            if ((brd) is NullBoard)
            {
                Frm_WizedNewBoard brdWizerd = new Frm_WizedNewBoard(unitID, brdID);
                brdWizerd.OpenManualConf += new EventHandler(this.newBrdWizerdOpenManualConf);
                brdWizerd.OpenNewPWiserd += new EventHandler(this.newBrdWizerdOpenNewPWiserd);
                brdWizerd.ImportFromFile += new EventHandler(this.newBrdWizerdImportFromFile);
                brdWizerd.ShowDialog();
            }
            else
            {
                this.openBoardConf(brd);
            }
        }

        /// <summary>
        /// Board IDs 1 to 8 are checked first, then touch panel IDs 1 and 2. A window that is
        /// already open is brought forward instead of being opened a second time. If neither ID is
        /// in range, nothing happens.
        /// </summary>
        private void openConfFromTreeview()
        {
            int selectUnitID = this.m_hwtvc.SelectUnitID;
            int selectBoardID = this.m_hwtvc.SelectBoardID;
            if ((0 < selectBoardID) && (selectBoardID <= 8))
            {
                if (this.m_wm.isOpenBoardWindow(selectUnitID, selectBoardID))
                {
                    this.m_wm.getBoardWindow(selectUnitID, selectBoardID).Show(base.DockPanel);
                }
                else
                {
                    this.openBoardConf(selectUnitID, selectBoardID);
                }
            }
            else
            {
                int selectTPID = this.m_hwtvc.SelectTPID;
                if ((0 < selectTPID) && (selectTPID <= 2))
                {
                    if (this.m_wm.isOpenTouchPanelWindow(selectUnitID, selectTPID))
                    {
                        this.m_wm.getTouchPanelWindow(selectUnitID, selectTPID).Show(base.DockPanel);
                    }
                    else
                    {
                        TouchPanel handleTouchPanel = this.m_um.GetHandleUnit(selectUnitID).GetHandleTouchPanel(this.m_hwtvc.SelectTPID);
                        this.openTouchPanelConf(selectUnitID, this.m_hwtvc.SelectTPID, handleTouchPanel);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a touch panel window over the given panel and wires save, validation, help and
        /// modified notices to it. The window is then docked and registered in the WindowManager.
        /// </summary>
        private void openTouchPanelConf(int selectUnitNo, int selectTPNo, TouchPanel tp)
        {
            DW_TouchPanel touchPanel = new DW_TouchPanel(tp);
            touchPanel.SaveTouchPanel += new EventHandler(this.SaveTouchPanelConf);
            touchPanel.FormClosing += new FormClosingEventHandler(this.closeTouchPanelConf);
            touchPanel.ValidateTouchPanelHandler += new DW_TouchPanel.DelegateCheckTouchPanel(this.ValidateTouchPanelConf);
            touchPanel.DispHelp += new EventHandler(this.DispHelpConf);
            touchPanel.evh_ModifiedNotice += new DW_TouchPanel.dlgModifiedNotice(this.ModifiedNotice_TP);
            touchPanel.Show(base.DockPanel);
            this.m_wm.AddOpenWindow(touchPanel);
        }

        /// <summary>
        /// Opens or brings forward the selected touch panel's window, as the touch panel branch of
        /// openConfFromTreeview does, but without checking the ID range.
        /// </summary>
        private void openTouchPanelConf_TS_ClicK(object sender, EventArgs e)
        {
            int selectUnitID = this.m_hwtvc.SelectUnitID;
            int selectTPID = this.m_hwtvc.SelectTPID;
            if (this.m_wm.isOpenTouchPanelWindow(selectUnitID, selectTPID))
            {
                this.m_wm.getTouchPanelWindow(selectUnitID, selectTPID).Show(base.DockPanel);
            }
            else
            {
                this.openTouchPanelConf(selectUnitID, selectTPID, this.m_um.GetHandleUnit(selectUnitID).GetHandleTouchPanel(selectTPID));
            }
        }

        /// <summary>
        /// Raised by board windows, and by SaveBoard for a NullBoard slot. It refreshes the project
        /// ID, saves the init data and reassigns IO bit numbers.
        /// </summary>
        public void DataChange(object sender, EventArgs e)
        {
            this.m_um.UpdateProjectID();
            this.m_um.SaveInitData();
            this.allocateIOBitNo();
        }

        /// <summary>
        /// Maps the sender's window type to a help topic. For example, a DW_Board_AD2 sender opens
        /// Help\InitSetting\AD.htm in Manual\Help.chm. Any other sender shows no help.
        /// </summary>
        private void DispHelpConf(object sender, EventArgs e)
        {
            string str = @"Help\InitSetting\";
            if ((sender is DW_Board_P1) || (sender is DW_Board_P4))
            {
                str = str + "Axis";
            }
            else if (sender is DW_Board_IO)
            {
                str = str + "IO";
            }
            else if ((sender is DW_Board_AD) || (sender is DW_Board_AD2))
            {
                str = str + "AD";
            }
            else if (sender is DW_Board_DA)
            {
                str = str + "DA";
            }
            else if (sender is DW_Board_CNT)
            {
                str = str + "CNT";
            }
            else if (sender is DW_Board_SCI)
            {
                str = str + "SCI";
            }
            else if (sender is DW_TouchPanel)
            {
                str = str + "TP";
            }
            else
            {
                return;
            }
            str = str + ".htm";
            Help.ShowHelp(null, @"Manual\Help.chm", HelpNavigator.Topic, str);
        }

        /// <summary>
        /// Cancelling the close and hiding the window keeps this window, its tree and its state
        /// alive so it can be shown again.
        /// </summary>
        private void DW_HardConstructure_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            base.Hide();
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(null, @"Manual\Help.chm", HelpNavigator.Topic, @"Help\InitSetting\Top.htm");
        }

        /// <summary>
        /// This and the next handler forward a child window's modified flag to the matching tree
        /// node's mark.
        /// </summary>
        private void ModifiedNotice_Board(int unitID, int boardID, bool modified)
        {
            this.m_hwtvc.SetModifiedBoardNode(unitID, boardID, modified);
        }

        private void ModifiedNotice_TP(int unitID, int touchPanelID, bool modified)
        {
            this.m_hwtvc.SetModifiedTPNode(unitID, touchPanelID, modified);
        }

        /// <summary>
        /// Constants holding the confirmation, error and validation texts. The same texts also
        /// appear as literals in the handlers above, with the two export message parts joined by
        /// CRLF.
        /// </summary>
        private static class Msg
        {
            public const string ボード設定を削除しますか = "ボード設定を削除しますか？";
            public const string タッチパネル設定を削除しますか = "タッチパネル設定を削除しますか？";
            public const string ユニットを削除しますか = "ユニットを削除しますか？";
            public const string 削除確認 = "削除確認";
            public const string エラー = "エラー";
            public const string 出力する情報がありません = "出力する情報がありません。";
            public const string 登録ボタンを押し確定してください = "登録ボタンを押し、確定してください。";
            public const string タッチパネル名称は空欄にできません = "タッチパネル名称は空欄にできません。";
        }
    }
}
