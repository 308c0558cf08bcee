/*
 * Draws one flow on a TaskForm and turns mouse, wheel and drag-and-drop input into selection,
 * movement, connection and placement edits. Paint applies the form's origin and zoom to the
 * Graphics so everything is drawn in world coordinates, while the mouse handlers convert screen
 * points with ToWorld. A left press stores a DragState on the form that chooses move, connect,
 * rubber band or hand; MouseMove updates it, and MouseUp completes it and clears it. Each edit
 * pushes the document onto form.Commands before changing it, then marks the task unsaved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using fe;
using NX_Fit_Lib.Data;

namespace Core.vpc
{
    /// <summary>
    /// フロー1枚の描画とマウス操作（パーツの選択・移動・接続、パレットからのドロップ、ハンドでの移動）。
    /// 座標：画面 = 図面 × 倍率 + 原点
    /// </summary>
    public static class TaskViewProc
    {
        /// <summary>
        /// Part size and font constants; GRID is the spacing in world units used by Snap and by the
        /// dotted grid.
        /// </summary>
        public const int PART_WIDTH = 140;
        public const int PART_HEIGHT = 44;
        public const int FONT_SIZE = 8;
        public const int GRID = 20;

        public enum DragKind { NONE, MOVE, CONNECT, RUBBER, HAND }

        /// <summary>マウス操作中の状態</summary>
        public class DragState
        {
            public DragKind Kind;
            /// <summary>
            /// StartScreen and LastScreen are screen points; LastScreen is updated on every move,
            /// so MouseMove works with the distance since the last event.
            /// </summary>
            public Point StartScreen;
            public Point LastScreen;
            public FlowStep From;
            /// <summary>
            /// Set on the first real movement, so the undo snapshot is pushed once per drag.
            /// </summary>
            public bool Moved;
        }

        public static Rectangle Bounds(FlowStep step)
        {
            return new Rectangle(step.X, step.Y, step.Width, step.Height);
        }

        public static Point ToWorld(TaskForm form, Point screen)
        {
            // Inverse of ToScreen: with origin (100, 50) and zoom 2, screen (300, 150) maps to
            // world (100, 50); results are truncated toward zero.
            return new Point((int)((screen.X - form.Origin.X) / form.Zoom), (int)((screen.Y - form.Origin.Y) / form.Zoom));
        }

        public static Point ToScreen(TaskForm form, Point world)
        {
            return new Point((int)(world.X * form.Zoom) + form.Origin.X, (int)(world.Y * form.Zoom) + form.Origin.Y);
        }

        /// <summary>図面上の点にある一番手前のステップ</summary>
        public static FlowStep HitTest(FlowDocument document, Point world)
        {
            // Searches from the end because Paint draws steps in list order, so the last step is
            // on top.
            for (int i = document.Steps.Count - 1; 0 <= i; i--)
            {
                if (Bounds(document.Steps[i]).Contains(world))
                {
                    return document.Steps[i];
                }
            }
            return null;
        }

        static int Snap(int value)
        {
            // Rounds to the nearest multiple of GRID when snapping is on: 29 becomes 20 and 31
            // becomes 40.
            return EventListener.Instance.SnapToGrid ? (int)Math.Round(value / (double)GRID) * GRID : value;
        }

        #region 描画
        public static void Paint(TaskForm form, Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Translating and then scaling draws world point p at p × zoom + origin, matching
            // ToScreen.
            g.TranslateTransform(form.Origin.X, form.Origin.Y);
            g.ScaleTransform(form.Zoom, form.Zoom);
            if (EventListener.Instance.ShowGrid)
            {
                // Grid dots cover only the visible world area, found by mapping the client corners
                // back to world coordinates.
                Point a = ToWorld(form, Point.Empty);
                Point b = ToWorld(form, new Point(form.ClientSize.Width, form.ClientSize.Height));
                for (int x = a.X / GRID * GRID; x <= b.X; x += GRID)
                {
                    for (int y = a.Y / GRID * GRID; y <= b.Y; y += GRID)
                    {
                        g.FillRectangle(Brushes.LightGray, x, y, 1, 1);
                    }
                }
            }
            using (Font font = new Font(Control.DefaultFont.FontFamily, FONT_SIZE))
            {
                foreach (FlowStep step in form.Document.Steps)
                {
                    // Connectors are drawn in a pass before any part, so parts cover the ends of
                    // lines; a judge's true branch is labelled T, and its false branch leaves from
                    // the side, labelled F.
                    DrawConnector(g, font, form.Document, step, step.NextT, step.IsJudge ? "T" : null, false);
                    if (step.IsJudge)
                    {
                        DrawConnector(g, font, form.Document, step, step.NextF, "F", true);
                    }
                }
                foreach (FlowStep step in form.Document.Steps)
                {
                    // Each part uses its own font size.
                    using (Font part_font = new Font(font.FontFamily, step.FontSize))
                    {
                        DrawPart(g, part_font, form, step);
                    }
                }
            }
            DragState drag = form.Drag;
            if (drag != null && drag.Kind == DragKind.CONNECT)
            {
                Rectangle r = Bounds(drag.From);
                // The connecting line runs from the bottom middle of the source part to the
                // pointer, converted to world space because the transform is still in effect.
                g.DrawLine(Pens.Blue, r.Left + r.Width / 2, r.Bottom, ToWorld(form, drag.LastScreen).X, ToWorld(form, drag.LastScreen).Y);
            }
            else if (drag != null && drag.Kind == DragKind.RUBBER)
            {
                g.DrawRectangle(Pens.Blue, RubberRect(form, drag));
            }
        }

        static Rectangle RubberRect(TaskForm form, DragState drag)
        {
            Point a = ToWorld(form, drag.StartScreen);
            Point b = ToWorld(form, drag.LastScreen);
            // FromLTRB with the minimum and maximum gives a normal rectangle whichever way the
            // mouse was dragged.
            return Rectangle.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
        }

        static void DrawConnector(Graphics g, Font font, FlowDocument document, FlowStep from, int to_id, string label, bool side)
        {
            // A negative id means no connection, and an id not found in the document also draws
            // nothing.
            FlowStep to = (to_id < 0) ? null : document.Find(to_id);
            if (to == null)
            {
                return;
            }
            Rectangle a = Bounds(from);
            Rectangle b = Bounds(to);
            // The false branch leaves from the right middle and others from the bottom middle;
            // every line enters the target at its top middle.
            PointF start = side ? new PointF(a.Right, a.Top + a.Height / 2) : new PointF(a.Left + a.Width / 2, a.Bottom);
            PointF end = new PointF(b.Left + b.Width / 2, b.Top);
            PointF[] line = { start, end };
            if (end.Y <= start.Y)
            {
                // 上（前）のステップへ戻る接続：直線ではパーツに隠れるので右を回って上から入る
                float x = Math.Max(a.Right, b.Right) + GRID / 2;
                // Example: from a part spanning x 0 to 140 to one spanning 20 to 160 above it, a
                // bottom exit goes down 10, right to x 170, up to 10 above the target, across,
                // then down into its top.
                float y = side ? start.Y : start.Y + GRID / 2;
                line = new PointF[] { start, new PointF(start.X, y), new PointF(x, y), new PointF(x, end.Y - GRID / 2), new PointF(end.X, end.Y - GRID / 2), end };
            }
            using (Pen pen = new Pen(Color.Black, 1.5f))
            {
                // The arrow head on the last point shows the direction.
                pen.CustomEndCap = new AdjustableArrowCap(4, 5);
                g.DrawLines(pen, line);
            }
            if (label != null)
            {
                g.DrawString(label, font, Brushes.DarkBlue, start.X + 2, start.Y);
            }
        }

        static void DrawPart(Graphics g, Font font, TaskForm form, FlowStep step)
        {
            // The stop step (StopStepID) is filled yellow, which overrides any part color.
            Rectangle r = Bounds(step);
            // パーツのプロパティの色（空ならオプションのグループの色）
            Color fill = (step.StepID == form.StopStepID) ? Color.Yellow
                : (step.PartColor.IsEmpty ? EventListener.Instance.GetPartColor(step.PartsNo) : step.PartColor);
            // The error outline (red, width 3) takes priority over the selection outline (blue,
            // width 3); other parts get a thin black line.
            bool selected = form.Selection.Contains(step);
            bool error = (step.StepID == form.ErrorStepID);
            using (GraphicsPath path = new GraphicsPath())
            using (Brush brush = new SolidBrush(fill))
            using (Pen pen = new Pen(error ? Color.Red : (selected ? Color.Blue : Color.Black), (error || selected) ? 3 : 1))
            {
                if (step.PartsNo == (int)StepData.PARTS_NO.START || step.IsEnd)
                {
                    // 端子：両端が丸い
                    int d = r.Height;
                    // Arcs with a diameter equal to the height round both ends: the left arc
                    // sweeps from 90° to 270° and the right from 270° to 90°.
                    path.AddArc(r.Left, r.Top, d, d, 90, 180);
                    path.AddArc(r.Right - d, r.Top, d, d, 270, 180);
                    path.CloseFigure();
                }
                else if (step.IsJudge)
                {
                    // 判断：ひし形
                    path.AddPolygon(new Point[] {
                        new Point(r.Left + r.Width / 2, r.Top), new Point(r.Right, r.Top + r.Height / 2),
                        new Point(r.Left + r.Width / 2, r.Bottom), new Point(r.Left, r.Top + r.Height / 2) });
                }
                else
                {
                    path.AddRectangle(r);
                    if (step.PartsNo == (int)StepData.PARTS_NO.P_SUB)
                    {
                        // 定義済み処理：左右に縦線
                        path.AddLine(r.Left + 8, r.Top, r.Left + 8, r.Bottom);
                        // CloseFigure ends each line as its own figure, so the second line is not
                        // joined to the first.
                        path.CloseFigure();
                        path.AddLine(r.Right - 8, r.Top, r.Right - 8, r.Bottom);
                        path.CloseFigure();
                    }
                }
                g.FillPath(brush, path);
                g.DrawPath(pen, path);
            }
            if (form.Breakpoints.Contains(step.StepID))
            {
                // The breakpoint marker is a 10-unit red dot left of the part, centered
                // vertically.
                g.FillEllipse(Brushes.Red, r.Left - 14, r.Top + r.Height / 2 - 5, 10, 10);
            }
            StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
            string text = step.StepID + ": " + step.PartsName;
            if (step.Comment != "")
            {
                // Line breaks in the comment become spaces, so the comment takes at most one extra
                // line under the name.
                text += "\n" + step.Comment.Replace("\r\n", " ");
            }
            int group = EventListener.Instance.GetPartGroup(step.PartsNo);
            using (Brush back = new SolidBrush(step.BackColor.IsEmpty ? EventListener.Instance.BackColors[group] : step.BackColor))
            using (Brush fore = new SolidBrush(step.TextColor.IsEmpty ? EventListener.Instance.TextColors[group] : step.TextColor))
            {
                // The text is measured in the same width used for drawing, and a background box of
                // that size is filled under it, centered in the part.
                SizeF size = g.MeasureString(text, font, r.Width - 8, format);
                g.FillRectangle(back, r.Left + (r.Width - size.Width) / 2, r.Top + (r.Height - size.Height) / 2, size.Width, size.Height);
                g.DrawString(text, font, fore, new RectangleF(r.Left + 4, r.Top + 2, r.Width - 8, r.Height - 4), format);
            }
        }
        #endregion

        #region マウス
        public static void MouseDown(TaskForm form, MouseEventArgs e)
        {
            form.Focus();
            Point world = ToWorld(form, e.Location);
            FlowStep hit = HitTest(form.Document, world);
            if (e.Button == MouseButtons.Right)
            {
                // A right click on an unselected step selects only it; on a selected step the
                // whole selection is kept for the context menu.
                if (hit != null && !form.Selection.Contains(hit))
                {
                    form.Selection.Clear();
                    form.Selection.Add(hit);
                }
                EventListener.Instance.ShowContextMenu(form, e.Location);
                form.Invalidate();
                return;
            }
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            DragState drag = new DragState { StartScreen = e.Location, LastScreen = e.Location, From = hit };
            int mode = EventListener.Instance.Mode;
            // While debugging, hand scrolling and selection still work, but moving and connecting
            // do not start.
            bool editable = !EventListener.Instance.IsDebugging;
            if (mode == EventListener.MODE_HAND)
            {
                drag.Kind = DragKind.HAND;
            }
            else if (hit != null && mode == EventListener.MODE_CONNECTOR && editable && !hit.IsEnd)
            {
                // End steps cannot be the source of a connection.
                drag.Kind = DragKind.CONNECT;
            }
            else if (hit != null)
            {
                // Ctrl toggles the clicked step; a plain click on an already selected step keeps
                // the selection so the whole group can be dragged.
                if ((Control.ModifierKeys & Keys.Control) != 0)
                {
                    if (!form.Selection.Remove(hit)) form.Selection.Add(hit);
                }
                else if (!form.Selection.Contains(hit))
                {
                    form.Selection.Clear();
                    form.Selection.Add(hit);
                }
                drag.Kind = editable ? DragKind.MOVE : DragKind.NONE;
            }
            else
            {
                // A press on empty space clears the selection and starts a rubber band.
                form.Selection.Clear();
                drag.Kind = DragKind.RUBBER;
            }
            form.Drag = drag;
            EventListener.Instance.SelectionChanged(form);
            form.Invalidate();
        }

        public static void MouseMove(TaskForm form, MouseEventArgs e)
        {
            DragState drag = form.Drag;
            if (drag == null)
            {
                return;
            }
            // Deltas are taken from the last event, not from the start, so each move adds only the
            // new distance.
            int dx = e.X - drag.LastScreen.X;
            int dy = e.Y - drag.LastScreen.Y;
            if (drag.Kind == DragKind.HAND)
            {
                form.Origin = new Point(form.Origin.X + dx, form.Origin.Y + dy);
            }
            else if (drag.Kind == DragKind.MOVE && (dx != 0 || dy != 0))
            {
                if (!drag.Moved)
                {
                    // The undo snapshot is taken before the first change, so a click without
                    // movement adds no undo entry.
                    form.Commands.Push(form.Document);
                    drag.Moved = true;
                }
                foreach (FlowStep step in form.Selection)
                {
                    // Screen distance divided by zoom gives world distance, truncated to whole
                    // units on each event: at zoom 2, a 5-pixel move shifts the steps by 2.
                    step.X += (int)(dx / form.Zoom);
                    step.Y += (int)(dy / form.Zoom);
                }
            }
            drag.LastScreen = e.Location;
            form.Invalidate();
        }

        public static void MouseUp(TaskForm form, MouseEventArgs e)
        {
            DragState drag = form.Drag;
            // The drag is cleared before handling, so MouseMove stops acting once the button is
            // released.
            form.Drag = null;
            if (drag == null)
            {
                return;
            }
            if (drag.Kind == DragKind.MOVE && drag.Moved)
            {
                foreach (FlowStep step in form.Selection)
                {
                    // Snapping happens once at release, so steps follow the mouse freely during
                    // the drag.
                    step.X = Snap(step.X);
                    step.Y = Snap(step.Y);
                }
                Module1.MarkTaskUnsaved(form);
            }
            else if (drag.Kind == DragKind.CONNECT)
            {
                FlowStep to = HitTest(form.Document, ToWorld(form, e.Location));
                // Dropping on the source step or on empty space makes no connection.
                if (to != null && to != drag.From)
                {
                    Connect(form, drag.From, to);
                }
            }
            else if (drag.Kind == DragKind.RUBBER)
            {
                Rectangle rect = RubberRect(form, drag);
                foreach (FlowStep step in form.Document.Steps)
                {
                    // Any step overlapping the rectangle, even partly, is added to the selection
                    // that MouseDown cleared.
                    if (rect.IntersectsWith(Bounds(step))) form.Selection.Add(step);
                }
                EventListener.Instance.SelectionChanged(form);
            }
            form.Invalidate();
        }

        /// <summary>接続する：判断パーツは真（next_t）が埋まっていれば偽（next_f）へ</summary>
        public static void Connect(TaskForm form, FlowStep from, FlowStep to)
        {
            form.Commands.Push(form.Document);
            // Example: a judge with NextT 5 connected to step 7 gets NextF 7, while connecting it
            // to 5 again rewrites NextT; a non-judge step always has NextT replaced.
            if (from.IsJudge && 0 <= from.NextT && from.NextT != to.StepID)
            {
                from.NextF = to.StepID;
            }
            else
            {
                from.NextT = to.StepID;
            }
            Module1.MarkTaskUnsaved(form);
            form.Invalidate();
        }

        public static void MouseWheel(TaskForm form, MouseEventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Control) != 0)
            {
                // Ctrl with the wheel zooms by factors of 1.25 or 0.8, which are inverses of each
                // other.
                EventListener.Instance.SetZoom(form, form.Zoom * (0 < e.Delta ? 1.25f : 0.8f));
            }
            else
            {
                // Without Ctrl the view scrolls vertically: a standard notch of 120 moves the
                // origin 30 pixels.
                form.Origin = new Point(form.Origin.X, form.Origin.Y + e.Delta / 4);
                form.Invalidate();
            }
        }
        #endregion

        #region ドロップ
        public static void DragOver(TaskForm form, DragEventArgs e)
        {
            // Only text data is accepted, and nothing is accepted while debugging.
            bool ok = e.Data.GetDataPresent(DataFormats.Text) && !EventListener.Instance.IsDebugging;
            e.Effect = ok ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>パレットの項目名（PartsLibrary の名称）のパーツを置く</summary>
        public static void DragDrop(TaskForm form, DragEventArgs e)
        {
            string name = (string)e.Data.GetData(DataFormats.Text);
            // Drop coordinates are in screen space, so they are converted to client space before
            // world space.
            Point world = ToWorld(form, form.PointToClient(new Point(e.X, e.Y)));
            DropPart(form, name, world);
        }

        public static FlowStep DropPart(TaskForm form, string name, Point world)
        {
            // The first library entry whose display name equals the dropped text is placed;
            // unknown text returns null without touching the document or the undo history.
            foreach (KeyValuePair<StepData.PARTS_NO, PartsData> pair in PartsLibrary.Data)
            {
                if (pair.Value.Name == name)
                {
                    form.Commands.Push(form.Document);
                    // The new step is placed at the snapped drop point and becomes the only
                    // selection.
                    FlowStep step = form.Document.AddStep((int)pair.Key, Snap(world.X), Snap(world.Y));
                    form.Selection.Clear();
                    form.Selection.Add(step);
                    Module1.MarkTaskUnsaved(form);
                    EventListener.Instance.SelectionChanged(form);
                    form.Invalidate();
                    return step;
                }
            }
            return null;
        }
        #endregion
    }
}
