using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using LocalFileBackupPlugin;
using ModuleShared;
using ModuleSharedHost;
using Xunit;

namespace Tests.Part021;

/// <summary>
/// The backup plug-in loaded by the host's stand-in over an instance folder, its web methods called by name as the
/// host's web API calls them.
/// </summary>
public sealed class BackupPluginTests : IDisposable
{
	private readonly string instance = Directory.CreateTempSubdirectory().FullName;
	private readonly string game;
	private readonly PluginHost host = new PluginHost();

	public BackupPluginTests()
	{
		game = Path.Combine(instance, "game");
		Directory.CreateDirectory(Path.Combine(game, "world"));
		File.WriteAllText(Path.Combine(game, "server.cfg"), "port=27015");
		File.WriteAllText(Path.Combine(game, "world", "level.dat"), "level one");
		File.WriteAllText(Path.Combine(game, "console.log"), "noise");
		File.WriteAllText(Path.Combine(instance, "backupExclusions.conf"), ".|*.log\n");
		host.Instance.InstanceDirectory = instance;
		host.Instance.InstanceName = "test";
		host.Application = new HostApplication { BaseDirectory = game };
		var settings = new Settings();
		settings.Storage.StorePath = Path.Combine(instance, "store");
		host.Config.Set(settings);
	}

	public void Dispose() => Directory.Delete(instance, true);

	private BackupManifest[] Backups() => ((IEnumerable<BackupManifest>)host.CallWebMethod("GetBackups")).ToArray();

	private void TakeBackup(string title)
	{
		var task = Assert.IsType<RunningTask>(host.CallWebMethod("TakeBackup", new Dictionary<string, object> { ["Title"] = title, ["Description"] = "", ["Sticky"] = false }));
		Assert.True(task.WaitForCompletionAsync(30000).GetAwaiter().GetResult() == TaskState.Completed, task.EndReason);
	}

	[Fact]
	public void BackupIsTakenListedRestoredAndDeleted()
	{
		host.LoadAsync<PluginMain>().GetAwaiter().GetResult();
		Assert.Equal(Path.Combine(instance, "store"), host.Directories.Directories["LocalBackups"].FullName);

		TakeBackup("first");
		BackupManifest backup = Assert.Single(Backups());
		Assert.Equal("first", backup.Name);
		string archive = Path.Combine(instance, "store", backup.Filename);
		using (var zip = ZipFile.OpenRead(archive))
			Assert.Equal(new[] { "server.cfg", "world/level.dat" }, zip.Entries.Select(e => e.FullName).Where(n => !n.EndsWith(".ampjson")).OrderBy(n => n));

		File.WriteAllText(Path.Combine(game, "world", "level.dat"), "changed");
		File.Delete(Path.Combine(game, "server.cfg"));
		var restore = Assert.IsType<RunningTask>(host.CallWebMethod("RestoreBackup", new Dictionary<string, object> { ["BackupId"] = backup.Id }));
		Assert.Equal(TaskState.Completed, restore.WaitForCompletionAsync(30000).GetAwaiter().GetResult());
		Assert.Equal("level one", File.ReadAllText(Path.Combine(game, "world", "level.dat")));
		Assert.Equal("port=27015", File.ReadAllText(Path.Combine(game, "server.cfg")));

		Assert.False(((ActionResult)host.CallWebMethod("RestoreBackup", new Dictionary<string, object> { ["BackupId"] = Guid.NewGuid() })).Status);
		Assert.True(((ActionResult)host.CallWebMethod("DeleteLocalBackup", new Dictionary<string, object> { ["BackupId"] = backup.Id })).Status);
		Assert.False(File.Exists(archive));
		Assert.DoesNotContain(Backups(), b => b.StoredLocally);
	}

	[Fact]
	public void CountLimitReplacesTheOldestBackupThatIsNotSticky()
	{
		var settings = host.Config.Load<Settings>();
		settings.Limits.MaxBackupCount = 2;
		settings.Limits.ReplacePolicy = Settings.BackupReplacePolicy.ReplaceOldest;
		host.LoadAsync<PluginMain>().GetAwaiter().GetResult();

		TakeBackup("one");
		Guid first = Backups().Single().Id;
		Assert.True(((ActionResult)host.CallWebMethod("SetBackupSticky", new Dictionary<string, object> { ["BackupId"] = first, ["Sticky"] = true })).Status);
		TakeBackup("two");
		TakeBackup("three");

		Assert.Equal(new[] { "one", "three" }, Backups().Where(b => b.StoredLocally).Select(b => b.Name).OrderBy(n => n));
	}

	[Fact]
	public void ScheduledBackupRunsThroughTheTaskAndRaisesItsEvents()
	{
		var plugin = host.LoadAsync<PluginMain>().GetAwaiter().GetResult();
		var done = new System.Threading.ManualResetEventSlim();
		BackupActionCompleteEventArgs scheduled = null;
		plugin.ScheduledBackupComplete += (sender, e) => { scheduled = e; done.Set(); };

		var task = Assert.IsType<RunningTask>(host.RunScheduledTask("TakeBackup", new TriggerInfo { Description = "nightly" }));

		Assert.Equal(TaskState.Completed, task.WaitForCompletionAsync(30000).GetAwaiter().GetResult());
		Assert.True(done.Wait(10000));
		Assert.True(scheduled.WasCreatedAutomatically);
		Assert.Equal("nightly", Backups().Single().Description);
	}
}
