/*
 * Connects and listens directly, without a proxy, as a qjvzl implementation. dtjvl turns the
 * target into an IPEndPoint and passes it to ljkld. gffdz opens a listener, nsxqr accepts one
 * connection on it, and jvxhb closes it. gffdz must run before nsxqr, or nsxqr throws
 * InvalidOperationException. The listener field is read or swapped only under the mttbo lock, so
 * jvxhb can close it from another thread while nsxqr waits in Accept.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Rebex.Net;

namespace idwzl
{
	/// <summary>
	/// No-proxy.
	/// </summary>
	internal class fpnrx : qjvzl
	{
		private Socket listener;

		public override EndPoint dtjvl(EndPoint endPoint)
		{
			IPEndPoint iPEndPoint = endPoint as IPEndPoint;
			if (iPEndPoint == null)
			{
				DnsEndPoint dnsEndPoint = endPoint as DnsEndPoint;
				if (dnsEndPoint == null)
				{
					throw new ProxySocketException("Unsupported endpoint.", ProxySocketExceptionStatus.UnclassifiableError);
				}
				// DNS names are resolved through ggvnl, and a failure there is reported as
				// NameResolutionFailure; any other endpoint type is refused just above.
				iPEndPoint = ggvnl(dnsEndPoint.Host, dnsEndPoint.Port, ProxySocketExceptionStatus.NameResolutionFailure);
			}
			ljkld(iPEndPoint);
			return iPEndPoint;
		}

		public override EndPoint gffdz(ProxySocket controlSocket)
		{
			IPEndPoint iPEndPoint = (IPEndPoint)controlSocket.LocalEndPoint;
			lock (mttbo)
			{
				listener = new Socket(iPEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
			}
			htbwh.cyfbo(listener, iPEndPoint.Address);
			// Backlog 0 asks for the smallest queue, since nsxqr accepts once and then closes the
			// listener.
			listener.Listen(0);
			// The local endpoint is read back so the caller learns the address and port actually
			// in use.
			iPEndPoint = (IPEndPoint)listener.LocalEndPoint;
			return iPEndPoint;
		}

		public override EndPoint nsxqr()
		{
			Socket socket;
			// The listener stays in the field while waiting, so jvxhb can still close it; it is
			// taken out under the lock afterwards, so it is closed only once.
			lock (mttbo)
			{
				socket = listener;
			}
			if (socket == null)
			{
				throw new InvalidOperationException("Operation is not allowed in the current state.");
			}
			Socket accepted = socket.Accept();
			lock (mttbo)
			{
				// If jvxhb cleared the field or gffdz installed a new listener during Accept,
				// socket is set to null so this call closes nothing it no longer owns.
				if (listener == socket)
					listener = null;
				else
					socket = null;
			}
			if (socket != null)
				socket.Close();
			fnfty wrapper = new fnfty(accepted);
			onqcg(wrapper);
			return accepted.RemoteEndPoint;
		}

		public override void jvxhb()
		{
			base.jvxhb();
			Socket socket;
			lock (mttbo)
			{
				socket = listener;
				listener = null;
			}
			if (socket != null)
			{
				socket.Close();
			}
		}
	}
}
