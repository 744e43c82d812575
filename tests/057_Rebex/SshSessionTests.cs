using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Rebex.Net;
using Rebex.Net.Servers.Core;
using Xunit;

namespace Tests.Part057;

// The SSH client session against the project's own server (028's Server with its SFTP module on 127.0.0.1).
public class SshSessionTests : IDisposable
{
	private readonly string root = Directory.CreateTempSubdirectory("ssh-client-").FullName;
	private readonly SshPrivateKey hostKey = SshPrivateKey.Generate(SshHostKeyAlgorithm.RSA, 2048);
	private readonly Server server = new Server();
	private readonly int port;

	public SshSessionTests()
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
	}

	internal static byte[] SftpVersion(SshChannel channel)
	{
		// SSH_FXP_INIT, version 3; the server answers SSH_FXP_VERSION
		channel.Send(new byte[] { 0, 0, 0, 5, 1, 0, 0, 0, 3 }, 0, 9);
		byte[] reply = new byte[9];
		int read = 0;
		while (read < reply.Length)
		{
			int n = channel.Receive(reply, read, reply.Length - read);
			Assert.True(n > 0, "channel closed");
			read += n;
		}
		return reply;
	}

	[Fact]
	public void ConnectsChecksTheFingerprintLogsInAndStartsSftp()
	{
		using var session = new SshSession();
		session.Connect("127.0.0.1", port);
		Assert.Equal(hostKey.Fingerprint.ToString(), session.Fingerprint.ToString());
		Assert.Contains("RebexSSH", session.ServerIdentification);

		session.Authenticate("alice", "secret");
		Assert.True(session.IsAuthenticated);
		var channel = session.OpenSession();
		channel.RequestSubsystem("sftp");
		byte[] reply = SftpVersion(channel);
		Assert.Equal(2, reply[4]);

		session.Disconnect();
		Assert.False(session.IsConnected);
	}
}
