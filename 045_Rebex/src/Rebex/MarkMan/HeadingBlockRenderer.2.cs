/*
 * Renders a heading in white at indentation zero, after a blank line, and uppercases level-1
 * headings. For other levels the null accent is filtered out by Disposable.With, so nothing is
 * pushed.
 */
using System;
using Markdig.Syntax;

namespace Rebex.MarkMan
{
    public class HeadingBlockRenderer : ConsoleObjectRenderer<HeadingBlock>
    {
        public HeadingBlockRenderer(ConsoleRenderer renderer) : base(renderer)
        {
        }

        protected override void Write(ConsoleRenderer renderer, HeadingBlock headingBlock)
        {
            var Inline = headingBlock.Inline;

            using (Renderer.With(headingBlock.Level == 1 ? new UppercaseAccent() : null))
            using (Renderer.With(
                new ColorAccent(
                    color: ConsoleColor.White)))
            using (Renderer.WithIndentation(0))
            {
                Renderer.WriteEmptyLine();

                Renderer.WriteInline(Inline);
            }
        }
    }
}
