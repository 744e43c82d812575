/*
 * Renders a code block indented ten columns, in green, with a blank row before and after. Each
 * source line takes the line-based path, so its spacing stays intact.
 */
using System;
using Markdig.Syntax;
using Rebex.MarkMan.Styles;

namespace Rebex.MarkMan.Renderers
{
	public class CodeBlockRenderer : ConsoleObjectRenderer<CodeBlock>
	{
		public CodeBlockRenderer(BufferRenderer renderer)
			: base(renderer)
		{
		}

		protected override void Write(BufferRenderer renderer, CodeBlock obj)
		{
			using (Renderer.PushIndent(10))
			{
				Renderer.RenderEmptyLine();
				using (Renderer.PushStyle(new ForegroundColorStyle(ConsoleColor.Green)))
				{
					foreach (var line in obj.Lines.Lines)
					{
						Renderer.RenderInlineBlock(line);
					}
				}
				Renderer.RenderEmptyLine();
			}
		}
	}
}
