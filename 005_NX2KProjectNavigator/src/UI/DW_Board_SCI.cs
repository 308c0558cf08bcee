/*
 * Edits the serial-channel settings of a board in a docked window. Init collects four channel
 * controls into chDataList. The setBoardConf overloads copy each channel's name, comment, start
 * and end codes and line settings from a board into those controls. saveBoardConf validates the
 * controls and writes the values back. Channels are numbered from 1 in list order, and that number
 * builds both the property keys and the argument for the start and end code accessors, so the list
 * must be filled before either direction runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NX2K_Project_Navigator.BoardInformation;

namespace NX2K_Project_Navigator.UI
{
    public class DW_Board_SCI : DW_Board_Base
    {
        /// <summary>
        /// Key suffixes for per-channel board properties, plus the caption of the validation error
        /// box; loading and saving share these constants so their keys match.
        /// </summary>
        private static class Msg
        {
            public const string エンコード = "エンコード";
            public const string ボーレート = "ボーレート";
            public const string データ長 = "データ長";
            public const string ストップビット = "ストップビット";
            public const string パリティ = "パリティ";
            public const string 入力エラー = "入力エラー";
        }

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tcCH;
        private System.Windows.Forms.TabPage tpCH2;
        private UC_Brd_SCI ucCH2;
        private System.Windows.Forms.TabPage tpCH3;
        private UC_Brd_SCI ucCH3;
        private System.Windows.Forms.TabPage tpCH4;
        private UC_Brd_SCI ucCH4;
        private System.Windows.Forms.TabPage tabPage2;
        private UC_Brd_SCI uC_Brd_SCI2;
        private System.Windows.Forms.TabPage tabPage3;
        private UC_Brd_SCI uC_Brd_SCI3;
        private UC_Brd_SCI uC_Brd_SCI4;
        private UC_Brd_SCI uC_Brd_SCI6;
        private System.Windows.Forms.TabPage tpCH1;
        private UC_Brd_SCI ucCH1;
        private System.Windows.Forms.TabPage tabPage1;
        private UC_Brd_SCI uC_Brd_SCI1;
        private System.Windows.Forms.TabPage tabPage4;
        private UC_Brd_SCI uC_Brd_SCI5;
        private System.Windows.Forms.TabPage tabPage5;
        private UC_Brd_SCI uC_Brd_SCI7;
        private System.Windows.Forms.TabPage tabPage6;
        private UC_Brd_SCI uC_Brd_SCI8;

        /// <summary>
        /// Channel controls in channel order, where position 0 is channel 1. Only the four ucCH
        /// controls are added, so the load, save and validation loops each cover four channels.
        /// </summary>
        List<UC_Brd_SCI> chDataList = new List<UC_Brd_SCI>();

        /// <summary>
        /// Only builds the controls; values are loaded later through Init and the setBoardConf
        /// overloads.
        /// </summary>
        public DW_Board_SCI(SCIBoard board)
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DW_Board_SCI));
            this.tcCH = new System.Windows.Forms.TabControl();
            this.tpCH1 = new System.Windows.Forms.TabPage();
            this.ucCH1 = new UC_Brd_SCI();
            this.tpCH2 = new System.Windows.Forms.TabPage();
            this.ucCH2 = new UC_Brd_SCI();
            this.tpCH3 = new System.Windows.Forms.TabPage();
            this.ucCH3 = new UC_Brd_SCI();
            this.tpCH4 = new System.Windows.Forms.TabPage();
            this.ucCH4 = new UC_Brd_SCI();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.uC_Brd_SCI2 = new UC_Brd_SCI();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.uC_Brd_SCI3 = new UC_Brd_SCI();
            this.uC_Brd_SCI4 = new UC_Brd_SCI();
            this.uC_Brd_SCI6 = new UC_Brd_SCI();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.uC_Brd_SCI1 = new UC_Brd_SCI();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.uC_Brd_SCI5 = new UC_Brd_SCI();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.uC_Brd_SCI7 = new UC_Brd_SCI();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.uC_Brd_SCI8 = new UC_Brd_SCI();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tcCH.SuspendLayout();
            this.tpCH1.SuspendLayout();
            this.tpCH2.SuspendLayout();
            this.tpCH3.SuspendLayout();
            this.tpCH4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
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
            // tcCH
            // 
            this.tcCH.AccessibleDescription = null;
            this.tcCH.AccessibleName = null;
            resources.ApplyResources(this.tcCH, "tcCH");
            this.tcCH.BackgroundImage = null;
            this.tcCH.Controls.Add(this.tpCH1);
            this.tcCH.Controls.Add(this.tpCH2);
            this.tcCH.Controls.Add(this.tpCH3);
            this.tcCH.Controls.Add(this.tpCH4);
            this.tcCH.Font = null;
            this.tcCH.Name = "tcCH";
            this.tcCH.SelectedIndex = 0;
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
            this.ucCH1.Baudrate = 2400;
            this.ucCH1.ChComment = "";
            this.ucCH1.ChName = "";
            this.ucCH1.DataCategory = 'A';
            this.ucCH1.DataLength = 7;
            this.ucCH1.EndCode = ((System.Collections.Generic.List<string>)(resources.GetObject("ucCH1.EndCode")));
            this.ucCH1.Font = null;
            this.ucCH1.Name = "ucCH1";
            this.ucCH1.Parity = "EVEN";
            this.ucCH1.StartCode = ((System.Collections.Generic.List<string>)(resources.GetObject("ucCH1.StartCode")));
            this.ucCH1.StopBit = 1;
            // 
            // tpCH2
            // 
            this.tpCH2.AccessibleDescription = null;
            this.tpCH2.AccessibleName = null;
            resources.ApplyResources(this.tpCH2, "tpCH2");
            this.tpCH2.BackgroundImage = null;
            this.tpCH2.Controls.Add(this.ucCH2);
            this.tpCH2.Font = null;
            this.tpCH2.Name = "tpCH2";
            this.tpCH2.UseVisualStyleBackColor = true;
            // 
            // ucCH2
            // 
            this.ucCH2.AccessibleDescription = null;
            this.ucCH2.AccessibleName = null;
            resources.ApplyResources(this.ucCH2, "ucCH2");
            this.ucCH2.BackgroundImage = null;
            this.ucCH2.Baudrate = 2400;
            this.ucCH2.ChComment = "";
            this.ucCH2.ChName = "";
            this.ucCH2.DataCategory = 'A';
            this.ucCH2.DataLength = 7;
            this.ucCH2.EndCode = ((System.Collections.Generic.List<string>)(resources.GetObject("ucCH2.EndCode")));
            this.ucCH2.Font = null;
            this.ucCH2.Name = "ucCH2";
            this.ucCH2.Parity = "EVEN";
            this.ucCH2.StartCode = ((System.Collections.Generic.List<string>)(resources.GetObject("ucCH2.StartCode")));
            this.ucCH2.StopBit = 1;
            // 
            // tpCH3
            // 
            this.tpCH3.AccessibleDescription = null;
            this.tpCH3.AccessibleName = null;
            resources.ApplyResources(this.tpCH3, "tpCH3");
            this.tpCH3.BackgroundImage = null;
            this.tpCH3.Controls.Add(this.ucCH3);
            this.tpCH3.Font = null;
            this.tpCH3.Name = "tpCH3";
            this.tpCH3.UseVisualStyleBackColor = true;
            // 
            // ucCH3
            // 
            this.ucCH3.AccessibleDescription = null;
            this.ucCH3.AccessibleName = null;
            resources.ApplyResources(this.ucCH3, "ucCH3");
            this.ucCH3.BackgroundImage = null;
            this.ucCH3.Baudrate = 2400;
            this.ucCH3.ChComment = "";
            this.ucCH3.ChName = "";
            this.ucCH3.DataCategory = 'A';
            this.ucCH3.DataLength = 7;
            this.ucCH3.EndCode = ((System.Collections.Generic.List<string>)(resources.GetObject("ucCH3.EndCode")));
            this.ucCH3.Font = null;
            this.ucCH3.Name = "ucCH3";
            this.ucCH3.Parity = "EVEN";
            this.ucCH3.StartCode = ((System.Collections.Generic.List<string>)(resources.GetObject("ucCH3.StartCode")));
            this.ucCH3.StopBit = 1;
            // 
            // tpCH4
            // 
            this.tpCH4.AccessibleDescription = null;
            this.tpCH4.AccessibleName = null;
            resources.ApplyResources(this.tpCH4, "tpCH4");
            this.tpCH4.BackgroundImage = null;
            this.tpCH4.Controls.Add(this.ucCH4);
            this.tpCH4.Font = null;
            this.tpCH4.Name = "tpCH4";
            this.tpCH4.UseVisualStyleBackColor = true;
            // 
            // ucCH4
            // 
            this.ucCH4.AccessibleDescription = null;
            this.ucCH4.AccessibleName = null;
            resources.ApplyResources(this.ucCH4, "ucCH4");
            this.ucCH4.BackgroundImage = null;
            this.ucCH4.Baudrate = 2400;
            this.ucCH4.ChComment = "";
            this.ucCH4.ChName = "";
            this.ucCH4.DataCategory = 'A';
            this.ucCH4.DataLength = 7;
            this.ucCH4.EndCode = ((System.Collections.Generic.List<string>)(resources.GetObject("ucCH4.EndCode")));
            this.ucCH4.Font = null;
            this.ucCH4.Name = "ucCH4";
            this.ucCH4.Parity = "EVEN";
            this.ucCH4.StartCode = ((System.Collections.Generic.List<string>)(resources.GetObject("ucCH4.StartCode")));
            this.ucCH4.StopBit = 1;
            // 
            // tabPage2
            // 
            this.tabPage2.AccessibleDescription = null;
            this.tabPage2.AccessibleName = null;
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BackgroundImage = null;
            this.tabPage2.Controls.Add(this.uC_Brd_SCI2);
            this.tabPage2.Font = null;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // uC_Brd_SCI2
            // 
            this.uC_Brd_SCI2.AccessibleDescription = null;
            this.uC_Brd_SCI2.AccessibleName = null;
            resources.ApplyResources(this.uC_Brd_SCI2, "uC_Brd_SCI2");
            this.uC_Brd_SCI2.BackgroundImage = null;
            this.uC_Brd_SCI2.Baudrate = 2400;
            this.uC_Brd_SCI2.ChComment = "";
            this.uC_Brd_SCI2.ChName = "";
            this.uC_Brd_SCI2.DataCategory = 'A';
            this.uC_Brd_SCI2.DataLength = 7;
            this.uC_Brd_SCI2.EndCode = ((System.Collections.Generic.List<string>)(resources.GetObject("uC_Brd_SCI2.EndCode")));
            this.uC_Brd_SCI2.Font = null;
            this.uC_Brd_SCI2.Name = "uC_Brd_SCI2";
            this.uC_Brd_SCI2.Parity = "EVEN";
            this.uC_Brd_SCI2.StartCode = ((System.Collections.Generic.List<string>)(resources.GetObject("uC_Brd_SCI2.StartCode")));
            this.uC_Brd_SCI2.StopBit = 1;
            // 
            // tabPage3
            // 
            this.tabPage3.AccessibleDescription = null;
            this.tabPage3.AccessibleName = null;
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.BackgroundImage = null;
            this.tabPage3.Controls.Add(this.uC_Brd_SCI3);
            this.tabPage3.Font = null;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // uC_Brd_SCI3
            // 
            this.uC_Brd_SCI3.AccessibleDescription = null;
            this.uC_Brd_SCI3.AccessibleName = null;
            resources.ApplyResources(this.uC_Brd_SCI3, "uC_Brd_SCI3");
            this.uC_Brd_SCI3.BackgroundImage = null;
            this.uC_Brd_SCI3.Baudrate = 2400;
            this.uC_Brd_SCI3.ChComment = "";
            this.uC_Brd_SCI3.ChName = "";
            this.uC_Brd_SCI3.DataCategory = 'A';
            this.uC_Brd_SCI3.DataLength = 7;
            this.uC_Brd_SCI3.EndCode = ((System.Collections.Generic.List<string>)(resources.GetObject("uC_Brd_SCI3.EndCode")));
            this.uC_Brd_SCI3.Font = null;
            this.uC_Brd_SCI3.Name = "uC_Brd_SCI3";
            this.uC_Brd_SCI3.Parity = "EVEN";
            this.uC_Brd_SCI3.StartCode = ((System.Collections.Generic.List<string>)(resources.GetObject("uC_Brd_SCI3.StartCode")));
            this.uC_Brd_SCI3.StopBit = 1;
            // 
            // uC_Brd_SCI4
            // 
            this.uC_Brd_SCI4.AccessibleDescription = null;
            this.uC_Brd_SCI4.AccessibleName = null;
            resources.ApplyResources(this.uC_Brd_SCI4, "uC_Brd_SCI4");
            this.uC_Brd_SCI4.BackgroundImage = null;
            this.uC_Brd_SCI4.Baudrate = 2400;
            this.uC_Brd_SCI4.ChComment = "";
            this.uC_Brd_SCI4.ChName = "";
            this.uC_Brd_SCI4.DataCategory = 'A';
            this.uC_Brd_SCI4.DataLength = 7;
            this.uC_Brd_SCI4.EndCode = ((System.Collections.Generic.List<string>)(resources.GetObject("uC_Brd_SCI4.EndCode")));
            this.uC_Brd_SCI4.Font = null;
            this.uC_Brd_SCI4.Name = "uC_Brd_SCI4";
            this.uC_Brd_SCI4.Parity = "EVEN";
            this.uC_Brd_SCI4.StartCode = ((System.Collections.Generic.List<string>)(resources.GetObject("uC_Brd_SCI4.StartCode")));
            this.uC_Brd_SCI4.StopBit = 1;
            // 
            // uC_Brd_SCI6
            // 
            this.uC_Brd_SCI6.AccessibleDescription = null;
            this.uC_Brd_SCI6.AccessibleName = null;
            resources.ApplyResources(this.uC_Brd_SCI6, "uC_Brd_SCI6");
            this.uC_Brd_SCI6.BackgroundImage = null;
            this.uC_Brd_SCI6.Baudrate = 2400;
            this.uC_Brd_SCI6.ChComment = "";
            this.uC_Brd_SCI6.ChName = "";
            this.uC_Brd_SCI6.DataCategory = 'A';
            this.uC_Brd_SCI6.DataLength = 7;
            this.uC_Brd_SCI6.EndCode = ((System.Collections.Generic.List<string>)(resources.GetObject("uC_Brd_SCI6.EndCode")));
            this.uC_Brd_SCI6.Font = null;
            this.uC_Brd_SCI6.Name = "uC_Brd_SCI6";
            this.uC_Brd_SCI6.Parity = "EVEN";
            this.uC_Brd_SCI6.StartCode = ((System.Collections.Generic.List<string>)(resources.GetObject("uC_Brd_SCI6.StartCode")));
            this.uC_Brd_SCI6.StopBit = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.AccessibleDescription = null;
            this.tabPage1.AccessibleName = null;
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackgroundImage = null;
            this.tabPage1.Controls.Add(this.uC_Brd_SCI1);
            this.tabPage1.Font = null;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // uC_Brd_SCI1
            // 
            this.uC_Brd_SCI1.AccessibleDescription = null;
            this.uC_Brd_SCI1.AccessibleName = null;
            resources.ApplyResources(this.uC_Brd_SCI1, "uC_Brd_SCI1");
            this.uC_Brd_SCI1.BackgroundImage = null;
            this.uC_Brd_SCI1.Baudrate = 2400;
            this.uC_Brd_SCI1.ChComment = "";
            this.uC_Brd_SCI1.ChName = "";
            this.uC_Brd_SCI1.DataCategory = 'A';
            this.uC_Brd_SCI1.DataLength = 7;
            this.uC_Brd_SCI1.EndCode = ((System.Collections.Generic.List<string>)(resources.GetObject("uC_Brd_SCI1.EndCode")));
            this.uC_Brd_SCI1.Font = null;
            this.uC_Brd_SCI1.Name = "uC_Brd_SCI1";
            this.uC_Brd_SCI1.Parity = "EVEN";
            this.uC_Brd_SCI1.StartCode = ((System.Collections.Generic.List<string>)(resources.GetObject("uC_Brd_SCI1.StartCode")));
            this.uC_Brd_SCI1.StopBit = 1;
            // 
            // tabPage4
            // 
            this.tabPage4.AccessibleDescription = null;
            this.tabPage4.AccessibleName = null;
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.BackgroundImage = null;
            this.tabPage4.Controls.Add(this.uC_Brd_SCI5);
            this.tabPage4.Font = null;
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // uC_Brd_SCI5
            // 
            this.uC_Brd_SCI5.AccessibleDescription = null;
            this.uC_Brd_SCI5.AccessibleName = null;
            resources.ApplyResources(this.uC_Brd_SCI5, "uC_Brd_SCI5");
            this.uC_Brd_SCI5.BackgroundImage = null;
            this.uC_Brd_SCI5.Baudrate = 2400;
            this.uC_Brd_SCI5.ChComment = "";
            this.uC_Brd_SCI5.ChName = "";
            this.uC_Brd_SCI5.DataCategory = 'A';
            this.uC_Brd_SCI5.DataLength = 7;
            this.uC_Brd_SCI5.EndCode = ((System.Collections.Generic.List<string>)(resources.GetObject("uC_Brd_SCI5.EndCode")));
            this.uC_Brd_SCI5.Font = null;
            this.uC_Brd_SCI5.Name = "uC_Brd_SCI5";
            this.uC_Brd_SCI5.Parity = "EVEN";
            this.uC_Brd_SCI5.StartCode = ((System.Collections.Generic.List<string>)(resources.GetObject("uC_Brd_SCI5.StartCode")));
            this.uC_Brd_SCI5.StopBit = 1;
            // 
            // tabPage5
            // 
            this.tabPage5.AccessibleDescription = null;
            this.tabPage5.AccessibleName = null;
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.BackgroundImage = null;
            this.tabPage5.Controls.Add(this.uC_Brd_SCI7);
            this.tabPage5.Font = null;
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // uC_Brd_SCI7
            // 
            this.uC_Brd_SCI7.AccessibleDescription = null;
            this.uC_Brd_SCI7.AccessibleName = null;
            resources.ApplyResources(this.uC_Brd_SCI7, "uC_Brd_SCI7");
            this.uC_Brd_SCI7.BackgroundImage = null;
            this.uC_Brd_SCI7.Baudrate = 2400;
            this.uC_Brd_SCI7.ChComment = "";
            this.uC_Brd_SCI7.ChName = "";
            this.uC_Brd_SCI7.DataCategory = 'A';
            this.uC_Brd_SCI7.DataLength = 7;
            this.uC_Brd_SCI7.EndCode = ((System.Collections.Generic.List<string>)(resources.GetObject("uC_Brd_SCI7.EndCode")));
            this.uC_Brd_SCI7.Font = null;
            this.uC_Brd_SCI7.Name = "uC_Brd_SCI7";
            this.uC_Brd_SCI7.Parity = "EVEN";
            this.uC_Brd_SCI7.StartCode = ((System.Collections.Generic.List<string>)(resources.GetObject("uC_Brd_SCI7.StartCode")));
            this.uC_Brd_SCI7.StopBit = 1;
            // 
            // tabPage6
            // 
            this.tabPage6.AccessibleDescription = null;
            this.tabPage6.AccessibleName = null;
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.BackgroundImage = null;
            this.tabPage6.Controls.Add(this.uC_Brd_SCI8);
            this.tabPage6.Font = null;
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // uC_Brd_SCI8
            // 
            this.uC_Brd_SCI8.AccessibleDescription = null;
            this.uC_Brd_SCI8.AccessibleName = null;
            resources.ApplyResources(this.uC_Brd_SCI8, "uC_Brd_SCI8");
            this.uC_Brd_SCI8.BackgroundImage = null;
            this.uC_Brd_SCI8.Baudrate = 2400;
            this.uC_Brd_SCI8.ChComment = "";
            this.uC_Brd_SCI8.ChName = "";
            this.uC_Brd_SCI8.DataCategory = 'A';
            this.uC_Brd_SCI8.DataLength = 7;
            this.uC_Brd_SCI8.EndCode = ((System.Collections.Generic.List<string>)(resources.GetObject("uC_Brd_SCI8.EndCode")));
            this.uC_Brd_SCI8.Font = null;
            this.uC_Brd_SCI8.Name = "uC_Brd_SCI8";
            this.uC_Brd_SCI8.Parity = "EVEN";
            this.uC_Brd_SCI8.StartCode = ((System.Collections.Generic.List<string>)(resources.GetObject("uC_Brd_SCI8.StartCode")));
            this.uC_Brd_SCI8.StopBit = 1;
            // 
            // DW_Board_SCI
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.tcCH);
            this.Font = null;
            this.Name = "DW_Board_SCI";
            this.TabText = null;
            this.ToolTipText = null;
            this.Controls.SetChildIndex(this.tcCH, 0);
            this.Controls.SetChildIndex(this.uC_Brd_CntrlBtns1, 0);
            this.Controls.SetChildIndex(this.uC_Brd_BasicInfo1, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tcCH.ResumeLayout(false);
            this.tpCH1.ResumeLayout(false);
            this.tpCH2.ResumeLayout(false);
            this.tpCH3.ResumeLayout(false);
            this.tpCH4.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public override void Init(ExtensionBoard board, string projectName)
        {
            // Adding in this order makes the list index plus one equal to the channel number used
            // in the keys.
            this.chDataList.Add(this.ucCH1);
            this.chDataList.Add(this.ucCH2);
            this.chDataList.Add(this.ucCH3);
            this.chDataList.Add(this.ucCH4);

            // The list is filled before the base call, so a setBoardConf or saveBoardConf that
            // follows finds the channels.
            base.Init(board, projectName);
        }

        protected override void setBoardConf()
        {
            int chNum = 1;

            foreach (UC_Brd_SCI ucCh in chDataList)
            {
                // For channel 1, ToString("D") yields "1", so the prefix is "ch1" and the keys
                // read like "ch1Name" and "ch1Comment".
                string end_name_prefix = "ch" + chNum.ToString("D");

                ucCh.ChName = (string)m_board.GetProperty(end_name_prefix + "Name");
                ucCh.ChComment = (string)m_board.GetProperty(end_name_prefix + "Comment");
                ucCh.StartCode = ((SCIBoard)this.m_board).GetStartCode(chNum);
                ucCh.EndCode = ((SCIBoard)this.m_board).GetEndCode(chNum);
                // These casts unbox, so a property stored as another type throws
                // InvalidCastException, and a null value for the char or int settings throws
                // NullReferenceException.
                ucCh.DataCategory = (char)m_board.GetProperty(end_name_prefix + Msg.エンコード);
                ucCh.Baudrate = (int)m_board.GetProperty(end_name_prefix + Msg.ボーレート);
                ucCh.DataLength = (int)m_board.GetProperty(end_name_prefix + Msg.データ長);
                ucCh.StopBit = (int)m_board.GetProperty(end_name_prefix + Msg.ストップビット);
                ucCh.Parity = (string)m_board.GetProperty(end_name_prefix + Msg.パリティ);

                ++chNum;
            }
        }

        /// <summary>
        /// Same mapping as the parameterless overload, but it reads from the given board instead of
        /// m_board; brd must be an SCIBoard or the start and end code casts throw.
        /// </summary>
        protected override void setBoardConf(ExtensionBoard brd)
        {
            int chNum = 1;

            foreach (UC_Brd_SCI ucCh in chDataList)
            {
                string end_name_prefix = "ch" + chNum.ToString("D");

                ucCh.ChName = (string)brd.GetProperty(end_name_prefix + "Name");
                ucCh.ChComment = (string)brd.GetProperty(end_name_prefix + "Comment");
                ucCh.StartCode = ((SCIBoard)brd).GetStartCode(chNum);
                ucCh.EndCode = ((SCIBoard)brd).GetEndCode(chNum);
                ucCh.DataCategory = (char)brd.GetProperty(end_name_prefix + Msg.エンコード);
                ucCh.Baudrate = (int)brd.GetProperty(end_name_prefix + Msg.ボーレート);
                ucCh.DataLength = (int)brd.GetProperty(end_name_prefix + Msg.データ長);
                ucCh.StopBit = (int)brd.GetProperty(end_name_prefix + Msg.ストップビット);
                ucCh.Parity = (string)brd.GetProperty(end_name_prefix + Msg.パリティ);

                ++chNum;
            }
        }

        /// <summary>
        /// Validation runs first; if it fails, the box shows every collected error and nothing is
        /// written, so the board keeps its previous values. Returns true only after all channels
        /// are written.
        /// </summary>
        protected override bool saveBoardConf()
        {
            string errorMsg;
            if (this.validateBoardConfig(out errorMsg) == false)
            {
                MessageBox.Show(errorMsg, Msg.入力エラー, MessageBoxButtons.OK);
                return false;
            }

            int chNum = 1;
            foreach (UC_Brd_SCI ucCh in chDataList)
            {
                string end_name_prefix = "ch" + chNum.ToString("D");

                //SCI以外も含めたような書き方だが、もうそんなことはありえない
                this.m_board.SetProperty(end_name_prefix + "Name", ucCh.ChName);
                this.m_board.SetProperty(end_name_prefix + "Comment", ucCh.ChComment);
                ((SCIBoard)m_board).SetStartCode(ucCh.StartCode, chNum);
                ((SCIBoard)m_board).SetEndCode(ucCh.EndCode, chNum);
                this.m_board.SetProperty(end_name_prefix + Msg.エンコード, ucCh.DataCategory);
                this.m_board.SetProperty(end_name_prefix + Msg.ボーレート, ucCh.Baudrate);
                this.m_board.SetProperty(end_name_prefix + Msg.データ長, ucCh.DataLength);
                this.m_board.SetProperty(end_name_prefix + Msg.ストップビット, ucCh.StopBit);
                this.m_board.SetProperty(end_name_prefix + Msg.パリティ, ucCh.Parity);
                ++chNum;
            }
            return true;
        }

        /// <summary>
        /// Checks the start and end codes of each named channel, builds one error text, and returns
        /// false if any check fails.
        /// </summary>
        private bool validateBoardConfig(out string errorMsg)
        {
            bool isValid = true;
            errorMsg = string.Empty;

            foreach (UC_Brd_SCI ucCh in chDataList)
            {
                // Channels with an empty name are skipped entirely; a null name is not equal to
                // string.Empty, so it is still checked.
                if (ucCh.ChName == string.Empty)
                    continue;

                string startCodeMsg = string.Empty;
                if (ucCh.ValidateStartCode(out startCodeMsg) == false)
                    isValid = false;

                // The end code is checked even after a start-code failure, so both messages can be
                // reported together.
                string endCodeMsg = string.Empty;
                if (ucCh.ValidateEndCode(out endCodeMsg) == false)
                    isValid = false;

                // A header is added only when a message exists. For example, a channel named "A"
                // with a bad start code adds "----A----", a newline, then the start-code message.
                // The result follows the return values alone, so a failure with an empty message
                // gives false without text.
                if (startCodeMsg != string.Empty || endCodeMsg != string.Empty)
                {
                    errorMsg += "----" + ucCh.ChName + "----" + Environment.NewLine;
                    errorMsg += startCodeMsg;
                    errorMsg += endCodeMsg;
                }
            }
            return isValid;
        }
    }
}
