using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

namespace Tests.Part028;

// A local port forwarded through Debian's sshd ("direct-tcpip" channels of 028's client line): the channel
// opens its own receive window, so sshd sends; a megabyte each way outgrows the first window.
public class OpenSshTunnelTests
{
	[Fact]
	public async Task APortIsForwardedBothWaysThroughOpenSsh()
	{
		using var sshd = new OpenSshd();
		using var ssh = Tests.Part032.SshTests.NewSsh();
		ssh.Connect("127.0.0.1", sshd.Port);
		ssh.Login(Environment.UserName, sshd.Key);
		var echo = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		echo.Start();
		var echoTask = Task.Run(() =>
		{
			using var client = echo.AcceptTcpClient();
			client.GetStream().CopyTo(client.GetStream());
		});
		try
		{
			int localPort = ssh.StartOutgoingTunnel("127.0.0.1", 0, "127.0.0.1", ((IPEndPoint)echo.LocalEndpoint).Port);
			using var tunnel = new TcpClient("127.0.0.1", localPort);
			var stream = tunnel.GetStream();
			byte[] data = new byte[1 << 20];
			new Random(1).NextBytes(data);
			Task sending = stream.WriteAsync(data).AsTask();
			byte[] back = new byte[data.Length];
			await stream.ReadExactlyAsync(back).AsTask().WaitAsync(TimeSpan.FromSeconds(60));
			await sending;
			Assert.Equal(data, back);
			tunnel.Close();
			// the tunnel's end closed: the channel ends and so does the listener's connection
			await echoTask.WaitAsync(TimeSpan.FromSeconds(30));
		}
		finally
		{
			echo.Stop();
		}
	}
}
