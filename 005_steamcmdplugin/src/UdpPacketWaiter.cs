/*
 * Binds a UDP socket and raises UDPPacketReceived for each datagram that passes an optional byte
 * filter; the event carries no packet data. InitAsync closes any earlier socket before binding and
 * starting the receive loop. Shutdown or Dispose stops the loop through the shared token source.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace steamcmdplugin;

#nullable disable
public sealed class UdpPacketWaiter(IPAddress binding, int Port, Func<byte[], bool> filter = null) : IDisposable
{
	private UdpClient client;

	private CancellationTokenSource tokensource;

	private readonly IPAddress binding = binding;

	private readonly int port = Port;

	private readonly Func<byte[], bool> filter = filter;

	public event EventHandler<EventArgs> UDPPacketReceived;

	public static bool IsSteamNetworkingConnect(byte[] packet)
	{
		// Passes packets of at least 512 bytes that start with byte 32 and carry a little-endian
		// length of 1 to 509 in bytes 1 and 2; for example, bytes 16 and 1 give 16 + 256 = 272.
		if (packet.Length >= 512 && packet[0] == 32)
		{
			int length = packet[1] + (packet[2] << 8);
			if (length > 0 && length <= 509)
			{
				return true;
			}
		}
		return false;
	}

	public async Task<bool> InitAsync()
	{
		try
		{
			Shutdown();
			tokensource?.Dispose();
			tokensource = null;
			UdpClient udp = (client = new UdpClient(binding.AddressFamily)
			{
				ExclusiveAddressUse = false
			});
			// DualMode lets a socket bound to IPv6-any also receive IPv4 traffic.
			if (binding.Equals(IPAddress.IPv6Any))
			{
				client.Client.DualMode = true;
			}
			client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.IpTimeToLive, true);
			client.Client.Bind(new IPEndPoint(binding, port));
			tokensource = new CancellationTokenSource();
			// This call is not awaited, so InitAsync returns once the socket is bound while the
			// loop keeps running.
			WaitForPackets(udp, tokensource.Token);
			return true;
		}
		catch
		{
			// Any setup error, such as a failed bind, gives false instead of throwing.
			return false;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Shutdown()
	{
		tokensource?.Cancel();
		client?.Close();
	}

	private async Task WaitForPackets(UdpClient udp, CancellationToken token)
	{
		while (true)
		{
			if (token.IsCancellationRequested)
			{
				return;
			}
			try
			{
				UdpReceiveResult udpReceiveResult = await udp.ReceiveAsync(token);
				if ((filter == null || filter(udpReceiveResult.Buffer)) && this.UDPPacketReceived != null)
				{
					this.UDPPacketReceived(this, EventArgs.Empty);
				}
			}
			catch (OperationCanceledException)
			{
				break;
			}
			catch
			{
				// Other receive errors are skipped, and the loop reads again.
				continue;
			}
		}
	}

	public void Dispose()
	{
		tokensource?.Cancel();
		client?.Dispose();
		tokensource?.Dispose();
		tokensource = null;
	}
}
#nullable restore
