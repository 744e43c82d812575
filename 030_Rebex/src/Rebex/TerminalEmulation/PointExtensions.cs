/*
 * Computes the point reached by offsetting a point by a size, that is, its opposite corner.
 */
using System.Drawing;

namespace Rebex.TerminalEmulation
{
	internal static class PointExtensions
	{
		public static Point GetEnd(Point point, Size size)
		{
			return new Point(point.X + size.Width, point.Y + size.Height);
		}
	}
}
