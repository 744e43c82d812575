using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex.Net;
using Rebex.Net.Servers.Core;
using Rebex.Security.Certificates;
using Xunit;
using FtpMode = Rebex.SftpServer.Config.RuntimeConfig.FtpMode;

namespace Tests.Part052;

// The FTP client (Rebex.Net.Ftp over 052's control connection) against the project's own FTP server (028's FtpModule)
// on 127.0.0.1: plain, explicit TLS (AUTH TLS) and implicit TLS.
public class FtpClientTests
{
	// the test server's certificate is self-signed: the test accepts it
	private sealed class AcceptAll : ICertificateVerifier
	{
		public TlsCertificateAcceptance Verify(TlsSocket socket, string commonName, CertificateChain certificateChain) => TlsCertificateAcceptance.Accept;
	}

	private static int FreePort()
	{
		var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	private static X509Certificate2 SelfSigned()
	{
		using var key = RSA.Create(2048);
		var request = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
		var created = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
		return X509CertificateLoader.LoadPkcs12(created.Export(X509ContentType.Pfx), null);
	}

	private sealed class Server : IDisposable
	{
		public readonly string Root;
		public readonly int Port = FreePort();
		private readonly FileServer server = new FileServer();

		public Server(FtpMode mode, bool withCertificate)
		{
			Root = Directory.CreateTempSubdirectory("ftp-client-").FullName;
			server.Users["alice"] = new ServerUser("alice", "secret", Root);
			if (withCertificate)
			{
				var chain = new CertificateChain();
				chain.Add(SelfSigned());
				server.Certificates.Add(chain);
			}
			server.Bind(new IPEndPoint(IPAddress.Loopback, Port), new FtpModule(mode));
			server.Start();
		}

		public void Dispose()
		{
			server.Stop();
			Directory.Delete(Root, true);
		}
	}

	private static Rebex.Net.Ftp Client()
	{
		var ftp = BehindLicenceCheck.NewFtp();
		ftp.TlsParameters.CertificateVerifier = new AcceptAll();
		return ftp;
	}

	[Fact]
	public void ConstructingIsRefusedWithoutLicence()
	{
		Assert.Throws<Rebex.KeyCheckException>(() => new Rebex.Net.Ftp());
	}

	[Fact]
	public void LogsInAndRunsTheFileAndFolderCommands()
	{
		using var server = new Server(FtpMode.Explicit, false);
		File.WriteAllText(Path.Combine(server.Root, "a.txt"), "hello");
		File.SetLastWriteTimeUtc(Path.Combine(server.Root, "a.txt"), new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc));
		using var ftp = Client();
		ftp.Connect("127.0.0.1", server.Port);
		ftp.Login("alice", "secret");
		Assert.Equal(FtpState.Ready, ftp.State);

		ftp.CreateDirectory("d");
		Assert.True(Directory.Exists(Path.Combine(server.Root, "d")));
		ftp.ChangeDirectory("d");
		Assert.Equal("/d", ftp.GetCurrentDirectory());
		ftp.ChangeDirectory("/");

		Assert.Equal(5, ftp.GetFileLength("a.txt"));
		Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc), ftp.GetFileDateTime("a.txt"));
		ftp.Rename("a.txt", "d/b.txt");
		Assert.Equal("hello", File.ReadAllText(Path.Combine(server.Root, "d", "b.txt")));
		ftp.DeleteFile("d/b.txt");
		ftp.RemoveDirectory("d");
		Assert.Empty(Directory.GetFileSystemEntries(server.Root));

		// a refused command is the server's reply as FtpException
		var refused = Assert.Throws<FtpException>(() => ftp.ChangeDirectory("missing"));
		Assert.Equal(FtpExceptionStatus.ProtocolError, refused.Status);
		Assert.Equal(5, refused.Response.Group);

		ftp.Disconnect();
		Assert.Equal(FtpState.Disconnected, ftp.State);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void UploadsAndDownloadsInPassiveAndActiveMode(bool passive)
	{
		using var server = new Server(FtpMode.Explicit, false);
		byte[] content = new byte[300000];
		new Random(5).NextBytes(content);
		using var ftp = Client();
		ftp.Passive = passive;
		ftp.Connect("127.0.0.1", server.Port);
		ftp.Login("alice", "secret");

		Assert.Equal(content.Length, ftp.PutFile(new MemoryStream(content), "data.bin"));
		Assert.Equal(content, File.ReadAllBytes(Path.Combine(server.Root, "data.bin")));

		var download = new MemoryStream();
		Assert.Equal(content.Length, ftp.GetFile("data.bin", download));
		Assert.Equal(content, download.ToArray());

		// the connection goes on after a transfer, and a missing file is the server's refusal
		Assert.Throws<FtpException>(() => ftp.GetFile("missing.bin", new MemoryStream()));
		Assert.Equal(content.Length, ftp.GetFileLength("data.bin"));
	}

	[Fact]
	public void ResumesAnUploadAndADownload()
	{
		using var server = new Server(FtpMode.Explicit, false);
		File.WriteAllText(Path.Combine(server.Root, "log.txt"), "abc");
		using var ftp = Client();
		ftp.Connect("127.0.0.1", server.Port);
		ftp.Login("alice", "secret");

		ftp.AppendFile(new MemoryStream(System.Text.Encoding.ASCII.GetBytes("def")), "log.txt");
		Assert.Equal("abcdef", File.ReadAllText(Path.Combine(server.Root, "log.txt")));

		// REST then STOR: the upload goes on at the offset
		ftp.PutFile(new MemoryStream(System.Text.Encoding.ASCII.GetBytes("XY")), "log.txt", 4);
		Assert.Equal("abcdXY", File.ReadAllText(Path.Combine(server.Root, "log.txt")));

		var rest = new MemoryStream();
		ftp.GetFile("log.txt", rest, 2);
		Assert.Equal("cdXY", System.Text.Encoding.ASCII.GetString(rest.ToArray()));
	}

	[Fact]
	public void ListsAFolder()
	{
		using var server = new Server(FtpMode.Explicit, false);
		File.WriteAllText(Path.Combine(server.Root, "a.txt"), "hello");
		Directory.CreateDirectory(Path.Combine(server.Root, "sub"));
		using var ftp = Client();
		ftp.Connect("127.0.0.1", server.Port);
		ftp.Login("alice", "secret");

		FtpList list = ftp.GetList();
		Assert.Equal(2, list.Count);
		Assert.Equal(5, list["a.txt"].Size);
		Assert.True(list["a.txt"].IsFile);
		Assert.True(list["sub"].IsDirectory);

		FtpList mlsd = ftp.GetMlsdList();
		Assert.Equal(5, mlsd["a.txt"].Size);
		Assert.True(mlsd["sub"].IsDirectory);

		Assert.Equal(new[] { "a.txt", "sub" }, ftp.GetNameList().OrderBy(n => n, StringComparer.Ordinal));
	}

	[Fact]
	public void WrongPasswordIsRefused()
	{
		using var server = new Server(FtpMode.Explicit, false);
		using var ftp = Client();
		ftp.Connect("127.0.0.1", server.Port);
		var refused = Assert.Throws<FtpException>(() => ftp.Login("alice", "wrong"));
		Assert.Equal(530, refused.Response.Code);
	}

	[Fact]
	public void SecuresWithAuthTls()
	{
		using var server = new Server(FtpMode.ExplicitTls, true);
		using var ftp = Client();
		ftp.Connect("127.0.0.1", server.Port, FtpSecurity.Explicit);
		Assert.True(ftp.IsSecured);
		ftp.Login("alice", "secret");
		ftp.CreateDirectory("secured");
		Assert.True(Directory.Exists(Path.Combine(server.Root, "secured")));
		// the data connections are protected too (PROT P)
		ftp.PutFile(new MemoryStream(new byte[] { 1, 2, 3 }), "secured/x.bin");
		var download = new MemoryStream();
		ftp.GetFile("secured/x.bin", download);
		Assert.Equal(new byte[] { 1, 2, 3 }, download.ToArray());
		Assert.Single(ftp.GetList("secured"));
		ftp.Disconnect();
	}

	[Fact]
	public void SecuresWithImplicitTls()
	{
		using var server = new Server(FtpMode.Implicit, true);
		using var ftp = Client();
		ftp.Connect("127.0.0.1", server.Port, FtpSecurity.Implicit);
		Assert.True(ftp.IsSecured);
		ftp.Login("alice", "secret");
		Assert.Equal("/", ftp.GetCurrentDirectory());
		ftp.Disconnect();
	}
}

// 052's listing parser on the formats that servers send (Unix with a symlink, DOS/IIS, MLSD facts)
public class FtpListingParserTests
{
	[Fact]
	public void ParsesUnixDosAndMlsdLines()
	{
		var unix = new FtpList(new[]
		{
			"drwxr-xr-x 2 ftp ftp 4096 Jan 05 10:00 docs",
			"-rw-r--r-- 1 ftp ftp 1234 Mar 07  2021 a.txt",
			"lrwxrwxrwx 1 ftp ftp 5 Mar 07  2021 b.txt -> a.txt",
		}, FtpListingType.List);
		Assert.True(unix["docs"].IsDirectory);
		Assert.Equal(1234, unix["a.txt"].Size);
		Assert.Equal(new DateTime(2021, 3, 7), unix["a.txt"].Modified.Date);
		Assert.True(unix["b.txt"].IsSymlink);
		Assert.Equal("a.txt", unix["b.txt"].SymlinkPath);

		var dos = new FtpList(new[]
		{
			"12-31-23  10:15AM       <DIR>          folder",
			"01-02-24  03:04PM                  567 report.pdf",
			"01-02-24  12:30                    89 noon.txt",
		}, FtpListingType.List);
		Assert.True(dos["folder"].IsDirectory);
		Assert.Equal(567, dos["report.pdf"].Size);
		Assert.Equal(new DateTime(2024, 1, 2, 15, 4, 0), dos["report.pdf"].Modified);
		// a 24-hour time (no AM/PM) keeps the hour 12
		Assert.Equal(new DateTime(2024, 1, 2, 12, 30, 0), dos["noon.txt"].Modified);

		var mlsd = new FtpList(new[] { "type=file;size=42;modify=20240102030405; x.bin", "type=dir;modify=20240102030405; sub" }, FtpListingType.MachineProcessingList);
		Assert.Equal(42, mlsd["x.bin"].Size);
		Assert.True(mlsd["sub"].IsDirectory);
	}
}
