/*
 * Builds a rounded-rectangle path for drawing by joining four quarter-circle corner arcs, each
 * with diameter depth, clockwise from the top-left corner.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Obdelin.Controls {
    class A1PanelGraphics {
        public static GraphicsPath GetRoundPath(Rectangle r, int depth) {
            GraphicsPath graphPath = new GraphicsPath();
            graphPath.AddArc(r.X, r.Y, depth, depth, 180, 90);
            graphPath.AddArc(r.X + r.Width - depth, r.Y, depth, depth, 270, 90);
            graphPath.AddArc(r.X + r.Width - depth, r.Y + r.Height - depth, depth, depth, 0, 90);
            graphPath.AddArc(r.X, r.Y + r.Height - depth, depth, depth, 90, 90);
            // Draws the left edge upward from the bottom-left arc toward the top-left arc.
            graphPath.AddLine(r.X, r.Y + r.Height - depth, r.X, r.Y + depth / 2);

            return graphPath;
        }
    }
}
