using System.Drawing.Drawing2D;
using System.Linq;

namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Provides the expected functionality from a graphics abstraction object.
    /// </summary>
    internal interface IGraphics
    {
        /// <summary>
        /// Colour is packed ARGB in one int.
        /// </summary>
        void FillRectangle(int x, int y, int width, int height, int argbColor);
    }
}
