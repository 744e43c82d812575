/*
 * Writes a paragraph's inlines on a fresh line at indent six and ends them with a newline.
 */
using Markdig.Renderers;
using Markdig.Syntax;

namespace MarkMan
{
	internal class ParagraphRenderer : MarkdownObjectRenderer<ConsoleRenderer, ParagraphBlock>
	{
		protected override void Write(ConsoleRenderer r, ParagraphBlock obj)
		{
			r.EnsureNewLine();
			using (r.PushIndent(6))
			{
				r.WriteInline(obj.Inline);
				r.NewLine();
			}
		}
	}
}
