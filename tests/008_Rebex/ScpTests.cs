using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Rebex.Net;
using Rebex.Net.Servers.Core;
using Xunit;

namespace Tests.Part008;

// The SCP client (Scp over 057's SSH client session) against the project's own server (028's Server with its SCP
// module on 127.0.0.1).
public class ScpTests : IDisposable
{
	private readonly string root = Directory.CreateTempSubdirectory("scp-server-").FullName;
	private readonly string local = Directory.CreateTempSubdirectory("scp-local-").FullName;
	private readonly Server server = new Server();
	private readonly Scp scp = new Scp();

	private readonly int port;

	public ScpTests()
	{
		var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		listener.Start();
		port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		server.Keys.Add(SshPrivateKey.Generate(SshHostKeyAlgorithm.RSA, 2048));
		server.Users["alice"] = new ServerUser("alice", "secret", root);
		server.Bind(new IPEndPoint(IPAddress.Loopback, port), new ScpModule());
		server.Start();
		scp.Connect("127.0.0.1", port);
		scp.Login("alice", "secret");
	}

	public void Dispose()
	{
		scp.Dispose();
		server.Stop();
		Directory.Delete(root, true);
		Directory.Delete(local, true);
	}

	[Fact]
	public void UploadsAndDownloadsAFile()
	{
		byte[] data = new byte[100000];
		new Random(1).NextBytes(data);
		Assert.Equal(data.Length, scp.PutFile(new MemoryStream(data), "/data.bin"));
		Assert.Equal(data, File.ReadAllBytes(Path.Combine(root, "data.bin")));

		var output = new MemoryStream();
		Assert.Equal(data.Length, scp.GetFile("/data.bin", output));
		Assert.Equal(data, output.ToArray());
	}

	[Fact]
	public void UploadsAndDownloadsAFolderTree()
	{
		string tree = Directory.CreateDirectory(Path.Combine(local, "tree")).FullName;
		File.WriteAllText(Path.Combine(tree, "a.txt"), "first");
		Directory.CreateDirectory(Path.Combine(tree, "sub", "deeper"));
		File.WriteAllText(Path.Combine(tree, "sub", "b.txt"), "second");
		File.WriteAllText(Path.Combine(tree, "sub", "deeper", "c.txt"), "third");
		scp.CreateDirectory("/up");

		scp.Upload(tree, "/up");
		Assert.Equal("first", File.ReadAllText(Path.Combine(root, "up", "a.txt")));
		Assert.Equal("third", File.ReadAllText(Path.Combine(root, "up", "sub", "deeper", "c.txt")));

		string back = Path.Combine(local, "back");
		scp.Download("/up", back);
		Assert.Equal("first", File.ReadAllText(Path.Combine(back, "a.txt")));
		Assert.Equal("second", File.ReadAllText(Path.Combine(back, "sub", "b.txt")));
		Assert.Equal("third", File.ReadAllText(Path.Combine(back, "sub", "deeper", "c.txt")));
	}

	// the root has no name to send: the tree's contents go to it directly
	[Fact]
	public void AFolderTreeIsUploadedIntoTheRoot()
	{
		string tree = Directory.CreateDirectory(Path.Combine(local, "tree", "sub")).Parent.FullName;
		File.WriteAllText(Path.Combine(tree, "a.txt"), "first");
		File.WriteAllText(Path.Combine(tree, "sub", "b.txt"), "second");

		scp.Upload(tree, "/");
		Assert.Equal("first", File.ReadAllText(Path.Combine(root, "a.txt")));
		Assert.Equal("second", File.ReadAllText(Path.Combine(root, "sub", "b.txt")));
	}

	[Fact]
	public void AMissingRemoteFileIsRefusedWithTheServersError()
	{
		var ex = Assert.Throws<ScpException>(() => scp.GetFile("/missing.txt", new MemoryStream()));
		Assert.Equal(ScpExceptionStatus.ProtocolError, ex.Status);
		Assert.Contains("missing.txt", ex.Message);
	}

	[Fact]
	public void AWrongPasswordIsRefusedAndNothingRunsBeforeTheLogin()
	{
		using var other = new Scp();
		other.Connect("127.0.0.1", port);
		Assert.Throws<ScpException>(() => other.Login("alice", "wrong"));
		Assert.Throws<InvalidOperationException>(() => other.GetFile("/data.bin", new MemoryStream()));
	}
}
