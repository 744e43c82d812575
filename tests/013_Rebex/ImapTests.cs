using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Rebex.Net;
using Rebex.Security.Certificates;
using Xunit;

namespace Tests.Part013;

using Imap = Rebex.Net.Imap;

// The IMAP client (013's Imap on 007's connection) against Debian's dovecot (dovecot-imapd), started on 127.0.0.1 on a
// free port with its configuration, a passwd-file user alice and her Maildir in a temp folder (STARTTLS with a
// self-signed certificate; PLAIN, LOGIN, CRAM-MD5 and DIGEST-MD5 offered).
public class ImapTests
{
	private sealed class AcceptAll : ICertificateVerifier
	{
		public TlsCertificateAcceptance Verify(TlsSocket socket, string commonName, CertificateChain certificateChain) => TlsCertificateAcceptance.Accept;
	}

	private sealed class Dovecot : IDisposable
	{
		public readonly string Dir = Directory.CreateTempSubdirectory("dovecot-imap-").FullName;
		public readonly int Port;
		private readonly Process process;

		public Dovecot(bool compress = false)
		{
			var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();

			var open = (UnixFileMode)Convert.ToInt32("777", 8);
			File.SetUnixFileMode(Dir, open);
			File.SetUnixFileMode(Directory.CreateDirectory(Path.Combine(Dir, "home")).FullName, open);

			using var key = RSA.Create(2048);
			var request = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
			using var certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
			File.WriteAllText(Path.Combine(Dir, "cert.pem"), certificate.ExportCertificatePem());
			File.WriteAllText(Path.Combine(Dir, "key.pem"), key.ExportPkcs8PrivateKeyPem());
			File.WriteAllText(Path.Combine(Dir, "passwd"), "alice:{PLAIN}secret\nivan:{PLAIN}\u043f\u0430\u0440\u043e\u043b\u044c\n");

			// as root, mail is kept as the user "mail"; else dovecot runs as the current user throughout
			string user = Environment.UserName;
			bool root = user == "root";
			string config = Path.Combine(Dir, "dovecot.conf");
			File.WriteAllText(config, string.Join("\n",
				"base_dir = " + Directory.CreateDirectory(Path.Combine(Dir, "run")).FullName,
				"state_dir = " + Directory.CreateDirectory(Path.Combine(Dir, "state")).FullName,
				"instance_name = imap21-" + Port,
				"log_path = " + Path.Combine(Dir, "dovecot.log"),
				"protocols = imap", "listen = 127.0.0.1", "ssl = yes",
				"ssl_cert = <" + Path.Combine(Dir, "cert.pem"), "ssl_key = <" + Path.Combine(Dir, "key.pem"),
				"disable_plaintext_auth = no", "auth_mechanisms = plain login cram-md5 digest-md5", "first_valid_uid = 1",
				root ? "" : "default_login_user = " + user, root ? "" : "default_internal_user = " + user,
				"passdb {", "  driver = passwd-file", "  args = scheme=PLAIN username_format=%u " + Path.Combine(Dir, "passwd"), "}",
				"userdb {", "  driver = static", "  args = uid=" + (root ? "mail" : user) + " gid=" + (root ? "mail" : user) + " home=" + Path.Combine(Dir, "home") + "/%u", "}",
				"mail_location = maildir:~/Maildir",
				compress ? "mail_plugins = zlib" : "", compress ? "protocol imap {\n  mail_plugins = $mail_plugins imap_zlib\n}" : "",
				"service imap-login {", "  inet_listener imap {", "    address = 127.0.0.1", "    port = " + Port, "  }",
				"  inet_listener imaps {", "    port = 0", "  }", "}",
				"service anvil {", "  chroot =", "}", "service imap-login {", "  chroot =", "}", ""));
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

	private const string First = "From: Bob <bob@example.org>\r\nTo: alice@example.org\r\nSubject: first\r\nMessage-ID: <one@example.org>\r\n\r\nhello\r\n";
	private const string Second = "From: carol@example.org\r\nTo: alice@example.org\r\nSubject: second\r\nMIME-Version: 1.0\r\n" +
		"Content-Type: multipart/mixed; boundary=\"b1\"\r\n\r\n--b1\r\nContent-Type: text/plain; charset=us-ascii\r\n\r\nbody two\r\n" +
		"--b1\r\nContent-Type: application/octet-stream; name=\"a.bin\"\r\nContent-Transfer-Encoding: base64\r\n\r\nAAECAwQ=\r\n--b1--\r\n";

	// Imap's constructor checks the IMAP product's licence first; none is given here, so the jobs run behind that
	// check, on an instance whose constructor did not run (it sets nothing else).
	private static Imap BehindLicenceCheck() => (Imap)RuntimeHelpers.GetUninitializedObject(typeof(Imap));

	private static Imap LoggedIn(Dovecot server)
	{
		var imap = BehindLicenceCheck();
		imap.Connect("127.0.0.1", server.Port);
		imap.Login("alice", "secret");
		return imap;
	}

	private static string Store(Imap imap, string folder, string message) =>
		imap.StoreMessage(folder, new MemoryStream(Encoding.ASCII.GetBytes(message)), ImapMessageFlags.None);

	[Fact]
	public void ConstructingIsRefusedWithoutLicence()
	{
		var ex = Assert.ThrowsAny<Exception>(() => new Imap());
		Assert.Equal(przdo.syofb.fcmdz("Imap").Message, ex.Message);
	}

	[Fact]
	public void ConnectLoginAndDisconnect()
	{
		using var server = new Dovecot();
		var imap = BehindLicenceCheck();
		string greeting = imap.Connect("127.0.0.1", server.Port);
		Assert.Contains("Dovecot", greeting);
		Assert.Contains(ImapAuthentication.CramMD5, imap.GetSupportedAuthenticationMethods());

		imap.Login("alice", "secret");
		Assert.True(imap.IsAuthenticated);
		Assert.Equal("alice", imap.UserName);

		imap.Disconnect();
		Assert.False(imap.IsConnected);
	}

	[Fact]
	public void WrongPasswordIsRefused()
	{
		using var server = new Dovecot();
		var imap = BehindLicenceCheck();
		imap.Connect("127.0.0.1", server.Port);
		var ex = Assert.Throws<ImapException>(() => imap.Login("alice", "wrong", ImapAuthentication.Plain));
		Assert.Equal(ImapExceptionStatus.ProtocolError, ex.Status);
		Assert.False(imap.IsAuthenticated);
		// the session stays usable
		imap.Login("alice", "secret", ImapAuthentication.Login);
		Assert.True(imap.IsAuthenticated);
	}

	[Fact]
	public void SspiLoginsAreRefusedHere()
	{
		using var server = new Dovecot();
		var imap = BehindLicenceCheck();
		imap.Connect("127.0.0.1", server.Port);
		// no SSPI package on this machine: GSSAPI is refused as unsupported here, not only by the server
		var gss = Assert.Throws<ImapException>(() => imap.Login(GssApiProvider.GetSspiProvider("Negotiate", null, "alice", "secret", null)));
		Assert.Equal(ImapExceptionStatus.OperationFailure, gss.Status);
		Assert.DoesNotContain("by the server", gss.Message);
		var ntlm = Assert.Throws<ImapException>(() => imap.Login("alice", "secret", ImapAuthentication.Ntlm));
		Assert.Equal(ImapExceptionStatus.OperationFailure, ntlm.Status);
		Assert.False(imap.IsAuthenticated);
	}

	[Fact]
	public void LoggedInWithDigestMd5()
	{
		using var server = new Dovecot();
		var imap = BehindLicenceCheck();
		imap.Connect("127.0.0.1", server.Port);
		// the server's rspauth is checked before the exchange ends
		imap.Login("alice", "secret", ImapAuthentication.DigestMD5);
		Assert.True(imap.IsAuthenticated);
		imap.Disconnect();

		// a password outside Latin-1 goes as UTF-8, the charset that the server announces
		var other = BehindLicenceCheck();
		other.Connect("127.0.0.1", server.Port);
		other.Login("ivan", "\u043f\u0430\u0440\u043e\u043b\u044c", ImapAuthentication.DigestMD5);
		Assert.True(other.IsAuthenticated);
		other.Disconnect();
	}

	[Fact]
	public void SecuredWithStartTlsThenLoggedIn()
	{
		using var server = new Dovecot();
		var imap = BehindLicenceCheck();
		imap.Connect("127.0.0.1", server.Port, new TlsParameters { CertificateVerifier = new AcceptAll() }, ImapSecurity.Explicit);
		Assert.True(imap.IsSecured);
		Assert.NotNull(imap.TlsSocket);
		imap.Login("alice", "secret", ImapAuthentication.ClearText);
		Assert.Contains(imap.GetFolderList().Cast<ImapFolder>(), f => f.Purpose == "Inbox");
		imap.Disconnect();
	}

	[Fact]
	public void CompressedSessionWorks()
	{
		using var server = new Dovecot(compress: true);
		var imap = BehindLicenceCheck();
		imap.Connect("127.0.0.1", server.Port);
		// the server offers COMPRESS=DEFLATE once logged in, and the login starts it: all that follows goes deflated
		imap.Login("alice", "secret");
		Assert.True((imap.GetSupportedExtensions() & ImapExtensions.Compression) != 0);
		Store(imap, "INBOX", Second);
		imap.SelectFolder("INBOX");
		var raw = new MemoryStream();
		imap.GetMessage(1, raw);
		Assert.Equal(Second, Encoding.ASCII.GetString(raw.ToArray()));
		imap.Disconnect();
	}

	[Fact]
	public void FoldersCreatedRenamedListedAndDeleted()
	{
		using var server = new Dovecot();
		var imap = LoggedIn(server);
		imap.CreateFolder("Projects");
		imap.CreateFolder("Work");
		Assert.True(imap.FolderExists("Projects"));

		imap.RenameFolder("Work", "Done");
		var names = imap.GetFolderList().Cast<ImapFolder>().Select(f => f.Name).ToArray();
		Assert.Contains("Projects", names);
		Assert.Contains("Done", names);
		Assert.DoesNotContain("Work", names);

		imap.DeleteFolder("Projects");
		Assert.False(imap.FolderExists("Projects"));
		imap.Disconnect();
	}

	[Fact]
	public void MessagesUploadedListedAndFetched()
	{
		using var server = new Dovecot();
		var imap = LoggedIn(server);
		string uid = Store(imap, "INBOX", First);
		Assert.NotNull(uid);
		Store(imap, "INBOX", Second);

		imap.SelectFolder("INBOX");
		Assert.Equal(2, imap.CurrentFolder.TotalMessageCount);

		var list = imap.GetMessageList(ImapListFields.Envelope);
		Assert.Equal(new[] { 1, 2 }, list.Cast<ImapMessageInfo>().Select(m => m.SequenceNumber));
		Assert.Equal(uid, list[0].UniqueId);
		Assert.Equal("first", list[0].Subject);
		Assert.Equal("bob@example.org", list[0].From[0].Address);
		Assert.Equal(First.Length, list[0].Length);
		// a set of unique IDs that reaches the last message ("UID 1,100:*") lists it too, as the server answers it
		Assert.True(ImapMessageSet.TryParseUniqueId(uid, out uint validity, out _));
		var upToLast = new ImapMessageSet();
		upToLast.Add(uid);
		upToLast.AddRange(ImapMessageSet.BuildUniqueId(validity, 100), ImapMessageSet.BuildUniqueId(validity, int.MaxValue));
		Assert.Equal(new[] { 1, 2 }, imap.GetMessageList(upToLast, ImapListFields.Envelope).Cast<ImapMessageInfo>().Select(m => m.SequenceNumber));

		// the message as sent, by unique ID, and in the MIME model
		var raw = new MemoryStream();
		imap.GetMessage(uid, raw);
		Assert.Equal(First, Encoding.ASCII.GetString(raw.ToArray()));
		Assert.Equal("second", imap.GetMailMessage(2).Subject);

		// one part of the second, decoded
		var info = imap.GetMessageInfo(2, ImapListFields.MessageStructure);
		var attachment = Assert.Single(info.GetParts(), p => p.FileName == "a.bin");
		Assert.Equal(new byte[] { 0, 1, 2, 3, 4 }, imap.GetMessagePart(2, attachment.Id));
		Assert.Equal("body two", imap.GetMessageInfo(2, ImapListFields.Body).BodyText.TrimEnd());
		imap.Disconnect();
	}

	[Fact]
	public void RefusedCommandAndLostConnectionAreReported()
	{
		using var server = new Dovecot();
		var imap = LoggedIn(server);
		// a NO from the server: ImapException with its response, and the session goes on
		var refused = Assert.Throws<ImapException>(() => imap.SelectFolder("Missing"));
		Assert.Equal(ImapResponseCode.No, refused.Response.Code);
		Assert.Null(imap.CurrentFolder);
		imap.SelectFolder("INBOX");

		// the server gone: the connection is reported closed (or reset) and the session ends
		server.Dispose();
		var lost = Assert.Throws<ImapException>(() => imap.GetFolderList());
		Assert.Contains(lost.Status, new[] { ImapExceptionStatus.ConnectionClosed, ImapExceptionStatus.SocketError });
		Assert.False(imap.IsConnected);
	}

	[Fact]
	public void SearchFindsMessages()
	{
		using var server = new Dovecot();
		var imap = LoggedIn(server);
		Store(imap, "INBOX", First);
		Store(imap, "INBOX", Second);
		imap.SelectFolder("INBOX");

		var found = imap.Search(null, ImapListFields.Envelope, ImapSearchParameter.Subject("second"));
		Assert.Equal("second", Assert.Single(found.Cast<ImapMessageInfo>()).Subject);
		Assert.Empty(imap.Search(null, ImapListFields.Fast, ImapSearchParameter.From("nobody@example.org")).Cast<ImapMessageInfo>());
		// the range of arrival dates takes in its last day
		Assert.Equal(2, imap.Search(null, ImapListFields.Fast, ImapSearchParameter.Arrived(DateTime.Today.AddDays(-1), DateTime.Today)).Cast<ImapMessageInfo>().Count());
		imap.Disconnect();
	}

	[Fact]
	public void FlagsSetCopiedDeletedAndPurged()
	{
		using var server = new Dovecot();
		var imap = LoggedIn(server);
		Store(imap, "INBOX", First);
		Store(imap, "INBOX", Second);
		imap.CreateFolder("Archive");
		imap.SelectFolder("INBOX");

		imap.SetMessageFlags(ImapMessageSet.Create(2), ImapFlagAction.Add, ImapMessageFlags.Flagged | ImapMessageFlags.Seen);
		var flags = imap.GetMessageInfo(2, ImapListFields.Flags);
		Assert.True(flags.IsFlagged);
		Assert.True(flags.IsSeen);
		Assert.False(imap.GetMessageInfo(1, ImapListFields.Flags).IsFlagged);

		imap.CopyMessage(2, "Archive");
		Assert.Equal(1, imap.GetFolderInfo("Archive").TotalMessageCount);

		// the last message deleted and purged: the folder's count follows the server's EXPUNGE
		imap.DeleteMessage(2);
		Assert.True(imap.GetMessageInfo(2, ImapListFields.Flags).IsDeleted);
		imap.Purge();
		Assert.Equal(1, imap.CurrentFolder.TotalMessageCount);
		var left = imap.GetMessageList(ImapListFields.Envelope);
		Assert.Equal("first", Assert.Single(left.Cast<ImapMessageInfo>()).Subject);
		imap.Disconnect();
	}

	[Fact]
	public void CheckForUpdatesSeesANewMessage()
	{
		using var server = new Dovecot();
		var imap = LoggedIn(server);
		imap.SelectFolder("INBOX");
		Assert.False(imap.CheckForUpdates(200));

		var other = LoggedIn(server);
		Store(other, "INBOX", First);
		other.Disconnect();

		Assert.True(imap.CheckForUpdates(5000));
		imap.Disconnect();
	}
}
