using System;
using System.Diagnostics;
using System.IO;
using Rebex.SftpServer.Cli;
using Xunit;

namespace Tests.Part002;

/// <summary>
/// The run verb of the program itself (DorviFen.dll, copied beside the tests by their reference to
/// 002_DorviFen/DorviFen.csproj): it checks the licence before the server starts.
/// </summary>
public class RunLicenseTests
{
	[Fact]
	public void RunWithoutLicenseEndsWithInvalidLicense()
	{
		var start = new ProcessStartInfo("dotnet")
		{
			RedirectStandardOutput = true,
			RedirectStandardError = true,
			WorkingDirectory = AppContext.BaseDirectory,
		};
		start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "DorviFen.dll"));
		start.ArgumentList.Add("run");

		using var process = Process.Start(start);
		var error = process.StandardError.ReadToEndAsync();
		string output = process.StandardOutput.ReadToEnd();
		Assert.True(process.WaitForExit(60000));

		Assert.Equal((int)ExitCode.InvalidLicense, process.ExitCode);
		Assert.Contains("Invalid license", output + error.Result);
	}
}
