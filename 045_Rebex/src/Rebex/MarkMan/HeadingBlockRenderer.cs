/*
 * Writes a heading at column 0 in white between two newlines, upper-cased at level 1; the null
 * passed for other levels is dropped by StackDisposable, so no extra style is pushed.
 */
using System;
using Markdig.Renderers;
using Markdig.Syntax;
using Spectre.Console;

namespace Rebex.MarkMan;

internal class HeadingBlockRenderer : MarkdownObjectRenderer<AnsiConsoleRenderer, HeadingBlock>
{
    protected override void Write(AnsiConsoleRenderer r, HeadingBlock obj)
    {
        var content = obj.Inline!;

        using (r.PushStyle(obj.Level == 1 ? new CapitalizeStyle() : null))
        using (r.PushStyle(new ForegroundColorStyle(ConsoleColor.White)))
        using (r.PushIndent(0))
        {
            r.Newline();
            r.WriteInline(content);
            r.Newline();
        }
    }
}
