using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using DorviFen;
using Rebex.SftpServer;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.ConsoleApp;
using Rebex.SftpServer.Users;
using Xunit;
using FtpBindingSection = bovsh.FtpBindingSection;
using FtpSection = bovsh.FtpSection;
using ServerConfiguration = bovsh.ServerConfiguration;

namespace Tests.Part002;

// Part of StartTests, whose tests share the users' database of the data folder one at a time.
public partial class StartTests
{
	/// <summary>
	/// An FTP binding of the configuration is served by the started server with the binding's certificate (a PKCS#12
	/// file, as the configuration names it): a user of the user store uploads with curl over explicit TLS.
	/// </summary>
	[Fact]
	public void UserUploadsAFileOverFtpsOnTheFtpBinding()
	{
		string name = "f" + Guid.NewGuid().ToString("N").Substring(0, 12);
		string root = Directory.CreateTempSubdirectory().FullName;
		string work = Directory.CreateTempSubdirectory().FullName;
		using var container = ContainerSetup.CreateContainer(new settings());
		var users = container.Resolve<UserMan>();
		AddUser(users, name, root);

		var probe = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		probe.Start();
		int ftpPort = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		using var key = RSA.Create(2048);
		var request = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
		using var made = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
		var certificate = new Rebex.Security.Certificates.Certificate(made.Export(X509ContentType.Pfx));
		container.Resolve<ServerConfiguration>().Ftp = new FtpSection(new[] {
			new FtpBindingSection(new IPEndPoint(IPAddress.Loopback, ftpPort), FtpMode.ExplicitTls, new[] { certificate }, default) }, true);
		try
		{
			using (StartServer(container, out _))
			{
				string file = Path.Combine(work, "hello.txt");
				File.WriteAllText(file, "hello over ftps");
				var start = new ProcessStartInfo("curl") { RedirectStandardError = true };
				foreach (string arg in new[] { "--silent", "--show-error", "--max-time", "60", "--ssl-reqd", "-k", "--user", name + ":secret", "-T", file, $"ftp://127.0.0.1:{ftpPort}/" })
					start.ArgumentList.Add(arg);
				using var curl = Process.Start(start);
				string error = curl.StandardError.ReadToEnd();
				Assert.True(curl.WaitForExit(60000));
				Assert.True(curl.ExitCode == 0, error);
				Assert.Equal("hello over ftps", File.ReadAllText(Path.Combine(root, "hello.txt")));
			}
		}
		finally
		{
			users.RemoveUser(name);
			Directory.Delete(root, true);
			Directory.Delete(work, true);
		}
	}
}
