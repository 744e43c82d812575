/*
 * Renders a Markdown code block as green text indented ten columns, with a blank line above and
 * below. Each source line goes through the renderer's WriteLine, so every code line starts its own
 * output line.
 */
using System;

using Markdig;
using Markdig.Extensions.ListItems;
using Markdig.Extensions.Tables;
using Markdig.Helpers;
using Markdig.Parsers;
using Markdig.Parsers.Inlines;
using Markdig.Renderers;
using Markdig.Syntax;
using Markdig.Syntax.Inlines;

namespace Rebex.MarkMan
{
    public class CodeBlockRenderer : ConsoleObjectRenderer<CodeBlock>
    {
        public CodeBlockRenderer(ConsoleRenderer renderer) : base(renderer)
        {
        }

        protected override void Write(ConsoleRenderer renderer, CodeBlock codeBlock)
        {
            // The using scopes pop the indentation and the accent when the block ends, even if
            // writing throws.
            using (Renderer.WithIndentation(10))
            {
                Renderer.WriteEmptyLine();

                using (Renderer.With(
                    new ColorAccent(
                        color: ConsoleColor.Green)))
                {
                    // Empty code lines also go through WriteLine, which turns them into blank
                    // output lines.
                    foreach (StringLine line in codeBlock.Lines.Lines)
                    {
                        Renderer.WriteLine(line);
                    }
                }

                Renderer.WriteEmptyLine();
            }
        }
    }
}
