/*
 * Read-only pair of integer width and height.
 */
namespace TerminalInternals;

internal interface ISize
{
    int Width { get; }
    int Height { get; }
}
