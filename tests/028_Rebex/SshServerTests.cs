using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Rebex.Net;
using Rebex.Net.Servers.Core;
using Xunit;

namespace Tests.Part028;

// The SSH server (Server with its SFTP module on 127.0.0.1) and OpenSSH's sftp, logging in with a password.
public class SshServerTests
{
	private static int FreePort()
	{
		var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	// Runs sftp in batch mode; the password is given by an SSH_ASKPASS script, as sftp reads no password from its input.
	private static (int ExitCode, string Output) Sftp(int port, string password, string dir, string commands, params string[] options)
	{
		string askPass = Path.Combine(dir, "askpass.sh");
		File.WriteAllText(askPass, "#!/bin/sh\necho '" + password + "'\n");
		File.SetUnixFileMode(askPass, UnixFileMode.UserRead | UnixFileMode.UserExecute);
		string batch = Path.Combine(dir, "batch.txt");
		File.WriteAllText(batch, commands);

		var start = new ProcessStartInfo("sftp") { RedirectStandardOutput = true, RedirectStandardError = true, RedirectStandardInput = true };
		// BatchMode=no comes before -b, which would turn it on (ssh keeps an option's first value).
		foreach (string argument in new[] { "-o", "BatchMode=no", "-b", batch, "-P", port.ToString(), "-o", "StrictHostKeyChecking=no",
			"-o", "UserKnownHostsFile=/dev/null", "-o", "PreferredAuthentications=password", "-o", "NumberOfPasswordPrompts=1", "alice@127.0.0.1" })
			start.ArgumentList.Add(argument);
		foreach (string option in options)
		{
			start.ArgumentList.Insert(0, option);
			start.ArgumentList.Insert(0, "-o");
		}
		start.Environment["SSH_ASKPASS"] = askPass;
		start.Environment["SSH_ASKPASS_REQUIRE"] = "force";
		start.Environment["DISPLAY"] = ":0";
		using var sftp = Process.Start(start);
		sftp.StandardInput.Close();
		var output = sftp.StandardOutput.ReadToEndAsync();
		var error = sftp.StandardError.ReadToEndAsync();
		if (!sftp.WaitForExit(60000))
		{
			sftp.Kill(true);
			Assert.Fail("sftp did not finish");
		}
		sftp.WaitForExit();
		return (sftp.ExitCode, output.Result + error.Result);
	}

	private static string Run(string program, params string[] arguments)
	{
		var start = new ProcessStartInfo(program) { RedirectStandardOutput = true, RedirectStandardError = true };
		foreach (string argument in arguments)
			start.ArgumentList.Add(argument);
		using var process = Process.Start(start);
		var error = process.StandardError.ReadToEndAsync();
		string output = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		Assert.True(process.ExitCode == 0, program + ": " + output + error.Result);
		return output;
	}

	private static Server StartServer(int port, string root, SshPrivateKey hostKey = null)
	{
		var server = new Server();
		server.Keys.Add(hostKey ?? SshPrivateKey.Generate(SshHostKeyAlgorithm.RSA, 2048));
		server.Users["alice"] = new ServerUser("alice", "secret", root);
		server.Bind(new IPEndPoint(IPAddress.Loopback, port), new SftpModule());
		server.Start();
		return server;
	}

	[Fact]
	public void SftpClientLogsInWithPasswordAndUploadsAndListsAFile()
	{
		string dir = Directory.CreateTempSubdirectory("ssh-server-").FullName;
		string root = Directory.CreateDirectory(Path.Combine(dir, "root")).FullName;
		File.WriteAllText(Path.Combine(dir, "upload.txt"), "uploaded over sftp");
		int port = FreePort();
		var server = StartServer(port, root);
		try
		{
			var (exitCode, output) = Sftp(port, "secret", dir, "put " + Path.Combine(dir, "upload.txt") + "\nls\n");

			Assert.True(exitCode == 0, output);
			Assert.Equal("uploaded over sftp", File.ReadAllText(Path.Combine(root, "upload.txt")));
			Assert.Contains("upload.txt", output.Substring(output.IndexOf("sftp> ls")));
		}
		finally
		{
			server.Stop();
			Directory.Delete(dir, true);
		}
	}

	[Fact]
	public void WrongPasswordIsRefused()
	{
		string dir = Directory.CreateTempSubdirectory("ssh-server-").FullName;
		string root = Directory.CreateDirectory(Path.Combine(dir, "root")).FullName;
		int port = FreePort();
		var server = StartServer(port, root);
		try
		{
			var (exitCode, output) = Sftp(port, "wrong", dir, "ls\n");

			Assert.NotEqual(0, exitCode);
			Assert.Contains("Permission denied", output);
		}
		finally
		{
			server.Stop();
			Directory.Delete(dir, true);
		}
	}

	// A host key that OpenSSH's ssh-keygen wrote (PEM) is loaded, offered and signs the key exchange: ssh-keyscan
	// checks the signature and prints the key.
	[Fact]
	public void HostKeyLoadedFromAnSshKeygenFileIsTheOneTheClientSees()
	{
		string dir = Directory.CreateTempSubdirectory("ssh-server-").FullName;
		string keyFile = Path.Combine(dir, "host");
		Run("ssh-keygen", "-q", "-t", "ecdsa", "-b", "384", "-m", "PEM", "-N", "", "-f", keyFile);
		string publicKey = File.ReadAllText(keyFile + ".pub").Split(' ')[1];
		int port = FreePort();
		var server = StartServer(port, dir, new SshPrivateKey(keyFile));
		try
		{
			string scanned = Run("ssh-keyscan", "-t", "ecdsa", "-p", port.ToString(), "127.0.0.1");

			Assert.Contains("ecdsa-sha2-nistp384 " + publicKey, scanned);
		}
		finally
		{
			server.Stop();
			Directory.Delete(dir, true);
		}
	}

	// The client asks for new keys every 256 KB while the server streams a 16 MB file to it: no packet of the
	// sending thread may go out between NEWKEYS and the switch to the new keys.
	[Fact]
	public void DownloadAcrossRepeatedKeyExchangesArrivesWhole()
	{
		string dir = Directory.CreateTempSubdirectory("ssh-server-").FullName;
		string root = Directory.CreateDirectory(Path.Combine(dir, "root")).FullName;
		byte[] data = new byte[16000000];
		new System.Random(1).NextBytes(data);
		File.WriteAllBytes(Path.Combine(root, "big.bin"), data);
		int port = FreePort();
		var server = StartServer(port, root);
		try
		{
			var (exitCode, output) = Sftp(port, "secret", dir, "get big.bin " + Path.Combine(dir, "big.bin") + "\n", "RekeyLimit=256K");

			Assert.True(exitCode == 0, output);
			Assert.Equal(data, File.ReadAllBytes(Path.Combine(dir, "big.bin")));
		}
		finally
		{
			server.Stop();
			Directory.Delete(dir, true);
		}
	}

	// With SHA-1 key exchange, the 64-byte hmac-sha2-512 key takes four hash rounds (RFC 4253 7.2), so each later round
	// hashes all earlier key material.
	[Fact]
	public void KeyLongerThanTwoDigestsMatchesTheClients()
	{
		string dir = Directory.CreateTempSubdirectory("ssh-server-").FullName;
		string root = Directory.CreateDirectory(Path.Combine(dir, "root")).FullName;
		File.WriteAllText(Path.Combine(root, "seen.txt"), "x");
		int port = FreePort();
		var server = StartServer(port, root);
		try
		{
			var (exitCode, output) = Sftp(port, "secret", dir, "ls\n", "KexAlgorithms=diffie-hellman-group14-sha1", "MACs=hmac-sha2-512");

			Assert.True(exitCode == 0, output);
			Assert.Contains("seen.txt", output);
		}
		finally
		{
			server.Stop();
			Directory.Delete(dir, true);
		}
	}

	// A client that sends more than the largest packet (128 KB) without a line feed where its version line is due is
	// disconnected at once, not buffered and rescanned until a timeout.
	[Fact]
	public void ClientSendingNoLineFeedIsDisconnectedAtThePacketLimit()
	{
		string dir = Directory.CreateTempSubdirectory("ssh-server-").FullName;
		int port = FreePort();
		var server = StartServer(port, dir);
		try
		{
			using var client = new TcpClient();
			client.Connect(IPAddress.Loopback, port);
			var stream = client.GetStream();
			stream.ReadTimeout = 20000;
			byte[] data = new byte[128 * 1024 + 1];
			System.Array.Fill(data, (byte)'a');
			stream.Write(data);
			try
			{
				while (stream.Read(data) > 0)
				{
				}
			}
			catch (IOException e) when (e.InnerException is SocketException { SocketErrorCode: SocketError.ConnectionReset })
			{
			}
		}
		finally
		{
			server.Stop();
			Directory.Delete(dir, true);
		}
	}
}
