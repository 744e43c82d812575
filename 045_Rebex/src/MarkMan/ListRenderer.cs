/*
 * Renders list children inside an EnterList scope, so nested lists indent further, and starts and
 * ends on a fresh line.
 */
using Markdig.Renderers;
using Markdig.Syntax;

namespace MarkMan
{
	internal class ListRenderer : MarkdownObjectRenderer<ConsoleRenderer, ListBlock>
	{
		protected override void Write(ConsoleRenderer r, ListBlock obj)
		{
			using (r.EnterList())
			{
				r.EnsureNewLine();
				r.WriteChildren(obj);
				r.EnsureNewLine();
			}
		}
	}
}
