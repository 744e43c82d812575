using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;
using Rebex.Net;
using Rebex.Security.Certificates;
using Xunit;

namespace Tests.Part016;

// The SMTP client against Debian's postfix, started (as root) on a free 127.0.0.1 port with its configuration, queue,
// data and log in a temp folder: it delivers mail for alice@ and bob@example.org to their Maildirs there (virtual
// delivery), refuses other recipients of example.org, offers STARTTLS with a self-signed certificate, and AUTH PLAIN
// and LOGIN through Debian's dovecot (its auth socket, a passwd-file user alice, also in the temp folder).
public class SmtpTests
{
	private sealed class AcceptAll : ICertificateVerifier
	{
		public TlsCertificateAcceptance Verify(TlsSocket socket, string commonName, CertificateChain certificateChain) => TlsCertificateAcceptance.Accept;
	}

	private sealed class Postfix : IDisposable
	{
		public readonly string Dir = Directory.CreateTempSubdirectory("postfix-").FullName;
		public readonly int Port;
		private readonly string conf;
		private readonly Process dovecot;
		private readonly Process master;

		public Postfix()
		{
			var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();

			conf = Directory.CreateDirectory(Path.Combine(Dir, "conf")).FullName;
			string data = Directory.CreateDirectory(Path.Combine(Dir, "data")).FullName;
			string mail = Directory.CreateDirectory(Path.Combine(Dir, "mail")).FullName;
			string run = Directory.CreateDirectory(Path.Combine(Dir, "run")).FullName;
			string queue = Directory.CreateDirectory(Path.Combine(Dir, "queue")).FullName;
			File.SetUnixFileMode(Dir, (UnixFileMode)Convert.ToInt32("755", 8));
			File.SetUnixFileMode(mail, (UnixFileMode)Convert.ToInt32("777", 8));
			Process.Start("chown", "postfix " + data).WaitForExit();

			using var key = RSA.Create(2048);
			var request = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
			using var certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
			File.WriteAllText(Path.Combine(conf, "cert.pem"), certificate.ExportCertificatePem());
			File.WriteAllText(Path.Combine(conf, "key.pem"), key.ExportPkcs8PrivateKeyPem());

			// dovecot for SASL alone: its auth socket, read and written by postfix's smtpd
			File.WriteAllText(Path.Combine(conf, "passwd"), "alice:{PLAIN}secret\n");
			File.WriteAllText(Path.Combine(conf, "dovecot.conf"), string.Join("\n",
				"base_dir = " + run, "state_dir = " + Directory.CreateDirectory(Path.Combine(Dir, "state")).FullName,
				"log_path = " + Path.Combine(Dir, "dovecot.log"), "protocols = none", "ssl = no",
				"disable_plaintext_auth = no", "auth_mechanisms = plain login",
				"passdb {", "  driver = passwd-file", "  args = scheme=PLAIN username_format=%u " + Path.Combine(conf, "passwd"), "}",
				"userdb {", "  driver = static", "  args = uid=mail gid=mail home=" + mail + "/%u", "}",
				"service anvil {", "  chroot =", "}",
				"service auth {", "  unix_listener auth-postfix {", "    mode = 0666", "  }", "}", ""));
			dovecot = Start("/usr/sbin/dovecot", "-F -c " + Path.Combine(conf, "dovecot.conf"));

			File.WriteAllText(Path.Combine(conf, "vmailbox"), "alice@example.org alice/Maildir/\nbob@example.org bob/Maildir/\n");
			File.WriteAllText(Path.Combine(conf, "main.cf"), string.Join("\n",
				"compatibility_level = 3.6", "queue_directory = " + queue, "data_directory = " + data,
				"mail_owner = postfix", "myhostname = localhost", "mydomain = localdomain", "inet_interfaces = 127.0.0.1", "inet_protocols = ipv4",
				"mydestination =", "mynetworks = 127.0.0.0/8", "virtual_mailbox_domains = example.org",
				"virtual_mailbox_base = " + mail, "virtual_mailbox_maps = texthash:" + Path.Combine(conf, "vmailbox"),
				"virtual_minimum_uid = 1", "virtual_uid_maps = static:8", "virtual_gid_maps = static:8",
				"smtpd_recipient_restrictions = permit_mynetworks, reject_unauth_destination",
				// a log file outside /var must be allowed by its prefix, else postfix stops before it starts
				"maillog_file_prefixes = " + Dir, "maillog_file = " + Path.Combine(Dir, "maillog"), "smtputf8_enable = no",
				"smtpd_tls_cert_file = " + Path.Combine(conf, "cert.pem"), "smtpd_tls_key_file = " + Path.Combine(conf, "key.pem"),
				"smtpd_tls_security_level = may", "smtpd_tls_received_header = yes",
				"smtpd_sasl_auth_enable = yes", "smtpd_sasl_type = dovecot", "smtpd_sasl_path = " + Path.Combine(run, "auth-postfix"), ""));
			// the services that receive and deliver, none in a chroot; smtpd on the test's port
			File.WriteAllText(Path.Combine(conf, "master.cf"), string.Join("\n",
				"127.0.0.1:" + Port + " inet n - n - - smtpd", "cleanup unix n - n - 0 cleanup", "qmgr unix n - n 300 1 qmgr",
				"tlsmgr unix - - n 1000? 1 tlsmgr", "rewrite unix - - n - - trivial-rewrite", "bounce unix - - n - 0 bounce",
				"defer unix - - n - 0 bounce", "trace unix - - n - 0 bounce", "verify unix - - n - 1 verify",
				"proxymap unix - - n - - proxymap", "error unix - - n - - error", "retry unix - - n - - error",
				"discard unix - - n - - discard", "virtual unix - n n - - virtual", "anvil unix - - n - 1 anvil",
				"scache unix - - n - 1 scache", "postlog unix-dgram n - n - 1 postlogd", ""));
			master = Start("/usr/sbin/postfix", "-c " + conf + " start-fg");

			for (int i = 0; i < 200; i++)
			{
				try
				{
					if (File.Exists(Path.Combine(run, "auth-postfix")))
					{
						using var probe = new TcpClient();
						probe.Connect(IPAddress.Loopback, Port);
						return;
					}
				}
				catch (SocketException)
				{
				}
				Thread.Sleep(50);
			}
			throw new InvalidOperationException("postfix did not start: " + Log);
		}

		private static Process Start(string program, string arguments)
		{
			var start = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
			start.Environment.Remove("MAIL_CONFIG");
			var process = Process.Start(start);
			process.OutputDataReceived += delegate { };
			process.ErrorDataReceived += delegate { };
			process.BeginOutputReadLine();
			process.BeginErrorReadLine();
			return process;
		}

		public string Log => File.Exists(Path.Combine(Dir, "maillog")) ? File.ReadAllText(Path.Combine(Dir, "maillog")) : "";

		// the messages delivered to a mailbox, as they were written into its Maildir
		public string[] WaitForMail(string user, int count)
		{
			string folder = Path.Combine(Dir, "mail", user, "Maildir", "new");
			for (int i = 0; i < 200; i++)
			{
				if (Directory.Exists(folder) && Directory.GetFiles(folder).Length >= count)
					return Directory.GetFiles(folder).Select(File.ReadAllText).ToArray();
				Thread.Sleep(50);
			}
			throw new TimeoutException("no mail delivered to " + user + ": " + Log);
		}

		public void Dispose()
		{
			Process.Start(new ProcessStartInfo("/usr/sbin/postfix", "-c " + conf + " stop") { RedirectStandardOutput = true, RedirectStandardError = true }).WaitForExit(10000);
			foreach (var process in new[] { master, dovecot })
			{
				try { process.Kill(true); process.WaitForExit(5000); } catch (InvalidOperationException) { }
			}
			try { Directory.Delete(Dir, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
		}
	}

	// Smtp's constructor checks the SMTP product's licence first; none is given here, so the jobs run behind that
	// check, on an instance whose constructor did not run (it sets nothing else).
	private static Smtp BehindLicenceCheck() => (Smtp)RuntimeHelpers.GetUninitializedObject(typeof(Smtp));

	private static string Delivered(string[] mailbox, string subject) => Assert.Single(mailbox, m => m.Contains("Subject: " + subject + "\n"));

	[Fact]
	public void ConstructingIsRefusedWithoutLicence()
	{
		var ex = Assert.ThrowsAny<Exception>(() => new Smtp());
		Assert.Equal(przdo.syofb.fcmdz("Smtp").Message, ex.Message);
	}

	[Fact]
	public void MessagesAreSentAndDelivered()
	{
		using var server = new Postfix();
		var smtp = BehindLicenceCheck();
		smtp.Connect("127.0.0.1", server.Port);
		Assert.Contains("STARTTLS", smtp.GetExtensions());
		Assert.Contains("AUTH PLAIN LOGIN", smtp.GetExtensions());

		var mail = new MailMessage { Subject = "by MailMessage", BodyText = "first body" };
		mail.From = new MailAddressCollection("carol@example.net");
		mail.To = new MailAddressCollection("alice@example.org");
		mail.Bcc = new MailAddressCollection("bob@example.org");
		smtp.Send(mail);

		var mime = new MimeMessage();
		mime.From = new MailAddressCollection("dave@example.net");
		mime.To = new MailAddressCollection("alice@example.org");
		mime.Subject = "by MimeMessage";
		mime.SetContent("text\r\n.line starting with a dot\r\n");
		smtp.Send(mime);

		smtp.Send("erin@example.net", "alice@example.org", "by parts", "third body");
		smtp.Disconnect();
		Assert.Equal(SmtpState.Disconnected, smtp.State);

		string[] alice = server.WaitForMail("alice", 3);
		string first = Delivered(alice, "by MailMessage");
		Assert.Contains("Return-Path: <carol@example.net>", first);
		Assert.Contains("first body", first);
		Assert.DoesNotContain("Bcc:", first);
		// the Bcc recipient got the same message, without the header that names it
		string copy = Assert.Single(server.WaitForMail("bob", 1));
		Assert.Contains("Subject: by MailMessage", copy);
		Assert.DoesNotContain("Bcc:", copy);
		Assert.Contains("\n.line starting with a dot", Delivered(alice, "by MimeMessage"));
		Assert.Contains("third body", Delivered(alice, "by parts"));
	}

	[Fact]
	public void SecuredWithStartTls()
	{
		using var server = new Postfix();
		var smtp = BehindLicenceCheck();
		smtp.TlsParameters = new TlsParameters { CertificateVerifier = new AcceptAll() };
		smtp.Connect("127.0.0.1", server.Port, SslMode.Explicit);
		Assert.True(smtp.IsSecured);
		// the extensions are those of the EHLO sent again over TLS
		Assert.DoesNotContain("STARTTLS", smtp.GetExtensions());
		smtp.Send("bob@example.net", "alice@example.org", "secured", "over TLS");
		smtp.Disconnect();
		Assert.Matches(@"with ESMTPS[\s\S]*Subject: secured", Assert.Single(server.WaitForMail("alice", 1)));
	}

	[Fact]
	public void LoginWithWrongPasswordIsRefused()
	{
		using var server = new Postfix();
		var smtp = BehindLicenceCheck();
		smtp.Connect("127.0.0.1", server.Port);
		var ex = Assert.Throws<SmtpException>(() => smtp.Login("alice", "wrong", SmtpAuthentication.Plain));
		Assert.Equal(535, ex.Response.Code);

		smtp.Login("alice", "secret", SmtpAuthentication.Login);
		smtp.Send("bob@example.net", "alice@example.org", "logged in", "body");
		smtp.Disconnect();
		Assert.Single(server.WaitForMail("alice", 1));
		Assert.Contains("sasl_method=LOGIN, sasl_username=alice", server.Log);
	}

	[Fact]
	public void RejectedRecipientIsReported()
	{
		using var server = new Postfix();
		var smtp = BehindLicenceCheck();
		smtp.Connect("127.0.0.1", server.Port);
		var ex = Assert.Throws<SmtpException>(() => smtp.Send("bob@example.net", "alice@example.org, nobody@example.org", "rejected", "body"));
		var rejected = Assert.Single(ex.GetRejectedRecipients());
		Assert.Equal("nobody@example.org", rejected.Address);
		Assert.Equal(550, rejected.Response.Code);

		// the session goes on: the next message is sent
		smtp.Send("bob@example.net", "alice@example.org", "accepted", "body");
		smtp.Disconnect();
		Assert.Contains("Subject: accepted", Assert.Single(server.WaitForMail("alice", 1)));
	}
}
