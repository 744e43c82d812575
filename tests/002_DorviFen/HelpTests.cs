using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests.Part002;

/// <summary>
/// The program's help (DorviFen.dll beside the tests, with its man pages in man/): a verb's --help shows
/// that verb's page.
/// </summary>
public class HelpTests
{
	[Fact]
	public void VerbHelpShowsTheVerbsManPage()
	{
		var start = new ProcessStartInfo("dotnet")
		{
			RedirectStandardOutput = true,
			RedirectStandardError = true,
			WorkingDirectory = AppContext.BaseDirectory,
		};
		start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "DorviFen.dll"));
		start.ArgumentList.Add("user");
		start.ArgumentList.Add("add");
		start.ArgumentList.Add("--help");

		using var process = Process.Start(start);
		var error = process.StandardError.ReadToEndAsync();
		string output = process.StandardOutput.ReadToEnd();
		Assert.True(process.WaitForExit(60000));

		Assert.Contains("server user add [<options>] <username>", output + error.Result);
	}
}
