/*
 * A dockable window base class for editing one extension board. Init stores a copy of the board,
 * lets a subclass fill its controls through setBoardConf, then hooks every input control so that
 * any edit sets IsModified. Setting IsModified marks the title with "*", blinks the icon, colours
 * the save button and shows a scrolling notice. Saving, closing, importing, exporting and help are
 * passed to the owner through events and delegates. Save first asks the subclass to copy control
 * values back (saveBoardConf) and then has CheckBoardInfo validate them before SaveBoardData is
 * raised.
 */
using NX2K_Project_Navigator;
using NX2K_Project_Navigator.BoardInformation;
using Graph;
using NX2K_Project_Navigator.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace NX2K_Project_Navigator.UI
{
  public class DW_Board_Base : DW_Base
  {
    private IContainer components;
    public UC_Brd_BasicInfo uC_Brd_BasicInfo1;
    public UC_Brd_CntrlBtns uC_Brd_CntrlBtns1;
    protected Timer timer1;
    protected PictureBox pictureBox1;
    protected Timer timer2;
    private MessageScroll m_msgScroll;
    /// <summary>
    /// A clone of the board passed to Init, so edits in this window do not reach the caller's
    /// object until the owner handles a save.
    /// </summary>
    protected ExtensionBoard m_board;
    protected string m_projectName;
    private bool isModified;
    /// <summary>
    /// When true, formClosing skips the unsaved-changes prompt.
    /// </summary>
    private bool closeWithoutSave;
    protected bool m_iconFlag;
    /// <summary>
    /// Returns an error text for the board; Save treats an empty string as valid and shows any
    /// other text in a message box.
    /// </summary>
    public DW_Board_Base.CheckBoardInfoDelegate CheckBoardInfo;
    public DW_Board_Base.SetDispDelegate ResetBoardInfo;
    private EventHandler saveBoardData;
    private EventHandler exportBoardData;
    private EventHandler importBoardData;
    private EventHandler dataChange;
    private EventHandler dispHelp;
    private EventHandler importBoardDataSample;
    private DW_Board_Base.dlgModifiedNotice modifiedNotice;

    [DllImport("user32.dll", EntryPoint = "DestroyIcon", CharSet = CharSet.Auto)]
    private static extern bool DestroyIcon(IntPtr handle);

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (DW_Board_Base));
      this.uC_Brd_BasicInfo1 = new UC_Brd_BasicInfo();
      this.uC_Brd_CntrlBtns1 = new UC_Brd_CntrlBtns();
      this.timer1 = new Timer(this.components);
      this.pictureBox1 = new PictureBox();
      this.timer2 = new Timer(this.components);
      ((ISupportInitialize) this.pictureBox1).BeginInit();
      this.SuspendLayout();
      this.uC_Brd_BasicInfo1.AccessibleDescription = (string) null;
      this.uC_Brd_BasicInfo1.AccessibleName = (string) null;
      componentResourceManager.ApplyResources(this.uC_Brd_BasicInfo1, "uC_Brd_BasicInfo1");
      this.uC_Brd_BasicInfo1.BackgroundImage = (Image) null;
      this.uC_Brd_BasicInfo1.Font = (Font) null;
      this.uC_Brd_BasicInfo1.Name = "uC_Brd_BasicInfo1";
      this.uC_Brd_CntrlBtns1.AccessibleDescription = (string) null;
      this.uC_Brd_CntrlBtns1.AccessibleName = (string) null;
      componentResourceManager.ApplyResources(this.uC_Brd_CntrlBtns1, "uC_Brd_CntrlBtns1");
      this.uC_Brd_CntrlBtns1.BackgroundImage = (Image) null;
      this.uC_Brd_CntrlBtns1.Font = (Font) null;
      this.uC_Brd_CntrlBtns1.Name = "uC_Brd_CntrlBtns1";
      this.timer1.Interval = 500;
      this.timer1.Tick += new EventHandler(this.timer1_Tick);
      this.pictureBox1.AccessibleDescription = (string) null;
      this.pictureBox1.AccessibleName = (string) null;
      componentResourceManager.ApplyResources(this.pictureBox1, "pictureBox1");
      this.pictureBox1.BackgroundImage = (Image) null;
      this.pictureBox1.Font = (Font) null;
      this.pictureBox1.ImageLocation = (string) null;
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.TabStop = false;
      this.timer2.Interval = 30;
      this.timer2.Tick += new EventHandler(this.timer2_Tick);
      this.AccessibleDescription = (string) null;
      this.AccessibleName = (string) null;
      componentResourceManager.ApplyResources(this, "$this");
      this.BackgroundImage = (Image) null;
      this.Controls.Add((Control) this.pictureBox1);
      this.Controls.Add((Control) this.uC_Brd_CntrlBtns1);
      this.Controls.Add((Control) this.uC_Brd_BasicInfo1);
      this.Font = (Font) null;
      this.Name = "DW_Board_Base";
      this.ShowIcon = true;
      this.TabText = (string) null;
      this.ToolTipText = (string) null;
      this.Load += new EventHandler(this.DW_Board_Base_Load);
      ((ISupportInitialize) this.pictureBox1).EndInit();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// The title's trailing "*" is the visible copy of this flag, and the setter keeps the two in
    /// step.
    /// </summary>
    public bool IsModified
    {
      get
      {
        this.Text.TrimEnd('*');
        return this.isModified;
      }
      set
      {
        this.isModified = value;
        // A true value whose title already ends in "*" does nothing more, so repeated edits do not
        // restart the blinking or send the notice again. Clearing the flag always resets the UI
        // and sends the notice.
        if (value && !this.Text.EndsWith("*"))
        {
          this.Text = this.Text + "*";
          this.m_iconFlag = false;
          // Starts the 500 ms icon blink in timer1_Tick, which alternates between two icons, so a
          // full cycle takes one second.
          this.timer1.Enabled = true;
          this.uC_Brd_CntrlBtns1.btnSave.BackColor = Color.Cyan;
          this.m_msgScroll.DrowMessage();
          this.pictureBox1.Visible = true;
          if (this.modifiedNotice == null)
            return;
          this.modifiedNotice(this.m_board.UnitID, this.m_board.BoardID, true);
        }
        else
        {
          if (value)
            return;
          this.timer1.Enabled = false;
          this.Icon = Resources.settings;
          this.uC_Brd_CntrlBtns1.btnSave.BackColor = SystemColors.Control;
          this.pictureBox1.Visible = false;
          this.m_msgScroll.ResetPos();
          this.Text = this.Text.TrimEnd('*');
          if (this.modifiedNotice == null)
            return;
          this.modifiedNotice(this.m_board.UnitID, this.m_board.BoardID, false);
        }
      }
    }

    public bool CloseWithoutSave
    {
      get
      {
        return this.closeWithoutSave;
      }
      set
      {
        this.closeWithoutSave = value;
      }
    }

    /// <summary>
    /// Synchronized accessors lock on this instance while a handler is added or removed. The other
    /// events follow the same pattern.
    /// </summary>
    public event EventHandler SaveBoardData
    {
      [MethodImpl(MethodImplOptions.Synchronized)] add
      {
        this.saveBoardData += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove
      {
        this.saveBoardData -= value;
      }
    }

    public event EventHandler ExportBoardData
    {
      [MethodImpl(MethodImplOptions.Synchronized)] add
      {
        this.exportBoardData += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove
      {
        this.exportBoardData -= value;
      }
    }

    public event EventHandler ImportBoardData
    {
      [MethodImpl(MethodImplOptions.Synchronized)] add
      {
        this.importBoardData += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove
      {
        this.importBoardData -= value;
      }
    }

    public event EventHandler DataChange
    {
      [MethodImpl(MethodImplOptions.Synchronized)] add
      {
        this.dataChange += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove
      {
        this.dataChange -= value;
      }
    }

    public event EventHandler DispHelp
    {
      [MethodImpl(MethodImplOptions.Synchronized)] add
      {
        this.dispHelp += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove
      {
        this.dispHelp -= value;
      }
    }

    public event EventHandler ImportBoardData_Sample
    {
      [MethodImpl(MethodImplOptions.Synchronized)] add
      {
        this.importBoardDataSample += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove
      {
        this.importBoardDataSample -= value;
      }
    }

    public event DW_Board_Base.dlgModifiedNotice evh_ModifiedNotice
    {
      [MethodImpl(MethodImplOptions.Synchronized)] add
      {
        this.modifiedNotice += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove
      {
        this.modifiedNotice -= value;
      }
    }

    public DW_Board_Base()
    {
      this.InitializeComponent();
      // The window may float or dock only in the document area.
      DockAreas allowedAreas = DockAreas.Float | DockAreas.Document;
      this.DockAreas = allowedAreas;
      // The notice tells the user that settings have changed and that the register button must be
      // pressed to apply them.
      string stringToPrn = "設定が変更されました。反映するには、登録ボタンを押してください。";
      Font defaultFont = new Font("MS ゴシック", 11f, FontStyle.Bold);
      int maxWidth = 500;
      int maxHeight = 100;
      StringSize.Init(maxWidth, maxHeight, defaultFont);
      float stringHeight = StringSize.GetStringHeight(stringToPrn);
      // StringSize is cleared right after the measurement so that later users must set it up again
      // with their own font and limits.
      StringSize.IsInit = false;
      // Centres the text vertically in the picture box. For example, a box 30 pixels high and a
      // string 14 pixels high give (30 - 14) / 2 = 8. A string taller than the box gives a
      // negative value, which is clamped to 0.
      int num = (int) (((float) this.pictureBox1.Height - stringHeight) / 2f);
      this.m_msgScroll = new MessageScroll();
      this.m_msgScroll.Init(ref this.pictureBox1, stringToPrn, 5, num < 0 ? 0 : num, 50, Color.Yellow, Color.Blue, maxWidth, maxHeight, defaultFont);
    }

    public virtual void Init(ExtensionBoard board, string projectName)
    {
      this.m_board = (ExtensionBoard) board.Clone();
      this.m_projectName = projectName;
      // For example, unit 3 and board 12 give the title "[ユニットID03][ボードID12]". The unit is
      // zero-padded to two digits and the board is not.
      this.Text = "[ユニットID" + this.m_board.UnitID.ToString("D2") + "][ボードID" + this.m_board.BoardID.ToString() + "]";
      this.uC_Brd_CntrlBtns1.btnSave.Click += new EventHandler(this.btnSave_Click);
      this.uC_Brd_CntrlBtns1.btnClose.Click += new EventHandler(this.btnClose_Click);
      this.uC_Brd_CntrlBtns1.btnReturn.Click += new EventHandler(this.btnReturn_Click);
      this.uC_Brd_CntrlBtns1.btnImport.Click += new EventHandler(this.btnInport_Click);
      this.uC_Brd_CntrlBtns1.btnExport.Click += new EventHandler(this.btnExport_Click);
      this.uC_Brd_CntrlBtns1.btnHelp.Click += new EventHandler(this.btnHelp_Click);
      this.FormClosing += new FormClosingEventHandler(this.formClosing);
      // SetDispDelegate takes a board, so this binds the one-parameter setBoardConf overload.
      this.ResetBoardInfo += new DW_Board_Base.SetDispDelegate(this.setBoardConf);
      // Controls are filled before addModifyEventHandler runs, so this fill does not mark the
      // window modified.
      this.setBoardConf();
      this.uC_Brd_BasicInfo1.SetBreadList(this.m_projectName, this.m_board.UnitID, this.m_board.BoardID, this.m_board.BoardTypeName);
      // Clears the flag and resets the title, icon, button colour and notice to the unmodified
      // state before edits are tracked.
      this.IsModified = false;
      this.addModifyEventHandler();
    }

    public void ReloadUnitID(int unitNo)
    {
      this.m_board.UnitID = unitNo;
      // Keeps the "*" marker when the unit number changes, so the modified state stays visible.
      if (this.Text.EndsWith("*"))
        this.Text = "[ユニットID" + this.m_board.UnitID.ToString("D2") + "][ボードID" + this.m_board.BoardID.ToString() + "]*";
      else
        this.Text = "[ユニットID" + this.m_board.UnitID.ToString("D2") + "][ボードID" + this.m_board.BoardID.ToString() + "]";
      this.uC_Brd_BasicInfo1.SetBreadList(this.m_projectName, this.m_board.UnitID, this.m_board.BoardID, this.m_board.BoardTypeName);
    }

    public ExtensionBoard GetBoard()
    {
      // Returns the window's own clone, not a new copy.
      return this.m_board;
    }

    /// <summary>
    /// Returns false and stops when the subclass cannot read its controls back, or when validation
    /// reports an error. In the error case the window is brought forward first so the message is
    /// shown next to the board it concerns.
    /// </summary>
    public bool Save()
    {
      if (!this.saveBoardConf())
        return false;
      bool saved;
      string str = this.CheckBoardInfo(this.m_board);
      if (str.Length > 0)
      {
        this.Show(this.DockPanel);
        MessageBox.Show(str, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        saved = false;
      }
      else
      {
        // Save expects CheckBoardInfo and a SaveBoardData handler to be attached, since both are
        // invoked without a null check.
        this.saveBoardData(this, new EventArgs());
        if (this.IsModified)
        {
          // The flag is cleared before DataChange is raised, so handlers see the window as saved.
          // DataChange fires only when there were unsaved edits.
          this.IsModified = false;
          this.dataChange(this, new EventArgs());
        }
        saved = true;
      }
      return saved;
    }

    /// <summary>
    /// Subclass hook that loads m_board into the controls. Init and btnReturn_Click call it.
    /// </summary>
    protected virtual void setBoardConf()
    {
    }

    protected virtual void setBoardConf(ExtensionBoard brd)
    {
    }

    /// <summary>
    /// Subclass hook that writes the controls back into m_board. Returning false aborts Save.
    /// </summary>
    protected virtual bool saveBoardConf()
    {
      return true;
    }

    /// <summary>
    /// Reloads the controls from m_board, which discards unsaved edits. Setting the flag afterwards
    /// clears the modified state that the reload itself raised through the hooked controls.
    /// </summary>
    protected void btnReturn_Click(object sender, EventArgs e)
    {
      this.setBoardConf();
      this.uC_Brd_BasicInfo1.SetBreadList(this.m_projectName, this.m_board.UnitID, this.m_board.BoardID, this.m_board.BoardTypeName);
      this.IsModified = false;
    }

    protected void btnClose_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
      this.Save();
    }

    protected void formClosing(object sender, FormClosingEventArgs e)
    {
      // Closes made by the system, or made with CloseWithoutSave set, skip the prompt.
      if (e.CloseReason != CloseReason.UserClosing || this.closeWithoutSave)
        return;
      this.Show(this.DockPanel);
      if (!this.IsModified)
        return;
      DialogResult dialogResult = MessageBox.Show("ユニットID " + this.m_board.UnitID.ToString("D2") + " ボードID " + this.m_board.BoardID.ToString() + " の設定が変更されています。\n変更を保存して閉じますか？", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
      // Cancel keeps the window open, and so does Yes when Save fails. No, or a successful Yes,
      // lets it close and reports the board as unmodified.
      if (dialogResult == DialogResult.Cancel || dialogResult == DialogResult.Yes && !this.Save())
      {
        e.Cancel = true;
      }
      else
      {
        if (this.modifiedNotice == null)
          return;
        this.modifiedNotice(this.m_board.UnitID, this.m_board.BoardID, false);
      }
    }

    private void btnHelp_Click(object sender, EventArgs e)
    {
      if (this.dispHelp == null)
        return;
      this.dispHelp(this, new EventArgs());
    }

    private void btnExport_Click(object sender, EventArgs e)
    {
      // Offers to save first when there are unsaved edits. Cancel aborts the export, and No
      // exports without saving.
      if (this.IsModified)
      {
        DialogResult dialogResult = MessageBox.Show("ボード情報が保存されていません。エクスポートする前に保存しますか？", "確認", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        if (dialogResult == DialogResult.Cancel)
          return;
        if (dialogResult == DialogResult.Yes)
          this.Save();
      }
      this.exportBoardData(this, e);
    }

    private void btnInport_Click(object sender, EventArgs e)
    {
      this.importBoardData(this, e);
    }

    protected void btnImportSample_Click(object sender, EventArgs e)
    {
      this.importBoardDataSample(this, e);
    }

    /// <summary>
    /// Each kind of control is hooked to the event that signals a user change. CC_CmbBox is tested
    /// before ComboBox, so if it is also a ComboBox it gets only SelectedIndexChangedEX. Labels are
    /// skipped, and any other control, panels and buttons included, is hooked to TextChanged.
    /// </summary>
    private void addModifyEventHandler()
    {
      List<Control> allControl = this.getAllControl((Control) this);
      foreach (Control control in allControl)
      {
        if (control is CheckBox)
          ((CheckBox) control).CheckedChanged += new EventHandler(this.modifyEventHandler);
        else if (control is RadioButton)
          ((RadioButton) control).CheckedChanged += new EventHandler(this.modifyEventHandler);
        else if (control is CC_CmbBox)
          ((CC_CmbBox) control).SelectedIndexChangedEX += new EventHandler(this.modifyEventHandler);
        else if (control is ComboBox)
          ((ComboBox) control).SelectedIndexChanged += new EventHandler(this.modifyEventHandler);
        else if (!(control is Label))
          control.TextChanged += new EventHandler(this.modifyEventHandler);
      }
    }

    /// <summary>
    /// Walks the control tree depth first and lists each parent before its children, so controls
    /// inside nested user controls are included.
    /// </summary>
    private List<Control> getAllControl(Control ctrl)
    {
      List<Control> controlList = new List<Control>();
      foreach (Control control in ctrl.Controls)
      {
        controlList.Add(control);
        controlList.AddRange((IEnumerable<Control>) this.getAllControl(control));
      }
      return controlList;
    }

    private void modifyEventHandler(object sender, EventArgs e)
    {
      this.IsModified = true;
    }

    /// <summary>
    /// Marks the window as modified as if the user had edited it, so a new board's settings count
    /// as unsaved.
    /// </summary>
    public void ChangedByWizerdNewBoard()
    {
      this.modifyEventHandler(this, new EventArgs());
    }

    protected virtual void timer1_Tick(object sender, EventArgs e)
    {
      string text = this.Text;
      // The title is changed and then set back to the saved text below, so it ends each tick
      // unchanged.
      this.Text = this.Text + " ";
      if (this.m_iconFlag)
      {
        this.m_iconFlag = false;
        this.Icon = Resources.settings;
      }
      else
      {
        this.m_iconFlag = true;
        this.Icon = Resources.settings2;
      }
      // The replaced icon is not destroyed here: its handle belongs to the Icon object, which
      // releases it itself.
      this.Text = text;
    }

    /// <summary>
    /// Advances the scrolling notice in the picture box by one step every 30 ms.
    /// </summary>
    private void timer2_Tick(object sender, EventArgs e)
    {
      this.m_msgScroll.Tick();
    }

    private void DW_Board_Base_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Holds the same texts as the literals used in the methods. The width matches the 500-pixel
    /// limit in the constructor.
    /// </summary>
    private static class Msg
    {
      public const string 設定が変更されました反映するには登録ボタンを押してください = "設定が変更されました。反映するには、登録ボタンを押してください。";
      public const string ユニットID__ボードID__前 = "[ユニットID";
      public const string ユニットID__ボードID__中 = "][ボードID";
      public const string ユニットID__ボードID__後 = "]";
      public const string エラー = "エラー";
      public const string ユニットID__ボードID__の設定が変更されています前 = "ユニットID ";
      public const string ユニットID__ボードID__の設定が変更されています中 = " ボードID ";
      public const string ユニットID__ボードID__の設定が変更されています後 = " の設定が変更されています。";
      public const string 変更を保存して閉じますか = "変更を保存して閉じますか？";
      public const string ボード情報が保存されていませんエクスポートする前に保存しますか = "ボード情報が保存されていません。エクスポートする前に保存しますか？";
      public const string 確認 = "確認";
      public const int ChangedMsgMaxWidth = 500;
    }

    public delegate string CheckBoardInfoDelegate(ExtensionBoard brd);

    public delegate void SetDispDelegate(ExtensionBoard brd);

    /// <summary>
    /// The flag tells whether the board identified by unit and board ID has unsaved changes.
    /// </summary>
    public delegate void dlgModifiedNotice(int unitID, int boardID, bool modified);
  }
}
