using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using GenericModule;
using ModuleShared;
using ModuleSharedHost;
using steamcmdplugin;
using Xunit;

namespace Tests.Part037;

/// <summary>
/// The generic module loaded by the host's stand-in, its application's scheduled tasks run by name as the host runs
/// them. The game's server is a shell script: it says when it is ready, answers commands on its console, tells when a
/// player joins, and ends on "stop".
/// </summary>
public sealed class GenericModuleTests : IDisposable
{
	private const string GameServer = "#!/bin/sh\n" +
		"echo \"Started with $*\"\n" +
		"echo 'Server ready'\n" +
		"while read -r line; do\n" +
		"  case \"$line\" in\n" +
		"    stop) echo 'Saving the world'; exit 0 ;;\n" +
		"    join\\ *) echo \"${line#join } joined the game\" ;;\n" +
		"    leave\\ *) echo \"${line#leave } left the game\" ;;\n" +
		"    chat\\ *) echo \"<alice> ${line#chat }\" ;;\n" +
		"    *) echo \"Unknown command: $line\" ;;\n" +
		"  esac\n" +
		"done\n";

	private readonly string instance = Directory.CreateTempSubdirectory().FullName;
	private readonly string game;
	private readonly PluginHost host = new PluginHost();
	private readonly GenericModuleConfig settings = new GenericModuleConfig();
	private ModuleMain module;

	public GenericModuleTests()
	{
		game = Path.Combine(instance, "game") + "/";
		Directory.CreateDirectory(game);
		WriteScript(Path.Combine(game, "server.sh"), GameServer);
		host.Instance.InstanceDirectory = instance;
		host.Instance.InstanceName = "test";
		settings.App.RootDir = settings.App.BaseDirectory = game;
		settings.App.ExecutableLinux = "server.sh";
		settings.App.ApplicationIPBinding = "127.0.0.1";
		settings.App.HasSuccessfullyUpdatedAtLeastOnce = true;
		settings.Console.AppReadyRegex = "^Server ready$";
		settings.Console.UserJoinRegex = @"^(?<username>\w+) joined the game$";
		settings.Console.UserLeaveRegex = @"^(?<username>\w+) left the game$";
		settings.Console.UserChatRegex = @"^<(?<username>\w+)> (?<message>.+)$";
		settings.App.CommandLineArgs = "-console {{$FormattedArgs}}";
		settings.App.AppSettings["Map"] = "island";
		// The settings manifest: the map goes on the command line, the player limit into the game's server.ini.
		File.WriteAllText(Path.Combine(instance, "configmanifest.json"), "[{\"FieldName\":\"Map\",\"ParamFieldName\":\"map\",\"IncludeInCommandLine\":true}," +
			"{\"FieldName\":\"MaxPlayers\",\"ParamFieldName\":\"MaxPlayers\"}]");
		File.WriteAllText(Path.Combine(instance, "metaconfig.json"), "[{\"ConfigFile\":\"server.ini\",\"ConfigType\":\"ini\"}]");
		settings.Meta.MetaConfigManifest = "metaconfig.json";
		host.Config.Set(settings);
	}

	public void Dispose()
	{
		module?.app.Kill();
		// the process's exit is handled before the app (and its process) is disposed
		if (module != null)
			WaitFor(() => module.app.State == ApplicationState.Stopped, "the kill");
		module?.app.Dispose();
		// the module may still be writing the game's config files back after a task has ended
		for (int i = 0; ; i++)
			try { Directory.Delete(instance, true); break; }
			catch (IOException) when (i < 50) { Thread.Sleep(100); }
	}

	private static void WriteScript(string path, string text)
	{
		File.WriteAllText(path, text);
		File.SetUnixFileMode(path, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
	}

	private static void WaitFor(Func<bool> condition, string what, int seconds = 20)
	{
		var clock = Stopwatch.StartNew();
		while (!condition())
		{
			Assert.True(clock.Elapsed.TotalSeconds < seconds, "Timed out waiting for " + what);
			Thread.Sleep(50);
		}
	}

	private GenericApp Load()
	{
		module = host.LoadAsync<ModuleMain>().GetAwaiter().GetResult();
		Assert.Same(module.app, host.Application);
		return module.app;
	}

	private object Run(string task, IDictionary<string, object> args = null) => host.RunScheduledTask(task, new TriggerInfo { Description = "test" }, args);

	private bool ConsoleShows(GenericApp app, string line) => app.ConsoleEntries.Any(e => e.Contents == line);

	private void StartAndWaitReady(GenericApp app)
	{
		var started = (ActionResult)Run("Start");
		Assert.True(started.Status, started.Reason);
		WaitFor(() => app.State == ApplicationState.Ready, "the ready line");
	}

	[Fact]
	public void GameStartsItsConsoleTakesACommandAndUsersAreSeen()
	{
		settings.Console.ServerInfoRegex = @"^Unknown command: info (?<Map>\w+) (?<Players>\d+) (?<Max_Players>\d+)$";
		GenericApp app = Load();
		var joined = new List<string>();
		var chats = new List<string>();
		var left = new List<string>();
		app.UserJoins += (s, e) => joined.Add(e.User.Name);
		app.PlayerChats += (s, e) => chats.Add(e.User.Name + ": " + e.Message);
		app.LastUserLeaves += (s, e) => left.Add(e.User.Name);
		var info = new List<string>();
		app.ServerInfoPublished += (s, e) => info.Add(e.Info);

		StartAndWaitReady(app);
		Assert.True(ConsoleShows(app, "Started with -console +map island"));
		Assert.True(ConsoleShows(app, "Server ready"));

		Run("WriteLine", new Dictionary<string, object> { ["message"] = "hello" });
		WaitFor(() => ConsoleShows(app, "Unknown command: hello"), "the command's answer");

		// Every named group of the server info line is published, under its name with '_' as a space.
		Run("WriteLine", new Dictionary<string, object> { ["message"] = "info island 1 8" });
		WaitFor(() => info.Count == 1, "the server info");
		Assert.Equal("Map: island, Players: 1, Max Players: 8", info[0]);

		Run("WriteLine", new Dictionary<string, object> { ["message"] = "join alice" });
		WaitFor(() => joined.Count == 1, "the join");
		Assert.Equal("alice", Assert.Single(app.Users).Name);
		Assert.Equal("alice", joined[0]);

		Run("WriteLine", new Dictionary<string, object> { ["message"] = "chat hello all" });
		WaitFor(() => chats.Count == 1, "the chat");
		Assert.Equal("alice: hello all", chats[0]);
		Assert.Contains(app.ConsoleEntries, e => e.Type == "Chat" && e.Source == "alice" && e.Contents == "hello all");

		Run("WriteLine", new Dictionary<string, object> { ["message"] = "leave alice" });
		WaitFor(() => left.Count == 1, "the leave");
		Assert.Empty(app.Users);
		Assert.Equal("alice", left[0]);
	}

	// A platform block is kept when it names "All", and a block with '!' on every platform but the one it names.
	[Fact]
	public void TemplatesKeepBlocksForAllPlatformsAndNegatedBlocksOfOthers()
	{
		Assert.Equal("-log -nographics",
			settings.App.GetTemplatedValue("{{All:-log}} {{!Windows:-nographics}}{{!Linux:-windowed}}", SupportedOS.Linux));
	}

	[Fact]
	public void GameStopsOnItsExitCommandRestartsAndIsKilled()
	{
		GenericApp app = Load();
		StartAndWaitReady(app);

		Run("Stop");
		WaitFor(() => app.State == ApplicationState.Stopped, "the stop");
		Assert.True(ConsoleShows(app, "Saving the world"));
		Assert.Null(app.ApplicationProcess);

		StartAndWaitReady(app);
		int first = app.ApplicationProcess.Id;
		Run("Restart");
		WaitFor(() => app.State == ApplicationState.Ready && app.ApplicationProcess?.Id != first, "the restart");
		Assert.Equal(2, app.ConsoleEntries.Count(e => e.Contents == "Saving the world"));

		app.Kill();
		WaitFor(() => app.State == ApplicationState.Stopped, "the kill");
		Assert.Equal(2, app.ConsoleEntries.Count(e => e.Contents == "Saving the world"));
	}

	[Fact]
	public void UpdateRunsItsScriptStage()
	{
		string install = Path.Combine(instance, "install.sh");
		WriteScript(install, "#!/bin/sh\necho \"Installing into $1\"\necho 'game files' > \"$1/data.pak\"\n");
		settings.App.HasSuccessfullyUpdatedAtLeastOnce = false;
		settings.App.UpdateSources.Add(new GenericModuleConfig.UpdateSourceInfo
		{
			UpdateStageName = "Install",
			UpdateSource = GenericModuleConfig.UpdateSteps.Executable,
			UpdateSourceData = install,
			UpdateSourceArgs = "{{$FullBaseDir}}",
		});
		GenericApp app = Load();

		var update = Assert.IsType<RunningTask>(Run("Update"));

		Assert.Equal(TaskState.Completed, update.WaitForCompletionAsync(30000).GetAwaiter().GetResult());
		Assert.Equal("game files", File.ReadAllText(Path.Combine(game, "data.pak")).Trim());
		Assert.Contains(app.ConsoleEntries, e => e.Source == "install" && e.Contents == "Installing into " + game);
		Assert.True(settings.App.HasSuccessfullyUpdatedAtLeastOnce);
		WaitFor(() => app.State == ApplicationState.Stopped, "the state after the update");
	}

	[Fact]
	public void UpdateExtractsAPlainTarArchive()
	{
		// The stage takes the archive by its file name in the program's working folder.
		string archive = Path.GetFullPath("game-" + Guid.NewGuid().ToString("N") + ".tar");
		string content = Directory.CreateDirectory(Path.Combine(instance, "content")).FullName;
		File.WriteAllText(Path.Combine(content, "data.pak"), "game files");
		System.Formats.Tar.TarFile.CreateFromDirectory(content, archive, false);
		settings.App.UpdateSources.Add(new GenericModuleConfig.UpdateSourceInfo
		{
			UpdateStageName = "Extract",
			UpdateSource = GenericModuleConfig.UpdateSteps.ExtractArchive,
			UpdateSourceData = archive,
		});
		GenericApp app = Load();

		try
		{
			var update = Assert.IsType<RunningTask>(Run("Update"));
			Assert.Equal(TaskState.Completed, update.WaitForCompletionAsync(30000).GetAwaiter().GetResult());
		}
		finally
		{
			File.Delete(archive);
		}
		Assert.Equal("game files", File.ReadAllText(Path.Combine(game, "data.pak")));
		WaitFor(() => app.State == ApplicationState.Stopped, "the state after the update");
	}

	[Fact]
	public void UpdateRunsItsSteamCmdStageThroughTheSteamHelper()
	{
		// SteamCMD is steamcmd.sh in the root folder ($SteamCmdDir): here a script that writes what steamcmd writes.
		WriteScript(Path.Combine(game, "steamcmd.sh"), "#!/bin/sh\ncp steamscript.dat script.txt\n" +
			"echo ' Update state (0x61) downloading, progress: 50.00 (500 / 1000)'\necho \"Success! App '740' fully installed.\"\n");
		settings.App.UpdateSources.Add(new GenericModuleConfig.UpdateSourceInfo
		{
			UpdateStageName = "SteamCMD Download",
			UpdateSource = GenericModuleConfig.UpdateSteps.SteamCMD,
			UpdateSourceData = "740",
			UpdateSourceTarget = "{{$FullBaseDir}}",
		});
		GenericApp app = Load();

		var update = Assert.IsType<RunningTask>(Run("Update"));

		Assert.Equal(TaskState.Completed, update.WaitForCompletionAsync(30000).GetAwaiter().GetResult());
		string[] script = File.ReadAllLines(Path.Combine(game, "script.txt"));
		Assert.Equal($"force_install_dir \"{game}\"", script[0]);
		Assert.Contains("app_update 740 validate", script);
		WaitFor(() => app.State == ApplicationState.Stopped, "the state after the update");
	}

	[Fact]
	public void ConfigFilesAreImportedAndWrittenBackAfterAnUpdate()
	{
		File.WriteAllText(Path.Combine(game, "server.ini"), "[Server]\nMaxPlayers=10\nMotd=Hello\n");
		GenericApp app = Load();
		Assert.Equal("10", settings.App.AppSettings["MaxPlayers"]);

		string upload = Path.Combine(instance, "upload.json");
		File.WriteAllText(upload, "{\"MaxPlayers\": 24, \"Difficulty\": \"hard\"}");
		var result = (ConfigImportResult)host.CallWebMethod("ImportConfig", new Dictionary<string, object> { ["filename"] = upload });
		Assert.Equal(new[] { "MaxPlayers" }, result.Imported);
		Assert.Equal(new[] { "Difficulty" }, result.Unrecognised);
		Assert.Equal("24", settings.App.AppSettings["MaxPlayers"]);

		var update = Assert.IsType<RunningTask>(Run("Update"));
		Assert.Equal(TaskState.Completed, update.WaitForCompletionAsync(30000).GetAwaiter().GetResult());
		// The config files are written once the update's task has ended.
		WaitFor(() => File.ReadAllText(Path.Combine(game, "server.ini")) == "[Server]\nMaxPlayers=24\nMotd=Hello\n", "server.ini written");
	}

	[Fact]
	public void CrashedGameIsRestartedUntilTheRetryCountIsSpent()
	{
		// The game fails before it is ready (a ready line would reset the count of attempts).
		WriteScript(Path.Combine(game, "server.sh"), "#!/bin/sh\necho 'Loading world'\nexit 3\n");
		settings.Limits.AutoRetryCount = 2;
		GenericApp app = Load();

		Assert.True(((ActionResult)Run("Start")).Status);

		WaitFor(() => app.State == ApplicationState.Failed, "the failed state");
		Assert.Equal(2, app.ConsoleEntries.Count(e => e.Contents == "Loading world"));
		Assert.Contains(host.Log.Lines, l => l.Contains("Exit code 3"));
	}

	private static (int Id, int Type, string Body) ReadRconPacket(Stream stream)
	{
		var reader = new BinaryReader(stream);
		byte[] packet = reader.ReadBytes(reader.ReadInt32());
		return (BitConverter.ToInt32(packet, 0), BitConverter.ToInt32(packet, 4), Encoding.UTF8.GetString(packet, 8, packet.Length - 10));
	}

	private static void WriteRconPacket(Stream stream, int id, int type, string body)
	{
		byte[] text = Encoding.UTF8.GetBytes(body);
		var writer = new BinaryWriter(stream);
		writer.Write(10 + text.Length);
		writer.Write(id);
		writer.Write(type);
		writer.Write(text);
		writer.Write((short)0);
		writer.Flush();
	}

	[Fact]
	public void CommandsGoOverSourceRconAndTheGameIsReadyOnceItConnects()
	{
		var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		listener.Start();
		settings.App.AdminMethod = GenericModuleConfig.AdminMethods.SourceRCON;
		settings.App.ApplicationReadyMode = GenericModuleConfig.ReadyIndicator.RCONConnected;
		settings.App.RCONConnectDelaySeconds = 0;
		settings.App.RemoteAdminPassword = "secret";
		settings.App.Ports.Add(new PortRequirement { Ref = "RemoteAdminPort", Port = ((IPEndPoint)listener.LocalEndpoint).Port });
		// The game's remote console: it checks the password (AUTH 3, answered by AUTH_RESPONSE 2) and answers each
		// command (EXECCOMMAND 2) with a RESPONSE_VALUE (0).
		var received = new List<string>();
		_ = Task.Run(() =>
		{
			using TcpClient client = listener.AcceptTcpClient();
			NetworkStream stream = client.GetStream();
			while (true)
			{
				var (id, type, body) = ReadRconPacket(stream);
				lock (received)
					received.Add(type + ":" + body);
				if (type == 3)
				{
					WriteRconPacket(stream, id, 0, "");
					WriteRconPacket(stream, body == "secret" ? id : -1, 2, "");
				}
				else
					WriteRconPacket(stream, id, 0, "Players: 0\nMap: island\n");
			}
		});
		GenericApp app = Load();

		StartAndWaitReady(app);
		Run("WriteLine", new Dictionary<string, object> { ["message"] = "status" });

		WaitFor(() => ConsoleShows(app, "Map: island"), "the command's answer over RCON");
		lock (received)
			Assert.Equal(new[] { "3:secret", "2:status" }, received);
		listener.Stop();
	}

	private static int FreeUdpPort()
	{
		using var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
		return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
	}

	[Fact]
	public void EmptyGameSleepsAnswersAnA2SQueryAndWakesWhenAPlayerConnects()
	{
		int gamePort = FreeUdpPort(), queryPort = FreeUdpPort();
		settings.App.SupportsUniversalSleep = true;
		settings.Limits.SleepDelayMinutes = 1;
		settings.App.Ports.Add(new PortRequirement { Ref = "ApplicationPort1", Port = gamePort });
		settings.App.Ports.Add(new PortRequirement { Ref = "ApplicationPort2", Port = queryPort });
		// While the game runs, its query port answers as the game itself would (005's query server).
		var gameQuery = new SteamQueryServer(IPAddress.Loopback, queryPort)
		{
			Responsedata = new SteamQueryResponse { ServerName = "Test world", ServerMap = "island", GameName = "Test", SteamAppId = 240, NumberOfPlayers = 2, MaximuimPlayers = 8 },
		};
		Assert.True(gameQuery.InitAsync().GetAwaiter().GetResult());
		GenericApp app = Load();
		StartAndWaitReady(app);
		WaitFor(() => File.Exists(Path.Combine(instance, $"SleepReply_{queryPort}.bin")), "the captured A2S reply");
		gameQuery.Dispose();
		int awake = app.ApplicationProcess.Id;

		// Nobody is on the server: the host's next minute tick puts it to sleep.
		host.Tick();
		WaitFor(() => app.State == ApplicationState.Sleeping, "sleep");

		// The sleep listener binds the ports once the game has stopped.
		SteamQueryResponse info = null;
		WaitFor(() => (info = SteamQueryClient.GetServerInfo("127.0.0.1", queryPort, 1000).GetAwaiter().GetResult()) != null, "the sleeping server's answer");
		Assert.Equal("Test world", info.ServerName);
		Assert.Equal(0, info.NumberOfPlayers);
		Assert.Equal(ApplicationState.Sleeping, app.State);

		using (var player = new UdpClient())
			player.Send(new byte[] { 1, 2, 3, 4 }, 4, "127.0.0.1", gamePort);
		WaitFor(() => app.State == ApplicationState.Ready && app.ApplicationProcess?.Id != awake, "the wake");
	}
}
