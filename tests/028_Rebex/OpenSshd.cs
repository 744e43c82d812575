using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Rebex.Net;

namespace Tests.Part028;

// Debian's OpenSSH server (installed by .ci/run: openssh-server) on a free 127.0.0.1 port with its own config, host
// key and authorized_keys in a temp folder; the current user logs in with Key.
internal sealed class OpenSshd : IDisposable
{
	public readonly string Dir = Directory.CreateTempSubdirectory("sshd-").FullName;
	public readonly SshPrivateKey Key = SshPrivateKey.Generate(SshHostKeyAlgorithm.ED25519);
	public readonly int Port;
	private readonly Process sshd;

	public OpenSshd()
	{
		var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		listener.Start();
		Port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		Process.Start("ssh-keygen", new[] { "-q", "-t", "ed25519", "-N", "", "-f", Path.Combine(Dir, "host") }).WaitForExit();
		File.WriteAllText(Path.Combine(Dir, "authorized_keys"), Key.KeyAlgorithmName + " " + Convert.ToBase64String(Key.GetBytes()) + "\n");
		File.WriteAllText(Path.Combine(Dir, "sshd_config"), "Port " + Port + "\nListenAddress 127.0.0.1\nHostKey " + Path.Combine(Dir, "host") +
			"\nPidFile " + Path.Combine(Dir, "sshd.pid") + "\nAuthorizedKeysFile " + Path.Combine(Dir, "authorized_keys") +
			"\nStrictModes no\nUsePAM no\nPermitRootLogin prohibit-password\nAllowTcpForwarding yes\n");
		if (Environment.UserName == "root")
			Directory.CreateDirectory("/run/sshd");
		sshd = Process.Start("/usr/sbin/sshd", new[] { "-D", "-e", "-f", Path.Combine(Dir, "sshd_config") });
		for (int i = 0; ; i++)
		{
			try
			{
				using var client = new TcpClient("127.0.0.1", Port);
				break;
			}
			catch (SocketException) when (i < 100 && !sshd.HasExited)
			{
				Thread.Sleep(100);
			}
		}
	}

	public void Dispose()
	{
		sshd.Kill(true);
		sshd.WaitForExit(10000);
		Directory.Delete(Dir, true);
	}
}
