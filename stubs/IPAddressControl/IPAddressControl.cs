// Stand-in for the third-party IPAddressControlLib.IPAddressControl (not served on NuGet).
// A four-octet IPv4 input box with only the members NX2K_Project_Navigator calls:
// GetAddressBytes, SetAddressBytes, AllowInternalTab, AutoHeight, ReadOnly, BorderStyle, Text.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IPAddressControlLib
{
    public class IPAddressControl : ContainerControl
    {
        private readonly TextBox[] m_octets = new TextBox[4];
        private readonly Label[] m_dots = new Label[3];
        private BorderStyle m_borderStyle = BorderStyle.Fixed3D;
        private bool m_allowInternalTab;
        private bool m_autoHeight = true;
        private bool m_readOnly;

        public IPAddressControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            for (int i = 0; i < 4; i++)
            {
                TextBox tb = new TextBox();
                tb.BorderStyle = BorderStyle.None;
                tb.MaxLength = 3;
                tb.TextAlign = HorizontalAlignment.Center;
                tb.TabStop = false;
                int index = i;
                tb.KeyPress += (s, e) => OnOctetKeyPress(index, e);
                tb.TextChanged += (s, e) => OnOctetTextChanged(index);
                m_octets[i] = tb;
                Controls.Add(tb);
            }
            for (int i = 0; i < 3; i++)
            {
                Label dot = new Label();
                dot.Text = ".";
                dot.AutoSize = false;
                dot.TextAlign = ContentAlignment.MiddleCenter;
                m_dots[i] = dot;
                Controls.Add(dot);
            }
            m_octets[0].TabStop = true;
            BackColor = SystemColors.Window;
            Size = new Size(120, 20);
        }

        /// <summary>Tab moves between the octets instead of leaving the control.</summary>
        public bool AllowInternalTab
        {
            get { return m_allowInternalTab; }
            set
            {
                m_allowInternalTab = value;
                for (int i = 1; i < 4; i++) m_octets[i].TabStop = value;
            }
        }

        /// <summary>Height follows the font when true.</summary>
        public bool AutoHeight
        {
            get { return m_autoHeight; }
            set { m_autoHeight = value; if (value) AdjustHeight(); }
        }

        public bool ReadOnly
        {
            get { return m_readOnly; }
            set { m_readOnly = value; foreach (TextBox tb in m_octets) tb.ReadOnly = value; }
        }

        public BorderStyle BorderStyle
        {
            get { return m_borderStyle; }
            set { m_borderStyle = value; LayoutOctets(); Invalidate(); }
        }

        [Browsable(true)]
        public override string Text
        {
            get
            {
                string[] parts = new string[4];
                for (int i = 0; i < 4; i++) parts[i] = m_octets[i].Text;
                return string.Join(".", parts);
            }
            set
            {
                string[] parts = (value ?? string.Empty).Split('.');
                for (int i = 0; i < 4; i++) m_octets[i].Text = i < parts.Length ? parts[i].Trim() : string.Empty;
            }
        }

        /// <summary>Empty octets read as 0.</summary>
        public byte[] GetAddressBytes()
        {
            byte[] bytes = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                int v;
                bytes[i] = int.TryParse(m_octets[i].Text, out v) ? (byte)Math.Min(255, Math.Max(0, v)) : (byte)0;
            }
            return bytes;
        }

        public void SetAddressBytes(byte[] bytes)
        {
            for (int i = 0; i < 4; i++)
                m_octets[i].Text = (bytes != null && i < bytes.Length) ? bytes[i].ToString() : string.Empty;
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            foreach (TextBox tb in m_octets) tb.BackColor = BackColor;
            foreach (Label l in m_dots) l.BackColor = BackColor;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            foreach (TextBox tb in m_octets) tb.Font = Font;
            foreach (Label l in m_dots) l.Font = Font;
            if (m_autoHeight) AdjustHeight();
            LayoutOctets();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutOctets();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            if (m_borderStyle == BorderStyle.Fixed3D)
                ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.Sunken);
            else if (m_borderStyle == BorderStyle.FixedSingle)
                ControlPaint.DrawBorder(e.Graphics, r, SystemColors.WindowFrame, ButtonBorderStyle.Solid);
        }

        private int BorderWidth
        {
            get { return m_borderStyle == BorderStyle.Fixed3D ? 2 : (m_borderStyle == BorderStyle.FixedSingle ? 1 : 0); }
        }

        private void AdjustHeight()
        {
            Height = Font.Height + 2 * BorderWidth + 2;
        }

        private void LayoutOctets()
        {
            if (m_octets[0] == null) return;
            int b = BorderWidth;
            int inner = Math.Max(0, Width - 2 * b);
            int dotW = Math.Max(4, TextRenderer.MeasureText(".", Font).Width - 4);
            int octW = Math.Max(8, (inner - 3 * dotW) / 4);
            int h = Font.Height;
            int y = Math.Max(b, (Height - h) / 2);
            int x = b;
            for (int i = 0; i < 4; i++)
            {
                m_octets[i].SetBounds(x, y, octW, h);
                x += octW;
                if (i < 3)
                {
                    m_dots[i].SetBounds(x, y, dotW, h);
                    x += dotW;
                }
            }
        }

        /// <summary>Digits only; '.' or a full octet moves to the next octet; Backspace in an empty octet moves back.</summary>
        private void OnOctetKeyPress(int index, KeyPressEventArgs e)
        {
            TextBox tb = m_octets[index];
            if (e.KeyChar == '.' || e.KeyChar == ' ')
            {
                e.Handled = true;
                if (index < 3 && tb.Text.Length > 0) { m_octets[index + 1].Focus(); m_octets[index + 1].SelectAll(); }
                return;
            }
            if (e.KeyChar == '\b')
            {
                if (tb.SelectionStart == 0 && tb.SelectionLength == 0 && index > 0)
                {
                    TextBox prev = m_octets[index - 1];
                    prev.Focus();
                    prev.SelectionStart = prev.Text.Length;
                }
                return;
            }
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        private void OnOctetTextChanged(int index)
        {
            TextBox tb = m_octets[index];
            int v;
            if (int.TryParse(tb.Text, out v) && v > 255)
            {
                tb.Text = "255";
                tb.SelectionStart = tb.Text.Length;
            }
            if (tb.Focused && tb.Text.Length == 3 && index < 3)
            {
                m_octets[index + 1].Focus();
                m_octets[index + 1].SelectAll();
            }
            OnTextChanged(EventArgs.Empty);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (m_allowInternalTab && (keyData & Keys.KeyCode) == Keys.Tab)
            {
                bool back = (keyData & Keys.Shift) == Keys.Shift;
                for (int i = 0; i < 4; i++)
                {
                    if (m_octets[i].Focused)
                    {
                        int next = back ? i - 1 : i + 1;
                        if (next >= 0 && next < 4) { m_octets[next].Focus(); m_octets[next].SelectAll(); return true; }
                        break;
                    }
                }
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}
