using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Rebex.Net;
using Xunit;

namespace Tests.Part055;

// The SFTP client against Debian's OpenSSH server (internal-sftp), started on a free 127.0.0.1 port with its own
// config, host key and authorized_keys in a temp folder as tests/057_Rebex/OpenSshTests.cs does.
public class OpenSshSftpTests : IDisposable
{
	private readonly Sshd sshd = new Sshd();

	public void Dispose()
	{
		sshd.Dispose();
	}

	private sealed class Sshd : IDisposable
	{
		public readonly string Dir = Directory.CreateTempSubdirectory("sshd-sftp-").FullName;
		public readonly int Port;
		private readonly Process process;

		public Sshd()
		{
			var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			Run("ssh-keygen", "-q", "-t", "ed25519", "-N", "", "-f", Path.Combine(Dir, "host_ed25519"));
			File.WriteAllText(Path.Combine(Dir, "sshd_config"),
				"Port " + Port + "\nListenAddress 127.0.0.1\nHostKey " + Path.Combine(Dir, "host_ed25519") +
				"\nPidFile " + Path.Combine(Dir, "sshd.pid") + "\nAuthorizedKeysFile " + Path.Combine(Dir, "authorized_keys") +
				"\nStrictModes no\nUsePAM no\nPermitRootLogin prohibit-password\nSubsystem sftp internal-sftp\n");
			if (Environment.UserName == "root")
				Directory.CreateDirectory("/run/sshd");
			var start = new ProcessStartInfo("/usr/sbin/sshd");
			foreach (string argument in new[] { "-D", "-e", "-f", Path.Combine(Dir, "sshd_config") })
				start.ArgumentList.Add(argument);
			process = Process.Start(start);
			for (int i = 0; i < 100; i++)
			{
				try
				{
					using var client = new TcpClient("127.0.0.1", Port);
					return;
				}
				catch (SocketException)
				{
					Assert.False(process.HasExited, "sshd did not start");
					Thread.Sleep(100);
				}
			}
		}

		private static void Run(string program, params string[] arguments)
		{
			var start = new ProcessStartInfo(program) { RedirectStandardOutput = true, RedirectStandardError = true };
			foreach (string argument in arguments)
				start.ArgumentList.Add(argument);
			using var p = Process.Start(start);
			p.WaitForExit();
			Assert.Equal(0, p.ExitCode);
		}

		public SshPrivateKey AuthorizedKey()
		{
			var key = SshPrivateKey.Generate(SshHostKeyAlgorithm.ED25519);
			File.WriteAllText(Path.Combine(Dir, "authorized_keys"), key.KeyAlgorithmName + " " + Convert.ToBase64String(key.GetBytes()) + "\n");
			return key;
		}

		public void Dispose()
		{
			process.Kill(true);
			process.WaitForExit(10000);
			Directory.Delete(Dir, true);
		}
	}

	private Rebex.Net.Sftp LoggedIn()
	{
		var sftp = new Rebex.Net.Sftp();
		sftp.Timeout = 20000;
		sftp.Connect("127.0.0.1", sshd.Port);
		sftp.Login(Environment.UserName, sshd.AuthorizedKey());
		return sftp;
	}

	[Fact]
	public void LogsInWithAKeyChecksTheFingerprintAndTransfersAFile()
	{
		using var sftp = new Rebex.Net.Sftp();
		string seen = null;
		sftp.FingerprintCheck += (sender, e) =>
		{
			seen = e.Fingerprint.ToString();
			e.Accept = true;
		};
		sftp.Connect("127.0.0.1", sshd.Port);
		var hostKey = SshPublicKey.LoadAuthorizedKeys(Path.Combine(sshd.Dir, "host_ed25519.pub"))[0];
		Assert.Equal(hostKey.Fingerprint.ToString(), seen);
		sftp.Login(Environment.UserName, sshd.AuthorizedKey());

		byte[] data = Encoding.ASCII.GetBytes(string.Join("\n", Enumerable.Range(1, 30000)));
		Assert.Equal(data.Length, sftp.PutFile(new MemoryStream(data), sshd.Dir + "/up.bin"));
		Assert.Equal(data, File.ReadAllBytes(Path.Combine(sshd.Dir, "up.bin")));
		Assert.Contains("up.bin", sftp.GetList(sshd.Dir).Cast<SftpItem>().Select(i => i.Name));
		var back = new MemoryStream();
		sftp.GetFile(sshd.Dir + "/up.bin", back);
		Assert.Equal(data, back.ToArray());
		sftp.Disconnect();
	}

	[Fact]
	public void AnUnknownKeyIsRefused()
	{
		using var sftp = new Rebex.Net.Sftp();
		sftp.Connect("127.0.0.1", sshd.Port);
		Assert.Throws<SftpException>(() => sftp.Login(Environment.UserName, SshPrivateKey.Generate(SshHostKeyAlgorithm.ED25519)));
	}

	[Fact]
	public void RenamesDeletesFoldersAttributesAndStreams()
	{
		using var sftp = LoggedIn();
		string d = sshd.Dir + "/d";
		sftp.CreateDirectory(d);
		using (Stream s = sftp.GetStream(d + "/a.txt", FileMode.Create, FileAccess.Write))
			s.Write(Encoding.ASCII.GetBytes("via stream"));
		sftp.Rename(d + "/a.txt", d + "/b.txt");
		Assert.True(sftp.FileExists(d + "/b.txt"));
		Assert.False(sftp.FileExists(d + "/a.txt"));

		var when = new DateTime(2021, 3, 4, 5, 6, 7, DateTimeKind.Local);
		sftp.SetFileDateTime(d + "/b.txt", when);
		Assert.Equal(when, File.GetLastWriteTime(Path.Combine(sshd.Dir, "d", "b.txt")));
		var attributes = new SftpAttributes();
		attributes.Permissions = SftpPermissions.OwnerRead | SftpPermissions.OwnerWrite;
		sftp.SetAttributes(d + "/b.txt", attributes);
		Assert.Equal(UnixFileMode.UserRead | UnixFileMode.UserWrite, File.GetUnixFileMode(Path.Combine(sshd.Dir, "d", "b.txt")));
		using (Stream s = sftp.GetStream(d + "/b.txt", FileMode.Open, FileAccess.Read))
			Assert.Equal("via stream", new StreamReader(s).ReadToEnd());

		sftp.DeleteFile(d + "/b.txt");
		sftp.RemoveDirectory(d);
		Assert.False(Directory.Exists(Path.Combine(sshd.Dir, "d")));
	}

	[Fact]
	public void UploadsAndDownloadsAFolderTree()
	{
		using var sftp = LoggedIn();
		string tree = Path.Combine(sshd.Dir, "local", "tree");
		Directory.CreateDirectory(Path.Combine(tree, "sub"));
		File.WriteAllText(Path.Combine(tree, "sub", "b.txt"), "b");
		sftp.CreateDirectory(sshd.Dir + "/remote");
		sftp.PutFiles(tree, sshd.Dir + "/remote", SftpBatchTransferOptions.Recursive);
		Assert.Equal("b", File.ReadAllText(Path.Combine(sshd.Dir, "remote", "tree", "sub", "b.txt")));

		string back = Path.Combine(sshd.Dir, "back");
		Directory.CreateDirectory(back);
		sftp.GetFiles(sshd.Dir + "/remote/tree", back, SftpBatchTransferOptions.Recursive);
		Assert.Equal("b", File.ReadAllText(Path.Combine(back, "tree", "sub", "b.txt")));
	}
}
