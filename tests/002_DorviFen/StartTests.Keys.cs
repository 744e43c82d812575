using System;
using System.Diagnostics;
using System.IO;
using DorviFen;
using Rebex.SftpServer.ConsoleApp;
using Xunit;

namespace Tests.Part002;

// Part of StartTests, whose tests share the users' database of the data folder one at a time.
public partial class StartTests
{
	/// <summary>
	/// A key added with "user key add" logs the user on over sftp by public key; a key not added is refused.
	/// </summary>
	[Fact]
	public void UserLogsOnWithAnAddedKeyAndNotWithAnother()
	{
		string name = "p" + Guid.NewGuid().ToString("N").Substring(0, 12);
		string root = Directory.CreateTempSubdirectory().FullName;
		string work = Directory.CreateTempSubdirectory().FullName;
		string added = KeyGen(work, "added");
		string other = KeyGen(work, "other");
		Assert.Null(Run("user", "add", "--password", "secret", "--root", root, name));
		try
		{
			// "user add" leaves key logon off while the user has no key; it is turned on once the key is added.
			Assert.Null(Run("user", "key", "add", "--user", name, "--file", added + ".pub"));
			Assert.Null(Run("user", "update", "--key-auth", "Enabled", name));
			File.WriteAllText(Path.Combine(root, "there.txt"), "on the server");
			using var container = ContainerSetup.CreateContainer(new settings());
			using (StartServer(container, out int port))
			{
				var (exitCode, output) = Sftp(port, name, work, "ls -1\n", KeyLogon(added));
				Assert.True(exitCode == 0, output);
				Assert.Contains("there.txt", output.Split('\n', StringSplitOptions.TrimEntries));

				(exitCode, output) = Sftp(port, name, work, "ls -1\n", KeyLogon(other));
				Assert.NotEqual(0, exitCode);
				Assert.Contains("Permission denied", output);
			}
		}
		finally
		{
			Run("user", "delete", name);
			Directory.Delete(root, true);
			Directory.Delete(work, true);
		}
	}

	private static string[] KeyLogon(string key) =>
		new[] { "-i", key, "-o", "IdentitiesOnly=yes", "-o", "PreferredAuthentications=publickey" };

	/// <summary>
	/// Makes an ECDSA key pair with ssh-keygen in the folder: the private key's path (".pub" for the public key).
	/// </summary>
	private static string KeyGen(string folder, string name)
	{
		string path = Path.Combine(folder, name);
		using var keygen = Process.Start("ssh-keygen", new[] { "-q", "-t", "ecdsa", "-N", "", "-C", name, "-f", path });
		Assert.True(keygen.WaitForExit(60000));
		Assert.Equal(0, keygen.ExitCode);
		return path;
	}
}
