// Stand-in for a DockPanelSuite theme. DockPanelSuite 3.1.1 (served on NuGet) ships no theme
// (the VS theme packages are not served) and a DockPanel cannot show any content without one;
// its Skin is read-only in 3.x and comes from the theme. This plain theme sets every Extender
// factory of ThemeBase and takes its Skin from the caller (the program's DW_Skin).
// Tabs, captions and auto-hide strips are drawn as flat rectangles with text; drag indicators
// are simple boxes.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace PlainDockTheme
{
    /// <summary>
    /// Builds a DockPanelSuite theme that takes its skin from the caller and installs a factory for
    /// each pane, window, splitter, caption, strip, indicator and outline slot of the extender.
    /// Each factory returns either a library base class or a small subclass or control from this
    /// file. The captions, tab strips and auto-hide strips fill flat rectangles and draw text in
    /// the skin's colours. They recompute tab positions from measured tab text on each paint, hit
    /// test and bounds query, so nothing is cached between calls. Drag feedback uses a plus-shaped
    /// five-cell pane indicator, single-cell panel indicators and a half-transparent drag form for
    /// the outline.
    /// </summary>
    public class PlainTheme : ThemeBase
    {
        public PlainTheme(DockPanelSkin skin)
        {
            Skin = skin;
            Measures.SplitterSize = 4;
            Measures.AutoHideSplitterSize = 3;
            Extender.DockPaneFactory = new PaneFactory();
            Extender.FloatWindowFactory = new FloatFactory();
            Extender.DockWindowFactory = new DockWindowFactory();
            Extender.DockPaneSplitterControlFactory = new PaneSplitterFactory();
            Extender.WindowSplitterControlFactory = new WindowSplitterFactory();
            Extender.DockPaneCaptionFactory = new CaptionFactory();
            Extender.DockPaneStripFactory = new StripFactory();
            Extender.AutoHideStripFactory = new AutoHideStripFactory();
            Extender.AutoHideWindowFactory = new AutoHideWindowFactory();
            Extender.PaneIndicatorFactory = new PaneIndicatorFactory();
            Extender.PanelIndicatorFactory = new PanelIndicatorFactory();
            Extender.DockOutlineFactory = new OutlineFactory();
            Extender.DockIndicatorFactory = new IndicatorFactory();
        }

        /// <summary>
        /// The skin can be replaced after the theme is applied (the program sets DW_Skin at start);
        /// the panes read it each time they paint.
        /// </summary>
        public new DockPanelSkin Skin
        {
            get { return base.Skin; }
            set { base.Skin = value; }
        }

        #region factories
        private class PaneFactory : DockPanelExtender.IDockPaneFactory
        {
            public DockPane CreateDockPane(IDockContent content, DockState visibleState, bool show) { return new PlainDockPane(content, visibleState, show); }
            public DockPane CreateDockPane(IDockContent content, FloatWindow floatWindow, bool show) { return new PlainDockPane(content, floatWindow, show); }
            public DockPane CreateDockPane(IDockContent content, DockPane previousPane, DockAlignment alignment, double proportion, bool show) { return new PlainDockPane(content, previousPane, alignment, proportion, show); }
            public DockPane CreateDockPane(IDockContent content, Rectangle floatWindowBounds, bool show) { return new PlainDockPane(content, floatWindowBounds, show); }
        }

        private class FloatFactory : DockPanelExtender.IFloatWindowFactory
        {
            public FloatWindow CreateFloatWindow(DockPanel dockPanel, DockPane pane) { return new PlainFloatWindow(dockPanel, pane); }
            public FloatWindow CreateFloatWindow(DockPanel dockPanel, DockPane pane, Rectangle bounds) { return new PlainFloatWindow(dockPanel, pane, bounds); }
        }

        private class DockWindowFactory : DockPanelExtender.IDockWindowFactory
        {
            public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState) { return new PlainDockWindow(dockPanel, dockState); }
        }

        private class PaneSplitterFactory : DockPanelExtender.IDockPaneSplitterControlFactory
        {
            public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) { return new DockPane.SplitterControlBase(pane); }
        }

        private class WindowSplitterFactory : DockPanelExtender.IWindowSplitterControlFactory
        {
            public SplitterBase CreateSplitterControl(ISplitterHost host) { return new PlainWindowSplitter(host); }
        }

        private class CaptionFactory : DockPanelExtender.IDockPaneCaptionFactory
        {
            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) { return new PlainCaption(pane); }
        }

        private class StripFactory : DockPanelExtender.IDockPaneStripFactory
        {
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane) { return new PlainPaneStrip(pane); }
        }

        private class AutoHideStripFactory : DockPanelExtender.IAutoHideStripFactory
        {
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) { return new PlainAutoHideStrip(panel); }
        }

        private class AutoHideWindowFactory : DockPanelExtender.IAutoHideWindowFactory
        {
            public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) { return new PlainAutoHideWindow(panel); }
        }

        private class PaneIndicatorFactory : DockPanelExtender.IPaneIndicatorFactory
        {
            public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) { return new PlainPaneIndicator(); }
        }

        private class PanelIndicatorFactory : DockPanelExtender.IPanelIndicatorFactory
        {
            public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) { return new PlainPanelIndicator(style); }
        }

        private class OutlineFactory : DockPanelExtender.IDockOutlineFactory
        {
            public DockOutlineBase CreateDockOutline() { return new PlainOutline(); }
        }

        private class IndicatorFactory : DockPanelExtender.IDockIndicatorFactory
        {
            public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler handler) { return new DockPanel.DockDragHandler.DockIndicator(handler); }
        }
        #endregion

        #region windows and panes
        private class PlainDockPane : DockPane
        {
            public PlainDockPane(IDockContent content, DockState visibleState, bool show) : base(content, visibleState, show) { }
            public PlainDockPane(IDockContent content, FloatWindow floatWindow, bool show) : base(content, floatWindow, show) { }
            public PlainDockPane(IDockContent content, DockPane previousPane, DockAlignment alignment, double proportion, bool show) : base(content, previousPane, alignment, proportion, show) { }
            public PlainDockPane(IDockContent content, Rectangle floatWindowBounds, bool show) : base(content, floatWindowBounds, show) { }
        }

        private class PlainFloatWindow : FloatWindow
        {
            public PlainFloatWindow(DockPanel dockPanel, DockPane pane) : base(dockPanel, pane) { }
            public PlainFloatWindow(DockPanel dockPanel, DockPane pane, Rectangle bounds) : base(dockPanel, pane, bounds) { }
        }

        private class PlainDockWindow : DockWindow
        {
            public PlainDockWindow(DockPanel dockPanel, DockState dockState) : base(dockPanel, dockState) { }

            protected override void OnPaint(PaintEventArgs e)
            {
                if (DockState == DockState.Document)
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, ClientRectangle.Width - 1, ClientRectangle.Height - 1);
                base.OnPaint(e);
            }
        }

        private class PlainWindowSplitter : SplitterBase
        {
            private readonly ISplitterHost m_host;

            public PlainWindowSplitter(ISplitterHost host) { m_host = host; }

            protected override int SplitterSize
            {
                get { return m_host.DockPanel.Theme.Measures.SplitterSize; }
            }

            protected override void StartDrag()
            {
                m_host.DockPanel.BeginDrag(m_host, ((Control)m_host).RectangleToScreen(Bounds));
            }
        }

        private class PlainAutoHideWindow : DockPanel.AutoHideWindowControl
        {
            public PlainAutoHideWindow(DockPanel dockPanel) : base(dockPanel) { }

            protected override void OnLayout(LayoutEventArgs levent)
            {
                DockPadding.All = 0;
                if (DockState == DockState.DockLeftAutoHide) { DockPadding.Right = 2; m_splitter.Dock = DockStyle.Right; }
                else if (DockState == DockState.DockRightAutoHide) { DockPadding.Left = 2; m_splitter.Dock = DockStyle.Left; }
                else if (DockState == DockState.DockTopAutoHide) { DockPadding.Bottom = 2; m_splitter.Dock = DockStyle.Bottom; }
                else if (DockState == DockState.DockBottomAutoHide) { DockPadding.Top = 2; m_splitter.Dock = DockStyle.Top; }

                // Only the active pane is placed in view; the others are parked off to the left.
                Rectangle shown = DisplayingRectangle;
                Rectangle hidden = new Rectangle(-shown.Width, shown.Y, shown.Width, shown.Height);
                foreach (Control c in Controls)
                {
                    DockPane pane = c as DockPane;
                    if (pane != null)
                        pane.Bounds = (pane == ActivePane) ? shown : hidden;
                }
                base.OnLayout(levent);
            }
        }
        #endregion

        #region caption, tab strip, auto-hide strip
        private class PlainCaption : DockPaneCaptionBase
        {
            private const int BUTTON = 14;

            public PlainCaption(DockPane pane) : base(pane)
            {
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }

            protected override int MeasureHeight()
            {
                return Math.Max(Font.Height, BUTTON) + 6;
            }

            private Rectangle CloseRect
            {
                // The library's VS2005 caption also has an options button. This caption draws and
                // hit-tests only two buttons: close at the right edge and auto-hide just left of
                // it. The auto-hide button is left out for floating and document panes. With a
                // 100-pixel-wide caption, close sits at x 82 and auto-hide at x 64.
                get { return new Rectangle(ClientSize.Width - BUTTON - 4, (ClientSize.Height - BUTTON) / 2, BUTTON, BUTTON); }
            }

            private Rectangle AutoHideRect
            {
                get { Rectangle r = CloseRect; r.X -= BUTTON + 4; return r; }
            }

            private bool CanAutoHide
            {
                get { return !DockPane.IsFloat && DockPane.DockState != DockState.Document; }
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                TabGradient g = DockPane.IsActivated
                    ? DockPane.DockPanel.Theme.Skin.DockPaneStripSkin.ToolWindowGradient.ActiveCaptionGradient
                    : DockPane.DockPanel.Theme.Skin.DockPaneStripSkin.ToolWindowGradient.InactiveCaptionGradient;
                Rectangle rect = ClientRectangle;
                if (rect.Width <= 0 || rect.Height <= 0)
                    return;
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, g.StartColor, g.EndColor, g.LinearGradientMode))
                    e.Graphics.FillRectangle(brush, rect);
                Rectangle text = new Rectangle(4, 0, Math.Max(0, (CanAutoHide ? AutoHideRect.Left : CloseRect.Left) - 6), rect.Height);
                TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, text, g.TextColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
                using (Pen pen = new Pen(g.TextColor))
                {
                    Rectangle c = CloseRect;
                    c.Inflate(-3, -3);
                    e.Graphics.DrawLine(pen, c.Left, c.Top, c.Right, c.Bottom);
                    e.Graphics.DrawLine(pen, c.Left, c.Bottom, c.Right, c.Top);
                    if (CanAutoHide)
                    {
                        Rectangle a = AutoHideRect;
                        a.Inflate(-3, -3);
                        e.Graphics.DrawRectangle(pen, a.Left, a.Top, a.Width, a.Height / 2);
                        e.Graphics.DrawLine(pen, a.Left + a.Width / 2, a.Top + a.Height / 2, a.Left + a.Width / 2, a.Bottom);
                    }
                }
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left && CloseRect.Contains(e.Location))
                {
                    DockPane.CloseActiveContent();
                    return;
                }
                if (e.Button == MouseButtons.Left && CanAutoHide && AutoHideRect.Contains(e.Location))
                {
                    DockPane.DockState = DockHelper.ToggleAutoHideState(DockPane.DockState);
                    return;
                }
                base.OnMouseUp(e);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                // Presses on the buttons must not start a drag of the pane.
                if (CloseRect.Contains(e.Location) || (CanAutoHide && AutoHideRect.Contains(e.Location)))
                    return;
                base.OnMouseDown(e);
            }

            protected override void OnRefreshChanges()
            {
                Invalidate();
            }
        }

        private class PlainPaneStrip : DockPaneStripBase
        {
            private const int TAB_GAP = 2;

            public PlainPaneStrip(DockPane pane) : base(pane)
            {
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }

            private bool IsDocument
            {
                get { return Appearance == DockPane.AppearanceStyle.Document; }
            }

            protected override int MeasureHeight()
            {
                // A tool window with a single content shows its caption only, no tab row.
                if (!IsDocument && Tabs.Count <= 1)
                    return 0;
                return Font.Height + 8;
            }

            /// <summary>
            /// The library's VS2005 strip scrolls its document tabs so the given content comes into
            /// view. This strip only repaints. TabRects always lays tabs out from x 2 with no
            /// scroll offset, so a tab that runs past the strip's right edge stays clipped.
            /// </summary>
            protected override void EnsureTabVisible(IDockContent content)
            {
                Invalidate();
            }

            private Rectangle[] TabRects()
            {
                Rectangle[] rects = new Rectangle[Tabs.Count];
                int x = 2;
                using (Graphics g = CreateGraphics())
                {
                    for (int i = 0; i < Tabs.Count; i++)
                    {
                        int w = TextRenderer.MeasureText(g, Tabs[i].Content.DockHandler.TabText ?? string.Empty, Font).Width + 12;
                        rects[i] = new Rectangle(x, IsDocument ? 2 : 0, w, Height - 2);
                        x += w + TAB_GAP;
                    }
                }
                return rects;
            }

            protected override int HitTest(Point point)
            {
                Rectangle[] rects = TabRects();
                for (int i = 0; i < rects.Length; i++)
                    if (rects[i].Contains(point))
                        return i;
                return -1;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                int index = Tabs.IndexOf(tab);
                Rectangle[] rects = TabRects();
                return (index >= 0 && index < rects.Length) ? rects[index] : Rectangle.Empty;
            }

            public override GraphicsPath GetOutline(int index)
            {
                Rectangle rect = (index >= 0 && index < Tabs.Count) ? TabRects()[index] : Rectangle.Empty;
                rect = RectangleToScreen(rect);
                Rectangle pane = DockPane.RectangleToScreen(DockPane.DisplayingRectangle);
                GraphicsPath path = new GraphicsPath();
                path.AddRectangle(pane);
                if (!rect.IsEmpty)
                    path.AddRectangle(rect);
                return path;
            }

            /// <summary>
            /// The library's VS2005 document strip has close and window-list buttons and shows tab
            /// icons. This strip paints only the tab boxes and their text. The only ways to close
            /// or reach a document here are the caption button or selecting a visible tab.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                DockPaneStripSkin skin = DockPane.DockPanel.Theme.Skin.DockPaneStripSkin;
                DockPaneStripGradient strip = IsDocument ? skin.DocumentGradient : null;
                Color back = IsDocument ? strip.DockStripGradient.StartColor : skin.ToolWindowGradient.DockStripGradient.StartColor;
                e.Graphics.Clear(back);
                Rectangle[] rects = TabRects();
                for (int i = 0; i < rects.Length; i++)
                {
                    bool active = Tabs[i].Content == DockPane.ActiveContent;
                    TabGradient g = IsDocument
                        ? (active ? skin.DocumentGradient.ActiveTabGradient : skin.DocumentGradient.InactiveTabGradient)
                        : (active ? skin.ToolWindowGradient.ActiveTabGradient : skin.ToolWindowGradient.InactiveTabGradient);
                    Color fill = (g.StartColor.A == 0) ? back : g.StartColor;
                    using (SolidBrush brush = new SolidBrush(fill))
                        e.Graphics.FillRectangle(brush, rects[i]);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, rects[i].X, rects[i].Y, rects[i].Width - 1, rects[i].Height - 1);
                    TextRenderer.DrawText(e.Graphics, Tabs[i].Content.DockHandler.TabText, Font, rects[i],
                        active ? SystemColors.ControlText : (g.TextColor.IsEmpty ? SystemColors.ControlDarkDark : g.TextColor),
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
                }
            }

            protected override void OnRefreshChanges()
            {
                Invalidate();
            }
        }

        private class PlainAutoHideStrip : AutoHideStripBase
        {
            private static readonly DockState[] STATES =
                { DockState.DockTopAutoHide, DockState.DockBottomAutoHide, DockState.DockLeftAutoHide, DockState.DockRightAutoHide };

            public PlainAutoHideStrip(DockPanel panel) : base(panel)
            {
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }

            protected override int MeasureHeight()
            {
                return Font.Height + 8;
            }

            /// <summary>
            /// The strip spans the whole panel and relies on a window region to let the dock
            /// windows show through; under Mono child windows are not shaped, so it is kept at
            /// the back of the z-order, where only the strip areas along the edges stay visible.
            /// </summary>
            protected override void OnLayout(LayoutEventArgs levent)
            {
                base.OnLayout(levent);
                if (Parent != null && Parent.Controls.GetChildIndex(this) != Parent.Controls.Count - 1)
                    SendToBack();
            }

            /// <summary>
            /// Tabs run along each strip: horizontally at the top and bottom, vertically at the
            /// sides, each as long as its text.
            /// </summary>
            private Rectangle TabRect(DockState state, int paneIndex, int tabIndex)
            {
                Rectangle strip = GetTabStripRectangle(state);
                bool vertical = state == DockState.DockLeftAutoHide || state == DockState.DockRightAutoHide;
                int pos = 4;
                PaneCollection panes = GetPanes(state);
                using (Graphics g = CreateGraphics())
                {
                    for (int p = 0; p < panes.Count; p++)
                    {
                        for (int t = 0; t < panes[p].AutoHideTabs.Count; t++)
                        {
                            int len = TextRenderer.MeasureText(g, panes[p].AutoHideTabs[t].Content.DockHandler.TabText ?? string.Empty, Font).Width + 12;
                            if (p == paneIndex && t == tabIndex)
                            {
                                return vertical
                                    ? new Rectangle(strip.X, strip.Y + pos, strip.Width, len)
                                    : new Rectangle(strip.X + pos, strip.Y, len, strip.Height);
                            }
                            pos += len + 2;
                        }
                        pos += 6;
                    }
                }
                return Rectangle.Empty;
            }

            protected override IDockContent HitTest(Point point)
            {
                foreach (DockState state in STATES)
                {
                    PaneCollection panes = GetPanes(state);
                    for (int p = 0; p < panes.Count; p++)
                        for (int t = 0; t < panes[p].AutoHideTabs.Count; t++)
                            if (TabRect(state, p, t).Contains(point))
                                return panes[p].AutoHideTabs[t].Content;
                }
                return null;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                foreach (DockState state in STATES)
                {
                    PaneCollection panes = GetPanes(state);
                    for (int p = 0; p < panes.Count; p++)
                        for (int t = 0; t < panes[p].AutoHideTabs.Count; t++)
                            if (panes[p].AutoHideTabs[t] == tab)
                                return TabRect(state, p, t);
                }
                return Rectangle.Empty;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                AutoHideStripSkin skin = DockPanel.Theme.Skin.AutoHideStripSkin;
                e.Graphics.Clear(skin.DockStripGradient.StartColor);
                foreach (DockState state in STATES)
                {
                    bool vertical = state == DockState.DockLeftAutoHide || state == DockState.DockRightAutoHide;
                    PaneCollection panes = GetPanes(state);
                    for (int p = 0; p < panes.Count; p++)
                    {
                        for (int t = 0; t < panes[p].AutoHideTabs.Count; t++)
                        {
                            Rectangle r = TabRect(state, p, t);
                            using (SolidBrush brush = new SolidBrush(skin.TabGradient.StartColor))
                                e.Graphics.FillRectangle(brush, r);
                            e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                            string text = panes[p].AutoHideTabs[t].Content.DockHandler.TabText;
                            using (SolidBrush textBrush = new SolidBrush(skin.TabGradient.TextColor))
                            using (StringFormat format = new StringFormat())
                            {
                                format.Alignment = StringAlignment.Center;
                                format.LineAlignment = StringAlignment.Center;
                                if (vertical)
                                    format.FormatFlags = StringFormatFlags.DirectionVertical;
                                e.Graphics.DrawString(text, skin.TextFont ?? Font, textBrush, r, format);
                            }
                        }
                    }
                }
            }

            protected override void OnRefreshChanges()
            {
                Invalidate();
            }
        }
        #endregion

        #region drag indicators and outline
        /// <summary>
        /// The library's pane indicator draws its cells from bitmaps. This one paints five plain
        /// boxes in system colours. The targeted cell, named by Status, is filled with the
        /// highlight brush.
        /// </summary>
        private class PlainPaneIndicator : Control, DockPanel.IPaneIndicator
        {
            private const int CELL = 24;
            private DockStyle m_status = DockStyle.None;
            private readonly GraphicsPath m_path = new GraphicsPath();

            public PlainPaneIndicator()
            {
                Size = new Size(CELL * 3, CELL * 3);
                // A plus-shaped region: five cells (top, left, centre, right, bottom).
                m_path.AddRectangle(new Rectangle(CELL, 0, CELL, CELL * 3));
                m_path.AddRectangle(new Rectangle(0, CELL, CELL * 3, CELL));
                Region = new Region(new Rectangle(CELL, 0, CELL, CELL * 3));
                Region.Union(new Rectangle(0, CELL, CELL * 3, CELL));
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            }

            public GraphicsPath DisplayingGraphicsPath
            {
                get { return m_path; }
            }

            public DockStyle Status
            {
                get { return m_status; }
                set { m_status = value; Invalidate(); }
            }

            private static Rectangle CellOf(DockStyle style)
            {
                switch (style)
                {
                    case DockStyle.Top: return new Rectangle(CELL, 0, CELL, CELL);
                    case DockStyle.Left: return new Rectangle(0, CELL, CELL, CELL);
                    case DockStyle.Fill: return new Rectangle(CELL, CELL, CELL, CELL);
                    case DockStyle.Right: return new Rectangle(CELL * 2, CELL, CELL, CELL);
                    case DockStyle.Bottom: return new Rectangle(CELL, CELL * 2, CELL, CELL);
                }
                return Rectangle.Empty;
            }

            public DockStyle HitTest(Point pt)
            {
                if (!Visible)
                    return DockStyle.None;
                pt = PointToClient(pt);
                foreach (DockStyle style in new[] { DockStyle.Top, DockStyle.Left, DockStyle.Fill, DockStyle.Right, DockStyle.Bottom })
                    if (CellOf(style).Contains(pt))
                        return style;
                return DockStyle.None;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                foreach (DockStyle style in new[] { DockStyle.Top, DockStyle.Left, DockStyle.Fill, DockStyle.Right, DockStyle.Bottom })
                {
                    Rectangle r = CellOf(style);
                    e.Graphics.FillRectangle(style == m_status ? SystemBrushes.Highlight : SystemBrushes.Control, r);
                    e.Graphics.DrawRectangle(SystemPens.ControlDarkDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                }
            }
        }

        private class PlainPanelIndicator : Control, DockPanel.IPanelIndicator
        {
            private readonly DockStyle m_dockStyle;
            private DockStyle m_status = DockStyle.None;

            public PlainPanelIndicator(DockStyle dockStyle)
            {
                m_dockStyle = dockStyle;
                Size = new Size(24, 24);
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            }

            public DockStyle Status
            {
                get { return m_status; }
                set { m_status = value; Invalidate(); }
            }

            public DockStyle HitTest(Point pt)
            {
                return Visible && ClientRectangle.Contains(PointToClient(pt)) ? m_dockStyle : DockStyle.None;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.FillRectangle(m_status != DockStyle.None ? SystemBrushes.Highlight : SystemBrushes.Control, ClientRectangle);
                e.Graphics.DrawRectangle(SystemPens.ControlDarkDark, 0, 0, Width - 1, Height - 1);
            }
        }

        private class PlainOutline : DockOutlineBase
        {
            private readonly DragForm m_dragForm;

            public PlainOutline()
            {
                m_dragForm = new DragForm();
                SetDragForm(Rectangle.Empty);
                m_dragForm.BackColor = SystemColors.ActiveCaption;
                m_dragForm.Opacity = 0.5;
                m_dragForm.Show(false);
            }

            protected override void OnShow()
            {
                if (SameAsOldValue)
                    return;
                if (!FloatWindowBounds.IsEmpty)
                {
                    SetDragForm(FloatWindowBounds);
                }
                else if (DockTo is DockPanel)
                {
                    DockPanel panel = (DockPanel)DockTo;
                    Rectangle rect = (ContentIndex != 0) ? panel.DockArea : panel.DocumentWindowBounds;
                    rect.Location = panel.PointToScreen(rect.Location);
                    if (Dock == DockStyle.Top) rect.Height = panel.GetDockWindowSize(DockState.DockTop);
                    else if (Dock == DockStyle.Bottom) { int h = panel.GetDockWindowSize(DockState.DockBottom); rect = new Rectangle(rect.X, rect.Bottom - h, rect.Width, h); }
                    else if (Dock == DockStyle.Left) rect.Width = panel.GetDockWindowSize(DockState.DockLeft);
                    else if (Dock == DockStyle.Right) { int w = panel.GetDockWindowSize(DockState.DockRight); rect = new Rectangle(rect.Right - w, rect.Y, w, rect.Height); }
                    else if (Dock == DockStyle.Fill) { rect = panel.DocumentWindowBounds; rect.Location = panel.PointToScreen(rect.Location); }
                    SetDragForm(rect);
                }
                else if (DockTo is DockPane)
                {
                    DockPane pane = (DockPane)DockTo;
                    Rectangle rect = pane.DisplayingRectangle;
                    if (Dock == DockStyle.Right) rect.X += rect.Width / 2;
                    if (Dock == DockStyle.Bottom) rect.Y += rect.Height / 2;
                    if (Dock == DockStyle.Left || Dock == DockStyle.Right) rect.Width -= rect.Width / 2;
                    if (Dock == DockStyle.Top || Dock == DockStyle.Bottom) rect.Height -= rect.Height / 2;
                    rect.Location = pane.PointToScreen(rect.Location);
                    SetDragForm(rect);
                }
                else
                {
                    SetDragForm(Rectangle.Empty);
                }
            }

            protected override void OnClose()
            {
                m_dragForm.Close();
            }

            private void SetDragForm(Rectangle rect)
            {
                m_dragForm.Bounds = rect;
                m_dragForm.Region = rect.IsEmpty ? new Region(Rectangle.Empty) : null;
            }
        }
        #endregion
    }
}
