/*
 * Rendering contract: mark a System.Drawing rectangle for repaint, or draw text at a row and
 * column with attributes and two colours.
 */
namespace TerminalInternals
{
    using System.Drawing;

    internal interface IScreenRenderer
    {
        void Invalidate(Rectangle repaintRegion);

        void DrawText(int row, int column, int length, yorvo text, TextAttributes attributes, thxwa foreground, thxwa background);

    }
}
