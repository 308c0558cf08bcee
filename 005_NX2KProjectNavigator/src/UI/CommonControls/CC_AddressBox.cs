/*
 * An IP-address entry box built on IPAddressControl with a fixed look. The constructor runs the
 * component setup first, then applies the shared medium font, a one-pixel margin, a 20-pixel
 * height and a white background.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime;

namespace NX2K_Project_Navigator.UI.CommonControls
{
    /// <summary>
    /// IPアドレス入力ボックス
    /// </summary>
    public class CC_AddressBox : IPAddressControlLib.IPAddressControl
    {       
        //コンポーネント
        private System.ComponentModel.IContainer components;

        public CC_AddressBox()
        {            
            InitializeComponent();
            this.Font = UISettings.FONT_M;
            this.Margin = new Padding(1);
            this.Height = 20;
            this.BackColor = Color.White;
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer container only when disposing is true, which is the path reached
            // from Dispose().
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }

}
