/*
 * Reports a screen's height and width as read-only integer properties.
 */
namespace Rebex.TerminalEmulation.Internal
{
    internal interface IScreenSize
    {
        int Height { get; }
        int Width { get; }
    }
}
