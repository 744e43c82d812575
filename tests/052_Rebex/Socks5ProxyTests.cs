using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Rebex.Net;
using Rebex.Net.Servers.Core;
using Xunit;
using FtpMode = Rebex.SftpServer.Config.RuntimeConfig.FtpMode;

namespace Tests.Part052;

// The FTP client's control connection through a SOCKS5 proxy (Debian's dante-server on 127.0.0.1, its configuration in
// a temp folder; 052's ProxySocket) to the project's own FTP server.
public class Socks5ProxyTests
{
	private static int FreePort()
	{
		var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	private static void WaitForPort(int port, Process process)
	{
		for (int i = 0; i < 100; i++)
		{
			try
			{
				using var probe = new TcpClient();
				probe.Connect(IPAddress.Loopback, port);
				return;
			}
			catch (SocketException)
			{
				Thread.Sleep(50);
			}
		}
		throw new InvalidOperationException("danted did not start: " + process.StandardError.ReadToEnd());
	}

	private sealed class Danted : IDisposable
	{
		public readonly string Dir = Directory.CreateTempSubdirectory("ftp-socks-").FullName;
		public readonly int Port = FreePort();
		private readonly Process process;
		public string Log { get; private set; }

		public Danted()
		{
			string config = Path.Combine(Dir, "danted.conf");
			File.WriteAllText(config, string.Join("\n",
				"logoutput: stderr", "internal: 127.0.0.1 port = " + Port, "external: 127.0.0.1",
				"socksmethod: none", "clientmethod: none", "user.privileged: root", "user.unprivileged: nobody",
				"client pass { from: 127.0.0.0/8 to: 0.0.0.0/0 }", "socks pass { from: 127.0.0.0/8 to: 0.0.0.0/0 log: connect }", ""));
			process = Process.Start(new ProcessStartInfo("/usr/sbin/danted", "-f " + config) { RedirectStandardError = true, RedirectStandardOutput = true });
			WaitForPort(Port, process);
		}

		public void Dispose()
		{
			process.Kill(true);
			Log = process.StandardError.ReadToEnd();
			process.WaitForExit();
			Directory.Delete(Dir, true);
		}
	}

	private static Rebex.Net.Ftp ThroughProxy(int proxyPort)
	{
		var ftp = BehindLicenceCheck.NewFtp();
		ftp.Proxy.ProxyType = FtpProxyType.Socks5;
		ftp.Proxy.Host = "127.0.0.1";
		ftp.Proxy.Port = proxyPort;
		return ftp;
	}

	[Fact]
	public void ControlConnectionGoesThroughTheProxy()
	{
		string dir = Directory.CreateTempSubdirectory("ftp-socks-root-").FullName;
		File.WriteAllText(Path.Combine(dir, "a.txt"), "hello");
		int ftpPort = FreePort();
		var proxy = new Danted();
		var server = new FileServer();
		server.Users["alice"] = new ServerUser("alice", "secret", dir);
		server.Bind(new IPEndPoint(IPAddress.Loopback, ftpPort), new FtpModule(FtpMode.Explicit));
		server.Start();
		try
		{
			using var ftp = ThroughProxy(proxy.Port);
			ftp.Connect("127.0.0.1", ftpPort);
			ftp.Login("alice", "secret");
			Assert.Equal(5, ftp.GetFileLength("a.txt"));
			var download = new MemoryStream();
			ftp.GetFile("a.txt", download);
			Assert.Equal("hello", System.Text.Encoding.ASCII.GetString(download.ToArray()));
			ftp.Disconnect();
		}
		finally
		{
			server.Stop();
			proxy.Dispose();
			Directory.Delete(dir, true);
		}
		// the proxy's log shows the connection it relayed to the FTP server
		Assert.Contains("127.0.0.1." + ftpPort, proxy.Log);
	}

	// the proxy's refusal (SOCKS5 reply: connection refused) ends the connect with ProxySocketException
	[Fact]
	public void RefusalOfTheProxyIsReported()
	{
		using var proxy = new Danted();
		using var ftp = ThroughProxy(proxy.Port);
		Assert.Throws<ProxySocketException>(() => ftp.Connect("127.0.0.1", FreePort()));
		Assert.Equal(FtpState.Disconnected, ftp.State);
	}
}
