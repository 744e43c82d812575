using System;
using System.Net;
using System.Net.Sockets;
using Rebex;

#pragma warning disable 1591

namespace Rebex.Net
{
	/// <include file='Doc/Common/Proxy.xml' path='//Type[@name="NoProxySocket"]/*' />
	internal class NoProxySocket : ProxySocket
	{
		Socket socket;

		/// <include file='Doc/Common/Proxy.xml' path='//Type[@name="NoProxySocket"]/Method[@name="MapEndPoint(EndPoint)"]/*' />
		public override EndPoint MapEndPoint(EndPoint external)
		{
			var ipv4 = external as IPEndPoint;
			if (ipv4 == null)
			{
				var dns = external as DnsEndPoint;
				if (dns == null)
					throw new HttpException("Unsupported endpoint type.", HttpStatus.UnclassifiableError);

				// A DNS endpoint is resolved here; an IPEndPoint is used as given.
				ipv4 = PerformNameResolution(dns.Host, dns.Port, HttpStatus.NameResolutionFailed);
			}

			ConnectSocket(ipv4);
			return ipv4;
		}

		/// <include file='Doc/Common/Proxy.xml' path='//Type[@name="NoProxySocket"]/Method[@name="LocalBind(ISocket)"]/*' />
		public override EndPoint LocalBind(ISocket controlSocket)
		{
			// The listener binds to the same local address as the control connection, so the peer
			// can reach it on that interface.
			var epfrom = (IPEndPoint)controlSocket.LocalEndPoint;

			lock (syncLock)
			{
				socket = new Socket(epfrom.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
			}

			// set send/receive buffer sizes only if they have been set by the user
			if (!Platform.IsRestricted)
			{
				if (optRcvBuf != null) socket.ReceiveBufferSize = optRcvBuf.Value;
				if (optSndBuf != null) socket.SendBufferSize = optSndBuf.Value;
			}

			socket.SendTimeout = connectTimeout;
			socket.ReceiveTimeout = connectTimeout;
			socket.NoDelay = true;

			portRange.FindUnusedPort(socket, epfrom.Address);
			// LocalEndPoint is read after binding, so a system-chosen port 0 comes back as the
			// real port.
			socket.Listen(0);

			epfrom = (IPEndPoint)socket.LocalEndPoint;
			return epfrom;
		}

		/// <include file='Doc/Common/Proxy.xml' path='//Type[@name="NoProxySocket"]/Method[@name="Accept()"]/*' />
		public override EndPoint Accept()
		{
			Socket socket;
			// The listener stays in the field while waiting, so Close can still close it; it is
			// taken out under the lock afterwards, so it is closed only once.
			lock (syncLock)
			{
				socket = this.socket;
			}
			if (socket == null) throw new InvalidOperationException("Socket is not listening.");

			Socket accepted = socket.Accept();
			// Only one connection is accepted; the listener is closed right after.
			lock (syncLock)
			{
				if (this.socket == socket)
					this.socket = null;
				else
					socket = null;
			}
			if (socket != null)
				socket.Close();

			var pxaccepted = new ProxySocketIntl(accepted);
			Attach(pxaccepted);

			return accepted.RemoteEndPoint;
		}

		/// <include file='Doc/Common/Proxy.xml' path='//Type[@name="NoProxySocket"]/Method[@name="Close()"]/*' />
		public override void Close()
		{
			// The listener is taken under the same lock as Accept, so it is closed at most once.
			base.Close();

			Socket socket;
			lock (syncLock)
			{
				socket = this.socket;
				this.socket = null;
			}
			if (socket != null)
			{
				socket.Close();
			}
		}
	}
}
