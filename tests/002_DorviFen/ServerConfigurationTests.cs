using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Castle.Windsor;
using DorviFen;
using Rebex.SftpServer.ConsoleApp;
using Rebex.SftpServer.Users;
using Xunit;
using AppPaths = mhtpo.AppPaths;

namespace Tests.Part002;

/// <summary>
/// The started server applies its configuration file (data/config.yaml, as `run` reads it): each test writes its own
/// file, starts the server as the run verb does behind the licence check (ServerHost.StartPluginsAsync over the
/// container), drives OpenSSH's clients, and puts the file back.
/// </summary>
[Collection("Server configuration file")]
public class ServerConfigurationTests
{
	private static void WithServer(string yaml, Action<string, string> test)
	{
		string original = File.ReadAllText(AppPaths.ConfigPath);
		string name = "c" + Guid.NewGuid().ToString("N").Substring(0, 12);
		string root = Directory.CreateTempSubdirectory().FullName;
		File.WriteAllText(AppPaths.ConfigPath, yaml);
		using var container = ContainerSetup.CreateContainer(new settings());
		var users = container.Resolve<UserMan>();
		StartTests.AddUser(users, name, root);
		try
		{
			using (ServerHost.StartPluginsAsync(container.Kernel).GetAwaiter().GetResult())
				test(name, root);
		}
		finally
		{
			File.WriteAllText(AppPaths.ConfigPath, original);
			users.RemoveUser(name);
			Directory.Delete(root, true);
		}
	}

	/// <summary>
	/// Runs an OpenSSH client (ssh or sftp) logged on as the user with the password given: its exit code, output and errors.
	/// </summary>
	private static (int ExitCode, string Output) Client(string program, string password, params string[] args)
	{
		string askPass = Path.Combine(Directory.CreateTempSubdirectory().FullName, "askpass.sh");
		File.WriteAllText(askPass, "#!/bin/sh\necho " + password + "\n");
		File.SetUnixFileMode(askPass, UnixFileMode.UserRead | UnixFileMode.UserExecute);
		var start = new ProcessStartInfo(program) { RedirectStandardOutput = true, RedirectStandardError = true, RedirectStandardInput = true };
		foreach (string arg in new[] { "-o", "BatchMode=no", "-o", "StrictHostKeyChecking=no", "-o", "UserKnownHostsFile=/dev/null",
			"-o", "PreferredAuthentications=password", "-o", "NumberOfPasswordPrompts=1" }.Concat(args))
			start.ArgumentList.Add(arg);
		start.Environment["SSH_ASKPASS"] = askPass;
		start.Environment["SSH_ASKPASS_REQUIRE"] = "force";
		start.Environment["DISPLAY"] = ":0";
		using var client = Process.Start(start);
		client.StandardInput.Close();
		var error = client.StandardError.ReadToEndAsync();
		string output = client.StandardOutput.ReadToEnd();
		Assert.True(client.WaitForExit(60000));
		Directory.Delete(Path.GetDirectoryName(askPass), true);
		return (client.ExitCode, output + error.Result);
	}

	/// <summary>
	/// Runs ssh with the options given, then the command after the host.
	/// </summary>
	private static (int ExitCode, string Output) Ssh(int port, string name, string[] options, params string[] command) =>
		Client("ssh", "secret", new[] { "-p", port.ToString() }.Concat(options).Append(name + "@127.0.0.1").Concat(command).ToArray());

	[Fact]
	public void AlgorithmsLeftOutOfTheFileAreNotOffered()
	{
		int port = global::Stubs.LocalPorts.Unused();
		WithServer($"bindings:\n- ipAddress: 127.0.0.1\n  port: {port}\n  sftp: true\nssh:\n  encryptionAlgorithms: [aes256-ctr]\n  kexAlgorithms: [ecdh-sha2-nistp256]\n",
			(name, root) =>
			{
				var cipher = Ssh(port, name, new[] { "-c", "aes128-ctr" }, "true");
				Assert.Contains("no matching cipher found", cipher.Output);
				var kex = Ssh(port, name, new[] { "-o", "KexAlgorithms=curve25519-sha256@libssh.org" }, "true");
				Assert.Contains("no matching key exchange method found", kex.Output);

				File.WriteAllText(Path.Combine(root, "listed.txt"), "x");
				var listed = Client("sftp", "secret", "-c", "aes256-ctr", "-o", "KexAlgorithms=ecdh-sha2-nistp256", "-P", port.ToString(), "-b", "-", name + "@127.0.0.1");
				Assert.True(listed.ExitCode == 0, listed.Output);
			});
	}

	[Fact]
	public void AWeakAlgorithmTheFileListsIsOfferedAndUsed()
	{
		int port = global::Stubs.LocalPorts.Unused();
		WithServer($"bindings:\n- ipAddress: 127.0.0.1\n  port: {port}\n  sftp: true\nssh:\n  kexAlgorithms: [diffie-hellman-group1-sha1]\n  macAlgorithms: [hmac-md5]\n",
			(name, root) =>
			{
				var weak = Client("sftp", "secret", "-v", "-c", "aes128-ctr", "-o", "KexAlgorithms=diffie-hellman-group1-sha1", "-o", "MACs=hmac-md5", "-P", port.ToString(), "-b", "-", name + "@127.0.0.1");
				Assert.True(weak.ExitCode == 0, weak.Output);
				Assert.Contains("kex: algorithm: diffie-hellman-group1-sha1", weak.Output);
				Assert.Contains("MAC: hmac-md5", weak.Output);
			});
	}

	[Fact]
	public void OnlyABindingWithSshTunnelForwardsAPort()
	{
		int tunnelPort = global::Stubs.LocalPorts.Unused(), plainPort = global::Stubs.LocalPorts.Unused();
		var target = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		target.Start();
		// The target answers "pong" to what it is sent, until it is stopped.
		new Thread(() =>
		{
			try
			{
				while (true)
				{
					using var connection = target.AcceptTcpClient();
					connection.GetStream().Read(new byte[4]);
					connection.GetStream().Write(Encoding.ASCII.GetBytes("pong"));
				}
			}
			catch (SocketException)
			{
			}
		}) { IsBackground = true }.Start();
		int targetPort = ((IPEndPoint)target.LocalEndpoint).Port;
		WithServer($"bindings:\n- ipAddress: 127.0.0.1\n  port: {tunnelPort}\n  sshTunnel: true\n- ipAddress: 127.0.0.1\n  port: {plainPort}\n",
			(name, root) =>
			{
				var forwarded = Forward(tunnelPort, name, targetPort);
				Assert.True(forwarded.Answer == "pong", forwarded.Errors);
				var refused = Forward(plainPort, name, targetPort);
				Assert.True(refused.Answer == "", refused.Errors);
			});
		target.Stop();
	}

	/// <summary>
	/// Forwards a local port through the server to the target with ssh -L and sends "ping": the answer read through it
	/// (none when ssh closes the connection), and ssh's errors.
	/// </summary>
	private static (string Answer, string Errors) Forward(int port, string name, int targetPort)
	{
		int local = global::Stubs.LocalPorts.Unused();
		string askPass = Path.Combine(Directory.CreateTempSubdirectory().FullName, "askpass.sh");
		File.WriteAllText(askPass, "#!/bin/sh\necho secret\n");
		File.SetUnixFileMode(askPass, UnixFileMode.UserRead | UnixFileMode.UserExecute);
		var start = new ProcessStartInfo("ssh") { RedirectStandardError = true };
		foreach (string arg in new[] { "-N", "-L", $"{local}:127.0.0.1:{targetPort}", "-p", port.ToString(), "-o", "StrictHostKeyChecking=no", "-o", "UserKnownHostsFile=/dev/null",
			"-o", "PreferredAuthentications=password", name + "@127.0.0.1" })
			start.ArgumentList.Add(arg);
		start.Environment["SSH_ASKPASS"] = askPass;
		start.Environment["SSH_ASKPASS_REQUIRE"] = "force";
		start.Environment["DISPLAY"] = ":0";
		using var ssh = Process.Start(start);
		var errors = ssh.StandardError.ReadToEndAsync();
		string answer = null;
		try
		{
			for (int i = 0; i < 300; i++)
			{
				try
				{
					using var client = new TcpClient("127.0.0.1", local);
					var stream = client.GetStream();
					stream.Write(Encoding.ASCII.GetBytes("ping"));
					stream.ReadTimeout = 30000;
					var buffer = new byte[4];
					int read = 0, count;
					while (read < 4 && (count = stream.Read(buffer, read, 4 - read)) > 0)
						read += count;
					answer = Encoding.ASCII.GetString(buffer, 0, read);
					break;
				}
				catch (SocketException)
				{
					Thread.Sleep(100);
				}
				catch (IOException)
				{
					answer = "";
					break;
				}
			}
		}
		finally
		{
			ssh.Kill();
			Directory.Delete(Path.GetDirectoryName(askPass), true);
		}
		return (answer, errors.Result);
	}

	[Fact]
	public void TheShellTypeOfTheFileRunsACommand()
	{
		int port = global::Stubs.LocalPorts.Unused();
		WithServer($"bindings:\n- ipAddress: 127.0.0.1\n  port: {port}\nsshShell:\n  defaultShellType: legacy\n",
			(name, root) =>
			{
				var echo = Ssh(port, name, Array.Empty<string>(), "echo", "hello-from-the-shell");
				Assert.True(echo.ExitCode == 0, echo.Output);
				Assert.Contains("hello-from-the-shell", echo.Output);
			});
	}

	[Fact]
	public void ADeniedAddressIsRefusedAtConnect()
	{
		int port = global::Stubs.LocalPorts.Unused();
		WithServer($"bindings:\n- ipAddress: 127.0.0.1\n  port: {port}\nipFilter:\n  deny: [127.0.0.0/8]\n",
			(name, root) =>
			{
				var refused = Ssh(port, name, Array.Empty<string>(), "true");
				Assert.Equal(255, refused.ExitCode);
				// Closed before the server's identification: no password was asked.
				Assert.Contains("kex_exchange_identification", refused.Output);
			});
	}

	[Fact]
	public void WrongPasswordsLockTheAccountUntilUnlocked()
	{
		int port = global::Stubs.LocalPorts.Unused();
		WithServer($"bindings:\n- ipAddress: 127.0.0.1\n  port: {port}\nsecurity:\n  accountLockoutPolicy:\n    threshold: 2\n    lockoutDurationSeconds: 600\n    resetCounterPeriodSeconds: 600\n",
			(name, root) =>
			{
				string[] sftp = { "-P", port.ToString(), "-b", "-", name + "@127.0.0.1" };
				Assert.NotEqual(0, Client("sftp", "wrong", sftp).ExitCode);
				Assert.NotEqual(0, Client("sftp", "wrong", sftp).ExitCode);
				Assert.NotEqual(0, Client("sftp", "secret", sftp).ExitCode);
				Assert.Contains("\"until\"", Inspect(name));

				StartTests.Run("user", "update", "--unlock", name);
				Assert.Contains("\"lockout\": null", Inspect(name));
				var unlocked = Client("sftp", "secret", sftp);
				Assert.True(unlocked.ExitCode == 0, unlocked.Output);

				StartTests.Run("user", "update", "--lock", "1h", name);
				Assert.NotEqual(0, Client("sftp", "secret", sftp).ExitCode);
			});
	}

	private static string Inspect(string name)
	{
		var output = new StringWriter();
		var console = Console.Out;
		Console.SetOut(output);
		try
		{
			StartTests.Run("user", "inspect", name);
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}
}
