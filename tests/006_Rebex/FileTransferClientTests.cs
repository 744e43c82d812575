using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex.Net;
using Rebex.Net.Servers.Core;
using Rebex.Security.Certificates;
using Xunit;
using FtpMode = Rebex.SftpServer.Config.RuntimeConfig.FtpMode;

namespace Tests.Part006;

// The file transfer client (006's FileTransferClient over 052's Ftp) against the project's own FTP server (028's
// FtpModule) on 127.0.0.1.
public class FileTransferClientTests : IDisposable
{
	private readonly string root = Directory.CreateTempSubdirectory("file-transfer-").FullName;
	private readonly FileServer server = new FileServer();
	private readonly int port;

	private sealed class AcceptAll : ICertificateVerifier
	{
		public TlsCertificateAcceptance Verify(TlsSocket socket, string commonName, CertificateChain certificateChain) => TlsCertificateAcceptance.Accept;
	}

	public FileTransferClientTests()
	{
		port = FreePort();
		using var key = RSA.Create(2048);
		var request = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
		var created = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
		var chain = new CertificateChain();
		chain.Add(X509CertificateLoader.LoadPkcs12(created.Export(X509ContentType.Pfx), null));
		server.Certificates.Add(chain);
		server.Users["alice"] = new ServerUser("alice", "secret", root);
		server.Bind(new IPEndPoint(IPAddress.Loopback, port), new FtpModule(FtpMode.Explicit));
		server.Start();
	}

	private static int FreePort()
	{
		var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		listener.Start();
		int free = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return free;
	}

	public void Dispose()
	{
		server.Stop();
		Directory.Delete(root, true);
	}

	// FileTransferClient's constructor checks the FileTransfer licence first, and the Ftp it makes checks its own; no
	// licence is given here, so the jobs are tried behind both checks: the client goes on as its constructor does
	// after the check (Initialize), with an Ftp that has gone on as its constructor does after its own.
	private static FileTransferClient NewClient()
	{
		var client = (FileTransferClient)RuntimeHelpers.GetUninitializedObject(typeof(FileTransferClient));
		typeof(FileTransferClient).GetMethod("Initialize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(client, null);
		var ftp = (Rebex.Net.Ftp)RuntimeHelpers.GetUninitializedObject(typeof(Rebex.Net.Ftp));
		typeof(Rebex.Net.Ftp).GetMethod("Initialize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ftp, null);
		typeof(FileTransferClient).GetField("ftp", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(client, ftp);
		client.Timeout = 20000;
		return client;
	}

	[Fact]
	public void ConstructingIsRefusedWithoutLicence()
	{
		var ex = Assert.Throws<przdo.syofb>(() => new FileTransferClient());
		Assert.Equal(przdo.syofb.fcmdz("FileTransfer").Message, ex.Message);
	}

	[Fact]
	public void ConnectsLogsInListsUploadsDownloadsAndDeletesOverFtp()
	{
		using var client = NewClient();
		client.Connect("127.0.0.1", port, FileTransferProtocol.Ftp);
		Assert.IsType<Rebex.Net.Ftp>(client.Inner);
		RunsTheFileJobs(client);
	}

	[Fact]
	public void ConnectsLogsInListsUploadsDownloadsAndDeletesOverSftp()
	{
		// the project's own SSH server (028's Server with its SFTP module) on the same folder
		var sftpServer = new Server();
		int sftpPort = FreePort();
		sftpServer.Keys.Add(SshPrivateKey.Generate(SshHostKeyAlgorithm.RSA, 2048));
		sftpServer.Users["alice"] = new ServerUser("alice", "secret", root);
		sftpServer.Bind(new IPEndPoint(IPAddress.Loopback, sftpPort), new SftpModule());
		sftpServer.Start();
		try
		{
			using var client = NewClient();
			client.Connect("127.0.0.1", sftpPort, FileTransferProtocol.Sftp);
			Assert.IsType<Rebex.Net.Sftp>(client.Inner);
			RunsTheFileJobs(client);
		}
		finally
		{
			sftpServer.Stop();
		}
	}

	private void RunsTheFileJobs(FileTransferClient client)
	{
		client.Login("alice", "secret");

		client.PutFile(new MemoryStream(new byte[] { 1, 2, 3 }), "/up.bin");
		Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(root, "up.bin")));
		Assert.Contains("up.bin", client.GetNameList("/"));
		var download = new MemoryStream();
		client.GetFile("/up.bin", download);
		Assert.Equal(new byte[] { 1, 2, 3 }, download.ToArray());
		client.DeleteFile("/up.bin");
		Assert.False(File.Exists(Path.Combine(root, "up.bin")));

		client.Disconnect();
		Assert.Null(client.Inner);
		Assert.Throws<InvalidOperationException>(() => client.GetNameList("/"));
	}

	[Fact]
	public void TheTlsSettingsAreHandedOnToTheFtpClient()
	{
		// the server's certificate is self-signed: without the settings' verifier it is refused
		using (var refused = NewClient())
			Assert.ThrowsAny<Exception>(() => refused.Connect("127.0.0.1", port, FileTransferProtocol.Ftp, FtpSecurity.Explicit));

		using var client = NewClient();
		client.Settings.SslServerCertificateVerifier = new AcceptAll();
		client.Connect("127.0.0.1", port, FileTransferProtocol.Ftp, FtpSecurity.Explicit);
		client.Login("alice", "secret");
		Assert.True(((Rebex.Net.Ftp)client.Inner).IsSecured);
		client.PutFile(new MemoryStream(new byte[] { 7 }), "/secure.bin");
		Assert.Equal(new byte[] { 7 }, File.ReadAllBytes(Path.Combine(root, "secure.bin")));
	}
}
