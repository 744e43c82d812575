using System;
using System.IO;
using Rebex.MarkMan;
using Spectre.Console;
using Xunit;

namespace Tests.Part045;

public class MarkdownRendererTests
{
	private static string[] Render(string markdown, int width)
	{
		var output = new StringWriter();
		var console = AnsiConsole.Create(new AnsiConsoleSettings
		{
			Ansi = AnsiSupport.No,
			ColorSystem = ColorSystemSupport.NoColors,
			Out = new AnsiConsoleOutput(output),
		});
		console.Profile.Width = width;

		MarkdownRenderer.Render(markdown, console);

		return output.ToString().Replace("\r", "").Split('\n');
	}

	[Fact]
	public void ManPageIsWrittenAsIndentedText()
	{
		var lines = Render("# Usage\n\nRuns the *server* with `code`.\n\n```\nserver start --config a.yaml\n```\n\n- start\n- stop\n", 80);

		Assert.Equal(new[]
		{
			"",
			"USAGE",
			"      Runs the server with code.",
			"      server start --config a.yaml",
			"      start",
			"      stop",
			"",
		}, lines);
	}

	[Fact]
	public void FrontMatterAndPlaceholderLinkTargetsAreNotShownAndLongLinesWrap()
	{
		var lines = Render("---\ntitle: users\n---\nSee the [guide]({{ site.url }}) on alpha beta gamma delta epsilon.\n", 30);

		Assert.Equal(new[]
		{
			"      See the guide on alpha",
			"      beta gamma delta",
			"      epsilon.",
			"",
		}, lines);
	}

	[Fact]
	public void TextAfterAnInlineWhoseFirstWordDoesNotFitGoesOnTheNextLine()
	{
		var lines = Render("*aa* bbbbbbbbbbbbbbbbbbbbb cc\n", 30);

		Assert.Equal(new[]
		{
			"      aa",
			"      bbbbbbbbbbbbbbbbbbbbb",
			"      cc",
			"",
		}, lines);
	}

	[Fact]
	public void AutolinksAndInlineHtmlAreWrittenAsText()
	{
		var lines = Render("Write to <admin@example.com>, see <https://example.com> or run `add` <user>.\n", 100);

		Assert.Equal(new[]
		{
			"      Write to admin@example.com, see https://example.com or run add <user>.",
			"",
		}, lines);
	}
}
