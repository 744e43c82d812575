using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using Rebex.SftpServer.Cli;
using Xunit;
using AppPaths = mhtpo.AppPaths;

namespace Tests.Part003;

/// <summary>
/// The log pages over the server's log: the program (DorviFen.dll beside the tests) writes it in the folder of
/// data/config.yaml's logging section, which this test rewrites (and puts back).
/// </summary>
[Collection("Server configuration file")]
public class WebAdminLogTests
{
	[Fact]
	public void ServerLogOfTheConfiguredFolderIsListedAndRead()
	{
		string original = File.ReadAllText(AppPaths.ConfigPath);
		string folder = Directory.CreateTempSubdirectory().FullName;
		try
		{
			File.WriteAllText(AppPaths.ConfigPath, original + "\nlogging:\n  server:\n    location: " + folder + "\n");

			// `run` starts its log before the licence check, which refuses it here: the refusal is in the log.
			var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = AppContext.BaseDirectory };
			start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "DorviFen.dll"));
			start.ArgumentList.Add("run");
			using (var process = Process.Start(start))
			{
				var error = process.StandardError.ReadToEndAsync();
				process.StandardOutput.ReadToEnd();
				Assert.True(process.WaitForExit(60000));
				Assert.Equal((int)ExitCode.InvalidLicense, process.ExitCode);
			}

			using var client = WebAdminTests.SignedIn();
			var overview = client.Json(client.Get("Api/GetLogOverview?logType=Ssh"));
			Assert.Equal(folder, (string)overview["directory"]);
			string file = (string)Assert.Single(overview["files"].AsArray())["file"];
			Assert.Equal("dorvifen-server-" + DateTime.Now.ToString("yyyyMMdd") + ".log", file);
			Assert.Contains("Invalid license", client.Get("Api/GetLog?logType=Ssh&filename=" + file).Content.ReadAsStringAsync().Result);

			string date = (string)Assert.Single(client.Json(client.Get("Log/GetDates?logType=Ssh")).AsArray());
			Assert.Contains("Invalid license", client.Get("Log/GetLog?logType=Ssh&date=" + Uri.EscapeDataString(date)).Content.ReadAsStringAsync().Result);

			// The server writes no access log: not configured.
			Assert.Equal(HttpStatusCode.NoContent, client.Get("Api/GetLogOverview?logType=Access").StatusCode);
			Assert.Empty(client.Json(client.Get("Log/GetDates?logType=Access")).AsArray());
		}
		finally
		{
			File.WriteAllText(AppPaths.ConfigPath, original);
		}
	}
}
