/*
 * Paints menus in a ribbon style by overriding three drawing steps of the professional renderer.
 * The strip gets a vertical pale blue gradient, the image margin a flat grey, and the item under
 * the mouse a rounded gold gradient with a darker outline.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CalendarNotepad
{
    /// <summary>
    /// 仿 Office 功能区风格的菜单绘制: a pale blue gradient behind the menu and a rounded, gold
    /// gradient behind the item under the mouse.
    /// </summary>
    public class RibbonMenuRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            using (Brush brush = new LinearGradientBrush(e.AffectedBounds, Color.FromArgb(250, 252, 255), Color.FromArgb(218, 230, 245), LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
        }

        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            using (Brush brush = new SolidBrush(Color.FromArgb(233, 238, 238)))
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            // Unselected items get no background of their own, so the strip's gradient shows
            // through.
            if (!e.Item.Selected)
                return;
            // Inset 2 pixels at the sides and 1 at top and bottom, so a 100 by 22 item gives a 96
            // by 20 box at (2,1).
            Rectangle r = new Rectangle(2, 1, e.Item.Width - 4, e.Item.Height - 2);
            using (GraphicsPath path = new GraphicsPath())
            using (Brush brush = new LinearGradientBrush(r, Color.FromArgb(255, 251, 219), Color.FromArgb(255, 216, 107), LinearGradientMode.Vertical))
            using (Pen pen = new Pen(Color.FromArgb(219, 206, 153)))
            {
                // Four 6 by 6 arcs, clockwise from the top-left corner, round each corner with
                // radius 3; CloseFigure joins them with straight edges.
                path.AddArc(r.X, r.Y, 6, 6, 180, 90);
                path.AddArc(r.Right - 6, r.Y, 6, 6, 270, 90);
                path.AddArc(r.Right - 6, r.Bottom - 6, 6, 6, 0, 90);
                path.AddArc(r.X, r.Bottom - 6, 6, 6, 90, 90);
                path.CloseFigure();
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.FillPath(brush, path);
                e.Graphics.DrawPath(pen, path);
            }
        }
    }
}
