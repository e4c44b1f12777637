/*
 * Draws anti-aliased rounded-rectangle outlines onto a Graphics surface. DrawRoundRectangle
 * shrinks the rectangle by one pixel, builds a path with getRoundRectangle and strokes it with a
 * pen of the given color and width. Both the pen and the path are disposed once drawn. The path
 * runs clockwise from the top edge: each straight edge is followed by a quarter arc at the next
 * corner.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
namespace VideoConVerterApp.CustContrls 
{
    class PaintFunc
    {
        public static void DrawRoundRectangle(Graphics g, Rectangle rectangle, Color borderColor, float borderWidth, int r)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;
            // Width and height are reduced by one so that the right and bottom edges stay inside
            // the area being painted. For example, a 100x30 rectangle at 0,0 gets Right 99 and
            // Bottom 29.
            rectangle = new Rectangle(rectangle.X, rectangle.Y, rectangle.Width - 1, rectangle.Height - 1);
            using (Pen borderPen = new Pen(borderColor, borderWidth))
            {
                using (GraphicsPath path = getRoundRectangle(rectangle, r))
                {
                    g.DrawPath(borderPen, path);
                }
            }
        }
        private static GraphicsPath getRoundRectangle(Rectangle rectangle, int r)
        {
            // The diameter of each corner circle; r = 5 gives 10x10 squares that bound the arcs.
            int l = 2 * r;

            GraphicsPath gp = new GraphicsPath();
            gp.AddLine(new Point(rectangle.X + r, rectangle.Y), new Point(rectangle.Right - r, rectangle.Y));
            // GDI+ measures angles clockwise from the x-axis, so starting at 270 and sweeping 90
            // degrees gives the top-right corner.
            gp.AddArc(new Rectangle(rectangle.Right - l, rectangle.Y, l, l), 270, 90);

            gp.AddLine(new Point(rectangle.Right, rectangle.Y + r), new Point(rectangle.Right, rectangle.Bottom - r));
            gp.AddArc(new Rectangle(rectangle.Right - l, rectangle.Bottom - l, l, l), 0, 90);

            gp.AddLine(new Point(rectangle.Right - r, rectangle.Bottom), new Point(rectangle.X + r, rectangle.Bottom));
            gp.AddArc(new Rectangle(rectangle.X, rectangle.Bottom - l, l, l), 90, 90);

            gp.AddLine(new Point(rectangle.X, rectangle.Bottom - r), new Point(rectangle.X, rectangle.Y + r));
            gp.AddArc(new Rectangle(rectangle.X, rectangle.Y, l, l), 180, 90);
            return gp;
        }
    }
}
