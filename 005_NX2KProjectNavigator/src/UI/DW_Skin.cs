/*
 * Builds a flat, system-coloured skin for the DockPanel docking library; the constructor
 * overwrites the default colours and fonts of the auto-hide strip, the document tabs and the
 * tool-window panes. Nearly every gradient gets the same start and end colour, so it draws as a
 * solid fill that follows the Windows colour scheme.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using WeifenLuo.WinFormsUI.Docking;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// NX-Fit用のスキンを定義
    /// </summary>
    public class DW_Skin : DockPanelSkin
    {


        public DW_Skin()
        {
            // Equal start and end colours give a solid strip, and the tabs are drawn one shade
            // lighter than it.
            AutoHideStripSkin.DockStripGradient.StartColor = SystemColors.Control;
            AutoHideStripSkin.DockStripGradient.EndColor = SystemColors.Control;
            AutoHideStripSkin.TabGradient.StartColor = SystemColors.ControlLight;
            AutoHideStripSkin.TabGradient.EndColor = SystemColors.ControlLight;
            AutoHideStripSkin.TabGradient.TextColor = SystemColors.MenuText;
            // A new 8-point MS UI Gothic font, separate from the one set for the pane strips at
            // the end.
            AutoHideStripSkin.TextFont = new Font("MS UI Gothic", 8);

            DockPaneStripSkin.DocumentGradient.ActiveTabGradient.StartColor = SystemColors.Control;
            DockPaneStripSkin.DocumentGradient.ActiveTabGradient.EndColor = SystemColors.Control;
            DockPaneStripSkin.DocumentGradient.ActiveTabGradient.TextColor = SystemColors.ControlText;
            // Active and inactive document tabs share one background; only the text colour,
            // ControlText against ControlDarkDark, tells them apart.
            DockPaneStripSkin.DocumentGradient.InactiveTabGradient.StartColor = SystemColors.Control;
            DockPaneStripSkin.DocumentGradient.InactiveTabGradient.EndColor = SystemColors.Control;
            DockPaneStripSkin.DocumentGradient.InactiveTabGradient.TextColor = SystemColors.ControlDarkDark;

            DockPaneStripSkin.ToolWindowGradient.ActiveCaptionGradient.StartColor = SystemColors.ActiveCaption;
            DockPaneStripSkin.ToolWindowGradient.ActiveCaptionGradient.EndColor = SystemColors.ActiveCaption;
            DockPaneStripSkin.ToolWindowGradient.ActiveCaptionGradient.TextColor = SystemColors.ActiveCaptionText;
            DockPaneStripSkin.ToolWindowGradient.ActiveCaptionGradient.LinearGradientMode = LinearGradientMode.Horizontal;

            // The inactive caption uses the same ActiveCaption colours as the active one, so the
            // caption colour does not show which tool window has focus.
            DockPaneStripSkin.ToolWindowGradient.InactiveCaptionGradient.StartColor = SystemColors.ActiveCaption;
            DockPaneStripSkin.ToolWindowGradient.InactiveCaptionGradient.EndColor = SystemColors.ActiveCaption;
            DockPaneStripSkin.ToolWindowGradient.InactiveCaptionGradient.TextColor = SystemColors.ActiveCaptionText;
            DockPaneStripSkin.ToolWindowGradient.InactiveCaptionGradient.LinearGradientMode = LinearGradientMode.Horizontal;

            DockPaneStripSkin.ToolWindowGradient.DockStripGradient.StartColor = SystemColors.Control;
            DockPaneStripSkin.ToolWindowGradient.DockStripGradient.EndColor = SystemColors.Control;
            // The active tool-window tab is the one real gradient in this skin, running from
            // Control to ControlLight.
            DockPaneStripSkin.ToolWindowGradient.ActiveTabGradient.StartColor = SystemColors.Control;
            DockPaneStripSkin.ToolWindowGradient.ActiveTabGradient.EndColor = SystemColors.ControlLight;
            DockPaneStripSkin.ToolWindowGradient.ActiveTabGradient.TextColor = SystemColors.MenuText;
            DockPaneStripSkin.ToolWindowGradient.DockStripGradient.LinearGradientMode = LinearGradientMode.BackwardDiagonal;

            DockPaneStripSkin.ToolWindowGradient.InactiveTabGradient.StartColor = SystemColors.Control;
            DockPaneStripSkin.ToolWindowGradient.InactiveTabGradient.EndColor = SystemColors.Control;
            // Inactive tool-window tabs differ from the active one by a flat background and
            // GrayText text.
            DockPaneStripSkin.ToolWindowGradient.InactiveTabGradient.TextColor = SystemColors.GrayText;
            DockPaneStripSkin.TextFont = new Font("MS UI Gothic", 8);
        }
    }
}
