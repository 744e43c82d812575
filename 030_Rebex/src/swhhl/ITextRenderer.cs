/*
 * Contract to invalidate a rectangle and to draw text from three integers, a font, two colors and
 * one more argument.
 */
using System.Drawing;

namespace swhhl
{
    internal interface ITextRenderer
    {
        void Invalidate(Rectangle p0);
        void DrawText(int p0, int p1, int p2, DisplayFont p3, cdkbp p4, DisplayColor p5, DisplayColor p6);
    }
}
