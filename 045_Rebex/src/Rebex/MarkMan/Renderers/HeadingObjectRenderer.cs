/*
 * Renders a heading in white at indent zero after a blank row. Level one is also upper-cased;
 * other levels push a null style, which the stack helper skips.
 */
using System;
using Markdig.Syntax;
using Rebex.MarkMan.Styles;

namespace Rebex.MarkMan.Renderers
{
	public class HeadingObjectRenderer : ConsoleObjectRenderer<HeadingBlock>
	{
		public HeadingObjectRenderer(BufferRenderer renderer)
			: base(renderer)
		{
		}

		protected override void Write(BufferRenderer renderer, HeadingBlock obj)
		{
			using (Renderer.PushStyle(obj.Level == 1 ? new CapitalizeStyle() : null))
			using (Renderer.PushStyle(new ForegroundColorStyle(ConsoleColor.White)))
			using (Renderer.PushIndent(0))
			{
				Renderer.RenderEmptyLine();
				Renderer.RenderInlineBlock(obj.Inline);
			}
		}
	}
}
