using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Rebex.Net;
using Rebex.Net.Servers.Core;
using Xunit;

namespace Tests.Part055;

// The SFTP client (055's Rebex.Net.Sftp over 057's SshSession) against the project's own server: 028's Server with
// its SFTP module on 127.0.0.1, serving a temp folder.
public class SftpTests : IDisposable
{
	private readonly string root = Directory.CreateTempSubdirectory("sftp-server-").FullName;
	private readonly string local = Directory.CreateTempSubdirectory("sftp-client-").FullName;
	private readonly SshPrivateKey hostKey = SshPrivateKey.Generate(SshHostKeyAlgorithm.RSA, 2048);
	private readonly Server server = new Server();
	private readonly int port;

	public SftpTests()
	{
		var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		listener.Start();
		port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		server.Keys.Add(hostKey);
		server.Users["alice"] = new ServerUser("alice", "secret", root);
		server.Bind(new IPEndPoint(IPAddress.Loopback, port), new SftpModule());
		server.Start();
	}

	public void Dispose()
	{
		server.Stop();
		Directory.Delete(root, true);
		Directory.Delete(local, true);
	}

	private Rebex.Net.Sftp LoggedIn()
	{
		var sftp = new Rebex.Net.Sftp();
		sftp.Timeout = 20000;
		sftp.Connect("127.0.0.1", port);
		sftp.Login("alice", "secret");
		return sftp;
	}

	[Fact]
	public void ConnectsChecksTheFingerprintAndLogsIn()
	{
		using var sftp = new Rebex.Net.Sftp();
		string seen = null;
		sftp.FingerprintCheck += (sender, e) =>
		{
			seen = e.Fingerprint.ToString();
			e.Accept = true;
		};
		sftp.Connect("127.0.0.1", port);
		Assert.Equal(hostKey.Fingerprint.ToString(), seen);
		sftp.Login("alice", "secret");
		Assert.Equal(SftpState.Ready, sftp.State);
		Assert.Equal("/", sftp.GetCurrentDirectory());
		sftp.Disconnect();
		Assert.Equal(SftpState.Disconnected, sftp.State);
	}

	[Fact]
	public void ARefusedFingerprintEndsTheConnection()
	{
		using var sftp = new Rebex.Net.Sftp();
		sftp.FingerprintCheck += (sender, e) => e.Accept = false;
		Assert.Throws<SftpException>(() => sftp.Connect("127.0.0.1", port));
	}

	[Fact]
	public void AWrongPasswordIsRefused()
	{
		using var sftp = new Rebex.Net.Sftp();
		sftp.Timeout = 20000;
		sftp.Connect("127.0.0.1", port);
		Assert.Throws<SftpException>(() => sftp.Login("alice", "wrong"));
	}

	[Fact]
	public void UploadsListsAndDownloadsAFile()
	{
		using var sftp = LoggedIn();
		byte[] data = Encoding.ASCII.GetBytes(string.Join("\n", Enumerable.Range(1, 20000)));
		File.WriteAllBytes(Path.Combine(local, "up.txt"), data);

		Assert.Equal(data.Length, sftp.PutFile(Path.Combine(local, "up.txt"), "/a.txt"));
		Assert.Equal(data, File.ReadAllBytes(Path.Combine(root, "a.txt")));

		SftpItemCollection list = sftp.GetList("/");
		SftpItem item = list.Cast<SftpItem>().Single(i => i.Name == "a.txt");
		Assert.True(item.IsFile);
		Assert.Equal(data.Length, item.Size);
		Assert.Contains("a.txt", sftp.GetNameList("/"));

		Assert.Equal(data.Length, sftp.GetFile("/a.txt", Path.Combine(local, "down.txt")));
		Assert.Equal(data, File.ReadAllBytes(Path.Combine(local, "down.txt")));
	}

	[Fact]
	public void RenamesDeletesAndMakesAndRemovesFolders()
	{
		using var sftp = LoggedIn();
		File.WriteAllText(Path.Combine(root, "old.txt"), "x");

		sftp.Rename("/old.txt", "/new.txt");
		Assert.False(File.Exists(Path.Combine(root, "old.txt")));
		Assert.True(sftp.FileExists("/new.txt"));
		Assert.False(sftp.FileExists("/old.txt"));

		sftp.DeleteFile("/new.txt");
		Assert.False(File.Exists(Path.Combine(root, "new.txt")));
		Assert.Throws<SftpException>(() => sftp.DeleteFile("/new.txt"));

		sftp.CreateDirectory("/d");
		Assert.True(Directory.Exists(Path.Combine(root, "d")));
		Assert.True(sftp.DirectoryExists("/d"));
		sftp.ChangeDirectory("/d");
		Assert.Equal("/d", sftp.GetCurrentDirectory());
		sftp.ChangeDirectory("/");
		sftp.RemoveDirectory("/d");
		Assert.False(Directory.Exists(Path.Combine(root, "d")));
	}

	[Fact]
	public void GetsAndSetsAttributesAndTimes()
	{
		using var sftp = LoggedIn();
		File.WriteAllText(Path.Combine(root, "t.txt"), "12345");
		var when = new DateTime(2020, 5, 17, 10, 20, 30, DateTimeKind.Local);

		sftp.SetFileDateTime("/t.txt", when);
		Assert.Equal(when, File.GetLastWriteTime(Path.Combine(root, "t.txt")));
		Assert.Equal(when, sftp.GetFileDateTime("/t.txt"));
		Assert.Equal(5, sftp.GetFileLength("/t.txt"));

		var attributes = new SftpAttributes();
		attributes.Modified = when.AddDays(-1);
		sftp.SetAttributes("/t.txt", attributes);
		SftpItem item = sftp.GetInfo("/t.txt");
		Assert.Equal(when.AddDays(-1), item.Modified);
		Assert.Equal(5, item.Size);
		Assert.True(item.IsFile);
	}

	[Fact]
	public void ReadsAndWritesThroughAStream()
	{
		using var sftp = LoggedIn();
		using (Stream s = sftp.GetStream("/s.txt", FileMode.Create, FileAccess.Write))
			s.Write(Encoding.ASCII.GetBytes("hello stream"));
		Assert.Equal("hello stream", File.ReadAllText(Path.Combine(root, "s.txt")));

		using (Stream s = sftp.GetStream("/s.txt", FileMode.Open, FileAccess.Read))
		{
			s.Seek(6, SeekOrigin.Begin);
			Assert.Equal("stream", new StreamReader(s).ReadToEnd());
		}
	}

	[Fact]
	public void UploadsAndDownloadsAFolderTree()
	{
		using var sftp = LoggedIn();
		string tree = Path.Combine(local, "tree");
		Directory.CreateDirectory(Path.Combine(tree, "sub"));
		File.WriteAllText(Path.Combine(tree, "a.txt"), "a");
		File.WriteAllText(Path.Combine(tree, "sub", "b.txt"), "b");

		sftp.PutFiles(tree, "/", SftpBatchTransferOptions.Recursive);
		Assert.Equal("b", File.ReadAllText(Path.Combine(root, "tree", "sub", "b.txt")));
		Assert.Equal("a", File.ReadAllText(Path.Combine(root, "tree", "a.txt")));

		string back = Path.Combine(local, "back");
		Directory.CreateDirectory(back);
		sftp.GetFiles("/tree", back, SftpBatchTransferOptions.Recursive);
		Assert.Equal("b", File.ReadAllText(Path.Combine(back, "tree", "sub", "b.txt")));
		Assert.Equal("a", File.ReadAllText(Path.Combine(back, "tree", "a.txt")));
	}
}
