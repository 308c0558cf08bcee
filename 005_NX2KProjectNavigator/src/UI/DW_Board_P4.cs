/*
 * Edits the settings of a four-channel pulse board. Each of four UC_Brd_P panels, one per tab,
 * shows one channel, and every setting lives on the board object as a property whose key is "ch",
 * the channel number 1 to 4 and a suffix, e.g. "ch3Name". setBoardConf copies properties into the
 * panels' text boxes, combo boxes and radio buttons, and saveBoardConf copies them back while
 * recomputing the minimum speed through the static PCL.PCL_RegCalc calculator. Controls are
 * located at run time by Name with Controls.Find, so the designer names must match the literal
 * strings used here. button1 runs an axis wizard on a copy of the current edits and, on OK, adopts
 * the wizard's board and refreshes the panels.
 */
using System;
using System.Windows.Forms;
using NX2K_Project_Navigator.BoardInformation;

namespace NX2K_Project_Navigator.UI
{
  /// <summary>
  /// Board form that reads and writes the inherited m_board field through the overrides below;
  /// button1_Click may replace that field with a different board object.
  /// </summary>
  public class DW_Board_P4 : DW_Board_Base
  {
    /// <summary>
    /// Each constant's value is the same text as its name, and the same texts appear as literal
    /// suffixes in the property keys built below, so changing a value here does not change those
    /// keys.
    /// </summary>
    private static class Msg
    {
      public const string 出力分解能 = "出力分解能";
      public const string 入力分解能 = "入力分解能";
      public const string 最大速度 = "最大速度";
      public const string 最小速度 = "最小速度";
      public const string 出力パルスモード = "出力パルスモード";
      public const string 偏差クリア出力信号論理 = "偏差クリア出力信号論理";
      public const string サーボON出力信号論理 = "サーボON出力信号論理";
      public const string ALMクリア出力信号論理 = "ALMクリア出力信号論理";
      public const string ALM入力信号論理 = "ALM入力信号論理";
      public const string INP入力信号論理 = "INP入力信号論理";
      public const string INP入力使用未使用 = "INP入力使用未使用";
      public const string ブレーキ解除出力信号論理 = "ブレーキ解除出力信号論理";
      public const string ORG入力信号論理 = "ORG入力信号論理";
      public const string 原点復帰方法 = "原点復帰方法";
      public const string 原点復帰方向 = "原点復帰方向";
      public const string 原点復帰速度 = "原点復帰速度";
      public const string 原点復帰加速時間 = "原点復帰加速時間";
      public const string 原点復帰減速時間 = "原点復帰減速時間";
      public const string Z相入力信号論理 = "Z相入力信号論理";
      public const string FB入力モード設定 = "FB入力モード設定";
      public const string FBカウント方向 = "FBカウント方向";
      public const string EL入力信号論理 = "EL入力信号論理";
      public const string EL停止モード = "EL停止モード";
    }

    /// <summary> 
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Holds the four tab pages tpP1 to tpP4, each hosting one channel panel.
    /// </summary>
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tpP1;
    private System.Windows.Forms.TabPage tpP2;
    private System.Windows.Forms.TabPage tpP3;
    private System.Windows.Forms.TabPage tpP4;
    /// <summary>
    /// The loops reach these panels by the Name strings "uC_P" + i rather than through these
    /// fields, so the Name values set in InitializeComponent must stay "uC_P1" to "uC_P4".
    /// </summary>
    private UC_Brd_P uC_P4;
    private UC_Brd_P uC_P3;
    private UC_Brd_P uC_P2;
    private UC_Brd_P uC_P1;
    /// <summary>
    /// button1 opens the axis wizard through button1_Click; button2 forwards to the inherited
    /// btnImportSample_Click.
    /// </summary>
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Button button2;

    /// <summary> 
    /// コンストラクタ
    /// </summary>
    public DW_Board_P4(P4Board board) : base()
    {
      // この呼び出しは、Windows.Forms デザイナで必要です。
      InitializeComponent();
    }

    /// <summary>
    /// Fills all four channel panels from m_board. For each channel i it finds panel "uC_P" + i
    /// anywhere in this form's control tree, fills text boxes with string properties, passes combo
    /// values through the GetDispString_ helpers, and checks one radio button for each boolean. The
    /// (string) casts need string or null property values and the (bool) casts need boxed bools;
    /// otherwise an InvalidCastException or NullReferenceException stops the fill part way, leaving
    /// earlier channels already filled.
    /// </summary>
    protected override void setBoardConf()
    {
      // ctrl_P is the current channel panel. ctrl is reused for each child control, and for radio
      // groups it holds first the group container and then the chosen button inside it.
      Control ctrl_P, ctrl;
      // Channels are numbered from 1, so keys run from "ch1..." to "ch4..." and there is no
      // channel 0.
      for (int i = 1; i <= 4; i++)
      {
        // Find with true searches all descendants by Name. [0] takes the first match and throws
        // IndexOutOfRangeException when nothing matches, so renaming a control breaks loading.
        ctrl_P = (Control)this.Controls.Find("uC_P" + i, true)[0];
        // Child lookups are scoped to ctrl_P, so every panel can reuse the same child names such
        // as "txtName" without clashing.
        ctrl = (Control)ctrl_P.Controls.Find("txtName", true)[0];
        // Example: for i = 2 this reads property "ch2Name" into uC_P2's txtName.
        ctrl.Text = (string)this.m_board.GetProperty("ch" + i + "Name");
        ctrl = (Control)ctrl_P.Controls.Find("txtComment", true)[0];
        ctrl.Text = (string)this.m_board.GetProperty("ch" + i + "Comment");
        ctrl = (Control)ctrl_P.Controls.Find("txtOutResolution", true)[0];
        // Resolution values are shown as the stored strings, with no numeric formatting on load.
        ctrl.Text = (string)this.m_board.GetProperty("ch" + i + "出力分解能");
        ctrl = (Control)ctrl_P.Controls.Find("txtInResolution", true)[0];
        ctrl.Text = (string)this.m_board.GetProperty("ch" + i + "入力分解能");
        ctrl = (Control)ctrl_P.Controls.Find("txtOutResolutionScale", true)[0];
        // txtOutResolutionScale shows the "DispUnit" property, not a resolution value.
        ctrl.Text = (string)this.m_board.GetProperty("ch" + i + "DispUnit");
        ctrl = (Control)ctrl_P.Controls.Find("txtMaxSpeed", true)[0];
        ctrl.Text = (string)this.m_board.GetProperty("ch" + i + "最大速度");
        ctrl = (Control)ctrl_P.Controls.Find("txtMinSpeed", true)[0];
        ctrl.Text = (string)this.m_board.GetProperty("ch" + i + "最小速度");

        //── 出力パルスモード ──
        ctrl = (Control)ctrl_P.Controls.Find("cmbOutPulseMode", true)[0];
        // The combo's Text is set to the mapped string. A stored value outside the eight known
        // patterns maps to an empty string, which leaves the combo text empty.
        ctrl.Text = this.GetDispString_OutPulseMode((string)this.m_board.GetProperty("ch" + i + "出力パルスモード"));

        //── 偏差クリア ──
        ctrl = (Control)ctrl_P.Controls.Find("radERCLogic", true)[0];
        // Boolean settings are shown as a pair of radio buttons inside a container named after the
        // setting: true selects child "value_true" and false selects "value_false". Checking one
        // button makes WinForms clear the other buttons in the same container, so only the chosen
        // one needs to be set.
        if ((bool)this.m_board.GetProperty("ch" + i + "偏差クリア出力信号論理") == true)
        {
          ctrl = (Control)ctrl.Controls.Find("value_true", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl.Controls.Find("value_false", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;

        //── サーボ出力 ──
        ctrl = (Control)ctrl_P.Controls.Find("radServoLogic", true)[0];
        if ((bool)this.m_board.GetProperty("ch" + i + "サーボON出力信号論理") == true)
        {
          ctrl = (Control)ctrl.Controls.Find("value_true", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl.Controls.Find("value_false", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;

        //── ALMクリア出力 ──
        ctrl = (Control)ctrl_P.Controls.Find("radALMClearLogic", true)[0];
        if ((bool)this.m_board.GetProperty("ch" + i + "ALMクリア出力信号論理") == true)
        {
          ctrl = (Control)ctrl.Controls.Find("value_true", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl.Controls.Find("value_false", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;

        //── ALM入力 ──
        ctrl = (Control)ctrl_P.Controls.Find("radALMInputLogic", true)[0];
        if ((bool)this.m_board.GetProperty("ch" + i + "ALM入力信号論理") == true)
        {
          ctrl = (Control)ctrl.Controls.Find("value_true", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl.Controls.Find("value_false", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;

        //── INP入力 ──
        ctrl = (Control)ctrl_P.Controls.Find("radInpositionLogic", true)[0];
        if ((bool)this.m_board.GetProperty("ch" + i + "INP入力信号論理") == true)
        {
          ctrl = (Control)ctrl.Controls.Find("value_true", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl.Controls.Find("value_false", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;

        //── INP使用 ──
        ctrl = (Control)ctrl_P.Controls.Find("radioInpositionUse", true)[0];
        // This group uses the children "value_use" and "value_unused" instead of value_true and
        // value_false.
        if ((bool)this.m_board.GetProperty("ch" + i + "INP入力使用未使用") == true)
        {
          ctrl = (Control)ctrl.Controls.Find("value_use", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl.Controls.Find("value_unused", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;

        //── INP入力 ──
        ctrl = (Control)ctrl_P.Controls.Find("radInpositionLogic", true)[0];
        if ((bool)this.m_board.GetProperty("ch" + i + "INP入力信号論理") == true)
        {
          ctrl = (Control)ctrl.Controls.Find("value_true", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl.Controls.Find("value_false", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;

        //── ブレーキ解除 ──
        ctrl = (Control)ctrl_P.Controls.Find("radBrakeLogic", true)[0];
        if ((bool)this.m_board.GetProperty("ch" + i + "ブレーキ解除出力信号論理") == true)
        {
          ctrl = (Control)ctrl.Controls.Find("value_true", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl.Controls.Find("value_false", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;

        //── ORG ──
        ctrl = (Control)ctrl_P.Controls.Find("radReturnORGInputLogic", true)[0];
        if ((bool)this.m_board.GetProperty("ch" + i + "ORG入力信号論理") == true)
        {
          ctrl = (Control)ctrl.Controls.Find("value_true", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl.Controls.Find("value_false", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;

        //── 原点復帰方法 ──
        ctrl = (Control)ctrl_P.Controls.Find("cmbReturnORGNPtrn", true)[0];
        // Stored values outside the six known return patterns display as empty combo text.
        ctrl.Text = GetDispString_ReturnORGNPtrn((string)this.m_board.GetProperty("ch" + i + "原点復帰方法"));

        //── 原点復帰方向 ──
        if ((bool)this.m_board.GetProperty("ch" + i + "原点復帰方向") == true)
        {
          // Here the radio buttons are found directly under the panel rather than inside a named
          // group: true checks the Plus button and false checks the Minus button.
          ctrl = (Control)ctrl_P.Controls.Find("radReturnORGNDirectionPlus", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl_P.Controls.Find("radReturnORGNDirectionMinus", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;

        //── 原点復帰速度 ──
        ctrl = (Control)ctrl_P.Controls.Find("txtReturnORGSpeed", true)[0];
        // Speed and time values are plain text, copied in and out without parsing.
        ctrl.Text = (string)this.m_board.GetProperty("ch" + i + "原点復帰速度");

        //── 原点復帰加速時間 ──
        ctrl = (Control)ctrl_P.Controls.Find("txtReturnORGAccelTime", true)[0];
        ctrl.Text = (string)this.m_board.GetProperty("ch" + i + "原点復帰加速時間");

        //── 原点復帰減速時間 ──
        ctrl = (Control)ctrl_P.Controls.Find("txtReturnORGNReduceTime", true)[0];
        ctrl.Text = (string)this.m_board.GetProperty("ch" + i + "原点復帰減速時間");

        //── Z相入力 ──
        if ((bool)this.m_board.GetProperty("ch" + i + "Z相入力信号論理") == true)
        {
          // True selects the PositiveEdge button and false selects the NegativeEdge button.
          ctrl = (Control)ctrl_P.Controls.Find("radReturnORGNEZinput_PositiveEdge", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl_P.Controls.Find("radReturnORGNEZinput_NegativeEdge", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;

        //── FB入力モード設定 ──
        ctrl = (Control)ctrl_P.Controls.Find("cmbFBCounterMode", true)[0];
        // Values outside the four known counter modes show as empty text.
        ctrl.Text = GetDispString_FBCounterMode((string)this.m_board.GetProperty("ch" + i + "FB入力モード設定"));

        //── FBカウント方向 ──
        if ((bool)this.m_board.GetProperty("ch" + i + "FBカウント方向") == true)
        {
          ctrl = (Control)ctrl_P.Controls.Find("radCountDirectionPlus", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl_P.Controls.Find("radCountDirectionMinus", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;

        //── EL ──
        ctrl = (Control)ctrl_P.Controls.Find("radELLogic", true)[0];
        if ((bool)this.m_board.GetProperty("ch" + i + "EL入力信号論理") == true)
        {
          ctrl = (Control)ctrl.Controls.Find("value_true", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl.Controls.Find("value_false", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;

        //── EL停止モード ──
        if ((bool)this.m_board.GetProperty("ch" + i + "EL停止モード") == true)
        {
          // True selects radStopReduceSpeed and false selects radStopRightNow.
          ctrl = (Control)ctrl_P.Controls.Find("radStopReduceSpeed", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl_P.Controls.Find("radStopRightNow", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;

      }
    }

    /// <summary>
    /// Performs the same fill as setBoardConf() but reads from the given board instead of m_board,
    /// so a board's values can be shown without replacing m_board. Keys, control names and radio
    /// mappings are identical to the parameterless version and must stay so for both views to
    /// agree.
    /// </summary>
    protected override void setBoardConf(ExtensionBoard brd)
    {
      Control ctrl_P, ctrl;
      for (int i = 1; i <= 4; i++)
      {
        ctrl_P = (Control)this.Controls.Find("uC_P" + i, true)[0];
        ctrl = (Control)ctrl_P.Controls.Find("txtName", true)[0];
        // brd is dereferenced for every property, so a null brd throws NullReferenceException on
        // the first read.
        ctrl.Text = (string)brd.GetProperty("ch" + i + "Name");
        ctrl = (Control)ctrl_P.Controls.Find("txtComment", true)[0];
        ctrl.Text = (string)brd.GetProperty("ch" + i + "Comment");
        ctrl = (Control)ctrl_P.Controls.Find("txtOutResolution", true)[0];
        ctrl.Text = (string)brd.GetProperty("ch" + i + "出力分解能");
        ctrl = (Control)ctrl_P.Controls.Find("txtInResolution", true)[0];
        ctrl.Text = (string)brd.GetProperty("ch" + i + "入力分解能");
        ctrl = (Control)ctrl_P.Controls.Find("txtOutResolutionScale", true)[0];
        ctrl.Text = (string)brd.GetProperty("ch" + i + "DispUnit");
        ctrl = (Control)ctrl_P.Controls.Find("txtMaxSpeed", true)[0];
        ctrl.Text = (string)brd.GetProperty("ch" + i + "最大速度");
        ctrl = (Control)ctrl_P.Controls.Find("txtMinSpeed", true)[0];
        ctrl.Text = (string)brd.GetProperty("ch" + i + "最小速度");

        //── 出力パルスモード ──
        ctrl = (Control)ctrl_P.Controls.Find("cmbOutPulseMode", true)[0];
        ctrl.Text = this.GetDispString_OutPulseMode((string)brd.GetProperty("ch" + i + "出力パルスモード"));

        //── 偏差クリア ──
        ctrl = (Control)ctrl_P.Controls.Find("radERCLogic", true)[0];
        if ((bool)brd.GetProperty("ch" + i + "偏差クリア出力信号論理") == true)
        {
          ctrl = (Control)ctrl.Controls.Find("value_true", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl.Controls.Find("value_false", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;

        //── サーボ出力 ──
        ctrl = (Control)ctrl_P.Controls.Find("radServoLogic", true)[0];
        if ((bool)brd.GetProperty("ch" + i + "サーボON出力信号論理") == true)
        {
          ctrl = (Control)ctrl.Controls.Find("value_true", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl.Controls.Find("value_false", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;

        //── ALMクリア出力 ──
        ctrl = (Control)ctrl_P.Controls.Find("radALMClearLogic", true)[0];
        if ((bool)brd.GetProperty("ch" + i + "ALMクリア出力信号論理") == true)
        {
          ctrl = (Control)ctrl.Controls.Find("value_true", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl.Controls.Find("value_false", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;

        //── ALM入力 ──
        ctrl = (Control)ctrl_P.Controls.Find("radALMInputLogic", true)[0];
        if ((bool)brd.GetProperty("ch" + i + "ALM入力信号論理") == true)
        {
          ctrl = (Control)ctrl.Controls.Find("value_true", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl.Controls.Find("value_false", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;

        //── INP入力 ──
        ctrl = (Control)ctrl_P.Controls.Find("radInpositionLogic", true)[0];
        if ((bool)brd.GetProperty("ch" + i + "INP入力信号論理") == true)
        {
          ctrl = (Control)ctrl.Controls.Find("value_true", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl.Controls.Find("value_false", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;

        //── INP使用 ──
        ctrl = (Control)ctrl_P.Controls.Find("radioInpositionUse", true)[0];
        if ((bool)brd.GetProperty("ch" + i + "INP入力使用未使用") == true)
        {
          ctrl = (Control)ctrl.Controls.Find("value_use", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl.Controls.Find("value_unused", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;

        //── INP入力 ──
        ctrl = (Control)ctrl_P.Controls.Find("radInpositionLogic", true)[0];
        if ((bool)brd.GetProperty("ch" + i + "INP入力信号論理") == true)
        {
          ctrl = (Control)ctrl.Controls.Find("value_true", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl.Controls.Find("value_false", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;

        //── ブレーキ解除 ──
        ctrl = (Control)ctrl_P.Controls.Find("radBrakeLogic", true)[0];
        if ((bool)brd.GetProperty("ch" + i + "ブレーキ解除出力信号論理") == true)
        {
          ctrl = (Control)ctrl.Controls.Find("value_true", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl.Controls.Find("value_false", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;

        //── ORG ──
        ctrl = (Control)ctrl_P.Controls.Find("radReturnORGInputLogic", true)[0];
        if ((bool)brd.GetProperty("ch" + i + "ORG入力信号論理") == true)
        {
          ctrl = (Control)ctrl.Controls.Find("value_true", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl.Controls.Find("value_false", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;

        //── 原点復帰方法 ──
        ctrl = (Control)ctrl_P.Controls.Find("cmbReturnORGNPtrn", true)[0];
        ctrl.Text = GetDispString_ReturnORGNPtrn((string)brd.GetProperty("ch" + i + "原点復帰方法"));

        //── 原点復帰方向 ──
        if ((bool)brd.GetProperty("ch" + i + "原点復帰方向") == true)
        {
          ctrl = (Control)ctrl_P.Controls.Find("radReturnORGNDirectionPlus", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl_P.Controls.Find("radReturnORGNDirectionMinus", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;

        //── 原点復帰速度 ──
        ctrl = (Control)ctrl_P.Controls.Find("txtReturnORGSpeed", true)[0];
        ctrl.Text = (string)brd.GetProperty("ch" + i + "原点復帰速度");

        //── 原点復帰加速時間 ──
        ctrl = (Control)ctrl_P.Controls.Find("txtReturnORGAccelTime", true)[0];
        ctrl.Text = (string)brd.GetProperty("ch" + i + "原点復帰加速時間");

        //── 原点復帰減速時間 ──
        ctrl = (Control)ctrl_P.Controls.Find("txtReturnORGNReduceTime", true)[0];
        ctrl.Text = (string)brd.GetProperty("ch" + i + "原点復帰減速時間");

        //── Z相入力 ──
        if ((bool)brd.GetProperty("ch" + i + "Z相入力信号論理") == true)
        {
          ctrl = (Control)ctrl_P.Controls.Find("radReturnORGNEZinput_PositiveEdge", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl_P.Controls.Find("radReturnORGNEZinput_NegativeEdge", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;

        //── FB入力モード設定 ──
        ctrl = (Control)ctrl_P.Controls.Find("cmbFBCounterMode", true)[0];
        ctrl.Text = GetDispString_FBCounterMode((string)brd.GetProperty("ch" + i + "FB入力モード設定"));

        //── FBカウント方向 ──
        if ((bool)brd.GetProperty("ch" + i + "FBカウント方向") == true)
        {
          ctrl = (Control)ctrl_P.Controls.Find("radCountDirectionPlus", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl_P.Controls.Find("radCountDirectionMinus", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;

        //── EL ──
        ctrl = (Control)ctrl_P.Controls.Find("radELLogic", true)[0];
        if ((bool)brd.GetProperty("ch" + i + "EL入力信号論理") == true)
        {
          ctrl = (Control)ctrl.Controls.Find("value_true", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl.Controls.Find("value_false", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;

        //── EL停止モード ──
        if ((bool)brd.GetProperty("ch" + i + "EL停止モード") == true)
        {
          ctrl = (Control)ctrl_P.Controls.Find("radStopReduceSpeed", true)[0];
        }
        else
        {
          ctrl = (Control)ctrl_P.Controls.Find("radStopRightNow", true)[0];
        }
        ((RadioButton)ctrl).Checked = true;
      }
    }

    /// <summary>
    /// Writes the four panels back into m_board, the reverse of setBoardConf(). Text boxes are
    /// stored as raw text, combo texts go through the GetPropertyString_ helpers, and each boolean
    /// is true only when the button that loading checks for true is checked now. The minimum speed
    /// is not taken from its text box. It is recomputed from the output resolution and maximum
    /// speed and written into both the text box and the property. Returns true on every path that
    /// completes.
    /// </summary>
    protected override bool saveBoardConf()
    {
      Control ctrl_P, ctrl;
      string strOutResolution;
      string strMaxSpeed;
      // Uses the same channel loop and lookups as setBoardConf(), so a missing control throws
      // IndexOutOfRangeException here too.
      for (int i = 1; i <= 4; i++)
      {
        ctrl_P = (Control)this.Controls.Find("uC_P" + i, true)[0];
        ctrl = (Control)ctrl_P.Controls.Find("txtName", true)[0];
        // Text values are saved verbatim, including empty strings; no validation happens in this
        // method.
        this.m_board.SetProperty("ch" + i + "Name", ctrl.Text);
        ctrl = (Control)ctrl_P.Controls.Find("txtComment", true)[0];
        this.m_board.SetProperty("ch" + i + "Comment", ctrl.Text);
        ctrl = (Control)ctrl_P.Controls.Find("txtComment", true)[0];
        this.m_board.SetProperty("ch" + i + "Comment", ctrl.Text);
        ctrl = (Control)ctrl_P.Controls.Find("txtOutResolution", true)[0];
        this.m_board.SetProperty("ch" + i + "出力分解能", ctrl.Text);
        // Kept for the minimum speed calculation at the end of this channel's text fields.
        strOutResolution = ctrl.Text;
        ctrl = (Control)ctrl_P.Controls.Find("txtInResolution", true)[0];
        this.m_board.SetProperty("ch" + i + "入力分解能", ctrl.Text);
        ctrl = (Control)ctrl_P.Controls.Find("txtOutResolutionScale", true)[0];
        this.m_board.SetProperty("ch" + i + "DispUnit", ctrl.Text);
        ctrl = (Control)ctrl_P.Controls.Find("txtMaxSpeed", true)[0];
        this.m_board.SetProperty("ch" + i + "最大速度", ctrl.Text);
        // Captured so that txtMinSpeed can be derived from this value and strOutResolution, both
        // from the same channel i.
        strMaxSpeed = ctrl.Text;
        ctrl = (Control)ctrl_P.Controls.Find("txtMinSpeed", true)[0];
        // The result is formatted with six decimals using the current culture, e.g. 0.5 becomes
        // "0.500000". The text box is overwritten before the property is stored, so whatever the
        // user typed there is replaced.
        ctrl.Text = CalcMinSpeed(strOutResolution, strMaxSpeed).ToString("F6");
        // Stores the formatted text, so after a save the property and the text box hold the same
        // string.
        this.m_board.SetProperty("ch" + i + "最小速度", ctrl.Text);

        //── 出力パルスモード ──
        ctrl = (Control)ctrl_P.Controls.Find("cmbOutPulseMode", true)[0];
        // A combo text outside the eight known patterns is stored as an empty string.
        this.m_board.SetProperty("ch" + i + "出力パルスモード", GetPropertyString_OutPulseMode(ctrl.Text));

        //── 偏差クリア ──
        ctrl = (Control)ctrl_P.Controls.Find("radERCLogic", true)[0];
        // Only value_true is inspected, so false is stored whenever it is unchecked, including
        // when neither button in the group is checked.
        ctrl = (Control)ctrl.Controls.Find("value_true", true)[0];
        if (((RadioButton)ctrl).Checked == true)
        {
          this.m_board.SetProperty("ch" + i + "偏差クリア出力信号論理", true);
        }
        else
        {
          this.m_board.SetProperty("ch" + i + "偏差クリア出力信号論理", false);
        }

        //── サーボ出力 ──
        ctrl = (Control)ctrl_P.Controls.Find("radServoLogic", true)[0];
        ctrl = (Control)ctrl.Controls.Find("value_true", true)[0];
        if (((RadioButton)ctrl).Checked == true)
        {
          this.m_board.SetProperty("ch" + i + "サーボON出力信号論理", true);
        }
        else
        {
          this.m_board.SetProperty("ch" + i + "サーボON出力信号論理", false);
        }

        //── ALMクリア出力 ──
        ctrl = (Control)ctrl_P.Controls.Find("radALMClearLogic", true)[0];
        ctrl = (Control)ctrl.Controls.Find("value_true", true)[0];
        if (((RadioButton)ctrl).Checked == true)
        {
          this.m_board.SetProperty("ch" + i + "ALMクリア出力信号論理", true);
        }
        else
        {
          this.m_board.SetProperty("ch" + i + "ALMクリア出力信号論理", false);
        }

        //── ALM入力 ──
        ctrl = (Control)ctrl_P.Controls.Find("radALMInputLogic", true)[0];
        ctrl = (Control)ctrl.Controls.Find("value_true", true)[0];
        if (((RadioButton)ctrl).Checked == true)
        {
          this.m_board.SetProperty("ch" + i + "ALM入力信号論理", true);
        }
        else
        {
          this.m_board.SetProperty("ch" + i + "ALM入力信号論理", false);
        }

        //── INP使用 ──
        ctrl = (Control)ctrl_P.Controls.Find("radioInpositionUse", true)[0];
        // Reads value_use, the button that loading checks for true, so true means that button is
        // checked.
        ctrl = (Control)ctrl.Controls.Find("value_use", true)[0];
        if (((RadioButton)ctrl).Checked == true)
        {
          this.m_board.SetProperty("ch" + i + "INP入力使用未使用", true);
        }
        else
        {
          this.m_board.SetProperty("ch" + i + "INP入力使用未使用", false);
        }

        //── INP入力 ──
        ctrl = (Control)ctrl_P.Controls.Find("radInpositionLogic", true)[0];
        ctrl = (Control)ctrl.Controls.Find("value_true", true)[0];
        if (((RadioButton)ctrl).Checked == true)
        {
          this.m_board.SetProperty("ch" + i + "INP入力信号論理", true);
        }
        else
        {
          this.m_board.SetProperty("ch" + i + "INP入力信号論理", false);
        }

        //── INP入力 ──
        ctrl = (Control)ctrl_P.Controls.Find("radInpositionLogic", true)[0];
        ctrl = (Control)ctrl.Controls.Find("value_true", true)[0];
        if (((RadioButton)ctrl).Checked == true)
        {
          this.m_board.SetProperty("ch" + i + "INP入力信号論理", true);
        }
        else
        {
          this.m_board.SetProperty("ch" + i + "INP入力信号論理", false);
        }

        //── ブレーキ解除 ──
        ctrl = (Control)ctrl_P.Controls.Find("radBrakeLogic", true)[0];
        ctrl = (Control)ctrl.Controls.Find("value_true", true)[0];
        if (((RadioButton)ctrl).Checked == true)
        {
          this.m_board.SetProperty("ch" + i + "ブレーキ解除出力信号論理", true);
        }
        else
        {
          this.m_board.SetProperty("ch" + i + "ブレーキ解除出力信号論理", false);
        }

        //── ORG ──
        ctrl = (Control)ctrl_P.Controls.Find("radReturnORGInputLogic", true)[0];
        ctrl = (Control)ctrl.Controls.Find("value_true", true)[0];
        if (((RadioButton)ctrl).Checked == true)
        {
          this.m_board.SetProperty("ch" + i + "ORG入力信号論理", true);
        }
        else
        {
          this.m_board.SetProperty("ch" + i + "ORG入力信号論理", false);
        }

        //── 原点復帰方法 ──
        ctrl = (Control)ctrl_P.Controls.Find("cmbReturnORGNPtrn", true)[0];
        this.m_board.SetProperty("ch" + i + "原点復帰方法", GetPropertyString_ReturnORGNPtrn(ctrl.Text));

        //── 原点復帰方向 ──
        ctrl = (Control)ctrl_P.Controls.Find("radReturnORGNDirectionPlus", true)[0];
        // Only the Plus button is read, so any other state, including Minus, saves false. The same
        // single-button rule applies to the PositiveEdge, CountDirectionPlus and StopReduceSpeed
        // buttons below.
        if (((RadioButton)ctrl).Checked == true)
        {
          this.m_board.SetProperty("ch" + i + "原点復帰方向", true);
        }
        else
        {
          this.m_board.SetProperty("ch" + i + "原点復帰方向", false);
        }

        //── 原点復帰速度 ──
        ctrl = (Control)ctrl_P.Controls.Find("txtReturnORGSpeed", true)[0];
        this.m_board.SetProperty("ch" + i + "原点復帰速度", ctrl.Text);

        //── 原点復帰加速時間 ──
        ctrl = (Control)ctrl_P.Controls.Find("txtReturnORGAccelTime", true)[0];
        this.m_board.SetProperty("ch" + i + "原点復帰加速時間", ctrl.Text);

        //── 原点復帰減速時間 ──
        ctrl = (Control)ctrl_P.Controls.Find("txtReturnORGNReduceTime", true)[0];
        this.m_board.SetProperty("ch" + i + "原点復帰減速時間", ctrl.Text);

        //── Z相入力 ──
        ctrl = (Control)ctrl_P.Controls.Find("radReturnORGNEZinput_PositiveEdge", true)[0];
        if (((RadioButton)ctrl).Checked == true)
        {
          this.m_board.SetProperty("ch" + i + "Z相入力信号論理", true);
        }
        else
        {
          this.m_board.SetProperty("ch" + i + "Z相入力信号論理", false);
        }

        //── FB入力モード設定 ──
        ctrl = (Control)ctrl_P.Controls.Find("cmbFBCounterMode", true)[0];
        this.m_board.SetProperty("ch" + i + "FB入力モード設定", GetPropertyString_FBCounterMode(ctrl.Text));

        //── FBカウント方向 ──
        ctrl = (Control)ctrl_P.Controls.Find("radCountDirectionPlus", true)[0];
        if (((RadioButton)ctrl).Checked == true)
        {
          this.m_board.SetProperty("ch" + i + "FBカウント方向", true);
        }
        else
        {
          this.m_board.SetProperty("ch" + i + "FBカウント方向", false);
        }

        //── EL ──
        ctrl = (Control)ctrl_P.Controls.Find("radELLogic", true)[0];
        ctrl = (Control)ctrl.Controls.Find("value_true", true)[0];
        if (((RadioButton)ctrl).Checked == true)
        {
          this.m_board.SetProperty("ch" + i + "EL入力信号論理", true);
        }
        else
        {
          this.m_board.SetProperty("ch" + i + "EL入力信号論理", false);
        }

        //── EL停止モード ──
        ctrl = (Control)ctrl_P.Controls.Find("radStopReduceSpeed", true)[0];
        if (((RadioButton)ctrl).Checked == true)
        {
          this.m_board.SetProperty("ch" + i + "EL停止モード", true);
        }
        else
        {
          this.m_board.SetProperty("ch" + i + "EL停止モード", false);
        }
      }
      return true;
    }

    /// <summary>
    /// Derives a channel's minimum speed from its resolution and maximum speed text. TryParse sets
    /// its out value to 0 when parsing fails, so unparsable or empty text becomes 0: "abc" with
    /// "1000" calls the calculator with R = 0 and MaxSp = 1000. The calculator is the static
    /// PCL.PCL_RegCalc, so its inputs are process-wide state that must be assigned just before the
    /// two Calc_ calls. Its last inputs stay set after this method returns.
    /// </summary>
    private double CalcMinSpeed(string reso_str, string maxSpd_str)
    {
      double MinSp;
      double Reso;
      double MaxSpd;

      MinSp = 0;
      // Parsing uses the current culture, so the decimal separator follows the user's regional
      // settings.
      double.TryParse(reso_str, out Reso);
      double.TryParse(maxSpd_str, out MaxSpd);
      PCL.PCL_RegCalc.MaxSp = MaxSpd; // 最大速度
      PCL.PCL_RegCalc.R = Reso; // 分解能
      // Both inputs are assigned first, then Calc_RMG runs before Calc_MinSp, and MinSp is read
      // only after both calls.
      PCL.PCL_RegCalc.Calc_RMG();
      PCL.PCL_RegCalc.Calc_MinSp();
      MinSp = PCL.PCL_RegCalc.MinSp; // 最小速度

      return MinSp;
    }

    /// <summary>
    /// Opens FrmAxisWizard on a copy that holds the panels' current, unsaved edits. m_board is
    /// swapped for a clone just while saveBoardConf writes into it, so the edits reach the wizard
    /// without touching the original board, which is put back before the dialog is shown. On OK,
    /// the wizard's BoardInfo becomes m_board and the panels are refilled. On any other result,
    /// m_board and the panels keep their values, except txtMinSpeed, which the save step has
    /// already recomputed.
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
      bool res;
      DialogResult result2;
      ExtensionBoard brd;
      FrmAxisWizard frm;

      // Keeps the original board so it can be restored after the clone is filled.
      brd = this.m_board;
      // The cast requires m_board to be a P4Board, otherwise it throws InvalidCastException. The
      // Clone result is cast back to P4Board as well.
      this.m_board = (P4Board)((P4Board)this.m_board).Clone();
      // Writes the UI into the clone, because m_board now refers to it.
      res = this.saveBoardConf();
      // The wizard receives the clone. It must be created before m_board is restored on the next
      // line.
      frm = new FrmAxisWizard(this.m_board);
      // Restored before ShowDialog so that the form's m_board is the original board while the
      // modal wizard runs.
      this.m_board = brd;
      // ShowDialog blocks until the wizard closes.
      result2 = frm.ShowDialog();
      if (result2 == DialogResult.OK)
      {
        // m_board now refers to the object BoardInfo returns, and setBoardConf() then redraws all
        // four panels from it.
        this.m_board = frm.BoardInfo;
        this.setBoardConf();
      }

    }

    /// <summary>
    /// Delegates to the inherited import handler, passing the same sender and event arguments.
    /// </summary>
    private void button2_Click(object sender, EventArgs e)
    {
      this.btnImportSample_Click(sender, e);
    }

    /// <summary>
    /// Maps a combo text to the stored property value. Each of the eight known pattern strings maps
    /// to itself, and any other text, including empty or null, falls to no case and returns "". A
    /// new pattern needs a case here and in GetDispString_OutPulseMode, or it will be saved and
    /// shown as empty.
    /// </summary>
    private string GetPropertyString_OutPulseMode(string str)
    {
      string ret;

      ret = "";
      switch (str)
      {
        case "出力パルスパターン1":
          ret = "出力パルスパターン1";
          break;
        case "出力パルスパターン2":
          ret = "出力パルスパターン2";
          break;
        case "出力パルスパターン3":
          ret = "出力パルスパターン3";
          break;
        case "出力パルスパターン4":
          ret = "出力パルスパターン4";
          break;
        case "出力パルスパターン5":
          ret = "出力パルスパターン5";
          break;
        case "出力パルスパターン6":
          ret = "出力パルスパターン6";
          break;
        case "出力パルスパターン7":
          ret = "出力パルスパターン7";
          break;
        case "出力パルスパターン8":
          ret = "出力パルスパターン8";
          break;
      }
      return ret;
    }

    /// <summary>
    /// Works in the opposite direction to GetPropertyString_OutPulseMode, with the same eight
    /// strings mapping to themselves. An unknown or null stored value yields "", so the combo text
    /// is cleared rather than showing the raw value.
    /// </summary>
    private string GetDispString_OutPulseMode(string str)
    {
      string ret;

      ret = "";
      switch (str)
      {
        case "出力パルスパターン1":
          ret = "出力パルスパターン1";
          break;
        case "出力パルスパターン2":
          ret = "出力パルスパターン2";
          break;
        case "出力パルスパターン3":
          ret = "出力パルスパターン3";
          break;
        case "出力パルスパターン4":
          ret = "出力パルスパターン4";
          break;
        case "出力パルスパターン5":
          ret = "出力パルスパターン5";
          break;
        case "出力パルスパターン6":
          ret = "出力パルスパターン6";
          break;
        case "出力パルスパターン7":
          ret = "出力パルスパターン7";
          break;
        case "出力パルスパターン8":
          ret = "出力パルスパターン8";
          break;
      }
      return ret;
    }

    /// <summary>
    /// Applies the same pass-through pattern to the four feedback counter modes; unknown text
    /// becomes "".
    /// </summary>
    private string GetPropertyString_FBCounterMode(string str)
    {
      string ret;

      ret = "";
      switch (str)
      {
        case "90度位相差1逓倍":
          ret = "90度位相差1逓倍";
          break;
        case "90度位相差2逓倍":
          ret = "90度位相差2逓倍";
          break;
        case "90度位相差4逓倍":
          ret = "90度位相差4逓倍";
          break;
        // This case uses half-width katakana, so only that exact character form matches; a
        // full-width spelling maps to "".
        case "EAｶｳﾝﾄｱｯﾌﾟ/EBｶｳﾝﾄﾀﾞｳﾝ":
          ret = "EAｶｳﾝﾄｱｯﾌﾟ/EBｶｳﾝﾄﾀﾞｳﾝ";
          break;
      }
      return ret;
    }

    /// <summary>
    /// Display counterpart of GetPropertyString_FBCounterMode with the same four strings. The two
    /// case lists must stay identical for values to survive a save and reload.
    /// </summary>
    private string GetDispString_FBCounterMode(string str)
    {
      string ret;

      ret = "";
      switch (str)
      {
        case "90度位相差1逓倍":
          ret = "90度位相差1逓倍";
          break;
        case "90度位相差2逓倍":
          ret = "90度位相差2逓倍";
          break;
        case "90度位相差4逓倍":
          ret = "90度位相差4逓倍";
          break;
        case "EAｶｳﾝﾄｱｯﾌﾟ/EBｶｳﾝﾄﾀﾞｳﾝ":
          ret = "EAｶｳﾝﾄｱｯﾌﾟ/EBｶｳﾝﾄﾀﾞｳﾝ";
          break;
      }
      return ret;
    }

    /// <summary>
    /// Pass-through for the six return-pattern names, three plain and three with a parenthesised
    /// suffix. Any other text, including null, becomes "".
    /// </summary>
    private string GetPropertyString_ReturnORGNPtrn(string str)
    {
      string ret;

      ret = "";
      switch (str)
      {
        case "動作1":
          ret = "動作1";
          break;
        case "動作2":
          ret = "動作2";
          break;
        case "動作3":
          ret = "動作3";
          break;
        case "動作1(Z相使用)":
          ret = "動作1(Z相使用)";
          break;
        case "動作2(Z相使用)":
          ret = "動作2(Z相使用)";
          break;
        case "動作3(Z相使用)":
          ret = "動作3(Z相使用)";
          break;
      }
      return ret;
    }

    /// <summary>
    /// Display counterpart with the same six cases. A value that the property mapping saved as ""
    /// reloads as empty combo text.
    /// </summary>
    private string GetDispString_ReturnORGNPtrn(string str)
    {
      string ret;

      ret = "";
      switch (str)
      {
        case "動作1":
          ret = "動作1";
          break;
        case "動作2":
          ret = "動作2";
          break;
        case "動作3":
          ret = "動作3";
          break;
        case "動作1(Z相使用)":
          ret = "動作1(Z相使用)";
          break;
        case "動作2(Z相使用)":
          ret = "動作2(Z相使用)";
          break;
        case "動作3(Z相使用)":
          ret = "動作3(Z相使用)";
          break;
      }
      return ret;
    }

    /// <summary> 使用されているリソースに後処理を実行します。</summary>
    protected override void Dispose(bool disposing)
    {
      // Disposes the container only on an explicit Dispose call and only when it exists;
      // base.Dispose runs in every case.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. It creates the four tab pages and panels and the two buttons, applies sizes
    /// and texts from the form's resources by each control's name, and wires button1 and button2 to
    /// their Click handlers. It also configures the inherited uC_Brd_BasicInfo1, uC_Brd_CntrlBtns1
    /// and pictureBox1. The panel Name values assigned here are the ones the "uC_P" + i lookups
    /// depend on. Each SetChildIndex(..., 0) moves a control to the front, so the last call wins:
    /// pictureBox1 ends frontmost, followed by button2, tabControl1, button1, uC_Brd_BasicInfo1 and
    /// uC_Brd_CntrlBtns1.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DW_Board_P4));
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tpP1 = new System.Windows.Forms.TabPage();
      this.uC_P1 = new NX2K_Project_Navigator.UI.UC_Brd_P();
      this.tpP2 = new System.Windows.Forms.TabPage();
      this.uC_P2 = new NX2K_Project_Navigator.UI.UC_Brd_P();
      this.tpP3 = new System.Windows.Forms.TabPage();
      this.uC_P3 = new NX2K_Project_Navigator.UI.UC_Brd_P();
      this.tpP4 = new System.Windows.Forms.TabPage();
      this.uC_P4 = new NX2K_Project_Navigator.UI.UC_Brd_P();
      this.button1 = new System.Windows.Forms.Button();
      this.button2 = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.tabControl1.SuspendLayout();
      this.tpP1.SuspendLayout();
      this.tpP2.SuspendLayout();
      this.tpP3.SuspendLayout();
      this.tpP4.SuspendLayout();
      this.SuspendLayout();
      // 
      // uC_Brd_BasicInfo1
      // 
      this.uC_Brd_BasicInfo1.AccessibleDescription = null;
      this.uC_Brd_BasicInfo1.AccessibleName = null;
      resources.ApplyResources(this.uC_Brd_BasicInfo1, "uC_Brd_BasicInfo1");
      this.uC_Brd_BasicInfo1.BackgroundImage = null;
      this.uC_Brd_BasicInfo1.Font = null;
      // 
      // uC_Brd_CntrlBtns1
      // 
      this.uC_Brd_CntrlBtns1.AccessibleDescription = null;
      this.uC_Brd_CntrlBtns1.AccessibleName = null;
      resources.ApplyResources(this.uC_Brd_CntrlBtns1, "uC_Brd_CntrlBtns1");
      this.uC_Brd_CntrlBtns1.BackgroundImage = null;
      this.uC_Brd_CntrlBtns1.Font = null;
      // 
      // pictureBox1
      // 
      this.pictureBox1.AccessibleDescription = null;
      this.pictureBox1.AccessibleName = null;
      resources.ApplyResources(this.pictureBox1, "pictureBox1");
      this.pictureBox1.BackgroundImage = null;
      this.pictureBox1.Font = null;
      this.pictureBox1.ImageLocation = null;
      // 
      // tabControl1
      // 
      this.tabControl1.AccessibleDescription = null;
      this.tabControl1.AccessibleName = null;
      resources.ApplyResources(this.tabControl1, "tabControl1");
      this.tabControl1.BackgroundImage = null;
      this.tabControl1.Controls.Add(this.tpP1);
      this.tabControl1.Controls.Add(this.tpP2);
      this.tabControl1.Controls.Add(this.tpP3);
      this.tabControl1.Controls.Add(this.tpP4);
      this.tabControl1.Font = null;
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      // 
      // tpP1
      // 
      this.tpP1.AccessibleDescription = null;
      this.tpP1.AccessibleName = null;
      resources.ApplyResources(this.tpP1, "tpP1");
      this.tpP1.BackgroundImage = null;
      this.tpP1.Controls.Add(this.uC_P1);
      this.tpP1.Font = null;
      this.tpP1.Name = "tpP1";
      this.tpP1.UseVisualStyleBackColor = true;
      // 
      // uC_P1
      // 
      this.uC_P1.AccessibleDescription = null;
      this.uC_P1.AccessibleName = null;
      resources.ApplyResources(this.uC_P1, "uC_P1");
      this.uC_P1.BackgroundImage = null;
      this.uC_P1.Font = null;
      this.uC_P1.Name = "uC_P1";
      // 
      // tpP2
      // 
      this.tpP2.AccessibleDescription = null;
      this.tpP2.AccessibleName = null;
      resources.ApplyResources(this.tpP2, "tpP2");
      this.tpP2.BackgroundImage = null;
      this.tpP2.Controls.Add(this.uC_P2);
      this.tpP2.Font = null;
      this.tpP2.Name = "tpP2";
      this.tpP2.UseVisualStyleBackColor = true;
      // 
      // uC_P2
      // 
      this.uC_P2.AccessibleDescription = null;
      this.uC_P2.AccessibleName = null;
      resources.ApplyResources(this.uC_P2, "uC_P2");
      this.uC_P2.BackgroundImage = null;
      this.uC_P2.Font = null;
      this.uC_P2.Name = "uC_P2";
      // 
      // tpP3
      // 
      this.tpP3.AccessibleDescription = null;
      this.tpP3.AccessibleName = null;
      resources.ApplyResources(this.tpP3, "tpP3");
      this.tpP3.BackgroundImage = null;
      this.tpP3.Controls.Add(this.uC_P3);
      this.tpP3.Font = null;
      this.tpP3.Name = "tpP3";
      this.tpP3.UseVisualStyleBackColor = true;
      // 
      // uC_P3
      // 
      this.uC_P3.AccessibleDescription = null;
      this.uC_P3.AccessibleName = null;
      resources.ApplyResources(this.uC_P3, "uC_P3");
      this.uC_P3.BackgroundImage = null;
      this.uC_P3.Font = null;
      this.uC_P3.Name = "uC_P3";
      // 
      // tpP4
      // 
      this.tpP4.AccessibleDescription = null;
      this.tpP4.AccessibleName = null;
      resources.ApplyResources(this.tpP4, "tpP4");
      this.tpP4.BackgroundImage = null;
      this.tpP4.Controls.Add(this.uC_P4);
      this.tpP4.Font = null;
      this.tpP4.Name = "tpP4";
      this.tpP4.UseVisualStyleBackColor = true;
      // 
      // uC_P4
      // 
      this.uC_P4.AccessibleDescription = null;
      this.uC_P4.AccessibleName = null;
      resources.ApplyResources(this.uC_P4, "uC_P4");
      this.uC_P4.BackgroundImage = null;
      this.uC_P4.Font = null;
      this.uC_P4.Name = "uC_P4";
      // 
      // button1
      // 
      this.button1.AccessibleDescription = null;
      this.button1.AccessibleName = null;
      resources.ApplyResources(this.button1, "button1");
      this.button1.BackgroundImage = null;
      this.button1.Font = null;
      this.button1.Name = "button1";
      this.button1.UseVisualStyleBackColor = true;
      this.button1.Click += new System.EventHandler(this.button1_Click);
      // 
      // button2
      // 
      this.button2.AccessibleDescription = null;
      this.button2.AccessibleName = null;
      resources.ApplyResources(this.button2, "button2");
      this.button2.BackgroundImage = null;
      this.button2.Font = null;
      this.button2.Name = "button2";
      this.button2.UseVisualStyleBackColor = true;
      this.button2.Click += new System.EventHandler(this.button2_Click);
      // 
      // DW_Board_P4
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.button2);
      this.Controls.Add(this.tabControl1);
      this.Controls.Add(this.button1);
      this.Name = "DW_Board_P4";
      this.TabText = null;
      this.ToolTipText = null;
      this.Controls.SetChildIndex(this.uC_Brd_CntrlBtns1, 0);
      this.Controls.SetChildIndex(this.uC_Brd_BasicInfo1, 0);
      this.Controls.SetChildIndex(this.button1, 0);
      this.Controls.SetChildIndex(this.tabControl1, 0);
      this.Controls.SetChildIndex(this.button2, 0);
      this.Controls.SetChildIndex(this.pictureBox1, 0);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.tabControl1.ResumeLayout(false);
      this.tpP1.ResumeLayout(false);
      this.tpP2.ResumeLayout(false);
      this.tpP3.ResumeLayout(false);
      this.tpP4.ResumeLayout(false);
      this.ResumeLayout(false);

    }

  }
}
