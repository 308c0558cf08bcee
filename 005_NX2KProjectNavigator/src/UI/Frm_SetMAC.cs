/*
 * Dialog that writes and reads a six-byte MAC address through the ProjectManager it is given. Set
 * parses the six hex boxes into an Int64 and calls StartSetMAC, while Get calls StartGetMAC. When
 * either start returns 1, all three buttons are disabled and a timer starts polling the
 * ProjectManager step until it reaches STANDBY, then re-enables them. Get also fills the boxes
 * from the result. TextChanged colors each box to flag input that will not convert.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    public partial class Frm_SetMAC : Form
    {
        /// <summary>
        /// Holds the ProjectManager passed to the constructor; the ref parameter only passes the
        /// reference, which is stored here.
        /// </summary>
        ProjectManager m_pm = null;
        public Frm_SetMAC(ref ProjectManager pm)
        {
            InitializeComponent();
            m_pm = pm;
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            int result;
            // txtmac1 goes to index 5 and txtmac6 to index 0, and the top two bytes are zero. On a
            // little-endian machine, 12-34-56-78-9A-BC becomes 0x123456789ABC.
            Byte[] mac_b = new Byte[8];
            try
            {
                mac_b[7] = 0;
                mac_b[6] = 0;
                mac_b[5] = Convert.ToByte(txtmac1.Text, 16);
                mac_b[4] = Convert.ToByte(txtmac2.Text, 16);
                mac_b[3] = Convert.ToByte(txtmac3.Text, 16);
                mac_b[2] = Convert.ToByte(txtmac4.Text, 16);
                mac_b[1] = Convert.ToByte(txtmac5.Text, 16);
                mac_b[0] = Convert.ToByte(txtmac6.Text, 16);
            }
            catch
            {
                // Any box that fails to convert as hex stops the send and shows Error.
                txtStatus.Text = "Error";
                return;
            }
            Int64 mac = BitConverter.ToInt64(mac_b, 0);

            result = m_pm.StartSetMAC(1, mac);
            // Only a return of 1 counts as started; any other value leaves the buttons enabled.
            if (result == 1)
            {
                txtStatus.Text = "Sending...";
                btnSet.Enabled = false;
                btnGet.Enabled = false;
                btnClose.Enabled = false;
                SetWaitTimer.Enabled = true;
            }
            else
            {
                txtStatus.Text = "Error";
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtmac_TextChanged(object sender, EventArgs e)
        {
            TextBox textbox = (TextBox)sender;
            try
            {
                // Empty text is skipped and left white. A non-hex character gives orange, and a
                // value above FF, possible because MaxLength is 3, gives yellow.
                if (textbox.Text != string.Empty)
                {
                    Convert.ToByte(textbox.Text, 16);
                }
            }
            catch (FormatException)
            {
                textbox.BackColor = Color.Orange;
                return;
            }
            catch (OverflowException)
            {
                textbox.BackColor = Color.Yellow;
                return;
            }
            textbox.BackColor = Color.White;
        }

        private void txtmac_Enter(object sender, EventArgs e)
        {
            TextBox textbox = (TextBox)sender;
            // Wired only to the last three boxes; the first three also have TabStop off.
            textbox.SelectAll();
        }

        private void SetWaitTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first and re-enabled only while the step is not STANDBY. Each
            // tick therefore polls once, and the buttons return as soon as the operation ends.
            SetWaitTimer.Enabled = false;
            if (m_pm.StepSetVar == Loader.STEP_SET_VAR.STANDBY)
            {
                btnSet.Enabled = true;
                btnGet.Enabled = true;
                btnClose.Enabled = true;
                txtStatus.Text = "Ready";
            }
            else
            {
                SetWaitTimer.Enabled = true;
            }
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            int result;

            result = m_pm.StartGetMAC(1);
            if (result == 1)
            {
                txtStatus.Text = "Loading...";
                btnSet.Enabled = false;
                btnGet.Enabled = false;
                btnClose.Enabled = false;
                GetWaitTimer.Enabled = true;
            }
            else
            {
                txtStatus.Text = "Error";
            }
        }

        private void GetWaitTimer_Tick(object sender, EventArgs e)
        {
            GetWaitTimer.Enabled = false;
            if (m_pm.StepGetMAC == Loader.STEP_GET_VAR.STANDBY)
            {
                btnSet.Enabled = true;
                btnGet.Enabled = true;
                btnClose.Enabled = true;
                txtStatus.Text = "Ready";
                Double Macaddr = m_pm.GetVer;
                // The result arrives as a Double. GetBytes takes its eight raw bytes, and bytes 5
                // down to 0 fill the boxes in the same order btnSet packs them.
                byte[] mac_b = BitConverter.GetBytes(Macaddr);
                txtmac1.Text = string.Format("{0,0:X2}", mac_b[5]);
                txtmac2.Text = string.Format("{0,0:X2}", mac_b[4]);
                txtmac3.Text = string.Format("{0,0:X2}", mac_b[3]);
                txtmac4.Text = string.Format("{0,0:X2}", mac_b[2]);
                txtmac5.Text = string.Format("{0,0:X2}", mac_b[1]);
                txtmac6.Text = string.Format("{0,0:X2}", mac_b[0]);
            }
            else
            {
                GetWaitTimer.Enabled = true;
            }
        }
    }
}
