/*
 * Declares and lays out the user memory window's controls: a two-column grid whose first column is
 * a drop-down of memory entries and whose second holds values, a context menu for delete,
 * delete-all and hexadecimal display, three buttons and a display timer. InitializeComponent takes
 * sizes and texts from resources and connects the grid, menu, button and timer events to handlers
 * in the other part of the class. The grid does not let users add rows, so the code-behind appends
 * its own empty input row, and the constructor there starts the timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using NX2K_Project_Navigator.BoardInformation;
using Graph;

namespace NX2K_Project_Navigator.UI
{
    partial class DW_DBG_UserMemory
    {
        #region  Designer Control

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource uMBindingSource;
        private System.Windows.Forms.ContextMenuStrip cmsUserMemory;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem;
        private System.Windows.Forms.DataGridView dgvUM;
        public System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ToolStripMenuItem DelToolStripMenuItem;
        private System.Windows.Forms.Timer DispTimer;
        private System.Windows.Forms.ToolStripMenuItem DelAllToolStripMenuItem;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvcMemoryName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcMemoryValue;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem HexDispToolStripMenuItem;
        private System.Windows.Forms.Button button_ReadNonvolatileMemory;
        private System.Windows.Forms.Button button_WriteNonvolatileMemory;
        #endregion
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the binding source, context menu and timer that were created with
            // it, so disposing it releases them together with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DW_DBG_UserMemory));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.uMBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cmsUserMemory = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DelAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.HexDispToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvUM = new System.Windows.Forms.DataGridView();
            this.dgvcMemoryName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvcMemoryValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnClose = new System.Windows.Forms.Button();
            this.DispTimer = new System.Windows.Forms.Timer(this.components);
            this.button_ReadNonvolatileMemory = new System.Windows.Forms.Button();
            this.button_WriteNonvolatileMemory = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.uMBindingSource)).BeginInit();
            this.cmsUserMemory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUM)).BeginInit();
            this.SuspendLayout();
            // 
            // uMBindingSource
            // 
            this.uMBindingSource.DataSource = typeof(NX2K_Project_Navigator.BoardInformation.UserMemory);
            // 
            // cmsUserMemory
            // 
            this.cmsUserMemory.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DelToolStripMenuItem,
            this.DelAllToolStripMenuItem,
            this.toolStripSeparator1,
            this.HexDispToolStripMenuItem});
            this.cmsUserMemory.Name = "cmsUserMemory";
            resources.ApplyResources(this.cmsUserMemory, "cmsUserMemory");
            this.cmsUserMemory.VisibleChanged += new System.EventHandler(this.cmsUserMemory_VisibleChanged);
            // 
            // DelToolStripMenuItem
            // 
            this.DelToolStripMenuItem.Name = "DelToolStripMenuItem";
            resources.ApplyResources(this.DelToolStripMenuItem, "DelToolStripMenuItem");
            this.DelToolStripMenuItem.Click += new System.EventHandler(this.DelToolStripMenuItem_Click);
            // 
            // DelAllToolStripMenuItem
            // 
            this.DelAllToolStripMenuItem.Name = "DelAllToolStripMenuItem";
            resources.ApplyResources(this.DelAllToolStripMenuItem, "DelAllToolStripMenuItem");
            this.DelAllToolStripMenuItem.Click += new System.EventHandler(this.DelAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // HexDispToolStripMenuItem
            // 
            this.HexDispToolStripMenuItem.Name = "HexDispToolStripMenuItem";
            resources.ApplyResources(this.HexDispToolStripMenuItem, "HexDispToolStripMenuItem");
            this.HexDispToolStripMenuItem.Click += new System.EventHandler(this.HexDispToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem
            // 
            this.ToolStripMenuItem.Name = "ToolStripMenuItem";
            resources.ApplyResources(this.ToolStripMenuItem, "ToolStripMenuItem");
            // 
            // dgvUM
            // 
            this.dgvUM.AllowUserToAddRows = false;
            resources.ApplyResources(this.dgvUM, "dgvUM");
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUM.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcMemoryName,
            this.dgvcMemoryValue});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvUM.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvUM.Name = "dgvUM";
            this.dgvUM.RowTemplate.Height = 21;
            this.dgvUM.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvUM_CellMouseClick);
            this.dgvUM.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvUM_CellValidating);
            this.dgvUM.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUM_CellEndEdit);
            this.dgvUM.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvUM_EditingControlShowing);
            // 
            // dgvcMemoryName
            // 
            resources.ApplyResources(this.dgvcMemoryName, "dgvcMemoryName");
            this.dgvcMemoryName.Name = "dgvcMemoryName";
            this.dgvcMemoryName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dgvcMemoryValue
            // 
            resources.ApplyResources(this.dgvcMemoryValue, "dgvcMemoryValue");
            this.dgvcMemoryValue.Name = "dgvcMemoryValue";
            this.dgvcMemoryValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // DispTimer
            // 
            this.DispTimer.Tick += new System.EventHandler(this.DispTimer_Tick);
            // 
            // button_ReadNonvolatileMemory
            // 
            resources.ApplyResources(this.button_ReadNonvolatileMemory, "button_ReadNonvolatileMemory");
            this.button_ReadNonvolatileMemory.Name = "button_ReadNonvolatileMemory";
            this.button_ReadNonvolatileMemory.UseVisualStyleBackColor = true;
            this.button_ReadNonvolatileMemory.Click += new System.EventHandler(this.button_ReadNonvolatileMemory_Click);
            // 
            // button_WriteNonvolatileMemory
            // 
            resources.ApplyResources(this.button_WriteNonvolatileMemory, "button_WriteNonvolatileMemory");
            this.button_WriteNonvolatileMemory.Name = "button_WriteNonvolatileMemory";
            this.button_WriteNonvolatileMemory.UseVisualStyleBackColor = true;
            this.button_WriteNonvolatileMemory.Click += new System.EventHandler(this.button_WriteNonvolatileMemory_Click);
            // 
            // DW_DBG_UserMemory
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.button_WriteNonvolatileMemory);
            this.Controls.Add(this.button_ReadNonvolatileMemory);
            this.Controls.Add(this.dgvUM);
            this.Controls.Add(this.btnClose);
            this.Name = "DW_DBG_UserMemory";
            this.ShowIcon = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DW_DBG_UserMemory_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.uMBindingSource)).EndInit();
            this.cmsUserMemory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUM)).EndInit();
            this.ResumeLayout(false);

        }

        #region Mediator
        #region Message
        /// <summary>
        /// Holds the window title text that the constructor assigns to the form.
        /// </summary>
        private static class Msg
        {
            public const string ユーザメモリ = "ユーザメモリ";
        }

        #endregion
        #endregion
    }
}
