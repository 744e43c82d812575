/*
 * Renders top-level blocks in order and adds a blank line before a paragraph only when the block
 * just before it was also a paragraph.
 */
using Markdig.Renderers;
using Markdig.Syntax;

namespace MarkMan
{
	internal class DocumentRenderer : MarkdownObjectRenderer<ConsoleRenderer, MarkdownDocument>
	{
		protected override void Write(ConsoleRenderer r, MarkdownDocument obj)
		{
			ParagraphBlock previous = null;
			foreach (var block in obj)
			{
				if (block is ParagraphBlock && previous != null)
					r.WriteBlankLine();

				previous = block as ParagraphBlock;
				r.Render(block);
			}
		}
	}
}
