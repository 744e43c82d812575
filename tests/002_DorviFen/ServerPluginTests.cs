using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using DorviFen;
using Rebex.SftpServer;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.ConsoleApp;
using Rebex.SftpServer.Users;
using Xunit;
using ServerConfiguration = bovsh.ServerConfiguration;
using SftpBindingSection = bovsh.SftpBindingSection;

namespace Tests.Part002;

// Part of StartTests, whose tests share the users' database of the data folder one at a time.
public partial class StartTests
{
	/// <summary>
	/// The server that the run verb starts behind the licence check: here started as the verb starts it
	/// (ServerHost.StartPluginsAsync over the container), the licence check left out, for a real sftp client.
	/// </summary>
	[Fact]
	public void UserUploadsAndListsAFileOverSftp()
	{
		string name = "s" + Guid.NewGuid().ToString("N").Substring(0, 12);
		string root = Directory.CreateTempSubdirectory().FullName;
		string work = Directory.CreateTempSubdirectory().FullName;
		using var container = ContainerSetup.CreateContainer(new settings());
		var users = container.Resolve<UserMan>();
		AddUser(users, name, root);

		// A first start with no host keys makes both default keys (RSA and Ed25519).
		File.Delete(PathUtils.PrimaryHostKeyFile);
		File.Delete(PathUtils.SecondaryHostKeyFile);
		try
		{
			using (StartServer(container, out int port))
			{
				File.WriteAllText(Path.Combine(work, "hello.txt"), "hello over sftp");
				var (exitCode, output) = Sftp(port, name, work, "put hello.txt\nls -1\n", "-o", "HostKeyAlgorithms=ssh-ed25519");

				Assert.True(exitCode == 0, output);
				Assert.Contains("hello.txt", output.Split('\n', StringSplitOptions.TrimEntries));
				Assert.Equal("hello over sftp", File.ReadAllText(Path.Combine(root, "hello.txt")));
			}
			// The next start loads both and offers both.
			using (StartServer(container, out int port))
			{
				var scan = Process.Start(new ProcessStartInfo("ssh-keyscan", $"-t rsa,ed25519 -p {port} 127.0.0.1") { RedirectStandardOutput = true, RedirectStandardError = true });
				string keys = scan.StandardOutput.ReadToEnd();
				scan.WaitForExit();
				Assert.Contains(" ssh-rsa ", keys);
				Assert.Contains(" ssh-ed25519 ", keys);
			}
		}
		finally
		{
			users.RemoveUser(name);
			Directory.Delete(root, true);
			Directory.Delete(work, true);
		}
	}

	/// <summary>
	/// Adds a user of the store who logs on with the password "secret" (no keys, so key logon is off, as "user add"
	/// leaves it), with the folder at "/" and the other mappings given.
	/// </summary>
	internal static void AddUser(UserMan users, string name, string root, params PathMapping[] mappings)
	{
		var user = new User(name);
		users.SetUserPassword(user, "secret");
		user.PublicKeyAuth = AuthenticationMode.Disabled;
		user.PathMappings.Add(new PathMapping("/", root, FileAccessRights.All));
		foreach (PathMapping mapping in mappings)
			user.PathMappings.Add(mapping);
		users.Add(user);
	}

	/// <summary>
	/// Starts the server as the run verb does (ServerHost.StartPluginsAsync over the container), on a free port
	/// of this machine set through the server's configuration.
	/// </summary>
	private static IDisposable StartServer(Castle.Windsor.IWindsorContainer container, out int port)
	{
		var probe = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		probe.Start();
		port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		container.Resolve<ServerConfiguration>().SftpBindings = new[] { new SftpBindingSection(new IPEndPoint(IPAddress.Loopback, port), true, false, false) };
		return ServerHost.StartPluginsAsync(container.Kernel).GetAwaiter().GetResult();
	}

	/// <summary>
	/// Runs a real sftp client's batch of commands in the work folder, logged on as the user with the
	/// password "secret" (or as the options given first say): its exit code, and its output and errors.
	/// </summary>
	private static (int ExitCode, string Output) Sftp(int port, string name, string work, string commands, params string[] options)
	{
		File.WriteAllText(Path.Combine(work, "commands"), commands);
		string askPass = Path.Combine(work, "askpass.sh");
		File.WriteAllText(askPass, "#!/bin/sh\necho secret\n");
		File.SetUnixFileMode(askPass, UnixFileMode.UserRead | UnixFileMode.UserExecute);

		var start = new ProcessStartInfo("sftp")
		{
			WorkingDirectory = work,
			RedirectStandardOutput = true,
			RedirectStandardError = true,
			RedirectStandardInput = true,
		};
		// BatchMode=no comes before -b, which would otherwise turn password prompts off.
		foreach (string arg in options.Concat(new[] { "-P", port.ToString(), "-o", "BatchMode=no", "-o", "StrictHostKeyChecking=no", "-o", "UserKnownHostsFile=/dev/null",
			"-o", "PreferredAuthentications=password", "-o", "NumberOfPasswordPrompts=1", "-b", "commands", name + "@127.0.0.1" }))
			start.ArgumentList.Add(arg);
		start.Environment["SSH_ASKPASS"] = askPass;
		start.Environment["SSH_ASKPASS_REQUIRE"] = "force";
		start.Environment["DISPLAY"] = ":0";

		using var client = Process.Start(start);
		client.StandardInput.Close();
		var error = client.StandardError.ReadToEndAsync();
		string output = client.StandardOutput.ReadToEnd();
		Assert.True(client.WaitForExit(60000));
		return (client.ExitCode, output + error.Result);
	}
}
