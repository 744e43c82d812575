using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Rebex.Net;
using Rebex.Net.Servers.Core;
using Xunit;

namespace Tests.Part028;

// The SSH server's settings and its shell, through OpenSSH's clients on 127.0.0.1 (password through SSH_ASKPASS).
public class SshServerSettingsTests
{
	private static int FreePort()
	{
		var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	// Runs an OpenSSH client (sftp or ssh) as alice with the password "secret"; returns its exit code, output and log.
	private static (int ExitCode, string Output) Client(string program, string dir, params string[] arguments)
	{
		string askPass = Path.Combine(dir, "askpass.sh");
		File.WriteAllText(askPass, "#!/bin/sh\necho 'secret'\n");
		File.SetUnixFileMode(askPass, UnixFileMode.UserRead | UnixFileMode.UserExecute);

		var start = new ProcessStartInfo(program) { RedirectStandardOutput = true, RedirectStandardError = true, RedirectStandardInput = true };
		foreach (string argument in new[] { "-o", "BatchMode=no", "-o", "StrictHostKeyChecking=no", "-o", "UserKnownHostsFile=/dev/null",
			"-o", "PreferredAuthentications=password", "-o", "NumberOfPasswordPrompts=1" })
			start.ArgumentList.Add(argument);
		foreach (string argument in arguments)
			start.ArgumentList.Add(argument);
		start.Environment["SSH_ASKPASS"] = askPass;
		start.Environment["SSH_ASKPASS_REQUIRE"] = "force";
		start.Environment["DISPLAY"] = ":0";
		using var process = Process.Start(start);
		process.StandardInput.Close();
		var output = process.StandardOutput.ReadToEndAsync();
		var error = process.StandardError.ReadToEndAsync();
		if (!process.WaitForExit(60000))
		{
			process.Kill(true);
			Assert.Fail(program + " did not finish");
		}
		process.WaitForExit();
		return (process.ExitCode, output.Result + error.Result);
	}

	private static Server StartServer(int port, string root, ServerModule module, bool allowCompression = false)
	{
		var server = new Server();
		server.Settings.AllowCompression = allowCompression;
		server.Keys.Add(SshPrivateKey.Generate(SshHostKeyAlgorithm.RSA, 2048));
		server.Users["alice"] = new ServerUser("alice", "secret", root);
		server.Bind(new IPEndPoint(IPAddress.Loopback, port), module);
		server.Start();
		return server;
	}

	// Settings.AllowCompression makes the server offer zlib: a client asking for compression gets it both ways,
	// and a file uploaded through it arrives whole.
	[Fact]
	public void AllowCompressionNegotiatesZlibForAnUpload()
	{
		string dir = Directory.CreateTempSubdirectory("ssh-settings-").FullName;
		string root = Directory.CreateDirectory(Path.Combine(dir, "root")).FullName;
		string text = string.Concat(System.Linq.Enumerable.Repeat("compressible line of text\n", 20000));
		File.WriteAllText(Path.Combine(dir, "up.txt"), text);
		File.WriteAllText(Path.Combine(dir, "batch.txt"), "put " + Path.Combine(dir, "up.txt") + "\n");
		int port = FreePort();
		var server = StartServer(port, root, new SftpModule(), allowCompression: true);
		try
		{
			var (exitCode, output) = Client("sftp", dir, "-v", "-o", "Compression=yes", "-b", Path.Combine(dir, "batch.txt"),
				"-P", port.ToString(), "alice@127.0.0.1");

			Assert.True(exitCode == 0, output);
			Assert.Matches("server->client cipher: .* compression: zlib", output);
			Assert.Matches("client->server cipher: .* compression: zlib", output);
			Assert.Equal(text, File.ReadAllText(Path.Combine(root, "up.txt")));
		}
		finally
		{
			server.Stop();
			Directory.Delete(dir, true);
		}
	}

	// The shell module runs the shell's own commands for a user with a folder: "ssh ... ls" lists it.
	[Fact]
	public void ShellExecOfLsListsTheUsersFolder()
	{
		string dir = Directory.CreateTempSubdirectory("ssh-settings-").FullName;
		string root = Directory.CreateDirectory(Path.Combine(dir, "root")).FullName;
		File.WriteAllText(Path.Combine(root, "listed.txt"), "x");
		int port = FreePort();
		var server = StartServer(port, root, new ShellModule());
		try
		{
			var (exitCode, output) = Client("ssh", dir, "-p", port.ToString(), "alice@127.0.0.1", "ls");

			Assert.True(exitCode == 0, output);
			Assert.Contains("listed.txt", output);

			// ';' ends a command's name, and the next command runs
			(exitCode, output) = Client("ssh", dir, "-p", port.ToString(), "alice@127.0.0.1", "pwd; ls");

			Assert.True(exitCode == 0, output);
			Assert.Contains("listed.txt", output);

			// -f makes a missing path no error
			(exitCode, output) = Client("ssh", dir, "-p", port.ToString(), "alice@127.0.0.1", "rm -f missing.txt");

			Assert.True(exitCode == 0, output);
		}
		finally
		{
			server.Stop();
			Directory.Delete(dir, true);
		}
	}

	// "scp -O" through the shell module: a wildcard source without -r sends each matching file.
	[Fact]
	public void ScpOfAWildcardSendsTheMatchingFiles()
	{
		string dir = Directory.CreateTempSubdirectory("ssh-settings-").FullName;
		string root = Directory.CreateDirectory(Path.Combine(dir, "root")).FullName;
		string target = Directory.CreateDirectory(Path.Combine(dir, "target")).FullName;
		File.WriteAllText(Path.Combine(root, "a.txt"), "a");
		File.WriteAllText(Path.Combine(root, "b.log"), "b");
		int port = FreePort();
		var server = StartServer(port, root, new ShellModule());
		try
		{
			var (exitCode, output) = Client("scp", dir, "-O", "-P", port.ToString(), "alice@127.0.0.1:/*.txt", target);

			Assert.True(exitCode == 0, output);
			Assert.Equal(new[] { Path.Combine(target, "a.txt") }, Directory.GetFiles(target));
		}
		finally
		{
			server.Stop();
			Directory.Delete(dir, true);
		}
	}

	// "scp -O -r" of "src/." and then of another folder: the second lands in the target too.
	[Fact]
	public void ScpOfAFolderDotKeepsTheNextSourceInTheTarget()
	{
		string dir = Directory.CreateTempSubdirectory("ssh-settings-").FullName;
		string root = Directory.CreateDirectory(Path.Combine(dir, "root")).FullName;
		Directory.CreateDirectory(Path.Combine(root, "up"));
		File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(dir, "src")).FullName, "a.txt"), "a");
		File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(dir, "extra")).FullName, "b.txt"), "b");
		int port = FreePort();
		var server = StartServer(port, root, new ShellModule());
		try
		{
			var (exitCode, output) = Client("scp", dir, "-O", "-r", "-P", port.ToString(), Path.Combine(dir, "src") + "/.", Path.Combine(dir, "extra"), "alice@127.0.0.1:/up");

			Assert.True(exitCode == 0, output);
			Assert.True(File.Exists(Path.Combine(root, "up", "a.txt")), output);
			Assert.True(File.Exists(Path.Combine(root, "up", "extra", "b.txt")), output);
		}
		finally
		{
			server.Stop();
			Directory.Delete(dir, true);
		}
	}
}
