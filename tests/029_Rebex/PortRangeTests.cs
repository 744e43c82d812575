using System.Net;
using System.Net.Sockets;
using Rebex.Net;
using Xunit;

namespace Tests.Part029;

public class PortRangeTests
{
	private static Socket NewSocket() => new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

	// a port that listens, with the port after it free at the time
	private static Socket ListenBeforeAFreePort()
	{
		while (true)
		{
			var taken = NewSocket();
			taken.Bind(new IPEndPoint(IPAddress.Loopback, 0));
			taken.Listen();
			int port = ((IPEndPoint)taken.LocalEndPoint).Port;
			using var probe = NewSocket();
			if (port < 65535 && PortRange.TryBind(probe, IPAddress.Loopback, port + 1))
				return taken;
			taken.Dispose();
		}
	}

	// a socket is bound to the port of the range that is free (the other one listens); a range whose
	// ports all listen is refused with NetworkException
	[Fact]
	public void SocketIsBoundToTheFreePortOfTheRange()
	{
		using var taken = ListenBeforeAFreePort();
		int port = ((IPEndPoint)taken.LocalEndPoint).Port;

		using var socket = NewSocket();
		Assert.True(new PortRange(port, port + 1).TryBind(socket, IPAddress.Loopback));
		Assert.Equal(port + 1, ((IPEndPoint)socket.LocalEndPoint).Port);
		socket.Listen();

		using var refused = NewSocket();
		Assert.Throws<NetworkException>(() => new PortRange(port, port + 1).Bind(refused, IPAddress.Loopback));
	}
}
