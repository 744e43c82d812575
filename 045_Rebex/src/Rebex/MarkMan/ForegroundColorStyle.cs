/*
 * Style carrying the foreground color used for text written while it is pushed.
 */
using Spectre.Console;

namespace Rebex.MarkMan;

internal sealed class ForegroundColorStyle : IStyle
{
    public ForegroundColorStyle(Color color)
    {
        Color = color;
    }

    public Color Color { get; }
}
