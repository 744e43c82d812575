using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Rebex.Net;
using Rebex.TerminalEmulation;
using Xunit;

namespace Tests.Part032;

// The SSH client against Debian's OpenSSH server (a real shell): sshd on a free 127.0.0.1 port with its own config,
// host key and authorized_keys in a temp folder (installed by .ci/run: openssh-server).
public class OpenSshShellTests : IDisposable
{
	private readonly string dir = Directory.CreateTempSubdirectory("sshd-shell-").FullName;
	private readonly Process sshd;
	private readonly Ssh ssh = SshTests.NewSsh();

	public OpenSshShellTests()
	{
		var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		var keygen = Process.Start("ssh-keygen", new[] { "-q", "-t", "ed25519", "-N", "", "-f", Path.Combine(dir, "host") });
		keygen.WaitForExit();
		var key = SshPrivateKey.Generate(SshHostKeyAlgorithm.ED25519);
		File.WriteAllText(Path.Combine(dir, "authorized_keys"), key.KeyAlgorithmName + " " + Convert.ToBase64String(key.GetBytes()) + "\n");
		File.WriteAllText(Path.Combine(dir, "sshd_config"), "Port " + port + "\nListenAddress 127.0.0.1\nHostKey " + Path.Combine(dir, "host") +
			"\nPidFile " + Path.Combine(dir, "sshd.pid") + "\nAuthorizedKeysFile " + Path.Combine(dir, "authorized_keys") +
			"\nStrictModes no\nUsePAM no\nPermitRootLogin prohibit-password\n");
		if (Environment.UserName == "root")
			Directory.CreateDirectory("/run/sshd");
		sshd = Process.Start("/usr/sbin/sshd", new[] { "-D", "-e", "-f", Path.Combine(dir, "sshd_config") });
		for (int i = 0; ; i++)
		{
			try
			{
				using var client = new TcpClient("127.0.0.1", port);
				break;
			}
			catch (SocketException) when (i < 100 && !sshd.HasExited)
			{
				Thread.Sleep(100);
			}
		}
		ssh.Connect("127.0.0.1", port);
		ssh.Login(Environment.UserName, key);
	}

	public void Dispose()
	{
		ssh.Dispose();
		sshd.Kill(true);
		sshd.WaitForExit(10000);
		Directory.Delete(dir, true);
	}

	[Fact]
	public void ACommandsOutputAndExitCodeComeBack()
	{
		Shell command = ssh.StartCommand("echo out; echo err >&2; exit 3");
		string output = command.ReadAll();
		Assert.Contains("out", output);
		Assert.Contains("err", output);
		Assert.Equal(3, command.GetExitCode());
	}

	[Fact]
	public void AShellKeepsItsStateBetweenCommands()
	{
		Shell shell = ssh.StartShell(ShellMode.WellKnownShell);
		shell.SendCommand("cd " + dir);
		shell.ReadAll();
		shell.SendCommand("pwd");
		Assert.Equal(dir, shell.ReadAll().Trim());
		shell.SendCommand("x=$((6*7)); echo $x");
		Assert.Equal("42", shell.ReadAll().Trim());
		shell.Close();
	}
}
