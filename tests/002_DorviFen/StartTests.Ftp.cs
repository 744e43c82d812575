using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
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
	/// An FTP binding of the configuration is served by the started server: a user of the user store uploads with curl.
	/// </summary>
	[Fact]
	public void UserUploadsAFileOverFtpOnTheFtpBinding()
	{
		string name = "f" + Guid.NewGuid().ToString("N").Substring(0, 12);
		string root = Directory.CreateTempSubdirectory().FullName;
		string work = Directory.CreateTempSubdirectory().FullName;
		using var container = ContainerSetup.CreateContainer(new settings());
		var users = container.Resolve<UserMan>();
		var user = new User(name);
		users.SetUserPassword(user, "secret");
		user.PublicKeyAuth = AuthenticationMode.Disabled;
		user.PathMappings.Add(new PathMapping("/", root, FileAccessRights.All));
		users.Add(user);

		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int ftpPort = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		container.Resolve<ServerConfiguration>().Ftp = new FtpSection(new[] {
			new FtpBindingSection(new IPEndPoint(IPAddress.Loopback, ftpPort), FtpMode.ExplicitPlain, Array.Empty<Rebex.Security.Certificates.Certificate>(), default) }, true);
		try
		{
			using (StartServer(container, out _))
			{
				string file = Path.Combine(work, "hello.txt");
				File.WriteAllText(file, "hello over ftp");
				var start = new ProcessStartInfo("curl") { RedirectStandardError = true };
				foreach (string arg in new[] { "--silent", "--show-error", "--max-time", "60", "--user", name + ":secret", "-T", file, $"ftp://127.0.0.1:{ftpPort}/" })
					start.ArgumentList.Add(arg);
				using var curl = Process.Start(start);
				string error = curl.StandardError.ReadToEnd();
				Assert.True(curl.WaitForExit(60000));
				Assert.True(curl.ExitCode == 0, error);
				Assert.Equal("hello over ftp", File.ReadAllText(Path.Combine(root, "hello.txt")));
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
