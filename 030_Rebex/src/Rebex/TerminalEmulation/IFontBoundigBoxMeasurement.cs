/*
 * Abstraction for measuring the size of a font's bounding box.
 */
namespace Rebex.TerminalEmulation
{
    internal interface IFontBoundigBoxMeasurement
    {
        System.Drawing.SizeF GetFontBoundingBox();
    }
}
