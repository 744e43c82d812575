using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Rebex.Net;
using Rebex.Security.Certificates;
using Xunit;

namespace Tests.Part052;

// The FTP client against Debian's vsftpd, started on 127.0.0.1 on a free port with its configuration in a temp folder
// (anonymous users may write in upload/; TLS with a self-signed certificate).
public class VsftpdTests
{
	private sealed class AcceptAll : ICertificateVerifier
	{
		public TlsCertificateAcceptance Verify(TlsSocket socket, string commonName, CertificateChain certificateChain) => TlsCertificateAcceptance.Accept;
	}

	private sealed class Vsftpd : IDisposable
	{
		public readonly string Dir = Directory.CreateTempSubdirectory("vsftpd-").FullName;
		public readonly string Root;
		public readonly int Port;
		private readonly Process process;

		public Vsftpd()
		{
			var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();

			Root = Directory.CreateDirectory(Path.Combine(Dir, "root")).FullName;
			string upload = Directory.CreateDirectory(Path.Combine(Root, "upload")).FullName;
			File.SetUnixFileMode(Dir, (UnixFileMode)Convert.ToInt32("755", 8));
			File.SetUnixFileMode(Root, (UnixFileMode)Convert.ToInt32("755", 8));
			File.SetUnixFileMode(upload, (UnixFileMode)Convert.ToInt32("777", 8));

			using var key = RSA.Create(2048);
			var request = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
			using var certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
			File.WriteAllText(Path.Combine(Dir, "cert.pem"), certificate.ExportCertificatePem());
			File.WriteAllText(Path.Combine(Dir, "key.pem"), key.ExportPkcs8PrivateKeyPem());

			string config = Path.Combine(Dir, "vsftpd.conf");
			File.WriteAllText(config, string.Join("\n",
				"listen=YES", "listen_ipv6=NO", "listen_address=127.0.0.1", "listen_port=" + Port, "background=NO",
				"anonymous_enable=YES", "no_anon_password=YES", "anon_root=" + Root, "local_enable=NO",
				"write_enable=YES", "anon_upload_enable=YES", "anon_mkdir_write_enable=YES", "anon_other_write_enable=YES",
				"anon_umask=022", "pasv_enable=YES", "port_enable=YES", "connect_from_port_20=NO",
				"secure_chroot_dir=" + Directory.CreateDirectory(Path.Combine(Dir, "empty")).FullName, "seccomp_sandbox=NO", "xferlog_enable=NO",
				"ssl_enable=YES", "allow_anon_ssl=YES", "force_anon_logins_ssl=NO", "force_anon_data_ssl=NO",
				"require_ssl_reuse=NO", "rsa_cert_file=" + Path.Combine(Dir, "cert.pem"),
				"rsa_private_key_file=" + Path.Combine(Dir, "key.pem"), ""));
			process = Process.Start(new ProcessStartInfo("/usr/sbin/vsftpd", config) { RedirectStandardError = true, RedirectStandardOutput = true });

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
			throw new InvalidOperationException("vsftpd did not start: " + process.StandardError.ReadToEnd());
		}

		public void Dispose()
		{
			process.Kill(true);
			process.WaitForExit();
			Directory.Delete(Dir, true);
		}
	}

	private static void UploadListAndDownload(Rebex.Net.Ftp ftp, string root)
	{
		byte[] content = new byte[100000];
		new Random(3).NextBytes(content);
		ftp.Login("anonymous", "guest");
		ftp.ChangeDirectory("upload");
		ftp.CreateDirectory("d");
		Assert.Equal(content.Length, ftp.PutFile(new MemoryStream(content), "d/data.bin"));
		Assert.Equal(content, File.ReadAllBytes(Path.Combine(root, "upload", "d", "data.bin")));

		FtpList list = ftp.GetList("d");
		Assert.Equal(content.Length, list["data.bin"].Size);
		Assert.True(list["data.bin"].IsFile);
		Assert.Equal(content.Length, ftp.GetFileLength("d/data.bin"));

		var download = new MemoryStream();
		ftp.GetFile("d/data.bin", download);
		Assert.Equal(content, download.ToArray());
	}

	[Fact]
	public void TransfersInPassiveAndActiveMode()
	{
		using var server = new Vsftpd();
		foreach (bool passive in new[] { true, false })
		{
			using var ftp = BehindLicenceCheck.NewFtp();
			ftp.Passive = passive;
			ftp.Connect("127.0.0.1", server.Port);
			UploadListAndDownload(ftp, server.Root);
			ftp.DeleteFile("d/data.bin");
			ftp.RemoveDirectory("d");
			ftp.Disconnect();
		}
	}

	[Fact]
	public void TransfersOverAuthTls()
	{
		using var server = new Vsftpd();
		using var ftp = BehindLicenceCheck.NewFtp();
		ftp.TlsParameters.CertificateVerifier = new AcceptAll();
		ftp.Connect("127.0.0.1", server.Port, FtpSecurity.Explicit);
		Assert.True(ftp.IsSecured);
		UploadListAndDownload(ftp, server.Root);
		ftp.Disconnect();
	}
}
