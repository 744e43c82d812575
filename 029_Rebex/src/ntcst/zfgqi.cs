/*
 * Resolves target endpoints for xbstz and provides a one-shot TCP listener. hqcpu and dzwzy turn
 * an endpoint into an IP endpoint and pass it on. caade must run before rwthb, which accepts one
 * connection, closes the listener and hands the accepted socket to uvdeq. The listening socket is
 * shared with yasne and is guarded by the lock object from dtubf.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

#nullable enable
#pragma warning disable RCS1210

namespace ntcst
{
	internal class zfgqi : xbstz
	{
		/// <summary>
		/// Send buffer size for the listening socket created in caade; null keeps the socket
		/// default.
		/// </summary>
		public int? qrlit
		{
			get
			{
				return this.anfzn;
			}
			set
			{
				this.anfzn = value;
			}
		}

		/// <summary>
		/// Receive buffer size for the listening socket created in caade; null keeps the socket
		/// default.
		/// </summary>
		public int? jupoh
		{
			get
			{
				return this.xkayi;
			}
			set
			{
				this.xkayi = value;
			}
		}

		/// <summary>
		/// An IP endpoint is used as is and a DNS endpoint is resolved through rktax, where failure
		/// is reported as NameResolutionFailure; any other endpoint type throws.
		/// </summary>
		public override EndPoint hqcpu(EndPoint endPoint)
		{
			IPEndPoint? ipEndPoint = endPoint as IPEndPoint;
			if (ipEndPoint == null)
			{
				DnsEndPoint? dnsEndPoint = endPoint as DnsEndPoint;
				if (dnsEndPoint == null)
				{
					throw new Rebex.Net.ProxySocketException("Unsupported endpoint.", Rebex.Net.ProxySocketExceptionStatus.UnclassifiableError);
				}

				ipEndPoint = this.rktax(dnsEndPoint.Host, dnsEndPoint.Port, Rebex.Net.ProxySocketExceptionStatus.NameResolutionFailure);
			}

			this.thbpf(ipEndPoint);
			return ipEndPoint;
		}

		/// <summary>
		/// Asynchronous form of hqcpu, using njrxi and unlfc in place of rktax and thbpf.
		/// </summary>
		public async Task<EndPoint> dzwzy(EndPoint endPoint)
		{
			IPEndPoint? ipEndPoint = endPoint as IPEndPoint;
			if (ipEndPoint == null)
			{
				DnsEndPoint? dnsEndPoint = endPoint as DnsEndPoint;
				if (dnsEndPoint == null)
				{
					throw new Rebex.Net.ProxySocketException("Unsupported endpoint.", Rebex.Net.ProxySocketExceptionStatus.UnclassifiableError);
				}

				ipEndPoint = await this.njrxi(dnsEndPoint.Host, dnsEndPoint.Port, Rebex.Net.ProxySocketExceptionStatus.NameResolutionFailure).ConfigureAwait(false);
			}

			await this.unlfc(ipEndPoint).ConfigureAwait(false);
			return ipEndPoint;
		}

		public override EndPoint caade(slfzs context)
		{
			IPEndPoint localEndPoint = (IPEndPoint)context.slhqq;
			lock (this.dtubf())
			{
				this.listenSocket = new Socket(localEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
			}

			// When bcvww.yxite is set, both buffer sizes are left unapplied.
			if (!bcvww.yxite)
			{
				if (this.xkayi.HasValue)
				{
					this.listenSocket.ReceiveBufferSize = this.xkayi.Value;
				}

				if (this.anfzn.HasValue)
				{
					this.listenSocket.SendBufferSize = this.anfzn.Value;
				}
			}

			this.listenSocket.SendTimeout = this.yjgpf;
			this.listenSocket.ReceiveTimeout = this.yjgpf;
			this.listenSocket.NoDelay = true;
			qsqgn.dkfew(this.listenSocket, localEndPoint.Address);
			this.listenSocket.Listen(0);
			// Only the address goes to dkfew, so the bound endpoint is read back from the socket.
			localEndPoint = (IPEndPoint)this.listenSocket.LocalEndPoint!;
			return localEndPoint;
		}

		public override EndPoint rwthb()
		{
			Socket? listener;
			lock (this.dtubf())
			{
				// The listener stays in the field while waiting, so yasne can still close it; it
				// is taken out under the lock afterwards, so it is closed only once.
				listener = this.listenSocket;
			}

			if (listener == null)
			{
				throw new InvalidOperationException("Operation is not allowed in the current state.");
			}

			// Blocks until a peer connects; if yasne closes the listener meanwhile, Accept throws.
			Socket accepted = listener.Accept();
			lock (this.dtubf())
			{
				// If yasne already took the listener out, it also closed it, so the local
				// reference is dropped to avoid a second Close.
				if (this.listenSocket == listener)
					this.listenSocket = null;
				else
					listener = null;
			}
			if (listener != null)
				listener.Close();
			reojj connection = new(accepted);
			this.uvdeq(connection);
			return accepted.RemoteEndPoint!;
		}

		public override void yasne()
		{
			// Taking the field out under the lock means the listener is closed at most once, even
			// while rwthb is finishing.
			base.yasne();
			Socket? listener;
			lock (this.dtubf())
			{
				listener = this.listenSocket;
				this.listenSocket = null;
			}

			if (listener != null)
			{
				listener.Close();
			}
		}

		private Socket? listenSocket;
	}
}
