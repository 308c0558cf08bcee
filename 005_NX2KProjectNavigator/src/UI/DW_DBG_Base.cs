/*
 * Base debug window bound to one ExtensionBoard. Init stores the board and project name, titles
 * the window from the unit and board IDs, fills the header control and wires the close button. It
 * then starts a 100 ms timer, and each tick raises UpdateTick with the board's name and IDs;
 * closing the form stops the timer. Button handlers shared with subclasses build a
 * CtrlCommandEventArgs through overridable hooks and raise CtrlCommandSend with it. The hooks and
 * UpdateDisp throw in this class, so a subclass that uses them must override them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NX2K_Project_Navigator.BoardInformation;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>デバッグ画面ベースUCです。</summary>
    public class DW_DBG_Base : DW_Base
    {
        #region イベント
        /// <summary>コマンド送信イベントハンドラ</summary>
        public event EventHandler CtrlCommandSend;
        /// <summary>更新クロックイベントハンドラ</summary>
        public event EventHandler UpdateTick;
        #endregion

        #region デザイナ変数
        private System.ComponentModel.IContainer components;
        private UC_Brd_BasicInfo uC_Brd_BasicInfo1;
        public UC_DBG_CntrlBtns uC_DBG_CntrlBtns1;
        /// <summary>
        /// The timer is created inside this class's components container, so Dispose releases it
        /// together with the form.
        /// </summary>
        private System.Windows.Forms.Timer updateTimer;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DW_DBG_Base));
            this.uC_Brd_BasicInfo1 = new NX2K_Project_Navigator.UI.UC_Brd_BasicInfo();
            this.uC_DBG_CntrlBtns1 = new NX2K_Project_Navigator.UI.UC_DBG_CntrlBtns();
            this.updateTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // uC_Brd_BasicInfo1
            // 
            this.uC_Brd_BasicInfo1.Location = new System.Drawing.Point(23, 12);
            this.uC_Brd_BasicInfo1.Name = "uC_Brd_BasicInfo1";
            this.uC_Brd_BasicInfo1.Size = new System.Drawing.Size(758, 29);
            this.uC_Brd_BasicInfo1.TabIndex = 0;
            // 
            // uC_DBG_CntrlBtns1
            // 
            this.uC_DBG_CntrlBtns1.Location = new System.Drawing.Point(154, 304);
            this.uC_DBG_CntrlBtns1.Name = "uC_DBG_CntrlBtns1";
            this.uC_DBG_CntrlBtns1.Size = new System.Drawing.Size(90, 36);
            this.uC_DBG_CntrlBtns1.TabIndex = 1;
            // 
            // DW_DBG_Base
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(999, 424);
            this.Controls.Add(this.uC_DBG_CntrlBtns1);
            this.Controls.Add(this.uC_Brd_BasicInfo1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DW_DBG_Base";
            this.ShowIcon = true;
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        #region フィールド
        /// <summary>OS基板</summary>
        protected ExtensionBoard m_board;
        /// <summary>プロジェクト名</summary>
        protected string m_projectName;
        /// <summary>変更フラグ</summary>
        protected bool m_isModified;
        #endregion

        #region public
        /// <summary>OS基板</summary> 
        public ExtensionBoard Board
        {
            get { return m_board; }
            set { m_board = value; }
        }

        #region デリゲート
        /// <summary>更新デリゲート</summary>
        public delegate void UpdateDelegate(string[] values);
        #endregion

        /// <summary>監視デリゲート</summary>
        public UpdateDelegate MonitorUpdate;

        /// <summary>コンストラクタ</summary>
        public DW_DBG_Base()
        {
            this.InitializeComponent();
        }

        /// <summary>初期化ハンドラ</summary> 
        public virtual void Init(ExtensionBoard board, string projectName)
        {
            #region 初期化
            this.m_board = board;
            this.m_projectName = projectName;
            // UnitID is zero-padded to two digits, so unit 3 and board 5 give
            // "[ユニットID03][ボードID5]".
            this.Text = "[" + Msg.ユニットID + m_board.UnitID.ToString("D2")
                        + "][" + Msg.ボードID + m_board.BoardID.ToString() + "]";
            this.uC_Brd_BasicInfo1.SetBreadList(this.m_projectName, this.m_board.UnitID
                                                , this.m_board.BoardID, this.m_board.BoardTypeName);
            this.uC_DBG_CntrlBtns1.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.updateTimer.Interval = 100;
            this.updateTimer.Tick += new EventHandler(this.updateTimer_Tick);
            // The timer stops as soon as the form begins closing, so no UpdateTick is raised after
            // that. If the close is cancelled, nothing here restarts the timer.
            this.FormClosing += new FormClosingEventHandler(this.timer_Stop);
            // Calling MonitorUpdate with a value array reaches the subclass override of
            // UpdateDisp.
            MonitorUpdate += new UpdateDelegate(this.UpdateDisp);
            #endregion

            // The timer starts last, after m_board is set and all handlers are attached, because
            // each tick reads m_board.
            this.updateTimer.Start();
        }

        /// <summary>基板オブジェクトの取得</summary>
        public ExtensionBoard GetBoard()
        {
            return m_board;
        }

        /// <summary>更新デリゲート(デリゲート)</summary>
        protected virtual void UpdateDisp(string[] values)
        {
            // Subclasses must override this, because the base version throws the unreachable-area
            // message.
            throw new Exception(Msg.到達不可領域に到達しました);
        }

        /// <summary>フォーム標準的なコマンドイベント(デリゲート)</summary> 
        protected virtual CtrlCommandEventArgs ControlCommandSetClick(object sender)
        {
            // Subclasses that wire controls to the controlBt handlers must override this to return
            // the command args for the sender control.
            throw new Exception(Msg.到達不可領域に到達しました);
        }

        /// <summary>フォーム標準的なコマンドイベント(デリゲート)</summary>
        protected virtual void ControlCommandSetMouseUp(object sender, ref CtrlCommandEventArgs args)
        {
            // Lets a subclass adjust, by reference, the args built by ControlCommandSetClick
            // before a mouse-up command is sent.
            throw new Exception(Msg.到達不可領域に到達しました);
        }

        /// <summary>フォーム標準的なコマンドイベント(デリゲート)</summary>
        protected virtual void ControlCommandSetMouseDown(object sender, ref CtrlCommandEventArgs args)
        {
            // This is the mouse-down counterpart of ControlCommandSetMouseUp, and the base version
            // throws.
            throw new Exception(Msg.到達不可領域に到達しました);
        }

        #endregion
        #region private
        /// <summary>閉じるボタンハンドラ</summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>更新クロック更新ハンドラ</summary>
        private void updateTimer_Tick(object sender, EventArgs e)
        {
            UpdateTickEventArgs args = new UpdateTickEventArgs();
            // The args are filled fresh from the current m_board on every tick, ten times a second
            // at the 100 ms interval.
            args.BoardName = m_board.ToString();
            args.BoardID = m_board.BoardID;
            args.UnitID = m_board.UnitID;
            // Windows Forms timer ticks arrive on the UI thread, so subscribers can update
            // controls directly.
            this.UpdateTick(this, args);
        }

        /// <summary>更新クロック停止ハンドラ</summary>
        private void timer_Stop(object sender, EventArgs e)
        {
            this.updateTimer.Stop();
        }

        /// <summary>フォーム標準的なコマンドイベントハンドラ</summary>
        protected void controlBt_Click(object sender, EventArgs e)
        {
            CtrlCommandEventArgs ctrlargs = this.ControlCommandSetClick(sender);
            // A click sends the args from ControlCommandSetClick unchanged.
            this.CtrlCommandSend(this, ctrlargs);
        }
        /// <summary>フォーム標準的なコマンドイベントハンドラ</summary>
        protected void controlBt_MouseDown(object sender, MouseEventArgs e)
        {
            CtrlCommandEventArgs ctrlargs = this.ControlCommandSetClick(sender);
            // The same base args are built first, then the mouse-down hook may replace or change
            // them before sending.
            this.ControlCommandSetMouseDown(sender, ref ctrlargs);
            this.CtrlCommandSend(this, ctrlargs);
        }

        /// <summary>フォーム標準的なコマンドイベントハンドラ</summary>
        protected void controlBt_MouseUp(object sender, MouseEventArgs e)
        {
            CtrlCommandEventArgs ctrlargs = this.ControlCommandSetClick(sender);
            this.ControlCommandSetMouseUp(sender, ref ctrlargs);
            this.CtrlCommandSend(this, ctrlargs);
        }
        #endregion

        #region サブクラス

        /// <summary>
        /// Holds the text for the window title prefixes and for the exception thrown by hooks that
        /// are not overridden.
        /// </summary>
        static class Msg
        {
            public const string ユニットID = "ユニットID";
            public const string ボードID = "ボードID";
            public const string 到達不可領域に到達しました = "到達不可領域に到達しました";
        }

        #endregion

    }
}
