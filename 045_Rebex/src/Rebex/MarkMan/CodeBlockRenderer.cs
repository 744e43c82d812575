/*
 * Prints a code block line by line at indent column 6 in a fixed RGB color, with no word wrapping.
 * YAML front matter blocks produce no output at all.
 */
using System;
using System.Linq;
using Markdig.Extensions.Yaml;
using Markdig.Renderers;
using Markdig.Syntax;

namespace Rebex.MarkMan;

internal class CodeBlockRenderer : MarkdownObjectRenderer<AnsiConsoleRenderer, CodeBlock>
{
    protected override void Write(AnsiConsoleRenderer r, CodeBlock obj)
    {
        if (obj is YamlFrontMatterBlock)
        {
            return;
        }

        r.EnsureNewline();

        using (r.PushIndent(6))
        using (r.PushStyle(new ForegroundColorStyle(new(175, 255, 135))))
        {
            // Counts trailing entries whose Line and Slice.End are both zero, so that those lines
            // are left out.
            var lastLinesEmpty = obj.Lines.Lines.Reverse().TakeWhile(l => l.Line == 0 && l.Slice.End == 0).Count();

            foreach (var line in obj.Lines.Lines.Take(obj.Lines.Lines.Length - lastLinesEmpty))
            {
                r.WriteStylizedNoLineBreaks(line.ToString().AsSpan());
                r.Newline();
            }
        }
    }
}
