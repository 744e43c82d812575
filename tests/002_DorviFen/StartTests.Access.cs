using System;
using System.IO;
using DorviFen;
using Rebex.SftpServer.ConsoleApp;
using Xunit;

namespace Tests.Part002;

// Part of StartTests, whose tests share the users' database of the data folder one at a time.
public partial class StartTests
{
	/// <summary>
	/// A user added with "user add --read-only" downloads over sftp, and the server refuses the user's upload.
	/// </summary>
	[Fact]
	public void ReadOnlyUserGetsAFileAndIsRefusedAPut()
	{
		string name = "r" + Guid.NewGuid().ToString("N").Substring(0, 12);
		string root = Directory.CreateTempSubdirectory().FullName;
		string work = Directory.CreateTempSubdirectory().FullName;
		Assert.Null(Run("user", "add", "--password", "secret", "--root", root, "--read-only", name));
		try
		{
			File.WriteAllText(Path.Combine(root, "there.txt"), "on the server");
			File.WriteAllText(Path.Combine(work, "hello.txt"), "hello over sftp");
			using var container = ContainerSetup.CreateContainer(new settings());
			using (StartServer(container, out int port))
			{
				var (exitCode, output) = Sftp(port, name, work, "get there.txt\nput hello.txt\n");

				Assert.Equal("on the server", File.ReadAllText(Path.Combine(work, "there.txt")));
				Assert.NotEqual(0, exitCode);
				Assert.Contains("Permission denied", output);
				Assert.False(File.Exists(Path.Combine(root, "hello.txt")), output);
			}
		}
		finally
		{
			Run("user", "delete", name);
			Directory.Delete(root, true);
			Directory.Delete(work, true);
		}
	}

	/// <summary>
	/// A user added with "--access Write" puts a file, but the server refuses to list the folder, whose mapping gives no Read.
	/// </summary>
	[Fact]
	public void WriteOnlyUserPutsAFileAndIsRefusedAListing()
	{
		string name = "w" + Guid.NewGuid().ToString("N").Substring(0, 12);
		string root = Directory.CreateTempSubdirectory().FullName;
		string work = Directory.CreateTempSubdirectory().FullName;
		Assert.Null(Run("user", "add", "--password", "secret", "--root", root, "--access", "Write", name));
		try
		{
			File.WriteAllText(Path.Combine(work, "hello.txt"), "hello over sftp");
			using var container = ContainerSetup.CreateContainer(new settings());
			using (StartServer(container, out int port))
			{
				var (_, output) = Sftp(port, name, work, "put hello.txt\nls\n");

				Assert.Equal("hello over sftp", File.ReadAllText(Path.Combine(root, "hello.txt")));
				Assert.Contains("remote readdir(\"/\"): Permission denied", output);
			}
		}
		finally
		{
			Run("user", "delete", name);
			Directory.Delete(root, true);
			Directory.Delete(work, true);
		}
	}
}
