/*
 * Raises the list depth while the list's children render, so each level past the first indents 4
 * more columns, and keeps the list on its own lines.
 */
using Markdig.Renderers;
using Markdig.Syntax;
using Spectre.Console;

namespace Rebex.MarkMan;

internal class ListRenderer : MarkdownObjectRenderer<AnsiConsoleRenderer, ListBlock>
{
    protected override void Write(AnsiConsoleRenderer r, ListBlock obj)
    {
        using (r.PushListLevel())
        {
            r.EnsureNewline();
            r.WriteChildren(obj);
            r.EnsureNewline();
        }
    }
}
