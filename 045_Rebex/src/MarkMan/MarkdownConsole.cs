/*
 * The public entry point parses Markdown with YAML front matter support and writes it through a
 * ConsoleRenderer to the given console, or to the default one when none is passed.
 */
using System;

using Markdig;
using Markdig.Syntax;
using Spectre.Console;
using System.Text.RegularExpressions;

namespace MarkMan
{
	public static class MarkdownConsole
	{
		public static void Render(string markdown, IAnsiConsole console = null)
		{
			// Link targets written as {{...}} become /; for example, [a]({{x}}) turns into [a](/).
			markdown = Regex.Replace(markdown, @"\]\({{[^}]+}}\)", "](/)");

			var builder = new MarkdownPipelineBuilder().UseYamlFrontMatter();
			var document = Markdig.Parsers.MarkdownParser.Parse(markdown, builder.Build());
			var renderer = new ConsoleRenderer(console ?? AnsiConsole.Console);

			renderer.Render(document);
		}
	}
}
