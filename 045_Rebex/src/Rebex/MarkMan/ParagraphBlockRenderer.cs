/*
 * Writes a paragraph's inlines on a fresh line at indent column 6 plus any list indent, wrapping
 * as needed, and ends the line afterwards.
 */
using Markdig.Renderers;
using Markdig.Syntax;

namespace Rebex.MarkMan;

internal class ParagraphBlockRenderer : MarkdownObjectRenderer<AnsiConsoleRenderer, ParagraphBlock>
{
    protected override void Write(AnsiConsoleRenderer r, ParagraphBlock obj)
    {
        r.EnsureNewline();
        using (r.PushIndent(6))
        {
            r.WriteInline(obj.Inline!);
            r.Newline();
        }
    }
}
