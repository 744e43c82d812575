/*
 * Renders a paragraph's inline content on a fresh line indented six columns, word-wrapped to the
 * width.
 */
using Markdig.Syntax;
using Rebex.MarkMan.Styles;

namespace Rebex.MarkMan.Renderers
{
	public class ParagraphBlockRenderer : ConsoleObjectRenderer<ParagraphBlock>
	{
		public ParagraphBlockRenderer(BufferRenderer renderer)
			: base(renderer)
		{
		}

		protected override void Write(BufferRenderer renderer, ParagraphBlock obj)
		{
			using (Renderer.PushIndent(6))
				Renderer.RenderInlineBlock(obj.Inline);
		}
	}
}
