/*
 * Edits the size and colors shared by one or more selected flow steps in a two-column property
 * grid. The constructor takes each value from the first step and sets a flag when all steps agree,
 * and Initialize shows agreed values while leaving the others blank. CellValueChanged turns a
 * valid entry into a new common value and sets its flag, and CellDoubleClick feeds a color
 * dialog's choice back through the same cell. Store then writes only flagged values to every step,
 * so values the user never set keep each step's own value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Core.propertylistener__
{
    public partial class PartProperty
    {
        /// <summary>行：0 幅、1 高さ、2 文字サイズ、3 以降は色ごとに2行（色 R,G,B と不透明度 %）：部位色、背景色、文字色</summary>
        const int ROW_COLOR = 3;

        /// <summary>
        /// The list the caller passed in; Store writes back into these steps.
        /// </summary>
        readonly List<FlowStep> m_steps;

        /// <summary>選択パーツのプロパティ：値は先頭のパーツの値、フラグは全パーツで同じ値か</summary>
        public PartProperty(fe.PropertyForm prop_form, List<FlowStep> steps)
        {
            m_prop_form = prop_form;
            m_steps = steps;
            m_part_type = Instructions.PartType.Value.NONE;
            m_width = steps[0].Width;
            m_height = steps[0].Height;
            m_font_size = steps[0].FontSize;
            // Each flag is true only when every selected step has the same value as the first.
            m_width_flag = steps.TrueForAll(s => s.Width == m_width);
            m_height_flag = steps.TrueForAll(s => s.Height == m_height);
            m_font_size_flag = steps.TrueForAll(s => s.FontSize == m_font_size);
            for (int index = 0; index < 3; index++)
            {
                // ColorOf fills empty colors from the part's group, so an unset color compares
                // equal to its group default.
                List<Color> colors = steps.ConvertAll(s => ColorOf(s, index));
                ColorField(index) = colors[0];
                // The RGB flag and the opacity flag are kept apart, so steps can share a color
                // with different opacities or the reverse; each is set when the count helper
                // returns 1.
                FlagRGB(index) = GetColorListCount_RGB(colors) == 1;
                FlagA(index) = GetColorListCount_A(colors) == 1;
            }
        }

        /// <summary>幅・高さ・文字サイズと3つの色の行（パーツで違う値は空欄）</summary>
        public override void Initialize()
        {
            DataGridView dataGridView = m_prop_form.dataGridView1;
            Module1.AddConditionalIntegerRow(dataGridView, fe.Resources.GetString("IDS_WIDTH"), m_width, m_width_flag);
            Module1.AddConditionalIntegerRow(dataGridView, fe.Resources.GetString("IDS_HEIGHT"), m_height, m_height_flag);
            Module1.AddConditionalIntegerRow(dataGridView, fe.Resources.GetString("IDS_FONT_SIZE"), m_font_size, m_font_size_flag);
            string[] names = { "IDS_PART_COLOR", "IDS_TEXT_BACK_COLOR", "IDS_TEXT_COLOR" };
            for (int index = 0; index < 3; index++)
            {
                Color color = (Color)ColorField(index);
                // A color row holds "R,G,B" text and is blank when the steps differ; its opacity
                // row follows right after, giving rows 3 and 4 for the part color, 5 and 6 for the
                // background and 7 and 8 for the text, which ROW_COLOR relies on.
                dataGridView.Rows.Add(new string[] { fe.Resources.GetString(names[index]), FlagRGB(index) ? ColorText(color) : "" });
                dataGridView[0, dataGridView.Rows.Count - 1].ReadOnly = true;
                if (FlagRGB(index))
                {
                    // The cell background shows the color fully opaque, whatever its alpha.
                    dataGridView[1, dataGridView.Rows.Count - 1].Style.BackColor = Color.FromArgb(255, color);
                }
                // Alpha 0 to 255 is shown as a percentage: 255 gives 100 and 128 gives 50.
                Module1.AddConditionalIntegerRow(dataGridView, fe.Resources.GetString("IDS_OPACITY"), (int)Math.Round(color.A / 2.55), FlagA(index));
            }
            // Handlers are attached after the rows are filled, so building the grid does not run
            // CellValueChanged.
            dataGridView.CellValueChanged += CellValueChanged;
            dataGridView.CellDoubleClick += CellDoubleClick;
            m_prop_form.button1.Click += button1_Click;
        }

        static string ColorText(Color color)
        {
            return color.R + "," + color.G + "," + color.B;
        }

        /// <summary>パーツの色（空ならオプションのグループの色）</summary>
        static Color ColorOf(FlowStep step, int index)
        {
            EventListener listener = EventListener.Instance;
            int group = listener.GetPartGroup(step.PartsNo);
            switch (index)
            {
                case 0: return step.PartColor.IsEmpty ? listener.PartColors[group] : step.PartColor;
                case 1: return step.BackColor.IsEmpty ? listener.BackColors[group] : step.BackColor;
                default: return step.TextColor.IsEmpty ? listener.TextColors[group] : step.TextColor;
            }
        }

        /// <summary>
        /// The colors are held as ValueType, so readers cast to Color and writers replace the whole
        /// value through this ref.
        /// </summary>
        ref ValueType ColorField(int index)
        {
            switch (index)
            {
                case 0: return ref m_part_color;
                case 1: return ref m_back_color;
                default: return ref m_text_color;
            }
        }

        /// <summary>
        /// Index 0 is the part color, 1 the background and any other value the text color; FlagA
        /// uses the same mapping.
        /// </summary>
        ref bool FlagRGB(int index)
        {
            switch (index)
            {
                case 0: return ref m_part_color_flag_RGB;
                case 1: return ref m_back_color_flag_RGB;
                default: return ref m_text_color_flag_RGB;
            }
        }

        ref bool FlagA(int index)
        {
            switch (index)
            {
                case 0: return ref m_part_color_flag_A;
                case 1: return ref m_back_color_flag_A;
                default: return ref m_text_color_flag_A;
            }
        }

        /// <summary>入力された値を共通の値にする（正しくない値は元の表示に戻す、空欄は変えない）</summary>
        private void CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = m_prop_form.dataGridView1;
            // Only edits in the value column on real rows are handled; a row index below 0 is the
            // header.
            if (e.ColumnIndex != 1 || e.RowIndex < 0)
            {
                return;
            }
            DataGridViewCell cell = dataGridView[1, e.RowIndex];
            string text = Convert.ToString(cell.Value);
            // A blank cell is left alone, so a mixed value stays mixed and its flag stays false.
            if (text == "")
            {
                return;
            }
            int value;
            if (e.RowIndex < ROW_COLOR)
            {
                // Refs pick the field and flag for row 0, 1 or 2, so one branch serves width,
                // height and font size.
                ref int field = ref (e.RowIndex == 0) ? ref m_width : ref (e.RowIndex == 1) ? ref m_height : ref m_font_size;
                ref bool flag = ref (e.RowIndex == 0) ? ref m_width_flag : ref (e.RowIndex == 1) ? ref m_height_flag : ref m_font_size_flag;
                // Zero and negatives are rejected; a rejected entry restores the shown value, and
                // that assignment runs this handler again with text that either parses or is
                // blank.
                if (int.TryParse(text, out value) && 0 < value)
                {
                    field = value;
                    flag = true;
                }
                else
                {
                    cell.Value = flag ? field.ToString() : "";
                }
                return;
            }
            // From row to color: row 6 gives index (6-3)/2 = 1, the background, and (6-3)%2 = 1
            // marks it as the opacity row; row 5 is the background's RGB row.
            int index = (e.RowIndex - ROW_COLOR) / 2;
            Color color = (Color)ColorField(index);
            if ((e.RowIndex - ROW_COLOR) % 2 == 0)
            {
                string[] rgb = text.Split(',');
                int r, g, b;
                if (rgb.Length == 3 && int.TryParse(rgb[0], out r) && int.TryParse(rgb[1], out g) && int.TryParse(rgb[2], out b)
                    && 0 <= r && r <= 255 && 0 <= g && g <= 255 && 0 <= b && b <= 255)
                {
                    // The new RGB keeps the current alpha.
                    ColorField(index) = Color.FromArgb(color.A, r, g, b);
                    FlagRGB(index) = true;
                    cell.Style.BackColor = Color.FromArgb(255, r, g, b);
                }
                else
                {
                    cell.Value = FlagRGB(index) ? ColorText(color) : "";
                }
            }
            else if (int.TryParse(text, out value) && 0 <= value && value <= 100)
            {
                // From percent to alpha: 40 gives Math.Round(102.0) = 102, and RGB is kept.
                ColorField(index) = Color.FromArgb((int)Math.Round(value * 2.55), color);
                FlagA(index) = true;
            }
            else
            {
                cell.Value = FlagA(index) ? ((int)Math.Round(color.A / 2.55)).ToString() : "";
            }
        }

        /// <summary>色の行：色の設定ダイアログ（作成した色に選択パーツの色）</summary>
        private void CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the RGB row of each color opens the dialog.
            if (e.ColumnIndex != 1 || e.RowIndex < ROW_COLOR || (e.RowIndex - ROW_COLOR) % 2 != 0)
            {
                return;
            }
            int index = (e.RowIndex - ROW_COLOR) / 2;
            using (ColorDialog dialog = new ColorDialog())
            {
                // The dialog works with an opaque color, and its result only goes back as RGB
                // text, so opacity is not changed.
                dialog.Color = Color.FromArgb(255, (Color)ColorField(index));
                // Each selected step's current color is offered among the custom colors.
                dialog.CustomColors = m_steps.ConvertAll(s => ColorToInt(ColorOf(s, index))).ToArray();
                if (dialog.ShowDialog(m_prop_form) == DialogResult.OK)
                {
                    // Setting the cell value goes through CellValueChanged, which parses the text
                    // and sets the common color.
                    m_prop_form.dataGridView1[1, e.RowIndex].Value = ColorText(dialog.Color);
                }
            }
        }

        /// <summary>共通の値を選択パーツに書く（色は共通の R,G,B・不透明度だけを置き換える）。変わったパーツがあれば true</summary>
        public bool Store()
        {
            bool changed = false;
            foreach (FlowStep step in m_steps)
            {
                // Unflagged values fall back to the step's own, so only agreed or edited values
                // are applied.
                int width = m_width_flag ? m_width : step.Width;
                int height = m_height_flag ? m_height : step.Height;
                int font_size = m_font_size_flag ? m_font_size : step.FontSize;
                changed |= width != step.Width || height != step.Height || font_size != step.FontSize;
                step.Width = width;
                step.Height = height;
                step.FontSize = font_size;
                for (int index = 0; index < 3; index++)
                {
                    Color old_color = ColorOf(step, index);
                    // RGB and alpha are chosen separately: a flagged alpha with unflagged RGB
                    // changes only the opacity of each step's own color.
                    Color rgb = FlagRGB(index) ? (Color)ColorField(index) : old_color;
                    Color color = Color.FromArgb(FlagA(index) ? ((Color)ColorField(index)).A : old_color.A, rgb);
                    // The comparison uses ColorOf, which substitutes the group color, so a color
                    // left at its group default keeps its empty setting and goes on following the
                    // group.
                    if (color.ToArgb() == old_color.ToArgb())
                    {
                        continue;
                    }
                    changed = true;
                    if (index == 0) step.PartColor = color;
                    else if (index == 1) step.BackColor = color;
                    else step.TextColor = color;
                }
            }
            return changed;
        }

        /// <summary>OK：プロパティウインドウを閉じる</summary>
        private void button1_Click(object sender, EventArgs e)
        {
            m_prop_form.Close();
        }
    }
}
