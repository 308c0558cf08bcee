/*
 * Shows a borderless dialog for one board where the user picks the slowdown or the stop radio
 * button, with labels filled from the unit, board and axis numbers passed to the constructor. The
 * constructor preselects a button from the slowdown argument and keeps that value. OK compares the
 * selection with it to raise the inherited modified flag, stores the selection for Slowdown and
 * sets the inherited result to 1; Return only sets the result to -1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using NX_Fit_Lib;
using NX2K_Project_Navigator.UI;

namespace NX2K_Project_Navigator.UI {
  public class FormNaviP1BoardInfo20 : FormNavi {

    private static class Msg {

      public const string ユニットID__拡張ボードID__前 = "ユニットID";
      public const string ユニットID__拡張ボードID__中 = "　拡張ボードID";
      public const string ユニットID__拡張ボードID__後 = "";

      public const string P__ボード__軸制御の設定を行います前 = "P";
      public const string P__ボード__軸制御の設定を行います中 = "ボード(";
      public const string P__ボード__軸制御の設定を行います後 = "軸制御)の設定を行います。";
      public const string 軸1 = "軸1";
      public const string 軸 = "軸";
    }

    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaviP1BoardInfo20));
      this.button_return = new System.Windows.Forms.Button();
      this.button_ok = new System.Windows.Forms.Button();
      this.radioButton_slowdown = new System.Windows.Forms.RadioButton();
      this.radioButton_stop = new System.Windows.Forms.RadioButton();
      this.label1 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // button_return
      // 
      this.button_return.AccessibleDescription = null;
      this.button_return.AccessibleName = null;
      resources.ApplyResources(this.button_return, "button_return");
      this.button_return.BackgroundImage = null;
      this.button_return.Name = "button_return";
      this.button_return.UseVisualStyleBackColor = true;
      this.button_return.Click += new System.EventHandler(this.button_return_Click);
      // 
      // button_ok
      // 
      this.button_ok.AccessibleDescription = null;
      this.button_ok.AccessibleName = null;
      resources.ApplyResources(this.button_ok, "button_ok");
      this.button_ok.BackgroundImage = null;
      this.button_ok.Name = "button_ok";
      this.button_ok.UseVisualStyleBackColor = true;
      this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
      // 
      // radioButton_slowdown
      // 
      this.radioButton_slowdown.AccessibleDescription = null;
      this.radioButton_slowdown.AccessibleName = null;
      resources.ApplyResources(this.radioButton_slowdown, "radioButton_slowdown");
      this.radioButton_slowdown.BackgroundImage = null;
      this.radioButton_slowdown.Name = "radioButton_slowdown";
      this.radioButton_slowdown.TabStop = true;
      this.radioButton_slowdown.UseVisualStyleBackColor = true;
      // 
      // radioButton_stop
      // 
      this.radioButton_stop.AccessibleDescription = null;
      this.radioButton_stop.AccessibleName = null;
      resources.ApplyResources(this.radioButton_stop, "radioButton_stop");
      this.radioButton_stop.BackgroundImage = null;
      this.radioButton_stop.Name = "radioButton_stop";
      this.radioButton_stop.TabStop = true;
      this.radioButton_stop.UseVisualStyleBackColor = true;
      // 
      // label1
      // 
      this.label1.AccessibleDescription = null;
      this.label1.AccessibleName = null;
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // label3
      // 
      this.label3.AccessibleDescription = null;
      this.label3.AccessibleName = null;
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // label2
      // 
      this.label2.AccessibleDescription = null;
      this.label2.AccessibleName = null;
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // FormNaviP1BoardInfo20
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.button_return);
      this.Controls.Add(this.button_ok);
      this.Controls.Add(this.radioButton_slowdown);
      this.Controls.Add(this.radioButton_stop);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Font = null;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Icon = null;
      this.Name = "FormNaviP1BoardInfo20";
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    private System.Windows.Forms.Button button_return;
    private System.Windows.Forms.Button button_ok;
    private System.Windows.Forms.RadioButton radioButton_slowdown;
    private System.Windows.Forms.RadioButton radioButton_stop;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private bool m_slowdown;

    public FormNaviP1BoardInfo20(int unitID, int boardID, int axisNo, int axisNum, bool slowdown) {
      InitializeComponent();

      // With unitID 1 and boardID 3 this gives ユニットID1, a full-width space, then 拡張ボードID3.
      label3.Text = Msg.ユニットID__拡張ボードID__前 + unitID.ToString() + Msg.ユニットID__拡張ボードID__中 + boardID.ToString() + Msg.ユニットID__拡張ボードID__後;
      // axisNum fills both numeric slots, so axisNum 2 gives P2ボード(2軸制御)の設定を行います。
      label2.Text = "P" + axisNum.ToString() + "ボード(" + axisNum.ToString() + "軸制御)の設定を行います。";
      // Relies on InitializeComponent having already loaded label1's text from resources. Every 軸1
      // in it becomes 軸 when axisNum is 1 and 軸 plus axisNo otherwise; for example, axisNum 4 and
      // axisNo 3 turn 軸1 into 軸3.
      label1.Text = label1.Text.Replace(Msg.軸1, axisNum == 1 ? Msg.軸 : Msg.軸 + axisNo.ToString());

      // The starting value is kept so button_ok_Click can tell whether the user changed the
      // selection.
      m_slowdown = slowdown;
      if (slowdown) {
        radioButton_slowdown.Checked = true;
      }
      else {
        radioButton_stop.Checked = true;
      }
    }
    public bool Slowdown {
      get { return m_slowdown; }
    }

    private void button_ok_Click(object sender, System.EventArgs e) {
      // 変更フラグ判定
      if (m_slowdown != radioButton_slowdown.Checked) {
        // This only ever sets the flag to true; an unchanged selection leaves the inherited flag
        // as it was.
        m_modified = true;
      }

      // ラジオボタン判定
      if (radioButton_slowdown.Checked) {
        m_slowdown = true;
      }
      else {
        m_slowdown = false;
      }

      m_result = 1;
    }


    private void button_return_Click(object sender, System.EventArgs e) {
      m_result = -1;
    }
  }
}
