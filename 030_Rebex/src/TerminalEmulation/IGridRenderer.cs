/*
 * Declares how a grid asks a renderer to repaint an area and draw styled character runs.
 */
namespace TerminalEmulation
{
    internal interface IGridRenderer
    {
        void Invalidate(System.Drawing.Rectangle area);

        void DrawChars(int column, int row, int length, twzus attributes, HiddenCharStyle style, mqtyr foreground, mqtyr background);
    }
}
