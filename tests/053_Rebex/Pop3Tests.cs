using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Rebex.Net;
using Rebex.Security.Certificates;
using Xunit;

namespace Tests.Part053;

// The POP3 client against Debian's dovecot (dovecot-pop3d), started on 127.0.0.1 on a free port with its configuration,
// a passwd-file user alice and her Maildir in a temp folder (STLS with a self-signed certificate).
public class Pop3Tests
{
	private sealed class AcceptAll : ICertificateVerifier
	{
		public TlsCertificateAcceptance Verify(TlsSocket socket, string commonName, CertificateChain certificateChain) => TlsCertificateAcceptance.Accept;
	}

	internal sealed class Dovecot : IDisposable
	{
		public readonly string Dir = Directory.CreateTempSubdirectory("dovecot-").FullName;
		public readonly string Maildir;
		public readonly int Port;
		private readonly Process process;

		public Dovecot(params string[] messages)
		{
			var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();

			var open = (UnixFileMode)Convert.ToInt32("777", 8);
			File.SetUnixFileMode(Dir, open);
			Maildir = Path.Combine(Dir, "home", "alice", "Maildir");
			foreach (string sub in new[] { "new", "cur", "tmp" })
				Directory.CreateDirectory(Path.Combine(Maildir, sub));
			foreach (string d in new[] { Path.Combine(Dir, "home"), Path.Combine(Dir, "home", "alice"), Maildir, Path.Combine(Maildir, "new"), Path.Combine(Maildir, "cur"), Path.Combine(Maildir, "tmp") })
				File.SetUnixFileMode(d, open);
			for (int i = 0; i < messages.Length; i++)
			{
				string file = Path.Combine(Maildir, "new", (1000000 + i) + ".m" + i + ".test");
				File.WriteAllText(file, messages[i]);
				File.SetUnixFileMode(file, (UnixFileMode)Convert.ToInt32("666", 8));
				File.SetLastWriteTimeUtc(file, DateTime.UtcNow.AddMinutes(i - messages.Length));
			}

			using var key = RSA.Create(2048);
			var request = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
			using var certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
			File.WriteAllText(Path.Combine(Dir, "cert.pem"), certificate.ExportCertificatePem());
			File.WriteAllText(Path.Combine(Dir, "key.pem"), key.ExportPkcs8PrivateKeyPem());
			File.WriteAllText(Path.Combine(Dir, "passwd"), "alice:{PLAIN}secret\n");

			// as root, mail is read as the user "mail"; else dovecot runs as the current user throughout
			string user = Environment.UserName;
			bool root = user == "root";
			string config = Path.Combine(Dir, "dovecot.conf");
			File.WriteAllText(config, string.Join("\n",
				"base_dir = " + Directory.CreateDirectory(Path.Combine(Dir, "run")).FullName,
				"state_dir = " + Directory.CreateDirectory(Path.Combine(Dir, "state")).FullName,
				"log_path = " + Path.Combine(Dir, "dovecot.log"),
				"protocols = pop3", "listen = 127.0.0.1", "ssl = yes",
				"ssl_cert = <" + Path.Combine(Dir, "cert.pem"), "ssl_key = <" + Path.Combine(Dir, "key.pem"),
				"disable_plaintext_auth = no", "auth_mechanisms = plain login", "first_valid_uid = 1",
				root ? "" : "default_login_user = " + user, root ? "" : "default_internal_user = " + user,
				"passdb {", "  driver = passwd-file", "  args = scheme=PLAIN username_format=%u " + Path.Combine(Dir, "passwd"), "}",
				"userdb {", "  driver = static", "  args = uid=" + (root ? "mail" : user) + " gid=" + (root ? "mail" : user) + " home=" + Path.Combine(Dir, "home") + "/%u", "}",
				"mail_location = maildir:~/Maildir", "pop3_uidl_format = %f",
				"service pop3-login {", "  inet_listener pop3 {", "    address = 127.0.0.1", "    port = " + Port, "  }",
				"  inet_listener pop3s {", "    port = 0", "  }", "}",
				"service anvil {", "  chroot =", "}", "service pop3-login {", "  chroot =", "}", ""));
			process = Process.Start(new ProcessStartInfo("/usr/sbin/dovecot", "-F -c " + config) { RedirectStandardError = true, RedirectStandardOutput = true });

			// ready when it accepts connections
			for (int i = 0; i < 100; i++)
			{
				try
				{
					using var probe = new TcpClient();
					probe.Connect(IPAddress.Loopback, Port);
					return;
				}
				catch (SocketException)
				{
					Thread.Sleep(50);
				}
			}
			throw new InvalidOperationException("dovecot did not start: " + File.ReadAllText(Path.Combine(Dir, "dovecot.log")));
		}

		public void Dispose()
		{
			try { process.Kill(true); process.WaitForExit(5000); } catch (InvalidOperationException) { }
			try { Directory.Delete(Dir, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
		}
	}

	private const string First = "From: Bob <bob@example.org>\r\nTo: alice@example.org\r\nSubject: first\r\nMessage-ID: <one@example.org>\r\n\r\nhello\r\n.a line with a dot\r\n";
	private const string Second = "From: carol@example.org\r\nTo: alice@example.org\r\nSubject: second\r\n\r\nbody two\r\n";

	private static TlsParameters AcceptingParameters() => new TlsParameters { CertificateVerifier = new AcceptAll() };

	[Fact]
	public void ConnectLoginListGetAndDisconnect()
	{
		using var server = new Dovecot(First, Second);
		using var pop3 = new Pop3();
		string welcome = pop3.Connect("127.0.0.1", server.Port);
		Assert.Contains("Dovecot", welcome);
		pop3.Login("alice", "secret");

		Assert.Equal(2, pop3.GetMessageCount());
		Assert.Equal(First.Length + Second.Length, pop3.GetMailboxSize());

		var list = pop3.GetMessageList(Pop3ListFields.Fast);
		Assert.Equal(2, list.Count);
		Assert.Equal(new[] { 1, 2 }, list.Cast<Pop3MessageInfo>().Select(m => m.SequenceNumber));
		Assert.Equal(new long[] { First.Length, Second.Length }, list.Cast<Pop3MessageInfo>().Select(m => m.Length));
		Assert.All(list.Cast<Pop3MessageInfo>(), m => Assert.False(string.IsNullOrEmpty(m.UniqueId)));
		Assert.NotEqual(list[0].UniqueId, list[1].UniqueId);
		Assert.Equal(2, pop3.GetMessageSequenceNumber(list[1].UniqueId));

		// the message as sent, its dot-stuffed line unstuffed
		var raw = new MemoryStream();
		pop3.GetMessage(1, raw);
		Assert.Equal(First, Encoding.ASCII.GetString(raw.ToArray()));

		var mail = pop3.GetMailMessage(2);
		Assert.Equal("second", mail.Subject);
		Assert.Equal("body two", mail.BodyText.TrimEnd());

		// the headers alone (TOP n 0) and parsed into the message info
		var headers = new MemoryStream();
		pop3.GetMessageHeaders(1, headers);
		string head = Encoding.ASCII.GetString(headers.ToArray());
		Assert.Contains("Subject: first", head);
		Assert.DoesNotContain("hello", head);
		var info = pop3.GetMessageInfo(1, Pop3ListFields.FullHeaders);
		Assert.Equal("first", info.Subject);
		Assert.Equal("bob@example.org", info.From[0].Address);

		pop3.Disconnect();
		Assert.Equal(Pop3State.Disconnected, pop3.State);
	}

	[Fact]
	public void WrongPasswordIsRefused()
	{
		using var server = new Dovecot(First);
		using var pop3 = new Pop3();
		pop3.Connect("127.0.0.1", server.Port);
		var e = Assert.Throws<Pop3Exception>(() => pop3.Login("alice", "wrong"));
		Assert.Equal(Pop3ExceptionStatus.ProtocolError, e.Status);
		Assert.Throws<Pop3Exception>(() => pop3.GetMessageCount());
	}

	[Fact]
	public void SecuredWithStlsThenLoggedIn()
	{
		using var server = new Dovecot(First);
		using var pop3 = new Pop3();
		pop3.Connect("127.0.0.1", server.Port);
		pop3.Secure(AcceptingParameters());
		Assert.NotNull(pop3.TlsSocket);
		pop3.Login("alice", "secret");
		Assert.Equal(1, pop3.GetMessageCount());
		pop3.Disconnect();

		// explicit security at connect
		using var second = new Pop3();
		second.Connect("127.0.0.1", server.Port, AcceptingParameters(), Pop3Security.Explicit);
		second.Login("alice", "secret");
		Assert.Equal(1, second.GetMessageCount());
		Assert.Contains("secured", File.ReadAllText(Path.Combine(server.Dir, "dovecot.log")));
	}

	[Fact]
	public void AnErrorToAMultilineCommandEndsItsResponse()
	{
		using var server = new Dovecot(First);
		using var pop3 = new Pop3();
		pop3.Connect("127.0.0.1", server.Port);
		pop3.Login("alice", "secret");
		pop3.Timeout = 3000;
		pop3.SendCommand("RETR 9", true);
		Assert.StartsWith("-ERR", pop3.ReadResponse());
		Assert.Null(pop3.ReadResponse());
		pop3.SendCommand("NOOP", false);
		Assert.StartsWith("+OK", pop3.ReadResponse());
	}

	[Fact]
	public void DeleteUndeleteAndDeleteOnDisconnect()
	{
		using var server = new Dovecot(First, Second);
		using (var pop3 = new Pop3())
		{
			pop3.Connect("127.0.0.1", server.Port);
			pop3.Login("alice", "secret");
			pop3.Delete(1);
			Assert.Equal(1, pop3.GetMessageCount());
			pop3.Undelete();
			Assert.Equal(2, pop3.GetMessageCount());
			pop3.Delete(2);
			pop3.Disconnect(true); // rollback: nothing deleted
		}
		using (var pop3 = new Pop3())
		{
			pop3.Connect("127.0.0.1", server.Port);
			pop3.Login("alice", "secret");
			Assert.Equal(2, pop3.GetMessageCount());
			pop3.Delete(1);
			pop3.Disconnect();
		}
		using (var pop3 = new Pop3())
		{
			pop3.Connect("127.0.0.1", server.Port);
			pop3.Login("alice", "secret");
			Assert.Equal(1, pop3.GetMessageCount());
			var kept = pop3.GetMailMessage(1);
			Assert.Equal("second", kept.Subject);
		}
	}
}
