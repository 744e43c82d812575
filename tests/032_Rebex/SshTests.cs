using System;
using System.IO;
using System.Net;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Rebex.Net;
using Rebex.Net.Servers.Core;
using Rebex.TerminalEmulation;
using Xunit;

namespace Tests.Part032;

// The SSH client (Ssh over 057's SSH client session; its shells are 030's Shell through SshShell) against the
// project's own server (028's Server with its shell module on 127.0.0.1).
public class SshTests : IDisposable
{
	private readonly string root = Directory.CreateTempSubdirectory("ssh-shell-").FullName;
	private readonly Server server = new Server();
	private readonly Ssh ssh = NewSsh();

	// Ssh's constructor checks the SshShell licence first; no licence is given here, so the jobs are tried behind
	// that check: the fields that its initializers set are set, as they are when the check passes.
	internal static Ssh NewSsh()
	{
		var ssh = (Ssh)RuntimeHelpers.GetUninitializedObject(typeof(Ssh));
		void Set(string name, object value) => typeof(Ssh).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ssh, value);
		Set("timeout", 60000);
		Set("tunnelListeners", new List<Socket>());
		Set("tunnelChannels", new List<SshTunnelChannel>());
		return ssh;
	}

	public SshTests()
	{
		var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		server.Keys.Add(SshPrivateKey.Generate(SshHostKeyAlgorithm.RSA, 2048));
		server.Users["alice"] = new ServerUser("alice", "secret", root);
		server.Bind(new IPEndPoint(IPAddress.Loopback, port), new ShellModule());
		server.Bind(new IPEndPoint(IPAddress.Loopback, port), new TunnelingModule());
		server.Start();
		ssh.Connect("127.0.0.1", port);
		ssh.Login("alice", "secret");
	}

	public void Dispose()
	{
		ssh.Dispose();
		server.Stop();
		Directory.Delete(root, true);
	}

	[Fact]
	public void ConstructingIsRefusedWithoutLicence()
	{
		var ex = Assert.Throws<przdo.syofb>(() => new Ssh());
		Assert.Equal(przdo.syofb.fcmdz("SshShell").Message, ex.Message);
	}

	[Fact]
	public void RunsACommandAndReadsItsOutputAndExitCode()
	{
		File.WriteAllText(Path.Combine(root, "listed.txt"), "x");
		Shell command = ssh.StartCommand("ls");
		Assert.Contains("listed.txt", command.ReadAll());
		Assert.Equal(0, command.GetExitCode());

		Shell failing = ssh.StartCommand("rmdir /missing");
		failing.ReadAll();
		Assert.NotEqual(0, failing.GetExitCode());
	}

	[Fact]
	public void AnInteractiveShellAnswersEachCommand()
	{
		Shell shell = ssh.StartShell(ShellMode.WellKnownShell);
		shell.SendCommand("echo one");
		Assert.Equal("one", shell.ReadAll().Trim());
		shell.SendCommand("mkdir made");
		shell.ReadAll();
		Assert.True(Directory.Exists(Path.Combine(root, "made")));
		shell.SendCommand("pwd");
		Assert.Equal("/", shell.ReadAll().Trim());
		shell.Close();
	}

	[Fact]
	public async Task ALocalPortIsForwardedThroughTheServerToAListener()
	{
		var echo = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		echo.Start();
		int echoPort = ((IPEndPoint)echo.LocalEndpoint).Port;
		var echoTask = Task.Run(() =>
		{
			using var client = echo.AcceptTcpClient();
			using var stream = client.GetStream();
			var writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\n" };
			writer.WriteLine("hello from echo");
			writer.WriteLine("echo: " + new StreamReader(stream).ReadLine());
		});
		try
		{
			int localPort = ssh.StartOutgoingTunnel("127.0.0.1", 0, "127.0.0.1", echoPort);
			using var tunnel = new TcpClient("127.0.0.1", localPort);
			using var stream = tunnel.GetStream();
			var reader = new StreamReader(stream);
			Assert.Equal("hello from echo", await reader.ReadLineAsync().WaitAsync(TimeSpan.FromSeconds(30)));
			await stream.WriteAsync(System.Text.Encoding.ASCII.GetBytes("through the tunnel\n"));
			Assert.Equal("echo: through the tunnel", await reader.ReadLineAsync().WaitAsync(TimeSpan.FromSeconds(30)));
			await echoTask.WaitAsync(TimeSpan.FromSeconds(10));
			// the listener has closed its end: the tunnel's channel ends and the local socket is closed
			Assert.Null(await reader.ReadLineAsync().WaitAsync(TimeSpan.FromSeconds(30)));
		}
		finally
		{
			echo.Stop();
		}
	}

	[Fact]
	public async Task SixParallelConnectionsThroughOneForwardEachGetTheirWholeAnswer()
	{
		// each answer outgrows the server's first window, so window adjustments flow on six channels at once
		byte[] answer = new byte[300000];
		new Random(2).NextBytes(answer);
		var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		listener.Start();
		_ = Task.Run(async () =>
		{
			while (true)
			{
				var client = await listener.AcceptTcpClientAsync();
				_ = Task.Run(async () =>
				{
					using (client)
					{
						var stream = client.GetStream();
						await stream.ReadExactlyAsync(new byte[4]);
						await stream.WriteAsync(answer);
					}
				});
			}
		});
		try
		{
			int localPort = ssh.StartOutgoingTunnel("127.0.0.1", 0, "127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
			var fetches = new Task<byte[]>[6];
			for (int i = 0; i < fetches.Length; i++)
				fetches[i] = Task.Run(async () =>
				{
					using var tunnel = new TcpClient("127.0.0.1", localPort);
					var stream = tunnel.GetStream();
					await stream.WriteAsync(System.Text.Encoding.ASCII.GetBytes("GET\n"));
					var received = new MemoryStream();
					await stream.CopyToAsync(received);
					return received.ToArray();
				});
			foreach (byte[] body in await Task.WhenAll(fetches).WaitAsync(TimeSpan.FromSeconds(20)))
				Assert.Equal(answer, body);
		}
		finally
		{
			listener.Stop();
		}
	}

	[Fact]
	public async Task UploadsThroughAForwardClosedAtOnceReachTheTargetWhole()
	{
		// the client ends each tunnel with a channel close right after the last byte, with no end of file first;
		// ten uploads, as one loses its tail only in about half the runs when the server resets the target
		byte[] upload = new byte[1 << 20];
		var sink = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		sink.Start();
		try
		{
			int localPort = ssh.StartOutgoingTunnel("127.0.0.1", 0, "127.0.0.1", ((IPEndPoint)sink.LocalEndpoint).Port);
			for (int i = 0; i < 10; i++)
			{
				var received = Task.Run(async () =>
				{
					using var target = await sink.AcceptTcpClientAsync();
					var body = new MemoryStream();
					try { await target.GetStream().CopyToAsync(body); } catch (IOException) { }
					return body.Length;
				});
				using (var tunnel = new TcpClient("127.0.0.1", localPort))
					await tunnel.GetStream().WriteAsync(upload);
				Assert.Equal(upload.Length, await received.WaitAsync(TimeSpan.FromSeconds(30)));
			}
		}
		finally
		{
			sink.Stop();
		}
	}

	[Fact]
	public async Task ASocks5ClientReachesAListenerThroughTheServer()
	{
		var echo = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		echo.Start();
		int echoPort = ((IPEndPoint)echo.LocalEndpoint).Port;
		var echoTask = Task.Run(() =>
		{
			using var client = echo.AcceptTcpClient();
			using var stream = client.GetStream();
			var writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\n" };
			writer.WriteLine("echo: " + new StreamReader(stream).ReadLine());
		});
		try
		{
			int socksPort = ssh.StartSocksServer("127.0.0.1", 0);
			// the project's own SOCKS5 client (052's ProxySocket) asks for the listener by name
			ProxySocket socks = ProxySocket.Create(ProxySocketType.Socks5, "127.0.0.1", socksPort, null, null, 30000);
			socks.Connect("127.0.0.1", echoPort, 30000);
			socks.Send(System.Text.Encoding.ASCII.GetBytes("through socks\n"));
			var received = new MemoryStream();
			var buffer = new byte[256];
			int n;
			// the listener answers, then closes its end: the tunnel's end of stream reaches the SOCKS5 client
			while ((n = socks.Receive(buffer, 0, buffer.Length, SocketFlags.None)) > 0)
				received.Write(buffer, 0, n);
			Assert.Equal("echo: through socks\n", System.Text.Encoding.ASCII.GetString(received.ToArray()));
			socks.Close();
			await echoTask.WaitAsync(TimeSpan.FromSeconds(10));

			// a target that the server cannot reach is refused in the SOCKS5 reply
			echo.Stop();
			ProxySocket refused = ProxySocket.Create(ProxySocketType.Socks5, "127.0.0.1", socksPort, null, null, 30000);
			Assert.Throws<ProxySocketException>(() => refused.Connect("127.0.0.1", echoPort, 30000));
		}
		finally
		{
			echo.Stop();
		}
	}
}
