/*
 * Rendering contract that invalidates a rectangle, or draws a decoration across a run of cells
 * using line rendition and fore and back colors.
 */
using System.Drawing;


namespace idwzl
{
	internal interface IRenderer
	{
		void Invalidate(Rectangle invalidateRect);

		void DrawDecoration(int x, int y, int width, bkhqm underline, LineRendition rendition, DisplayColor foreColor, DisplayColor backColor);
	}
}
