/*
 * Marks screen rectangles for redraw and draws styled runs of text at column and row positions.
 */
using System.Drawing;

namespace Rebex.TerminalEmulation.Internal
{
    internal interface IScreenRenderer
    {
        void Invalidate(Rectangle area);
        void DrawText(int column, int row, int length, edfep text, TextAttributes attributes, fnijq foreground, fnijq background);
    }
}
