using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex.Net;
using Rebex.Net.Servers.Core;
using Xunit;

namespace Tests.Part028;

// SSH tunnelling (direct-tcpip): the server with its SFTP and tunneling modules on 127.0.0.1, and OpenSSH's
// `ssh -W` relaying its input and output to an echo server through the tunnel.
public class SshTunnelingTests
{
	private static int FreePort()
	{
		var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	[Fact]
	public async Task SshWRelaysALineToAnEchoServerAndBack()
	{
		string dir = Directory.CreateTempSubdirectory("ssh-tunnel-").FullName;
		var echo = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		echo.Start();
		int echoPort = ((IPEndPoint)echo.LocalEndpoint).Port;
		var echoTask = Task.Run(() =>
		{
			using var client = echo.AcceptTcpClient();
			using var stream = client.GetStream();
			var writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\n" };
			writer.WriteLine("hello from echo");
			string line = new StreamReader(stream).ReadLine();
			writer.WriteLine("echo: " + line);
		});
		int port = FreePort();
		var server = new Server();
		server.Keys.Add(SshPrivateKey.Generate(SshHostKeyAlgorithm.RSA, 2048));
		server.Users["alice"] = new ServerUser("alice", "secret", dir);
		server.Bind(new IPEndPoint(IPAddress.Loopback, port), new SftpModule());
		server.Bind(new IPEndPoint(IPAddress.Loopback, port), new TunnelingModule());
		server.Start();
		Process ssh = null;
		try
		{
			string askPass = Path.Combine(dir, "askpass.sh");
			File.WriteAllText(askPass, "#!/bin/sh\necho 'secret'\n");
			File.SetUnixFileMode(askPass, UnixFileMode.UserRead | UnixFileMode.UserExecute);
			var start = new ProcessStartInfo("ssh") { RedirectStandardOutput = true, RedirectStandardError = true, RedirectStandardInput = true };
			foreach (string argument in new[] { "-o", "BatchMode=no", "-o", "StrictHostKeyChecking=no", "-o", "UserKnownHostsFile=/dev/null",
				"-o", "PreferredAuthentications=password", "-o", "NumberOfPasswordPrompts=1",
				"-W", "127.0.0.1:" + echoPort, "-p", port.ToString(), "alice@127.0.0.1" })
				start.ArgumentList.Add(argument);
			start.Environment["SSH_ASKPASS"] = askPass;
			start.Environment["SSH_ASKPASS_REQUIRE"] = "force";
			start.Environment["DISPLAY"] = ":0";
			ssh = Process.Start(start);
			var error = ssh.StandardError.ReadToEndAsync();
			string greeting = await ssh.StandardOutput.ReadLineAsync().WaitAsync(TimeSpan.FromSeconds(60));
			Assert.True(greeting == "hello from echo", greeting + (ssh.HasExited ? await error : ""));
			await ssh.StandardInput.WriteAsync("through the tunnel\n");
			await ssh.StandardInput.FlushAsync();
			Assert.Equal("echo: through the tunnel", await ssh.StandardOutput.ReadLineAsync().WaitAsync(TimeSpan.FromSeconds(60)));
			await echoTask.WaitAsync(TimeSpan.FromSeconds(10));
			// The echo server has closed its end: the tunnel's channel closes and ssh exits.
			ssh.StandardInput.Close();
			await ssh.WaitForExitAsync().WaitAsync(TimeSpan.FromSeconds(30));
			Assert.True(ssh.ExitCode == 0, await error);
		}
		finally
		{
			if (ssh != null && !ssh.HasExited)
				ssh.Kill(true);
			ssh?.Dispose();
			echo.Stop();
			server.Stop();
			Directory.Delete(dir, true);
		}
	}
}
