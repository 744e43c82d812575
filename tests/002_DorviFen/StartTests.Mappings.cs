using System;
using System.IO;
using DorviFen;
using Rebex.SftpServer;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.ConsoleApp;
using Rebex.SftpServer.Users;
using Xunit;

namespace Tests.Part002;

// Part of StartTests, whose tests share the users' database of the data folder one at a time.
public partial class StartTests
{
	/// <summary>
	/// A user with a second path mapping besides "/" sees it in the root's listing, and a file put into
	/// it over sftp lands in the mapped folder.
	/// </summary>
	[Fact]
	public void FilePutIntoASecondMappingLandsInItsFolder()
	{
		string name = "m" + Guid.NewGuid().ToString("N").Substring(0, 12);
		string root = Directory.CreateTempSubdirectory().FullName;
		string extra = Directory.CreateTempSubdirectory().FullName;
		string work = Directory.CreateTempSubdirectory().FullName;
		using var container = ContainerSetup.CreateContainer(new settings());
		var users = container.Resolve<UserMan>();
		AddUser(users, name, root, new PathMapping("/extra", extra, FileAccessRights.All));

		try
		{
			using (StartServer(container, out int port))
			{
				File.WriteAllText(Path.Combine(work, "hello.txt"), "hello over sftp");
				var (exitCode, output) = Sftp(port, name, work, "put hello.txt /extra/hello.txt\nls -1 /\n");

				Assert.True(exitCode == 0, output);
				Assert.Contains("/extra", output.Split('\n', StringSplitOptions.TrimEntries));
				Assert.Equal("hello over sftp", File.ReadAllText(Path.Combine(extra, "hello.txt")));
				Assert.False(File.Exists(Path.Combine(root, "hello.txt")));
			}
		}
		finally
		{
			users.RemoveUser(name);
			Directory.Delete(root, true);
			Directory.Delete(extra, true);
			Directory.Delete(work, true);
		}
	}
}
