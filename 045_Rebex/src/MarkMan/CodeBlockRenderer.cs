/*
 * Writes code blocks as light-green text indented six columns, one console line per stored source
 * line, and skips YAML front matter blocks.
 */
using System;
using System.Linq;

using Markdig.Extensions.Yaml;
using Markdig.Renderers;
using Markdig.Syntax;
using Spectre.Console;

using static System.Linq.Enumerable;

namespace MarkMan
{
	internal class CodeBlockRenderer : MarkdownObjectRenderer<ConsoleRenderer, CodeBlock>
	{
		protected override void Write(ConsoleRenderer r, CodeBlock obj)
		{
			// Front matter arrives here as a CodeBlock subtype, so it is dropped here to keep it
			// out of the output.
			if (obj is YamlFrontMatterBlock)
				return;

			r.EnsureNewLine();
			using (r.PushIndent(6))
			using (r.PushStyle(new ColorStyle(new Color(175, 255, 135))))
			{
				// Remove new lines at the end
				var emptyCount = obj.Lines.Lines.Reverse().TakeWhile(line => line.Line == 0 && line.Slice.End == 0).Count();
				// Only lines before the trailing run counted above are written; for example, five
				// entries whose last two are empty give three written lines.
				foreach (var line in obj.Lines.Lines.Take(obj.Lines.Lines.Length - emptyCount))
				{
					r.WriteText(line.ToString().AsSpan());
					r.NewLine();
				}
			}
		}
	}
}
