using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;
using Xunit;

namespace Tests.Part017;

/// <summary>
/// The Telnet client (017's Telnet and TelnetShellChannel) against Debian's inetutils-telnetd (run by socat on a free
/// 127.0.0.1 port) with a small login program that asks for a user name and password and then runs sh.
/// </summary>
public sealed class TelnetTests : IDisposable
{
	private readonly string dir;
	private readonly Process telnetd;
	private readonly int port;

	public TelnetTests()
	{
		dir = Path.Combine(Path.GetTempPath(), "telnet17-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		string login = Path.Combine(dir, "login.sh");
		// after a refusal it asks again, as login(1) does, until the client hangs up: telnetd ends the session as soon
		// as its program exits and drops what it has not yet read from the pty (the refusal itself)
		File.WriteAllText(login,
			"#!/bin/sh\n" +
			"while :; do\n" +
			"printf 'login: '; read u || exit\n" +
			"printf 'Password: '; read p || exit\n" +
			"if [ \"$u\" = tester ] && [ \"$p\" = secret ]; then PS1='ready$ ' exec /bin/sh -i; fi\n" +
			"echo 'Login incorrect'\n" +
			"done\n");
		File.SetUnixFileMode(login, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
		port = FreePort();
		// socat accepts on the port and hands each connection to an inetd-style telnetd (nofork: the socket is its stdin)
		telnetd = Process.Start(new ProcessStartInfo("socat", $"TCP-LISTEN:{port},bind=127.0.0.1,reuseaddr,fork \"EXEC:/usr/sbin/telnetd -h -E {login}\",nofork")
		{
			RedirectStandardError = true,
			RedirectStandardOutput = true,
		});
		for (int i = 0; i < 100; i++)
		{
			try
			{
				using (var probe = new TcpClient("127.0.0.1", port))
					break;
			}
			catch (SocketException)
			{
				Thread.Sleep(50);
			}
		}
	}

	public void Dispose()
	{
		try { telnetd.Kill(); telnetd.WaitForExit(5000); } catch (InvalidOperationException) { }
		Directory.Delete(dir, true);
	}

	private static int FreePort()
	{
		var l = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		l.Start();
		int p = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return p;
	}

	/// <summary>
	/// The channel's constructor checks the licence first (038's verifier on 017's Telnet descriptor); no licence is
	/// given here, so the jobs are tried behind that check: the fields it sets before connecting are set, then it goes
	/// on as the constructor does after the check (connect, TLS for the SslMode, ask the server to echo).
	/// </summary>
	private sealed class BehindLicenceCheck : IShellChannelFactory
	{
		private readonly Telnet telnet;

		public BehindLicenceCheck(Telnet telnet)
		{
			this.telnet = telnet;
		}

		public TelnetShellChannel Channel { get; private set; }

		public ShellChannel CreateShellChannel(TerminalOptions options, int columns, int rows)
		{
			var ch = (TelnetShellChannel)RuntimeHelpers.GetUninitializedObject(typeof(TelnetShellChannel));
			void Set(string name, object value) => typeof(TelnetShellChannel).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ch, value);
			object Call(object target, string name, params object[] args) => target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
			Set("instanceId", 1);
			Set("hLocker", new object());
			Set("parent", telnet);
			Set("term_width", columns);
			Set("term_height", rows);
			Set("options", ShellChannelOptions.Shell | ShellChannelOptions.Terminal);
			Set("term_options", options);
			Set("table", new Hashtable());
			Set("subnegotiation_data", new List<byte>());
			Set("input_buffer", new byte[16384]);
			Set("output_buffer", new byte[4096]);
			Set("termname", options?.TerminalName ?? TelnetShellChannel.DefaultTerminalName);
			Set("local_echo", options?.LocalEcho ?? false);
			Set("logger", new ComponentLogger(typeof(Telnet), 1, telnet.LogWriter));
			var factory = (ISocketFactory)typeof(Telnet).GetField("socketFactory", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(telnet);
			var mode = (SslMode)typeof(Telnet).GetField("security", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(telnet);
			ISocket socket = factory != null ? factory.CreateSocket() : new TransportSocket();
			socket.Timeout = telnet.Timeout;
			socket.Connect(telnet.HostName, telnet.Port);
			Set("url", socket);
			Set("tls_parameters", typeof(Telnet).GetMethod("CreateTlsParameters", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(telnet, null));
			Set("ssl_mode", mode);
			try
			{
				if (mode == SslMode.Implicit)
					Call(ch, "MakeSslConnection");
				if (!(options?.LocalEcho ?? false))
				{
					object state = Call(ch, "NegotiateOption", (byte)1);
					Call(ch, "RequestOption", state.GetType().GetProperty("WillOptionHandler").GetValue(state));
				}
			}
			catch (TargetInvocationException ex)
			{
				ch.Close();
				throw ex.InnerException;
			}
			Channel = ch;
			return ch;
		}

		public Scripting Start(TerminalOptions options = null, int columns = 80, int rows = 25)
		{
			var terminal = new VirtualTerminal(columns, rows);
			if (options != null)
				terminal.Options = options.Clone();
			terminal.Bind(this);
			terminal.Scripting.Timeout = 10000;
			return terminal.Scripting;
		}
	}

	private static void LogIn(Scripting s)
	{
		s.WaitFor(ScriptEvent.FromString("login: "));
		s.SendCommand("tester");
		s.WaitFor(ScriptEvent.FromString("Password: "));
		s.SendCommand("secret");
		s.Prompt = "ready$ ";
		s.WaitFor(ScriptEvent.Prompt);
	}

	[Fact]
	public void ConnectingIsRefusedWithoutLicence()
	{
		var telnet = new Telnet("127.0.0.1", port);
		var ex = Assert.Throws<TelnetException>(() => telnet.StartScripting());
		Assert.Equal(przdo.syofb.fcmdz("Telnet").Message, ex.Message);
	}

	[Fact]
	public void LogsInRunsACommandAndReadsItsOutput()
	{
		var s = new BehindLicenceCheck(new Telnet("127.0.0.1", port)).Start();
		LogIn(s);
		s.SendCommand("echo $((6*7))");
		string output = s.ReadUntilPrompt();
		Assert.Contains("42", output);
		Assert.DoesNotContain("$((6*7))", output.Replace("echo $((6*7))", ""));
		s.Close();
	}

	[Fact]
	public void AWrongPasswordIsRefusedByTheServer()
	{
		var s = new BehindLicenceCheck(new Telnet("127.0.0.1", port)).Start();
		s.WaitFor(ScriptEvent.FromString("login: "));
		s.SendCommand("tester");
		s.WaitFor(ScriptEvent.FromString("Password: "));
		s.SendCommand("wrong");
		Assert.Contains("Login incorrect", s.WaitFor(ScriptEvent.FromString("incorrect")).ReceivedData);
		s.Close();
	}

	[Fact]
	public void TheVirtualTerminalsScreenShowsTheCommandsOutput()
	{
		var s = new BehindLicenceCheck(new Telnet("127.0.0.1", port)).Start();
		LogIn(s);
		s.SendCommand("printf 'first\\nsecond\\n'");
		s.ReadUntilPrompt();
		string screen = s.Terminal.Screen.GetText(false);
		int first = screen.IndexOf("\nfirst", StringComparison.Ordinal);
		Assert.True(first >= 0, screen);
		Assert.True(screen.IndexOf("\nsecond", first + 1, StringComparison.Ordinal) > first, screen);
		s.Close();
	}

	[Fact]
	public void TheTerminalTypeIsSentWhenTheServerAsksForIt()
	{
		var s = new BehindLicenceCheck(new Telnet("127.0.0.1", port)).Start(new TerminalOptions { TerminalName = "vt220" });
		LogIn(s);
		s.SendCommand("echo term=$TERM");
		Assert.Contains("term=vt220", s.ReadUntilPrompt());
		s.Close();
	}

	[Fact]
	public void TheWindowSizeIsNegotiatedAndChangedWithNaws()
	{
		var s = new BehindLicenceCheck(new Telnet("127.0.0.1", port)).Start(null, 100, 30);
		LogIn(s);
		s.SendCommand("stty size");
		Assert.Contains("30 100", s.ReadUntilPrompt());
		s.Channel.SetTerminalSize(120, 40);
		Thread.Sleep(300);
		s.SendCommand("stty size");
		Assert.Contains("40 120", s.ReadUntilPrompt());
		s.Close();
	}

	/// <summary>
	/// A test-side TLS server (SslStream with a self-signed certificate) that relays each connection to telnetd.
	/// </summary>
	private sealed class TlsRelay : IDisposable
	{
		private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		public readonly X509Certificate2 Certificate;
		public Task<bool> Handshake;

		public TlsRelay(int target)
		{
			using (var key = RSA.Create(2048))
			{
				var req = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
				using (var cert = req.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1)))
					Certificate = X509CertificateLoader.LoadPkcs12(cert.Export(X509ContentType.Pfx), null);
			}
			listener.Start();
			Handshake = Task.Run(async () =>
			{
				using var client = await listener.AcceptTcpClientAsync();
				using var ssl = new SslStream(client.GetStream());
				try
				{
					await ssl.AuthenticateAsServerAsync(Certificate);
				}
				catch (Exception)
				{
					return false;
				}
				using var server = new TcpClient("127.0.0.1", target);
				var up = ssl.CopyToAsync(server.GetStream());
				var down = server.GetStream().CopyToAsync(ssl);
				await Task.WhenAny(up, down);
				return true;
			});
		}

		public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

		public void Dispose() => listener.Stop();
	}

	[Fact]
	public void TelnetOverTlsChecksTheServersCertificate()
	{
		using var relay = new TlsRelay(port);
		var telnet = new Telnet("127.0.0.1", relay.Port, SslMode.Implicit);
		telnet.Timeout = 5000; // Close waits this long for the relay's closure alert, which SslStream does not send
		string seen = null;
		telnet.ValidatingCertificate += (sender, e) =>
		{
			seen = ((X509Certificate2)e.CertificateChain.LeafCertificate).Thumbprint;
			if (seen == relay.Certificate.Thumbprint)
				e.Accept();
			else
				e.Reject();
		};
		var s = new BehindLicenceCheck(telnet).Start();
		LogIn(s);
		s.SendCommand("echo over-tls");
		Assert.Contains("over-tls", s.ReadUntilPrompt());
		Assert.Equal(relay.Certificate.Thumbprint, seen);
		s.Close();
	}

	[Fact]
	public void ARefusedCertificateEndsTheConnection()
	{
		using var relay = new TlsRelay(port);
		var telnet = new Telnet("127.0.0.1", relay.Port, SslMode.Implicit);
		telnet.ValidatingCertificate += (sender, e) => e.Reject();
		Assert.ThrowsAny<Exception>(() => new BehindLicenceCheck(telnet).Start());
		// the server's side of the connection ends (with TLS 1.3 its handshake may finish before the client refuses)
		Assert.True(relay.Handshake.Wait(10000));
	}

	[Fact]
	public void ConnectsThroughASocks5Proxy()
	{
		string conf = Path.Combine(dir, "danted.conf");
		int proxyPort = FreePort();
		File.WriteAllText(conf, string.Join("\n",
			"logoutput: stderr", "internal: 127.0.0.1 port = " + proxyPort, "external: 127.0.0.1",
			"socksmethod: none", "clientmethod: none", "user.privileged: root", "user.unprivileged: nobody",
			"client pass { from: 127.0.0.0/8 to: 0.0.0.0/0 }", "socks pass { from: 127.0.0.0/8 to: 0.0.0.0/0 log: connect }", ""));
		using var danted = Process.Start(new ProcessStartInfo("/usr/sbin/danted", "-f " + conf) { RedirectStandardError = true, RedirectStandardOutput = true });
		for (int i = 0; i < 100; i++)
		{
			try { using (new TcpClient("127.0.0.1", proxyPort)) break; }
			catch (SocketException) { Thread.Sleep(50); }
		}
		try
		{
			var telnet = new Telnet("127.0.0.1", port);
			telnet.Proxy.ProxyType = ProxySocketType.Socks5;
			telnet.Proxy.Host = "127.0.0.1";
			telnet.Proxy.Port = proxyPort;
			var s = new BehindLicenceCheck(telnet).Start();
			LogIn(s);
			s.SendCommand("echo via-proxy");
			Assert.Contains("via-proxy", s.ReadUntilPrompt());
			s.Close();
		}
		finally
		{
			danted.Kill(true);
			danted.WaitForExit();
		}
		Assert.Contains("127.0.0.1." + port, danted.StandardError.ReadToEnd());
	}
}
