/*
 * Raises the list nesting level while a list's children render, adding four indent columns per
 * extra level.
 */
using Markdig.Syntax;

namespace Rebex.MarkMan.Renderers
{
	public class ListRenderer : ConsoleObjectRenderer<ListBlock>
	{
		public ListRenderer(BufferRenderer renderer)
			: base(renderer)
		{
		}

		protected override void Write(BufferRenderer renderer, ListBlock obj)
		{
			using (Renderer.PushListLevel())
			{
				Renderer.WriteChildren(obj);
			}
		}
	}
}
