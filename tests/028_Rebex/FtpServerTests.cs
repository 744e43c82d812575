using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex.Net.Servers.Core;
using Rebex.Security.Certificates;
using Xunit;
using FtpMode = Rebex.SftpServer.Config.RuntimeConfig.FtpMode;

namespace Tests.Part028;

// The FTP server (FileServer with its FTP module on 127.0.0.1) and curl as the client, in passive mode.
public class FtpServerTests
{
	private static int FreePort()
	{
		var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	private static (int ExitCode, string Output) Curl(params string[] arguments)
	{
		var start = new ProcessStartInfo("curl") { RedirectStandardOutput = true, RedirectStandardError = true };
		foreach (string argument in new[] { "--silent", "--show-error", "--max-time", "60", "--ftp-pasv" })
			start.ArgumentList.Add(argument);
		foreach (string argument in arguments)
			start.ArgumentList.Add(argument);
		using var curl = Process.Start(start);
		var error = curl.StandardError.ReadToEndAsync();
		string output = curl.StandardOutput.ReadToEnd();
		curl.WaitForExit();
		return (curl.ExitCode, output + error.Result);
	}

	private static FileServer StartServer(int port, string root, FtpMode mode = FtpMode.Explicit, X509Certificate2 certificate = null)
	{
		var server = new FileServer();
		server.Users["alice"] = new ServerUser("alice", "secret", root);
		if (certificate != null)
		{
			var chain = new CertificateChain();
			chain.Add(certificate);
			server.Certificates.Add(chain);
		}
		server.Bind(new IPEndPoint(IPAddress.Loopback, port), new FtpModule(mode));
		server.Start();
		return server;
	}

	[Fact]
	public void CurlLogsInUploadsListsAndDownloadsAFile()
	{
		string dir = Directory.CreateTempSubdirectory("ftp-server-").FullName;
		string root = Directory.CreateDirectory(Path.Combine(dir, "root")).FullName;
		string upload = Path.Combine(dir, "upload.bin");
		byte[] content = new byte[200000];
		new System.Random(7).NextBytes(content);
		File.WriteAllBytes(upload, content);
		int port = FreePort();
		var server = StartServer(port, root);
		var uploaded = new List<string>();
		server.FileUploaded += (_, e) => uploaded.Add(e.Path + " " + e.BytesTransferred);
		try
		{
			string url = "ftp://127.0.0.1:" + port + "/";
			var put = Curl("--user", "alice:secret", "-T", upload, url);
			Assert.True(put.ExitCode == 0, put.Output);
			Assert.Equal(content, File.ReadAllBytes(Path.Combine(root, "upload.bin")));
			Assert.Equal(new[] { "/upload.bin 200000" }, uploaded);

			var list = Curl("--user", "alice:secret", url);
			Assert.True(list.ExitCode == 0, list.Output);
			Assert.Matches(@"-rw-r--r-- 1 ftp ftp +200000 \w{3} \d\d +[\d:]+ upload\.bin", list.Output);

			string download = Path.Combine(dir, "download.bin");
			var get = Curl("--user", "alice:secret", "-o", download, url + "upload.bin");
			Assert.True(get.ExitCode == 0, get.Output);
			Assert.Equal(content, File.ReadAllBytes(download));
		}
		finally
		{
			server.Stop();
			Directory.Delete(dir, true);
		}
	}

	// Active data (-P: EPRT), APPE (-a) adding at the end, REST (-C) starting a download at its offset
	[Fact]
	public void CurlAppendsAndResumesOverActiveData()
	{
		string dir = Directory.CreateTempSubdirectory("ftp-server-").FullName;
		string root = Directory.CreateDirectory(Path.Combine(dir, "root")).FullName;
		File.WriteAllText(Path.Combine(root, "log.txt"), "abc");
		File.WriteAllText(Path.Combine(dir, "more.txt"), "def");
		int port = FreePort();
		var server = StartServer(port, root);
		try
		{
			string url = "ftp://127.0.0.1:" + port + "/log.txt";
			var append = Curl("-P", "127.0.0.1", "--user", "alice:secret", "-a", "-T", Path.Combine(dir, "more.txt"), url);
			Assert.True(append.ExitCode == 0, append.Output);
			Assert.Equal("abcdef", File.ReadAllText(Path.Combine(root, "log.txt")));

			var resumed = Curl("-P", "127.0.0.1", "--user", "alice:secret", "-C", "2", url);
			Assert.True(resumed.ExitCode == 0, resumed.Output);
			Assert.Equal("cdef", resumed.Output);
		}
		finally
		{
			server.Stop();
			Directory.Delete(dir, true);
		}
	}

	private static X509Certificate2 SelfSigned()
	{
		using var key = RSA.Create(2048);
		var request = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
		var created = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
		// through PFX, so the platform's TLS server can use the private key
		return X509CertificateLoader.LoadPkcs12(created.Export(X509ContentType.Pfx), null);
	}

	// Explicit TLS required: AUTH TLS secures the control connection, PROT P the data connections (curl --ssl-reqd)
	[Fact]
	public void CurlUploadsAndDownloadsOverExplicitTls()
	{
		string dir = Directory.CreateTempSubdirectory("ftp-server-").FullName;
		string root = Directory.CreateDirectory(Path.Combine(dir, "root")).FullName;
		string upload = Path.Combine(dir, "upload.bin");
		byte[] content = new byte[100000];
		new System.Random(8).NextBytes(content);
		File.WriteAllBytes(upload, content);
		int port = FreePort();
		using var certificate = SelfSigned();
		var server = StartServer(port, root, FtpMode.ExplicitTls, certificate);
		try
		{
			string url = "ftp://127.0.0.1:" + port + "/";
			var put = Curl("--ssl-reqd", "-k", "--user", "alice:secret", "-T", upload, url);
			Assert.True(put.ExitCode == 0, put.Output);
			Assert.Equal(content, File.ReadAllBytes(Path.Combine(root, "upload.bin")));

			string download = Path.Combine(dir, "download.bin");
			var get = Curl("--ssl-reqd", "-k", "--user", "alice:secret", "-o", download, url + "upload.bin");
			Assert.True(get.ExitCode == 0, get.Output);
			Assert.Equal(content, File.ReadAllBytes(download));
		}
		finally
		{
			server.Stop();
			Directory.Delete(dir, true);
		}
	}

	// Implicit TLS: the connection is negotiated before the greeting (ftps://)
	[Fact]
	public void CurlDownloadsOverImplicitTls()
	{
		string dir = Directory.CreateTempSubdirectory("ftp-server-").FullName;
		File.WriteAllText(Path.Combine(dir, "hello.txt"), "hello over ftps");
		int port = FreePort();
		using var certificate = SelfSigned();
		var server = StartServer(port, dir, FtpMode.Implicit, certificate);
		try
		{
			var get = Curl("-k", "--user", "alice:secret", "ftps://127.0.0.1:" + port + "/hello.txt");
			Assert.True(get.ExitCode == 0, get.Output);
			Assert.Equal("hello over ftps", get.Output);
		}
		finally
		{
			server.Stop();
			Directory.Delete(dir, true);
		}
	}

	// PASV binds the data connection in the module's port range (550 while every port of it is taken)
	// and its 227 reply advertises the module's server address (curl skips that address and keeps 127.0.0.1)
	[Fact]
	public void PassiveModeUsesTheDataPortRangeAndServerAddress()
	{
		string dir = Directory.CreateTempSubdirectory("ftp-server-").FullName;
		File.WriteAllText(Path.Combine(dir, "hello.txt"), "hello");
		int port = FreePort(), first = FreePort();
		var server = new FileServer();
		server.Users["alice"] = new ServerUser("alice", "secret", dir);
		var module = new FtpModule(FtpMode.Explicit) { FtpDataPortRange = new Rebex.Net.PortRange(first, first + 1), FtpServerAddress = IPAddress.Parse("127.0.0.2") };
		server.Bind(new IPEndPoint(IPAddress.Loopback, port), module);
		server.Start();
		try
		{
			string[] list = { "-v", "--disable-epsv", "--ftp-skip-pasv-ip", "--user", "alice:secret", "ftp://127.0.0.1:" + port + "/" };
			var taken = new List<TcpListener> { new TcpListener(IPAddress.Loopback, first), new TcpListener(IPAddress.Loopback, first + 1) };
			foreach (var listener in taken)
				try { listener.Start(); } catch (SocketException) { } // a port held elsewhere is taken as well
			Assert.Contains("550 No free port available.", Curl(list).Output);
			taken.ForEach(listener => listener.Stop());

			var (exitCode, output) = Curl(list);
			Assert.True(exitCode == 0, output);
			Assert.Contains("hello.txt", output);
			var reply = System.Text.RegularExpressions.Regex.Match(output, @"227 Entering Passive Mode \(127,0,0,2,(\d+),(\d+)\)");
			Assert.True(reply.Success, output);
			Assert.InRange(int.Parse(reply.Groups[1].Value) * 256 + int.Parse(reply.Groups[2].Value), first, first + 1);
		}
		finally
		{
			server.Stop();
			Directory.Delete(dir, true);
		}
	}

	/// <summary>
	/// The machine-readable listings (RFC 3659 MLSD/MLST) and the name list (NLST), read by Python's ftplib.
	/// </summary>
	[Fact]
	public void MachineListingsAndNameListDescribeTheFolder()
	{
		string dir = Directory.CreateTempSubdirectory("ftp-server-").FullName;
		string root = Directory.CreateDirectory(Path.Combine(dir, "root")).FullName;
		File.WriteAllText(Path.Combine(root, "a.txt"), "12345");
		Directory.CreateDirectory(Path.Combine(root, "sub"));
		int port = FreePort();
		var server = StartServer(port, root);
		try
		{
			var start = new ProcessStartInfo("python3") { RedirectStandardOutput = true, RedirectStandardError = true };
			start.ArgumentList.Add("-c");
			start.ArgumentList.Add(
				"import ftplib,sys\n" +
				"f=ftplib.FTP()\nf.connect('127.0.0.1'," + port + ")\nf.login('alice','secret')\n" +
				"print(sorted(f.nlst()))\n" +
				"print(sorted((n,m['type'],m.get('size')) for n,m in f.mlsd()))\n" +
				"print(f.sendcmd('MLST a.txt').splitlines()[1])\nf.quit()");
			using var python = Process.Start(start);
			var error = python.StandardError.ReadToEndAsync();
			string output = python.StandardOutput.ReadToEnd();
			python.WaitForExit();
			Assert.True(python.ExitCode == 0, output + error.Result);
			string[] lines = output.Split('\n', System.StringSplitOptions.TrimEntries);
			Assert.Equal("['a.txt', 'sub']", lines[0]);
			Assert.Equal("[('a.txt', 'file', '5'), ('sub', 'dir', None)]", lines[1]);
			Assert.Matches(@"size=5;.*type=file;.* /a\.txt$|type=file;.*size=5;.* /a\.txt$", lines[2]);
		}
		finally
		{
			server.Stop();
			Directory.Delete(dir, true);
		}
	}

	[Fact]
	public void WrongPasswordIsRefused()
	{
		string dir = Directory.CreateTempSubdirectory("ftp-server-").FullName;
		int port = FreePort();
		var server = StartServer(port, dir);
		try
		{
			var (exitCode, output) = Curl("--user", "alice:wrong", "ftp://127.0.0.1:" + port + "/");

			// 67: the server refused the login (530).
			Assert.True(exitCode == 67, output);
			Assert.Contains("530", output);
		}
		finally
		{
			server.Stop();
			Directory.Delete(dir, true);
		}
	}
}
