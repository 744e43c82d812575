// Written from its callers (AnsiConsoleRenderer's style stack and the *Style classes beside it).
namespace Rebex.MarkMan;

/// <summary>
/// A style on the renderer's stack; the renderer tells the styles apart by their type.
/// </summary>
internal interface IStyle
{
}
