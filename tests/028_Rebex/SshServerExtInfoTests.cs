using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Rebex.Net;
using Rebex.Net.Servers.Core;
using Xunit;

namespace Tests.Part028;

// The server's ext-info: it offers ext-info-s and, after its first NEWKEYS, sends SSH_MSG_EXT_INFO with server-sig-algs,
// so that OpenSSH signs RSA user keys with rsa-sha2-256/512 (without it: "no mutual signature algorithm").
public class SshServerExtInfoTests
{
	[Fact]
	public void ClientReceivesTheServerSignatureAlgorithms()
	{
		var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		string root = Directory.CreateTempSubdirectory("ssh-server-").FullName;
		var server = new Server();
		server.Keys.Add(SshPrivateKey.Generate(SshHostKeyAlgorithm.RSA, 2048));
		server.Users["alice"] = new ServerUser("alice", "secret", root);
		server.Bind(new IPEndPoint(IPAddress.Loopback, port), new SftpModule());
		server.Start();
		try
		{
			// BatchMode turns the password prompt off: the client stops at authentication, after the ext-info.
			var start = new ProcessStartInfo("ssh") { RedirectStandardError = true, RedirectStandardInput = true };
			foreach (string argument in new[] { "-vvv", "-o", "BatchMode=yes", "-o", "StrictHostKeyChecking=no", "-o", "UserKnownHostsFile=/dev/null",
				"-o", "PreferredAuthentications=password", "-p", port.ToString(), "alice@127.0.0.1", "true" })
				start.ArgumentList.Add(argument);
			using var ssh = Process.Start(start);
			ssh.StandardInput.Close();
			string error = ssh.StandardError.ReadToEnd();
			Assert.True(ssh.WaitForExit(60000));

			Assert.Contains("server-sig-algs=<rsa-sha2-256,rsa-sha2-512,", error);
		}
		finally
		{
			server.Stop();
			Directory.Delete(root, true);
		}
	}
}
