using System.Drawing;
namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Provides method for calculating the size of a terminal's font.
    /// </summary>
    internal interface IFontSizeProvider
    {
        /// <summary>
        /// Returns size of terminal font.
        /// </summary>
        SizeF GetFontSize();
    }
}
