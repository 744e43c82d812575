using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ModuleShared;
using Newtonsoft.Json.Linq;
using steamcmdplugin;
using Xunit;

namespace Tests.Part005;

/// <summary>
/// The SteamCMD helper runs "steamcmd.sh" from its working directory: here a script that writes what steamcmd writes
/// and reads what the helper answers on its input, so the parsing is the plug-in's own and nothing is downloaded.
/// </summary>
public sealed class SteamcmdTests : IDisposable
{
	private readonly string dir = Directory.CreateTempSubdirectory().FullName;
	private readonly PluginMessagePusher messages = new PluginMessagePusher();
	private readonly Steamcmdhelper helper;
	private readonly steamcmdplugin.WebMethods web;

	public SteamcmdTests()
	{
		var tasks = new RunningTasksManager();
		var log = new Logger();
		helper = new Steamcmdhelper(new PlatformInfo(), new InstanceInfo(), tasks, log, messages, new SteamCMDSettings())
		{
			WorkingDirectory = dir,
			InstallDir = Path.Combine(dir, "game"),
		};
		web = new steamcmdplugin.WebMethods(tasks, log, helper);
	}

	public void Dispose() => Directory.Delete(dir, true);

	private void SteamCmd(string script)
	{
		string path = Path.Combine(dir, "steamcmd.sh");
		File.WriteAllText(path, "#!/bin/sh\ncp steamscript.dat script.txt\n" + script);
		File.SetUnixFileMode(path, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
	}

	private bool Pushed(string message)
	{
		for (int i = 0; i < 100; i++)
		{
			lock (messages.Messages)
				if (messages.Messages.Contains(message))
					return true;
			Thread.Sleep(100);
		}
		return false;
	}

	[Fact]
	public void UpdateParsesProgressAndAnswersSteamGuard()
	{
		SteamCmd("echo ' Update state (0x61) downloading, progress: 50.00 (500 / 1000)'\n" +
			"echo 'Please enter the Steam Guard code.'\nread code\necho \"$code\" > code.txt\necho \"Success! App '740' fully installed.\"\n");
		helper.CurrentApp = new Steamcmdhelper.AppInfo { ID = 740, Server = "csgo", AnonymousLogin = true };
		int progress = -1;
		helper.UpdateProgressChange += (s, e) => { if (!e.Finished) progress = e.Progress; };

		RunningTask task = helper.UpdateAndInstallApplication("csgo");
		Assert.True(Pushed("steam_SteamGuardReq"));
		web.SteamGuardCode("F00D5");

		Assert.Equal(TaskState.Completed, task.WaitForCompletionAsync(30000).GetAwaiter().GetResult());
		Assert.Equal("F00D5", File.ReadAllText(Path.Combine(dir, "code.txt")).Trim());
		Assert.Equal(50, progress);
		Assert.Equal(50, task.ProgressPercent);
		Assert.StartsWith("Downloading : 1000 B@", task.Speed);
		string[] script = File.ReadAllLines(Path.Combine(dir, "script.txt"));
		Assert.Equal(new[] { $"force_install_dir \"{Path.Combine(dir, "game")}\"", "login \"anonymous\"", "app_update 740 validate", "quit" }, script);
	}

	[Fact]
	public void InvalidPasswordAbortsTheUpdateAndAsksForCredentials()
	{
		SteamCmd("echo \"Logging in user 'bob' to Steam Public...\"\nread pw\necho \"$pw\" > pw.txt\n" +
			"echo \"Logging in user 'bob' to Steam Public...FAILED (Invalid Password)\"\n");
		helper.CurrentApp = new Steamcmdhelper.AppInfo { ID = 740, Server = "csgo" };
		web.SteamUsernamePassword("bob", "secret");

		RunningTask task = helper.UpdateAndInstallApplication("csgo");

		Assert.Equal(TaskState.Aborted, task.WaitForCompletionAsync(30000).GetAwaiter().GetResult());
		Assert.Equal("secret", File.ReadAllText(Path.Combine(dir, "pw.txt")).Trim());
		Assert.True(Pushed("steam_NoUsernamePassword"));
	}

	[Fact]
	public void MissingConfigurationRetryLogsInAgainWithThePanelPassword()
	{
		SteamCmd("echo \"Logging in user 'bob' to Steam Public...\"\nread pw\necho \"$pw\" >> pw.txt\n" +
			"if [ ! -f retried ]; then touch retried; echo \"ERROR! Failed to install app '740' (Missing configuration)\"; fi\n");
		helper.CurrentApp = new Steamcmdhelper.AppInfo { ID = 740, Server = "csgo" };
		web.SteamUsernamePassword("bob", "secret");

		RunningTask task = helper.UpdateAndInstallApplication("csgo");

		Assert.Equal(TaskState.Completed, task.WaitForCompletionAsync(30000).GetAwaiter().GetResult());
		Assert.Equal(new[] { "secret", "secret" }, File.ReadAllLines(Path.Combine(dir, "pw.txt")));
	}

	[Fact]
	public void FailedBaseUpdateStaysFailedAfterTheWorkshopItems()
	{
		SteamCmd("if grep -q workshop_download_item script.txt; then exit 0; fi\nexit 1\n");
		helper.CurrentApp = new Steamcmdhelper.AppInfo { ID = 740, Server = "csgo", AnonymousLogin = true };
		bool? failed = null;
		helper.UpdateProgressChange += (s, e) => { if (e.Progress == 100) failed = e.Error; };

		RunningTask task = helper.UpdateAndInstallApplication("csgo", "", new System.Collections.Generic.List<string> { "123" });

		task.WaitForCompletionAsync(30000).GetAwaiter().GetResult();
		Assert.True(failed);
	}

	[Fact]
	public void AppThatNeedsALoginIsNotUpdatedWithoutCredentials()
	{
		SteamCmd("touch ran.txt\n");
		helper.CurrentApp = new Steamcmdhelper.AppInfo { ID = 740, Server = "csgo" };

		RunningTask task = helper.UpdateAndInstallApplication("csgo");

		Assert.Equal(TaskState.Aborted, task.WaitForCompletionAsync(30000).GetAwaiter().GetResult());
		Assert.Equal("Steam login required", task.EndReason);
		Assert.False(File.Exists(Path.Combine(dir, "ran.txt")));
	}

	[Fact]
	public void InstalledBuildIsReadFromTheAppManifest()
	{
		Directory.CreateDirectory(Path.Combine(dir, "game", "steamapps"));
		File.WriteAllText(Path.Combine(dir, "game", "steamapps", "appmanifest_740.acf"),
			"\"AppState\"\n{\n\t\"appid\"\t\t\"740\"\n\t\"buildid\"\t\t\"1234\"\n\t\"LastUpdated\"\t\t\"1700000000\"\n" +
			"\t\"InstalledDepots\"\n\t{\n\t\t\"741\"\n\t\t{\n\t\t\t\"manifest\"\t\t\"555\"\n\t\t}\n\t}\n\t\"SizeOnDisk\"\t\t\"10\"\n}\n");
		helper.CurrentApp = new Steamcmdhelper.AppInfo { ID = 740 };

		JObject manifest = helper.GetCurrentAppManifest().GetAwaiter().GetResult();

		Assert.Equal(1234, (int)manifest["AppState"]["buildid"]);
		Assert.Equal("555", (string)manifest["AppState"]["InstalledDepots"]["741"]["manifest"]);
		Assert.Equal("10", (string)manifest["AppState"]["SizeOnDisk"]);
	}

	[Fact]
	public void DepotIsPinnedOnlyWhereTheBranchListsIt()
	{
		var appInfo = JObject.Parse("{ data: { '740': { depots: { '741': { manifests: { public: { gid: '1' }, beta: { gid: '2' } } }, '742': { manifests: { public: '3' } } } } } }");

		Assert.Equal(("2", true), Steamcmdhelper.ResolveDepotManifest(appInfo, 740, "741", "beta"));
		Assert.Equal(("3", false), Steamcmdhelper.ResolveDepotManifest(appInfo, 740, "742", "beta"));
		Assert.Equal(("1", false), Steamcmdhelper.ResolveDepotManifest(appInfo, 740, "741", "public"));
		Assert.True(Steamcmdhelper.IsDepotOutdated(null, "1", true));
		Assert.False(Steamcmdhelper.IsDepotOutdated("1", "1", true));
		Assert.False(Steamcmdhelper.IsDepotOutdated("1", null, true));
		Assert.True(Steamcmdhelper.IsDepotOutdated("1", null, false));
	}

	[Fact]
	public void QueryServerAnswersAnInfoQuery()
	{
		int port;
		using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
			port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
		using var server = new SteamQueryServer(IPAddress.Loopback, port)
		{
			Responsedata = new SteamQueryResponse { ServerName = "Sleeping server", ServerMap = "de_dust", GameName = "Counter-Strike", SteamAppId = 240, NumberOfPlayers = 3, MaximuimPlayers = 16 },
		};
		int queries = 0;
		server.ServerQueryReceived += (s, e) => Interlocked.Increment(ref queries);
		Assert.True(server.InitAsync().GetAwaiter().GetResult());

		SteamQueryResponse info = SteamQueryClient.GetServerInfo("127.0.0.1", port).GetAwaiter().GetResult();

		Assert.NotNull(info);
		Assert.Equal("Sleeping server", info.ServerName);
		Assert.Equal("de_dust", info.ServerMap);
		Assert.Equal(240, info.SteamAppId);
		Assert.Equal(16, info.MaximuimPlayers);
		Assert.Equal(1, queries);
		server.Shutdown();
	}
}
