/*
 * Marker style that underlines written text; it carries no data.
 */
namespace Rebex.MarkMan;

internal sealed class UnderscoreStyle : IStyle
{
}
