/*
 * Wraps a blocking TCP Socket, held in a reojj, and drives it through a state machine guarded by
 * syncRoot. A socket starts Idle and then goes either Connecting to Connected, or Listening to
 * Accepting. Connecting and listening go through an xbstz built from a private copy of the ppdgj
 * settings. While that xbstz runs it is kept in draterior, so glthn or a timer can abort it, and
 * on success its reojj becomes inner. Data calls go through GetConnectedInner and so only work
 * when Connected. The Begin/End methods wrap the synchronous calls through lsvcx.
 */
using Rebex;
using Rebex.Net;
using System;
using System.Net;
using System.Net.Sockets;

namespace ntcst
{
	/// <summary>
	/// Every state change happens under syncRoot, while blocking work such as connect, accept and
	/// send runs outside the lock, so glthn on another thread can close or abort it.
	/// </summary>
	public class slfzs : iohti, bumgg, hlnwk, IDisposable, iipkb
	{
		private readonly object syncRoot = new object();
		/// <summary>
		/// Starts as Idle, the enum's zero value, unless a constructor sets Connected.
		/// </summary>
		private slfzs.State state;
		/// <summary>
		/// The connector or listener in progress; set while Connecting, Listening or Accepting, and
		/// cleared when that phase ends or glthn runs.
		/// </summary>
		private xbstz draterior;
		/// <summary>
		/// Wrapper of the live Socket; null until a connection exists and null again after glthn.
		/// </summary>
		private reojj inner;
		/// <summary>
		/// Milliseconds, 0 by default; 0 and -1 both start no abort timer in nzooj, pymtt or agzds.
		/// The qymsc setter stores either -1 or a value of at least 500.
		/// </summary>
		private int timeout;
		/// <summary>
		/// Private copy of the caller's settings, filled by the constructors field by field, so
		/// later edits to the caller's ppdgj do not reach this socket.
		/// </summary>
		private ppdgj proxy;
		/// <summary>
		/// Remote endpoint recorded at connect or accept time; ikpyl prefers it over the endpoint
		/// the inner socket reports.
		/// </summary>
		private EndPoint remoteEndPoint;
		/// <summary>
		/// Throws ObjectDisposedException once the state is Closed, whether through glthn, Dispose,
		/// gyqas or a failed connect or listen.
		/// </summary>
		private void EnsureNotClosed()
		{
			if (this.state == State.Closed)
			{
				throw new ObjectDisposedException(base.GetType().Name, "The socket has been already closed.");
			}
		}
		public bkgxc fhvls
		{
			get
			{
				return this.proxy.fjdkc;
			}
		}
		public string fygfh
		{
			get
			{
				return this.proxy.ilvvv;
			}
		}
		public int skwgu
		{
			get
			{
				return this.proxy.obnbn;
			}
		}
		public nslov ienxz
		{
			get
			{
				return this.proxy.hhuuh;
			}
		}
		public cqfkq jzqim
		{
			get
			{
				return this.proxy.cdglu;
			}
		}
		public string fygpt
		{
			get
			{
				return this.proxy.cjajx;
			}
		}
		public string fgvlm
		{
			get
			{
				return this.proxy.vbsxm;
			}
		}
		public string dzeul
		{
			get
			{
				return this.proxy.fpavc;
			}
		}
		/// <summary>
		/// A value of 0 or less clears the setting, and the getter then reports 0. Any positive
		/// value is raised to at least 1024, so setting 300 stores 1024 while 4096 is kept as is.
		/// </summary>
		public int xhdqd
		{
			get
			{
				return this.proxy.adjai.GetValueOrDefault();
			}
			set
			{
				if (value <= 0)
				{
					this.proxy.adjai = null;
					return;
				}
				this.proxy.adjai = new int?(Math.Max(1024, value));
			}
		}
		/// <summary>
		/// Same rule as xhdqd, applied to afeoc.
		/// </summary>
		public int jtvxm
		{
			get
			{
				return this.proxy.afeoc.GetValueOrDefault();
			}
			set
			{
				if (value <= 0)
				{
					this.proxy.afeoc = null;
					return;
				}
				this.proxy.afeoc = new int?(Math.Max(1024, value));
			}
		}
		/// <summary>
		/// The getter maps int.MaxValue to -1, so both forms of infinite read back as -1.
		/// </summary>
		public int qymsc
		{
			get
			{
				if (this.timeout == 2147483647)
				{
					return -1;
				}
				return this.timeout;
			}
			// Examples: -5 throws, 0 and -1 become -1 (infinite), 200 becomes 500, and 3000 stays
			// 3000. The result is pushed to an existing inner and is passed to the xbstz created
			// by later connect and listen calls.
			set
			{
				if (value < -1)
				{
					throw czsdh.cvlcl("value", value, "Timeout is out of range of valid values.");
				}
				if (value < 1)
				{
					this.timeout = -1;
				}
				else
				{
					if (value < 500)
					{
						this.timeout = 500;
					}
					else
					{
						this.timeout = value;
					}
				}
				reojj inner = this.inner;
				if (inner != null)
				{
					inner.qymsc = this.timeout;
				}
			}
		}
		/// <summary>
		/// Raw Socket of inner in any state, or null when there is no inner.
		/// </summary>
		public Socket cwomz
		{
			get
			{
				reojj inner = this.inner;
				if (inner == null)
				{
					return null;
				}
				return inner.fneuf;
			}
		}
		ckwco hlnwk.wkxjy
		{
			get
			{
				return this.proxy;
			}
		}
		/// <summary>
		/// Reads state and inner together under syncRoot, so a caller never gets an inner while the
		/// state differs from the expected one. Monitor locks are reentrant, so ikpyl and lcmmh can
		/// call this while already holding syncRoot.
		/// </summary>
		private reojj GetInnerIfState(slfzs.State expected)
		{
			object syncObject = this.syncRoot;
			reojj result;
			lock (syncObject)
			{
				if (this.state != expected)
				{
					result = null;
				}
				else
				{
					result = this.inner;
				}
			}
			return result;
		}
		/// <summary>
		/// Null unless Connected.
		/// </summary>
		public EndPoint ikpyl
		{
			get
			{
				object syncObject = this.syncRoot;
				EndPoint result;
				lock (syncObject)
				{
					reojj inner = this.GetInnerIfState(State.Connected);
					if (inner == null)
					{
						result = null;
					}
					else
					{
						result = (this.remoteEndPoint ?? inner.ikpyl);
					}
				}
				return result;
			}
		}
		/// <summary>
		/// Null unless Connected, and also null when the local endpoint is not an IPEndPoint.
		/// </summary>
		public EndPoint slhqq
		{
			get
			{
				reojj inner = this.GetInnerIfState(State.Connected);
				if (inner == null)
				{
					return null;
				}
				return inner.slhqq as IPEndPoint;
			}
		}
		public qlcbt lcmmh
		{
			get
			{
				object syncObject = this.syncRoot;
				qlcbt result;
				lock (syncObject)
				{
					if (this.GetInnerIfState(State.Connected) == null)
					{
						result = null;
					}
					else
					{
						result = new qlcbt(this);
					}
				}
				return result;
			}
		}
		public IntPtr mowij
		{
			get
			{
				reojj inner = this.GetInnerIfState(State.Connected);
				if (inner == null)
				{
					return IntPtr.Zero;
				}
				return inner.acjno;
			}
		}
		public int zkipq
		{
			get
			{
				reojj inner = this.GetInnerIfState(State.Connected);
				if (inner == null)
				{
					return 0;
				}
				return inner.qnsym;
			}
		}
		/// <summary>
		/// Returns true when not Connected, so a poller treats the socket as ready and its next
		/// read then throws through GetConnectedInner. A SocketException whose code from
		/// oxbjx.hhyxr is 10038 closes this socket through glthn and is reported as true; any other
		/// error is rethrown.
		/// </summary>
		public bool vglht(int microSeconds, qnrvu mode)
		{
			reojj inner = this.GetInnerIfState(State.Connected);
			if (inner == null)
			{
				return true;
			}
			bool result;
			try
			{
				result = inner.vglht(microSeconds, mode);
			}
			catch (SocketException ex)
			{
				if (oxbjx.hhyxr(ex) == 10038)
				{
					this.glthn();
					result = true;
				}
				else
				{
					throw;
				}
			}
			return result;
		}
		/// <summary>
		/// Explicit bumgg member that polls with mode rjzta.
		/// </summary>
		bool bumgg.affvm(int microSeconds)
		{
			return this.vglht(microSeconds, qnrvu.rjzta);
		}
		public bool btpab
		{
			get
			{
				reojj inner = this.GetInnerIfState(State.Connected);
				return inner != null && inner.btpab;
			}
		}
		/// <summary>
		/// Chooses between two inbgd values and blocks no longer than one 100 microsecond poll.
		/// Buffered data (qnsym &gt; 0) gives blxri at once, and btpab being false gives bivcb.
		/// Otherwise an unsignalled poll gives blxri, while a signalled poll with still no data
		/// buffered gives bivcb. Any state other than Connected also gives bivcb.
		/// </summary>
		public inbgd apniz()
		{
			reojj inner = this.GetInnerIfState(State.Connected);
			if (inner == null)
			{
				return inbgd.bivcb;
			}
			if (inner.qnsym > 0)
			{
				return inbgd.blxri;
			}
			if (!inner.btpab)
			{
				return inbgd.bivcb;
			}
			if (!inner.vglht(100, qnrvu.rjzta))
			{
				return inbgd.blxri;
			}
			if (inner.qnsym <= 0)
			{
				return inbgd.bivcb;
			}
			return inbgd.blxri;
		}
		public slfzs() : this(new ppdgj())
		{
		}
		/// <summary>
		/// Adopts an already connected, blocking TCP stream socket. Each check throws before any
		/// state is set. On success the socket is Connected with no remoteEndPoint recorded, so
		/// ikpyl reports the inner socket's own endpoint.
		/// </summary>
		public slfzs(Socket socket) : this(new ppdgj())
		{
			if (socket == null)
			{
				throw new ArgumentNullException("socket");
			}
			if (socket.SocketType != SocketType.Stream)
			{
				throw new ArgumentException("Only stream sockets are supported.", "socket");
			}
			if (!socket.Blocking)
			{
				throw new ArgumentException("Non-blocking sockets are not supported.", "socket");
			}
			if (socket.ProtocolType != ProtocolType.Tcp)
			{
				throw new ArgumentException("Only TCP sockets are supported.", "socket");
			}
			if (!socket.Connected)
			{
				throw new InvalidOperationException("Only connected sockets are allowed.");
			}
			this.state = slfzs.State.Connected;
			this.inner = new reojj(socket);
		}
		/// <summary>
		/// Copies the settings into a new ppdgj; the state stays Idle.
		/// </summary>
		public slfzs(ppdgj proxy)
		{
			if (proxy == null)
			{
				throw new ArgumentNullException("proxy");
			}
			this.proxy = new ppdgj();
			this.proxy.hhuuh = proxy.hhuuh;
			this.proxy.cdglu = proxy.cdglu;
			this.proxy.vmpse = proxy.vmpse;
			this.proxy.ilvvv = proxy.ilvvv;
			this.proxy.obnbn = proxy.obnbn;
			this.proxy.cjajx = proxy.cjajx;
			this.proxy.vbsxm = proxy.vbsxm;
			this.proxy.fpavc = proxy.fpavc;
			this.proxy.ooiey = proxy.ooiey;
			this.proxy.lsxuj = proxy.lsxuj;
			this.proxy.fjdkc = proxy.fjdkc;
			this.proxy.virvt = proxy.virvt;
			this.proxy.gdeyx = proxy.gdeyx;
			this.proxy.yggqj = proxy.yggqj;
			this.proxy.adjai = proxy.adjai;
			this.proxy.afeoc = proxy.afeoc;
		}
		/// <summary>
		/// Called only by agzds for an accepted connection. It copies the listening socket's
		/// settings and starts Connected, with the peer endpoint reported by the listener.
		/// </summary>
		private slfzs(ppdgj proxy, reojj inner, EndPoint remoteEndPoint)
		{
			this.proxy = new ppdgj();
			this.proxy.hhuuh = proxy.hhuuh;
			this.proxy.cdglu = proxy.cdglu;
			this.proxy.vmpse = proxy.vmpse;
			this.proxy.ilvvv = proxy.ilvvv;
			this.proxy.obnbn = proxy.obnbn;
			this.proxy.cjajx = proxy.cjajx;
			this.proxy.vbsxm = proxy.vbsxm;
			this.proxy.fpavc = proxy.fpavc;
			this.proxy.ooiey = proxy.ooiey;
			this.proxy.lsxuj = proxy.lsxuj;
			this.proxy.gdeyx = proxy.gdeyx;
			this.proxy.yggqj = proxy.yggqj;
			this.proxy.adjai = proxy.adjai;
			this.proxy.afeoc = proxy.afeoc;
			this.state = slfzs.State.Connected;
			this.inner = inner;
			this.remoteEndPoint = remoteEndPoint;
		}
		/// <summary>
		/// Closed gives ObjectDisposedException; any other state that is not Connected gives
		/// InvalidOperationException.
		/// </summary>
		private reojj GetConnectedInner()
		{
			reojj inner = this.GetInnerIfState(State.Connected);
			if (inner == null)
			{
				this.EnsureNotClosed();
				throw new InvalidOperationException("Socket is not connected.");
			}
			return inner;
		}
		public int refjx(byte[] buffer, int offset, int count)
		{
			bcvww.yyljm(buffer, offset, count);
			return this.ymwag(buffer, offset, count, SocketFlags.None);
		}
		/// <summary>
		/// Sends the whole range or throws. If the first send falls short, the rest is resent in a
		/// loop until a deadline of proxy.lsxuj, or timeout when lsxuj is 0 or less. With both at 0
		/// or less the loop retries without limit. Example: count 1000 and a first send of 600 move
		/// offset by 600 and leave remaining at 400; once later sends bring remaining to 0, the
		/// method returns 1000.
		/// </summary>
		public int ymwag(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			bcvww.yyljm(buffer, offset, count);
			reojj inner = this.GetConnectedInner();
			int remaining = count;
			int sent = inner.ymwag(buffer, offset, remaining, socketFlags);
			if (sent == remaining)
			{
				return count;
			}
			int retryTimeout = this.proxy.lsxuj;
			if (retryTimeout <= 0)
			{
				retryTimeout = this.timeout;
			}
			offset += sent;
			remaining -= sent;
			// TickCount is sampled after the first partial send; the int subtraction stays correct
			// across its wraparound.
			int tickCount = Environment.TickCount;
			while (count > 0)
			{
				sent = inner.ymwag(buffer, offset, remaining, socketFlags);
				offset += sent;
				remaining -= sent;
				if (remaining == 0)
				{
					return count;
				}
				if (retryTimeout > 0 && Environment.TickCount - tickCount >= retryTimeout)
				{
					break;
				}
			}
			// Reached only when the deadline passes with data still unsent.
			throw new ProxySocketException("An incomplete block of data was sent.", ProxySocketExceptionStatus.SendRetryTimeout);
		}
		/// <summary>
		/// Receive calls pass straight to inner with no retry loop and return whatever inner.pkevc
		/// returns.
		/// </summary>
		public int ucqhs(byte[] buffer, int offset, int count)
		{
			bcvww.yyljm(buffer, offset, count);
			return this.GetConnectedInner().pkevc(buffer, offset, count, SocketFlags.None);
		}
		public int pkevc(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			bcvww.yyljm(buffer, offset, count);
			return this.GetConnectedInner().pkevc(buffer, offset, count, socketFlags);
		}
		public int pvoxl(byte[] buffer)
		{
			bcvww.rupsj(buffer, "buffer");
			return this.ymwag(buffer, 0, buffer.Length, SocketFlags.None);
		}
		public int zibvy(byte[] buffer, SocketFlags socketFlags)
		{
			bcvww.rupsj(buffer, "buffer");
			return this.ymwag(buffer, 0, buffer.Length, socketFlags);
		}
		/// <summary>
		/// Does no checks of its own; ymwag validates size against buffer.
		/// </summary>
		public int wnhos(byte[] buffer, int size, SocketFlags socketFlags)
		{
			return this.ymwag(buffer, 0, size, socketFlags);
		}
		/// <summary>
		/// Async send and receive (kdxgp, swizr) skip the retry loop of ymwag and go straight to
		/// inner; lwnyg and fqzgq end them.
		/// </summary>
		public IAsyncResult kdxgp(byte[] buffer, int offset, int count, SocketFlags socketFlags, AsyncCallback callback, object userState)
		{
			bcvww.yyljm(buffer, offset, count);
			return this.GetConnectedInner().sqmqp(buffer, offset, count, socketFlags, callback, userState);
		}
		public int lwnyg(IAsyncResult asyncResult)
		{
			return this.GetConnectedInner().woout(asyncResult);
		}
		public int vnujb(byte[] buffer)
		{
			bcvww.rupsj(buffer, "buffer");
			return this.GetConnectedInner().pkevc(buffer, 0, buffer.Length, SocketFlags.None);
		}
		public int pwjcr(byte[] buffer, SocketFlags socketFlags)
		{
			bcvww.rupsj(buffer, "buffer");
			return this.GetConnectedInner().pkevc(buffer, 0, buffer.Length, socketFlags);
		}
		public int ghtjx(byte[] buffer, int size, SocketFlags socketFlags)
		{
			bcvww.yyljm(buffer, 0, size);
			return this.GetConnectedInner().pkevc(buffer, 0, size, socketFlags);
		}
		public IAsyncResult swizr(byte[] buffer, int offset, int count, SocketFlags socketFlags, AsyncCallback callback, object userState)
		{
			bcvww.yyljm(buffer, offset, count);
			return this.GetConnectedInner().htpti(buffer, offset, count, socketFlags, callback, userState);
		}
		public int fqzgq(IAsyncResult asyncResult)
		{
			return this.GetConnectedInner().jwxtm(asyncResult);
		}
		/// <summary>
		/// Static helpers that forward to oxbjx for hostname checks and for resolving to an
		/// IPEndPoint.
		/// </summary>
		public static bool idyiw(string hostName)
		{
			return oxbjx.vtuzw(hostName);
		}
		public static IPEndPoint abqix(string hostName, int port)
		{
			return oxbjx.lgssw(hostName, port);
		}
		public static IPEndPoint pwklt(IPHostEntry hostEntry, int port)
		{
			return oxbjx.ftmpv(hostEntry, port);
		}
		public void xxdms(SocketShutdown how)
		{
			this.GetConnectedInner().xxdms(how);
		}
		/// <summary>
		/// Rejects ports outside 1 to 65535, then wraps the name in a DnsEndPoint for nzooj.
		/// </summary>
		public void oreps(string serverName, int serverPort)
		{
			if (serverName == null)
			{
				throw new ArgumentNullException("serverName");
			}
			if (serverPort < 1 || serverPort > 65535)
			{
				throw new ArgumentOutOfRangeException("serverPort");
			}
			DnsEndPoint dnsEndPoint = new DnsEndPoint(serverName, serverPort);
			this.nzooj(dnsEndPoint);
		}
		/// <summary>
		/// For derived classes: adopts a connected socket only while Idle and records its remote
		/// endpoint as remoteEndPoint.
		/// </summary>
		protected void cdzwo(Socket socket)
		{
			if (socket == null)
			{
				throw new ArgumentNullException("socket");
			}
			if (!socket.Connected)
			{
				throw new ArgumentException("Supplied socket is not connected.", "socket");
			}
			object syncObject = this.syncRoot;
			lock (syncObject)
			{
				this.EnsureNotClosed();
				if (this.state != slfzs.State.Idle)
				{
					throw new InvalidOperationException("The socket is already connected or listening.");
				}
				this.state = slfzs.State.Connected;
				this.inner = new reojj(socket);
				this.remoteEndPoint = this.inner.ikpyl;
			}
		}

		/// <summary>
		/// Accepts only an IPEndPoint or a DnsEndPoint. The socket can be connected only once,
		/// because any outcome moves it out of Idle, so a retry needs a new instance.
		/// </summary>
		public void nzooj(EndPoint remoteEP)
		{
			if (remoteEP == null)
			{
				throw new ArgumentNullException("remoteEP");
			}
			this.EnsureNotClosed();
			EndPoint ep = remoteEP as IPEndPoint;
			if (ep == null)
			{
				DnsEndPoint dnsEndPoint = remoteEP as DnsEndPoint;
				if (dnsEndPoint == null)
				{
					throw new ProxySocketException("Unsupported endpoint.", ProxySocketExceptionStatus.UnclassifiableError);
				}
				// The DnsEndPoint is resolved here through oxbjx.lgssw before the draterior is
				// built.
				ep = oxbjx.lgssw(dnsEndPoint.Host, dnsEndPoint.Port);
				if (ep == null)
				{
					// If resolution yields nothing, the DnsEndPoint itself is passed on to the
					// draterior.
					ep = dnsEndPoint;
				}
			}
			// done and timedOut are shared with the timer callback and are only read or written
			// under syncRoot.
			bool done = false;
			bool timedOut = false;
			xbstz connecting = null;
			IDisposable disposable = null;
			// Timer callback. It aborts the draterior unless the attempt finished first; done is
			// checked under the same lock.
			Action action = () =>
			{
				lock (this.syncRoot)
				{
					if (!done)
					{
						timedOut = true;
						connecting.yasne();
					}
				}
			};

			// The Idle check, the creation of the connector and the move to Connecting share one
			// lock, so two concurrent connect calls cannot both pass the check.
			lock (this.syncRoot)
			{
				this.EnsureNotClosed();
				if (this.state != State.Idle)
				{
					throw new InvalidOperationException("The socket is already connected or listening.");
				}
				connecting = xbstz.skhpc(this.proxy, this.timeout, ep);
				// With an infinite timeout no timer is started, and the connect waits as long as
				// the draterior does.
				if (this.timeout > 0)
				{
					// The timer handle is kept so the finally block can dispose it once the
					// attempt ends.
					disposable = bcvww.agzel(action, null, this.timeout);
				}
				this.state = State.Connecting;
				this.draterior = connecting;
			}

			bool flag = false;
			EndPoint endPoint = null;

			// hqcpu runs outside the lock, so the timer callback and glthn can take syncRoot and
			// abort the attempt while it runs.
			try
			{
				endPoint = connecting.hqcpu(ep);
				flag = true;
			}
			catch (SocketException ex)
			{
				lock (this.syncRoot)
				{
					int errorCode = oxbjx.hhyxr(ex);
					// timedOut turns whatever SocketException the aborted attempt raised into a
					// Timeout status. Code 10035 counts as a timeout only when bcvww.yxite is set;
					// every other code is wrapped unchanged.
					if (errorCode == 10060 || timedOut)
					{
						throw new ProxySocketException("Connection attempt timed out.", ProxySocketExceptionStatus.Timeout);
					}
					if (errorCode == 10035 && bcvww.yxite)
					{
						throw new ProxySocketException("Connection attempt timed out.", ProxySocketExceptionStatus.Timeout, ex);
					}
				}
				throw new ProxySocketException(ex);
			}
			finally
			{
				// Any exception, not only SocketException, leaves the socket Closed with the
				// draterior aborted.
				lock (this.syncRoot)
				{
					done = true;
					this.draterior = null;
					if (flag)
					{
						// novzq hands over the connected reojj, and the stored endpoint is the one
						// hqcpu returned.
						this.inner = connecting.novzq();
						this.remoteEndPoint = endPoint;
						this.state = State.Connected;
					}
					else
					{
						this.state = State.Closed;
						connecting.yasne();
					}
				}

				// Disposed after the lock is released.
				disposable?.Dispose();
			}
		}
		/// <summary>
		/// Sets up listening with the help of controlSocket, which must be an slfzs. On success it
		/// returns the endpoint from caade and stays Listening, with the listener left in draterior
		/// for agzds.
		/// </summary>
		public EndPoint pymtt(iohti controlSocket)
		{
			if (controlSocket == null)
			{
				throw new ArgumentNullException("controlSocket");
			}
			this.EnsureNotClosed();
			slfzs control = controlSocket as slfzs;
			if (control == null)
			{
				throw new InvalidOperationException("A socket of a same socket type and settings must be used as a control socket.");
			}
			bool done = false;
			xbstz listener = null;
			Action action = () =>
			{
				lock (this.syncRoot)
				{
					if (!done)
					{
						listener.yasne();
					}
				}
			};

			lock (this.syncRoot)
			{
				this.EnsureNotClosed();
				if (this.state != slfzs.State.Idle)
				{
					throw new InvalidOperationException("The socket is already connected or listening.");
				}
				listener = xbstz.zfqsh(this.proxy, this.timeout);
				// The timer handle is not kept; once the finally block sets done, a later firing
				// of the timer leaves the listener alone. This timer covers only this call, and
				// agzds starts its own.
				if (this.timeout > 0)
				{
					bcvww.agzel(action, null, this.timeout);
				}
				this.state = slfzs.State.Listening;
				this.draterior = listener;
			}

			bool flag = false;
			EndPoint result;
			try
			{
				EndPoint localEndPoint = listener.caade(control);
				flag = true;
				result = localEndPoint;
			}
			catch (SocketException ex)
			{
				throw new ProxySocketException(ex);
			}
			finally
			{
				lock (this.syncRoot)
				{
					done = true;
					// On success the listener stays in draterior for agzds to use.
					if (!flag)
					{
						this.state = slfzs.State.Closed;
						this.draterior = null;
						listener.yasne();
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Accepts one connection for the listener that pymtt set up and returns it as a new
		/// Connected slfzs. Whether it succeeds or fails, this socket ends Closed and its listener
		/// is aborted, so a second call throws ObjectDisposedException.
		/// </summary>
		public iohti agzds()
		{
			this.EnsureNotClosed();
			bool done = false;
			xbstz localServer = null;
			Action action = () =>
			{
				lock (this.syncRoot)
				{
					if (!done)
					{
						localServer.yasne();
					}
				}
			};

			lock (this.syncRoot)
			{
				localServer = this.draterior;
				if (this.state != State.Listening || localServer == null)
				{
					throw new InvalidOperationException("The socket is not listening.");
				}
				if (this.timeout > 0)
				{
					bcvww.agzel(action, null, this.timeout);
				}
				this.state = State.Accepting;
			}
			try
			{
				// rwthb waits for the peer and gives its endpoint; novzq then hands over the
				// connected reojj.
				EndPoint acceptedEndPoint = localServer.rwthb();
				reojj accepted = localServer.novzq();
				return new slfzs(this.proxy, accepted, acceptedEndPoint);
			}
			catch (SocketException ex)
			{
				throw new ProxySocketException(ex);
			}
			finally
			{
				lock (this.syncRoot)
				{
					done = true;
					this.state = State.Closed;
					this.draterior = null;
					localServer.yasne();
				}
			}
		}
		/// <summary>
		/// Swaps the fields out under syncRoot, then closes the inner socket and aborts any pending
		/// connector or listener after the lock is released. A second call finds both null and only
		/// sets Closed again.
		/// </summary>
		public void glthn()
		{
			reojj inner;
			xbstz server;
			lock (this.syncRoot)
			{
				inner = this.inner;
				server = this.draterior;
				this.state = slfzs.State.Closed;
				this.inner = null;
				this.draterior = null;
			}
			if (inner != null)
			{
				inner.glthn();
			}
			if (server != null)
			{
				server.yasne();
			}
		}
		/// <summary>
		/// Each Begin method wraps its synchronous call through lsvcx.dlwfb. The matching End
		/// method (idrex, vxvis or ifbvb) calls lsvcx.rivgc with the same result type.
		/// </summary>
		public IAsyncResult hpdvu(string serverName, int serverPort, AsyncCallback callback, object userState)
		{
			return lsvcx.dlwfb<object>(delegate
			{
				this.oreps(serverName, serverPort);
				return null;
			}, callback, userState);
		}
		public IAsyncResult krgcg(EndPoint remoteEP, AsyncCallback callback, object userState)
		{
			return lsvcx.dlwfb<object>(delegate
			{
				this.nzooj(remoteEP);
				return null;
			}, callback, userState);
		}
		public void idrex(IAsyncResult asyncResult)
		{
			lsvcx.rivgc<object>(asyncResult);
		}
		public IAsyncResult bxepf(iohti controlSocket, AsyncCallback callback, object userState)
		{
			return lsvcx.dlwfb<EndPoint>(() => this.pymtt(controlSocket), callback, userState);
		}
		public EndPoint vxvis(IAsyncResult asyncResult)
		{
			return lsvcx.rivgc<EndPoint>(asyncResult);
		}
		public IAsyncResult kstli(AsyncCallback callback, object userState)
		{
			return lsvcx.dlwfb<iohti>(new Func<iohti>(this.AcceptCore), callback, userState);
		}
		public iohti ifbvb(IAsyncResult asyncResult)
		{
			return lsvcx.rivgc<iohti>(asyncResult);
		}
		/// <summary>
		/// Same as glthn.
		/// </summary>
		public void Dispose()
		{
			this.glthn();
		}
		bzxfe<iohti> iipkb.lazln
		{
			get
			{
				return this;
			}
		}
		bzxfe<Socket> iipkb.fwsak
		{
			get
			{
				return (bzxfe<Socket>)this.cwomz;
			}
		}
		/// <summary>
		/// Detaches the Socket from inner through ptgnt and marks this wrapper Closed, so later
		/// calls through it throw ObjectDisposedException. Throws when not Connected.
		/// </summary>
		internal Socket gyqas()
		{
			Socket result = this.GetConnectedInner().ptgnt();
			this.state = slfzs.State.Closed;
			return result;
		}
		/// <summary>
		/// Method-group target used by kstli.
		/// </summary>
		private iohti AcceptCore()
		{
			return this.agzds();
		}
		/// <summary>
		/// Idle is the default, while Connecting, Listening and Accepting last only while a call
		/// runs. Closed is reached through glthn, Dispose, gyqas, a failed connect or listen, and
		/// any accept.
		/// </summary>
		private enum State : int { Idle = 0, Connecting = 1, Connected = 2, Listening = 3, Accepting = 4, Closed = 5 }
	}
}
