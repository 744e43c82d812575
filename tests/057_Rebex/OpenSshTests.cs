using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Rebex.Net;
using Xunit;

namespace Tests.Part057;

// The SSH client session against Debian's OpenSSH server: sshd on a free 127.0.0.1 port, with its own config,
// host key and authorized_keys in a temp folder (installed by .ci/run: openssh-server).
public class OpenSshTests : IDisposable
{
	internal readonly string Dir = Directory.CreateTempSubdirectory("sshd-").FullName;
	internal readonly int Port;
	private readonly Process sshd;

	public OpenSshTests()
	{
		var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		listener.Start();
		Port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		Run("ssh-keygen", "-q", "-t", "ed25519", "-N", "", "-f", Path.Combine(Dir, "host_ed25519"));
		File.WriteAllText(Path.Combine(Dir, "authorized_keys"), "");
		File.WriteAllText(Path.Combine(Dir, "sshd_config"),
			"Port " + Port + "\nListenAddress 127.0.0.1\nHostKey " + Path.Combine(Dir, "host_ed25519") +
			"\nPidFile " + Path.Combine(Dir, "sshd.pid") + "\nAuthorizedKeysFile " + Path.Combine(Dir, "authorized_keys") +
			"\nStrictModes no\nUsePAM no\nPasswordAuthentication yes\nKbdInteractiveAuthentication no\nPermitRootLogin prohibit-password" +
			"\nSubsystem sftp internal-sftp\n");
		if (Environment.UserName == "root")
			Directory.CreateDirectory("/run/sshd"); // sshd's privilege separation folder, as its service start makes it
		var start = new ProcessStartInfo("/usr/sbin/sshd");
		foreach (string argument in new[] { "-D", "-e", "-f", Path.Combine(Dir, "sshd_config") })
			start.ArgumentList.Add(argument);
		sshd = Process.Start(start);
		for (int i = 0; i < 100; i++)
		{
			try
			{
				using var client = new TcpClient("127.0.0.1", Port);
				return;
			}
			catch (SocketException)
			{
				Assert.False(sshd.HasExited, "sshd did not start");
				Thread.Sleep(100);
			}
		}
	}

	public void Dispose()
	{
		sshd.Kill(true);
		sshd.WaitForExit(10000);
		Directory.Delete(Dir, true);
	}

	internal static void Run(string program, params string[] arguments)
	{
		var start = new ProcessStartInfo(program) { RedirectStandardOutput = true, RedirectStandardError = true };
		foreach (string argument in arguments)
			start.ArgumentList.Add(argument);
		using var process = Process.Start(start);
		string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
		process.WaitForExit();
		Assert.True(process.ExitCode == 0, program + ": " + output);
	}

	// A key generated here and added to the server's authorized_keys.
	internal SshPrivateKey AuthorizedKey()
	{
		var key = SshPrivateKey.Generate(SshHostKeyAlgorithm.ED25519);
		File.WriteAllText(Path.Combine(Dir, "authorized_keys"), key.KeyAlgorithmName + " " + Convert.ToBase64String(key.GetBytes()) + "\n");
		return key;
	}

	[Fact]
	public void ConnectsChecksTheFingerprintAndLogsInWithAKey()
	{
		using var session = new SshSession();
		session.Connect("127.0.0.1", Port);
		var hostKey = SshPublicKey.LoadAuthorizedKeys(Path.Combine(Dir, "host_ed25519.pub"))[0];
		Assert.Equal(hostKey.Fingerprint.ToString(), session.Fingerprint.ToString());
		Assert.Contains("OpenSSH", session.ServerIdentification);

		session.Authenticate(Environment.UserName, AuthorizedKey());
		var channel = session.OpenSession();
		channel.RequestSubsystem("sftp");
		Assert.Equal(2, SshSessionTests.SftpVersion(channel)[4]);
		session.Disconnect();
	}

	[Fact]
	public void WrongPasswordAndUnknownKeyAreRefused()
	{
		using (var session = new SshSession())
		{
			session.Connect("127.0.0.1", Port);
			// The server offers public key and password; the client has no key, so the failure is the rejected password.
			var error = Assert.Throws<SshException>(() => session.Authenticate(Environment.UserName, "wrong"));
			Assert.Contains("invalid credentials", error.Message);
		}
		using (var session = new SshSession())
		{
			session.Connect("127.0.0.1", Port);
			Assert.Throws<SshException>(() => session.Authenticate(Environment.UserName, SshPrivateKey.Generate(SshHostKeyAlgorithm.ED25519)));
		}
	}
	// 3 MB each way: more than the channel windows, so both sides must wait for window adjustments.
	[Fact]
	public void ExecChannelStreamsBeyondTheWindowBothWays()
	{
		using var session = new SshSession();
		session.Connect("127.0.0.1", Port);
		session.Authenticate(Environment.UserName, AuthorizedKey());
		var channel = session.OpenSession();
		channel.RequestExec("wc -c; head -c 3000000 /dev/zero");
		byte[] data = new byte[3000000];
		channel.Send(data, 0, data.Length);
		channel.SendEof();
		var output = new MemoryStream();
		byte[] buffer = new byte[65536];
		int n;
		while ((n = channel.Receive(buffer, 0, buffer.Length)) > 0)
			output.Write(buffer, 0, n);
		string text = System.Text.Encoding.ASCII.GetString(output.ToArray(), 0, 8);
		Assert.Equal("3000000\n", text);
		Assert.Equal(8 + 3000000, output.Length);
	}
}
