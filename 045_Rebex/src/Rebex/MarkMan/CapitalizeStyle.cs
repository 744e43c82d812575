/*
 * Marker style that makes written text upper case; it carries no data.
 */
namespace Rebex.MarkMan;

internal sealed class CapitalizeStyle : IStyle
{
}
