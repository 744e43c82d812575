/*
 * Contains two block renderers. Lists raise the renderer's list depth for their children, which
 * adds four columns of indentation per level beyond the first. Paragraphs write their inline
 * content on a new line at base indentation six.
 */
using Markdig.Syntax;

namespace Rebex.MarkMan
{
    public class ListBlockRenderer : ConsoleObjectRenderer<ListBlock>
    {
        public ListBlockRenderer(ConsoleRenderer renderer) : base(renderer)
        {
        }

        protected override void Write(ConsoleRenderer renderer, ListBlock listBlock)
        {
            // Disposing the scope restores the depth, even if a child throws.
            using (Renderer.BeginList())
            {
                Renderer.WriteChildren(listBlock);
            }
        }
    }

    public class ParagraphBlockRenderer : ConsoleObjectRenderer<ParagraphBlock>
    {
        public ParagraphBlockRenderer(ConsoleRenderer renderer) : base(renderer)
        {
        }

        protected override void Write(ConsoleRenderer renderer, ParagraphBlock paragraphBlock)
        {
            using (Renderer.WithIndentation(6))
            {
                Renderer.WriteInline(paragraphBlock.Inline);
            }
        }
    }
}
