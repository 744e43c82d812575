/*
 * Offsets a point by a size, adding width to X and height to Y.
 */
namespace Rebex.TerminalEmulation
{
    internal static class PointExtensions
    {
        public static System.Drawing.Point Add(System.Drawing.Point p, System.Drawing.Size size)
        {
            return new System.Drawing.Point(p.X + size.Width, p.Y + size.Height);
        }
    }
}
