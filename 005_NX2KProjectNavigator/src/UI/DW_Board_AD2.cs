/*
 * Docking window that edits eight channels of an AD2Board, with one UC_Brd_AD2 control on each
 * tab. Init maps channel numbers 1 to 8 onto those controls. setBoardConf reads the properties
 * ch{n}Name, Comment, DispUnit, Max, Min, InputRange and MoveAvgCnt into them, and saveBoardConf
 * writes the same keys back. Saving first checks every channel's max/min pair and writes nothing
 * if any pair fails. The move-average count is a byte on the board and text in the UI, converted
 * by BaseADBoard helpers.
 */
using NX2K_Project_Navigator.BoardInformation;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// 8通道AD采集模块画面类
    /// <para>
    /// 画面的左上是基本信息, 画面的中间是版卡或则通道的基本信息, 画面的底部是控制按钮.
    /// </para>
    /// </summary>
    public class DW_Board_AD2 : DW_Board_Base
    {
        #region Construction and Destruction
        /// <summary>
        /// 构造函数
        /// </summary>
        public DW_Board_AD2(BoardInformation.AD2Board board)
        {
            // Only builds the controls; the board is handed over later through Init.
            InitializeComponent();

        }
        #endregion

        #region 按通道, 保存按通道显示的各个控件, 方便++遍历引用
        /// <summary>
        /// 按通道, 保存按通道显示的各个控件, 方便++遍历引用
        /// </summary>
        /// <remarks>
        /// 保存按通道显示的各个控件, >><br />
        ///      + 通道1.最小值<br />
        ///      + 通道1.最大值<br />
        ///      + 通道1.显示单位<br />
        ///      + 通道1.名称<br />
        ///      + 通道1.注释<br />
        /// </remarks>
        private Dictionary<int, UC_Brd_AD2> ADChUIList;

        #endregion

        #region 初始化

        public override void Init(BoardInformation.ExtensionBoard board, string projectName)
        {
            // Keys are the 1-based channel numbers used to form the property prefix, so key 3
            // gives "ch3". Both setBoardConf overloads and saveBoardConf iterate this map, so it
            // is filled before base.Init is called.
            ADChUIList = new Dictionary<int, UC_Brd_AD2>()
            {
                {1,ucCH1},
                {2,ucCH2},
                {3,ucCH3},
                {4,ucCH4},
                {5,ucCH5},
                {6,ucCH6},
                {7,ucCH7},
                {8,ucCH8}
            };

            base.Init(board, projectName);
        }
        #endregion

        #region 内部方法

        #region 查询-初始化设置
        /// <summary>
        /// 初始化设置
        /// </summary>
        protected override void setBoardConf()
        {
            string strCH;
            UC_Brd_AD2 clCH;
            foreach (KeyValuePair<int, UC_Brd_AD2> item in ADChUIList)
            {
                strCH = "ch" + item.Key.ToString();
                clCH = item.Value;

                // Each value is cast straight to string, so a stored non-string object throws
                // InvalidCastException, while a null passes through.
                clCH.ChName = (string)m_board.GetProperty(strCH + "Name");
                clCH.ChComment = (string)m_board.GetProperty(strCH + "Comment");
                clCH.textScalUnit.Text = (string)m_board.GetProperty(strCH + "DispUnit");
                clCH.txtMaxScale.Text = (string)m_board.GetProperty(strCH + "Max");
                clCH.txtMinScale.Text = (string)m_board.GetProperty(strCH + "Min");
                clCH.InputRange.Text = (string)m_board.GetProperty(strCH + "InputRange");
                // Unboxing to byte needs the stored object to be exactly a boxed byte; a boxed int
                // here throws InvalidCastException.
                var moveAvgCnt = (byte)m_board.GetProperty(strCH + "MoveAvgCnt");
                clCH.MoveAvgCnt.Text = BaseADBoard.GetMoveAvgUIValue(moveAvgCnt);
            }
        }
        #endregion

        /// <summary>
        /// Uses the same mapping as the parameterless overload, but reads from the given board
        /// instead of m_board and leaves m_board unchanged.
        /// </summary>
        protected override void setBoardConf(NX2K_Project_Navigator.BoardInformation.ExtensionBoard brd)
        {
            string strCH;
            UC_Brd_AD2 clCH;
            foreach (KeyValuePair<int, UC_Brd_AD2> item in ADChUIList)
            {
                strCH = "ch" + item.Key.ToString();
                clCH = item.Value;

                clCH.ChName = (string)brd.GetProperty(strCH + "Name");
                clCH.ChComment = (string)brd.GetProperty(strCH + "Comment");
                clCH.textScalUnit.Text = (string)brd.GetProperty(strCH + "DispUnit");
                clCH.txtMaxScale.Text = (string)brd.GetProperty(strCH + "Max");
                clCH.txtMinScale.Text = (string)brd.GetProperty(strCH + "Min");
                clCH.InputRange.Text = (string)brd.GetProperty(strCH + "InputRange");
                var moveAvgCnt = (byte)brd.GetProperty(strCH + "MoveAvgCnt");
                clCH.MoveAvgCnt.Text = BaseADBoard.GetMoveAvgUIValue(moveAvgCnt);
            }
        }

        #region 保存-设置
        /// <summary>
        /// 保存-设置
        /// </summary>
        /// <returns></returns>
        protected override bool saveBoardConf()
        {
            int intCH;
            // Looks channels up by intCH + 1, so the map's keys must run from 1 to Count without
            // gaps; a missing key throws KeyNotFoundException.
            for (intCH = 0; intCH < ADChUIList.Count; intCH++)
            {
                // Validation finishes for all channels before any SetProperty call, so a bad pair
                // on, say, channel 5 leaves all eight channels unsaved.
                if (!this.CheckMaxMin(ADChUIList[intCH + 1].txtMaxScale.Text, ADChUIList[intCH + 1].txtMinScale.Text))
                {
                    MessageBox.Show(Properties.Resources.IDS_SCALE_SETTING_ERR);
                    return false;
                }
            }

            string strCH;
            UC_Brd_AD2 clCH;
            foreach (KeyValuePair<int, UC_Brd_AD2> item in ADChUIList)
            {
                strCH = "ch" + item.Key.ToString();
                clCH = item.Value;

                m_board.SetProperty(strCH + "Name", clCH.ChName);
                m_board.SetProperty(strCH + "Comment", clCH.ChComment);
                m_board.SetProperty(strCH + "DispUnit", clCH.textScalUnit.Text);
                m_board.SetProperty(strCH + "Max", clCH.txtMaxScale.Text);
                m_board.SetProperty(strCH + "Min", clCH.txtMinScale.Text);
                m_board.SetProperty(strCH + "InputRange", clCH.InputRange.Text);
                // Turns the displayed text back into the count stored under ch{n}MoveAvgCnt.
                var moveAvgCnt = BaseADBoard.GetMoveAvgFromUIValue(clCH.MoveAvgCnt.Text);
                m_board.SetProperty(strCH + "MoveAvgCnt", moveAvgCnt);
            }
            return true;
        }

        #endregion

        #region 最大最小值的合法性检查

        /// <summary>
        /// Returns false only when both values format to the same text; it does not check which
        /// value is larger.
        /// </summary>
        private bool CheckMaxMin(string strmax, string strmin)
        {
            bool ilegalMaxMin = true;

            double dblMax, dblMin;

            // TryParse uses the current culture and leaves 0 on failure, so "abc" and "0" both
            // become 0 and are rejected as equal. Likewise "10" and "10.0" both format as "10" and
            // are rejected.
            double.TryParse(strmax, out dblMax);
            double.TryParse(strmin, out dblMin);

            if (dblMax.ToString() == dblMin.ToString())
            {
                ilegalMaxMin = false;//最大值和最小值相等时，返回false
            }

            return ilegalMaxMin;
        }
        #endregion

        #endregion

        #region diposing

        /// <summary>
        /// 释放界面的资源(Events, Controls, 对象内部包含的对象, 全局变量...), 禁止异常或者压栈
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when there is one, then lets the base class release
            // its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabPage tpCH1;
        private System.Windows.Forms.TabControl tcCH;
        private UC_Brd_AD2 ucCH1;
        private System.Windows.Forms.TabPage tabPage1;
        private UC_Brd_AD2 uC_Brd_AD22;
        private UC_Brd_AD2 uC_Brd_AD24;
        private System.Windows.Forms.TabPage tabPage3;
        private UC_Brd_AD2 ucCH2;
        private System.Windows.Forms.TabPage tabPage4;
        private UC_Brd_AD2 ucCH3;
        private System.Windows.Forms.TabPage tabPage5;
        private UC_Brd_AD2 ucCH4;
        private System.Windows.Forms.TabPage tabPage6;
        private UC_Brd_AD2 ucCH5;
        private System.Windows.Forms.TabPage tabPage7;
        private UC_Brd_AD2 ucCH6;
        private System.Windows.Forms.TabPage tabPage2;
        private UC_Brd_AD2 uC_Brd_AD21;
        private System.Windows.Forms.TabPage tabPage8;
        private UC_Brd_AD2 ucCH7;
        private System.Windows.Forms.TabPage tabPage9;
        private UC_Brd_AD2 ucCH8;

        /// <summary>
        /// Creates the eight channel tabs inside tcCH and applies localized layout from the
        /// resource file; uC_Brd_BasicInfo1, uC_Brd_CntrlBtns1 and pictureBox1 come from the base
        /// class. Each SetChildIndex(…, 0) call moves a control to the front, so the final z-order
        /// from front to back is pictureBox1, uC_Brd_BasicInfo1, tcCH, uC_Brd_CntrlBtns1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DW_Board_AD2));
            this.tpCH1 = new System.Windows.Forms.TabPage();
            this.ucCH1 = new UC_Brd_AD2();
            this.tcCH = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.ucCH2 = new UC_Brd_AD2();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.ucCH3 = new UC_Brd_AD2();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.ucCH4 = new UC_Brd_AD2();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.ucCH5 = new UC_Brd_AD2();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.ucCH6 = new UC_Brd_AD2();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.ucCH7 = new UC_Brd_AD2();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.ucCH8 = new UC_Brd_AD2();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.uC_Brd_AD22 = new UC_Brd_AD2();
            this.uC_Brd_AD24 = new UC_Brd_AD2();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.uC_Brd_AD21 = new UC_Brd_AD2();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tpCH1.SuspendLayout();
            this.tcCH.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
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
            // tpCH1
            // 
            this.tpCH1.AccessibleDescription = null;
            this.tpCH1.AccessibleName = null;
            resources.ApplyResources(this.tpCH1, "tpCH1");
            this.tpCH1.BackgroundImage = null;
            this.tpCH1.Controls.Add(this.ucCH1);
            this.tpCH1.Font = null;
            this.tpCH1.Name = "tpCH1";
            this.tpCH1.UseVisualStyleBackColor = true;
            // 
            // ucCH1
            // 
            this.ucCH1.AccessibleDescription = null;
            this.ucCH1.AccessibleName = null;
            resources.ApplyResources(this.ucCH1, "ucCH1");
            this.ucCH1.BackgroundImage = null;
            this.ucCH1.ChComment = "";
            this.ucCH1.ChName = "";
            this.ucCH1.Font = null;
            this.ucCH1.Name = "ucCH1";
            // 
            // tcCH
            // 
            this.tcCH.AccessibleDescription = null;
            this.tcCH.AccessibleName = null;
            resources.ApplyResources(this.tcCH, "tcCH");
            this.tcCH.BackgroundImage = null;
            this.tcCH.Controls.Add(this.tpCH1);
            this.tcCH.Controls.Add(this.tabPage3);
            this.tcCH.Controls.Add(this.tabPage4);
            this.tcCH.Controls.Add(this.tabPage5);
            this.tcCH.Controls.Add(this.tabPage6);
            this.tcCH.Controls.Add(this.tabPage7);
            this.tcCH.Controls.Add(this.tabPage8);
            this.tcCH.Controls.Add(this.tabPage9);
            this.tcCH.Font = null;
            this.tcCH.Name = "tcCH";
            this.tcCH.SelectedIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.AccessibleDescription = null;
            this.tabPage3.AccessibleName = null;
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.BackgroundImage = null;
            this.tabPage3.Controls.Add(this.ucCH2);
            this.tabPage3.Font = null;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // ucCH2
            // 
            this.ucCH2.AccessibleDescription = null;
            this.ucCH2.AccessibleName = null;
            resources.ApplyResources(this.ucCH2, "ucCH2");
            this.ucCH2.BackgroundImage = null;
            this.ucCH2.ChComment = "";
            this.ucCH2.ChName = "";
            this.ucCH2.Font = null;
            this.ucCH2.Name = "ucCH2";
            // 
            // tabPage4
            // 
            this.tabPage4.AccessibleDescription = null;
            this.tabPage4.AccessibleName = null;
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.BackgroundImage = null;
            this.tabPage4.Controls.Add(this.ucCH3);
            this.tabPage4.Font = null;
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // ucCH3
            // 
            this.ucCH3.AccessibleDescription = null;
            this.ucCH3.AccessibleName = null;
            resources.ApplyResources(this.ucCH3, "ucCH3");
            this.ucCH3.BackgroundImage = null;
            this.ucCH3.ChComment = "";
            this.ucCH3.ChName = "";
            this.ucCH3.Font = null;
            this.ucCH3.Name = "ucCH3";
            // 
            // tabPage5
            // 
            this.tabPage5.AccessibleDescription = null;
            this.tabPage5.AccessibleName = null;
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.BackgroundImage = null;
            this.tabPage5.Controls.Add(this.ucCH4);
            this.tabPage5.Font = null;
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // ucCH4
            // 
            this.ucCH4.AccessibleDescription = null;
            this.ucCH4.AccessibleName = null;
            resources.ApplyResources(this.ucCH4, "ucCH4");
            this.ucCH4.BackgroundImage = null;
            this.ucCH4.ChComment = "";
            this.ucCH4.ChName = "";
            this.ucCH4.Font = null;
            this.ucCH4.Name = "ucCH4";
            // 
            // tabPage6
            // 
            this.tabPage6.AccessibleDescription = null;
            this.tabPage6.AccessibleName = null;
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.BackgroundImage = null;
            this.tabPage6.Controls.Add(this.ucCH5);
            this.tabPage6.Font = null;
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // ucCH5
            // 
            this.ucCH5.AccessibleDescription = null;
            this.ucCH5.AccessibleName = null;
            resources.ApplyResources(this.ucCH5, "ucCH5");
            this.ucCH5.BackgroundImage = null;
            this.ucCH5.ChComment = "";
            this.ucCH5.ChName = "";
            this.ucCH5.Font = null;
            this.ucCH5.Name = "ucCH5";
            // 
            // tabPage7
            // 
            this.tabPage7.AccessibleDescription = null;
            this.tabPage7.AccessibleName = null;
            resources.ApplyResources(this.tabPage7, "tabPage7");
            this.tabPage7.BackgroundImage = null;
            this.tabPage7.Controls.Add(this.ucCH6);
            this.tabPage7.Font = null;
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // ucCH6
            // 
            this.ucCH6.AccessibleDescription = null;
            this.ucCH6.AccessibleName = null;
            resources.ApplyResources(this.ucCH6, "ucCH6");
            this.ucCH6.BackgroundImage = null;
            this.ucCH6.ChComment = "";
            this.ucCH6.ChName = "";
            this.ucCH6.Font = null;
            this.ucCH6.Name = "ucCH6";
            // 
            // tabPage8
            // 
            this.tabPage8.AccessibleDescription = null;
            this.tabPage8.AccessibleName = null;
            resources.ApplyResources(this.tabPage8, "tabPage8");
            this.tabPage8.BackgroundImage = null;
            this.tabPage8.Controls.Add(this.ucCH7);
            this.tabPage8.Font = null;
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // ucCH7
            // 
            this.ucCH7.AccessibleDescription = null;
            this.ucCH7.AccessibleName = null;
            resources.ApplyResources(this.ucCH7, "ucCH7");
            this.ucCH7.BackgroundImage = null;
            this.ucCH7.ChComment = "";
            this.ucCH7.ChName = "";
            this.ucCH7.Font = null;
            this.ucCH7.Name = "ucCH7";
            // 
            // tabPage9
            // 
            this.tabPage9.AccessibleDescription = null;
            this.tabPage9.AccessibleName = null;
            resources.ApplyResources(this.tabPage9, "tabPage9");
            this.tabPage9.BackgroundImage = null;
            this.tabPage9.Controls.Add(this.ucCH8);
            this.tabPage9.Font = null;
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // ucCH8
            // 
            this.ucCH8.AccessibleDescription = null;
            this.ucCH8.AccessibleName = null;
            resources.ApplyResources(this.ucCH8, "ucCH8");
            this.ucCH8.BackgroundImage = null;
            this.ucCH8.ChComment = "";
            this.ucCH8.ChName = "";
            this.ucCH8.Font = null;
            this.ucCH8.Name = "ucCH8";
            // 
            // tabPage1
            // 
            this.tabPage1.AccessibleDescription = null;
            this.tabPage1.AccessibleName = null;
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackgroundImage = null;
            this.tabPage1.Controls.Add(this.uC_Brd_AD22);
            this.tabPage1.Font = null;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // uC_Brd_AD22
            // 
            this.uC_Brd_AD22.AccessibleDescription = null;
            this.uC_Brd_AD22.AccessibleName = null;
            resources.ApplyResources(this.uC_Brd_AD22, "uC_Brd_AD22");
            this.uC_Brd_AD22.BackgroundImage = null;
            this.uC_Brd_AD22.ChComment = "";
            this.uC_Brd_AD22.ChName = "";
            this.uC_Brd_AD22.Font = null;
            this.uC_Brd_AD22.Name = "uC_Brd_AD22";
            // 
            // uC_Brd_AD24
            // 
            this.uC_Brd_AD24.AccessibleDescription = null;
            this.uC_Brd_AD24.AccessibleName = null;
            resources.ApplyResources(this.uC_Brd_AD24, "uC_Brd_AD24");
            this.uC_Brd_AD24.BackgroundImage = null;
            this.uC_Brd_AD24.ChComment = "";
            this.uC_Brd_AD24.ChName = "";
            this.uC_Brd_AD24.Font = null;
            this.uC_Brd_AD24.Name = "uC_Brd_AD24";
            // 
            // tabPage2
            // 
            this.tabPage2.AccessibleDescription = null;
            this.tabPage2.AccessibleName = null;
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BackgroundImage = null;
            this.tabPage2.Controls.Add(this.uC_Brd_AD21);
            this.tabPage2.Font = null;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // uC_Brd_AD21
            // 
            this.uC_Brd_AD21.AccessibleDescription = null;
            this.uC_Brd_AD21.AccessibleName = null;
            resources.ApplyResources(this.uC_Brd_AD21, "uC_Brd_AD21");
            this.uC_Brd_AD21.BackgroundImage = null;
            this.uC_Brd_AD21.ChComment = "";
            this.uC_Brd_AD21.ChName = "";
            this.uC_Brd_AD21.Font = null;
            this.uC_Brd_AD21.Name = "uC_Brd_AD21";
            // 
            // DW_Board_AD2
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.tcCH);
            this.Name = "DW_Board_AD2";
            this.TabText = null;
            this.ToolTipText = null;
            this.Controls.SetChildIndex(this.uC_Brd_CntrlBtns1, 0);
            this.Controls.SetChildIndex(this.tcCH, 0);
            this.Controls.SetChildIndex(this.uC_Brd_BasicInfo1, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tpCH1.ResumeLayout(false);
            this.tcCH.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
