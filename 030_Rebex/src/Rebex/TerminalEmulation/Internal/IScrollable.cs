/*
 * Scrolls the region bounded by top, bottom, left and right by a given line count.
 */
namespace Rebex.TerminalEmulation.Internal
{
    internal interface IScrollable
    {
        void Scroll(int top, int bottom, int left, int right, int lines);
    }
}
