/*
 * Renders the top-level blocks in order and adds a blank line only between two directly
 * consecutive paragraphs; any other block in between resets the tracking.
 */
using Markdig.Renderers;
using Markdig.Syntax;

namespace Rebex.MarkMan;

internal class MarkdownDocumentRenderer : MarkdownObjectRenderer<AnsiConsoleRenderer, MarkdownDocument>
{
    protected override void Write(AnsiConsoleRenderer r, MarkdownDocument obj)
    {
        ParagraphBlock? previousParagraph = null;

        foreach (var item in obj)
        {
            if (item is ParagraphBlock && previousParagraph != null)
            {
                r.EnsureEmptyLine();
            }

            previousParagraph = item as ParagraphBlock;
            r.Render(item);
        }
    }
}
