/*
 * Writes a heading on its own line in white at indent zero, uppercased for level 1.
 */
using Markdig.Renderers;
using Markdig.Syntax;

namespace MarkMan
{
	internal class HeadingRenderer : MarkdownObjectRenderer<ConsoleRenderer, HeadingBlock>
	{
		protected override void Write(ConsoleRenderer r, HeadingBlock obj)
		{
			var inline = obj.Inline;
			// PushStyle drops null items, so this pushes nothing for levels other than 1.
			using (r.PushStyle(obj.Level == 1 ? new UppercaseStyle() : null))
			using (r.PushStyle(new ColorStyle(Spectre.Console.Color.FromConsoleColor(System.ConsoleColor.White))))
			using (r.PushIndent(0))
			{
				r.NewLine();
				r.WriteInline(inline);
				r.NewLine();
			}
		}
	}
}
