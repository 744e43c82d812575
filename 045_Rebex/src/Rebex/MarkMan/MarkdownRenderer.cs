using System.Text.RegularExpressions;

using Markdig;
using Markdig.Renderers;
using Markdig.Syntax;
using Spectre.Console;

namespace Rebex.MarkMan;

/// <summary>
/// Renders Markdown content to the console.
/// </summary>
public static class MarkdownRenderer
{
    /// <summary>
    /// Parses the Markdown content and writes it to the given console.
    /// </summary>
    public static void Render(string content, IAnsiConsole? console = null)
    {
        // Link targets that are entirely a {{...}} template placeholder are replaced with "/"
        // before parsing, since link targets are never shown.
        content = Regex.Replace(content, @"\]\({{[^}]+}}\)", "](/)");

        var pipelineBuilder = new MarkdownPipelineBuilder();
        // Front matter is parsed as its own block so the code block renderer can skip it.
        pipelineBuilder.UseYamlFrontMatter();

        var pipeline = pipelineBuilder.Build();

        var document = Markdig.Parsers.MarkdownParser.Parse(content, pipeline);

        var renderer = new AnsiConsoleRenderer(console ?? AnsiConsole.Console);
        renderer.Render(document);
    }
}
