/*
 * Base for the block renderers: it holds the BufferRenderer they all write through and rejects a
 * null one at construction.
 */
using Markdig.Renderers;
using Markdig.Syntax;

namespace Rebex.MarkMan.Renderers
{
	public abstract class ConsoleObjectRenderer<TObject> : MarkdownObjectRenderer<BufferRenderer, TObject> where TObject : MarkdownObject
	{
		protected ConsoleObjectRenderer(BufferRenderer renderer)
		{
			Renderer = renderer ?? throw new System.ArgumentNullException(nameof(renderer));
		}

		protected BufferRenderer Renderer { get; }
	}
}
