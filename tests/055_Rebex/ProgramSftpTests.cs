using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using DorviFen;
using Rebex.Net;
using Rebex.SftpServer;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.ConsoleApp;
using Xunit;
using ServerConfiguration = bovsh.ServerConfiguration;
using SftpBindingSection = bovsh.SftpBindingSection;

namespace Tests.Part055;

/// <summary>
/// The SFTP client against the SFTP server program (002): its user verbs add the user, and its server is started as
/// tests/002_DorviFen start it, as the run verb does behind the licence check (ServerHost.StartPluginsAsync over
/// the container), on a free 127.0.0.1 port. In the collection of tests/002_DorviFen's StartTests, which share the
/// program's data folder (users' database, host keys) one at a time.
/// </summary>
[Collection("Console")]
public class ProgramSftpTests
{
	// The program's "data" folder beside it, as tests/002_DorviFen make it before AppPaths settles its folder.
	static ProgramSftpTests() => Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "data"));

	private static IDisposable Run(params string[] args)
	{
		Assert.True(VerbParser.TryGetOptions(VerbParser.Parse(ConsoleAppVerbHandler.SupportedVerbTypes, args), "dorvifen", out var options));
		var appSettings = new settings();
		appSettings.ApplyOptions(options);
		using var container = ContainerSetup.CreateContainer(appSettings);
		return new ConsoleAppVerbHandler(container.Kernel).HandleVerb(options);
	}

	[Fact]
	public void LogsOnWithPasswordAndKeyAndTransfersAFile()
	{
		string name = "r" + Guid.NewGuid().ToString("N").Substring(0, 12);
		string root = Directory.CreateTempSubdirectory().FullName;
		var key = SshPrivateKey.Generate(SshHostKeyAlgorithm.ED25519);
		Assert.Null(Run("user", "add", "--password", "secret", "--root", root, name));
		try
		{
			Assert.Null(Run("user", "key", "add", "--user", name, "--key", key.KeyAlgorithmName + " " + Convert.ToBase64String(key.GetBytes()) + " " + name));
			Assert.Null(Run("user", "update", "--key-auth", "Enabled", name));

			var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			using var container = ContainerSetup.CreateContainer(new settings());
			container.Resolve<ServerConfiguration>().SftpBindings = new[] { new SftpBindingSection(new IPEndPoint(IPAddress.Loopback, port), true, false, false) };
			using var server = ServerHost.StartPluginsAsync(container.Kernel).GetAwaiter().GetResult();

			var hostKeys = new[] { PathUtils.PrimaryHostKeyFile, PathUtils.SecondaryHostKeyFile }.Select(path => new SshPrivateKey(path).Fingerprint.ToString());
			using (var sftp = new Rebex.Net.Sftp())
			{
				string seen = null;
				sftp.FingerprintCheck += (sender, e) =>
				{
					seen = e.Fingerprint.ToString();
					e.Accept = true;
				};
				sftp.Timeout = 20000;
				sftp.Connect("127.0.0.1", port);
				Assert.Contains(seen, hostKeys);
				sftp.Login(name, "secret");

				byte[] data = Encoding.ASCII.GetBytes(string.Join("\n", Enumerable.Range(1, 20000)));
				Assert.Equal(data.Length, sftp.PutFile(new MemoryStream(data), "/up.txt"));
				Assert.Equal(data, File.ReadAllBytes(Path.Combine(root, "up.txt")));
				Assert.Contains("up.txt", sftp.GetList("/").Cast<SftpItem>().Select(i => i.Name));
				var back = new MemoryStream();
				Assert.Equal(data.Length, sftp.GetFile("/up.txt", back));
				Assert.Equal(data, back.ToArray());
				sftp.Disconnect();
				Assert.Equal(SftpState.Disconnected, sftp.State);
			}

			using (var sftp = new Rebex.Net.Sftp())
			{
				sftp.Timeout = 20000;
				sftp.Connect("127.0.0.1", port);
				sftp.Login(name, key);
				Assert.Contains("up.txt", sftp.GetNameList("/"));
			}
		}
		finally
		{
			Run("user", "delete", name);
			Directory.Delete(root, true);
		}
	}
}
