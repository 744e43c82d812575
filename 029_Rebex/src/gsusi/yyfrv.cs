/*
 * Wraps a stream connection so callers can use it as a plain socket or as a TLS channel, switching
 * behaviour on whether a TLS session object is currently attached. Before negotiation, sends and
 * receives go straight to the channel set by zefnu, using the eqbrz timeout. After
 * StartNegotiation creates the session, they go through that session instead. Synchronous members
 * start the same tasks as the async ones and block on them with girds.jgoyk. A TimeoutException
 * from either path is rewrapped by CreateTimeoutException, so its type shows whether TLS was
 * active. Close and DisposeAsync close the session if there is one, and otherwise dispose the
 * channel.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex.Net;

namespace gsusi
{
	internal class yyfrv : dfudb, duahi, ylbze, IDisposable, daubx, zjbzp, IAsyncDisposable
	{
		/// <summary>
		/// Shared timeout store; negotiation hands this same instance to the session, so later
		/// timeout changes reach the session too.
		/// </summary>
		private readonly lhcqz timeouts = new lhcqz(-1);

		/// <summary>
		/// The socket supplied to the constructor; endpoints, polling without TLS, connects and
		/// plain shutdown go to it.
		/// </summary>
		private duahi innerSocket;

		/// <summary>
		/// Null until negotiation starts, and null again after cpczz, Close or DisposeAsync; most
		/// members branch on it.
		/// </summary>
		private otutn tlsSession;

		/// <summary>
		/// Makes Close and DisposeAsync run their work at most once between them.
		/// </summary>
		private bool closed;

		private vweas parameters;

		private calgo logWriter;

		/// <summary>
		/// Host name given to the session at negotiation; it is taken from the connect call or set
		/// through jyenq.
		/// </summary>
		private string serverName;

		/// <summary>
		/// Transport used for I/O without TLS and as the session's transport; it is only assigned
		/// through zefnu.
		/// </summary>
		private khjpa channel;

		private mpoqc parent;

		private jsfou dataMonitor;

		/// <summary>
		/// Hash of the inner socket, or of this object when there is none; WriteTlsDebugEvent and
		/// the shutdown log entries use it.
		/// </summary>
		private int instanceId;

		private static SocketFactory factory = new SocketFactory();

		internal int cncsw
		{
			get
			{
				return instanceId;
			}
			private set
			{
				instanceId = value;
			}
		}

		public Socket lkvad
		{
			get
			{
				// Reaches the underlying system socket through dfqia.fqpqv; pyxai(null) supplies
				// the value when there is none.
				return dfqia.fqpqv(innerSocket).ykfjh.pyxai(null);
			}
		}

		private dfudb GetConnectableSocket()
		{
			// The asynchronous connect members need the inner socket to also implement dfudb; a
			// plain duahi makes them throw NotSupportedException.
			dfudb connectable = innerSocket as dfudb;
			if (connectable == null)
			{
				throw new NotSupportedException(et.fi(627));
			}
			return connectable;
		}

		public int eqbrz
		{
			get
			{
				return timeouts.ekxhq;
			}
			set
			{
				// The value is first stored in the shared timeouts, and the value read back from
				// fjmah is what gets pushed to the inner socket, if one is present.
				timeouts.hnqrz(value);
				duahi inner = innerSocket;
				if (inner != null)
				{
					inner.eqbrz = timeouts.fjmah;
				}
			}
		}

		public int tqzra
		{
			get
			{
				return timeouts.ekxhq;
			}
			set
			{
				timeouts.dhkea(value);
				// When pcubu is set, the value goes to the system socket's ReceiveTimeout;
				// otherwise it is applied as the inner socket's general timeout.
				var socket = dfqia.fqpqv(innerSocket).ykfjh;
				if (socket.pcubu)
				{
					socket.bhevi().ReceiveTimeout = timeouts.fjmah;
				}
				else
				{
					innerSocket.eqbrz = timeouts.fjmah;
				}
			}
		}

		public int sxcmq
		{
			get
			{
				return timeouts.embqf;
			}
			set
			{
				timeouts.upjgo(value);
				// Same routing as tqzra, but the system socket's SendTimeout is used and the value
				// comes from jjbvz.
				var socket = dfqia.fqpqv(innerSocket).ykfjh;
				if (socket.pcubu)
				{
					socket.bhevi().SendTimeout = timeouts.jjbvz;
				}
				else
				{
					innerSocket.eqbrz = timeouts.jjbvz;
				}
			}
		}

		public EndPoint jdytz => innerSocket.jdytz;

		public EndPoint tmgwc => innerSocket.tmgwc;

		public xdcss rqdoe => new xdcss(innerSocket);

		public bool aujlf
		{
			get
			{
				otutn session = tlsSession;
				if (session != null)
				{
					// With TLS active, the answer comes from the session's urscw task, which is
					// awaited to completion first; without TLS, the inner socket answers.
					girds.jgoyk(session.urscw);
					return session.urscw.Result;
				}
				return innerSocket.aujlf;
			}
		}

		public int qdmih
		{
			get
			{
				// Blocks until the data monitor's gcieo task completes and returns its count.
				Task<int> task = dataMonitor.gcieo();
				girds.jgoyk(task);
				return task.Result;
			}
		}

		public jmmxg druod()
		{
			// Reports fmwko if the inner socket does, or if a session has xfkek set or still holds
			// a positive mknig count; otherwise it reports gyfqa.
			jmmxg state = ixjak.mkgfw(innerSocket);
			if (state == jmmxg.fmwko)
			{
				return jmmxg.fmwko;
			}
			otutn session = tlsSession;
			if (session != null)
			{
				if (session.xfkek)
				{
					return jmmxg.fmwko;
				}
				if (session.mknig > 0)
				{
					return jmmxg.fmwko;
				}
			}
			return jmmxg.gyfqa;
		}

		public bool wxxqx(int timeout, eqgkl mode)
		{
			otutn session = tlsSession;
			if (session == null)
			{
				return innerSocket.wxxqx(timeout, mode);
			}
			// Keeps going until the session reports mknig > 0. While xfkek is clear, it returns
			// true at once in state sxsnh, and returns false if polling the inner socket times
			// out. Each round waits for ghyye, so one call can poll the inner socket several times
			// with the full timeout each time.
			while (session.mknig <= 0)
			{
				if (!session.xfkek)
				{
					if (session.atqjz == dgzki.sxsnh)
					{
						return true;
					}
					if (!innerSocket.wxxqx(timeout, mode))
					{
						return false;
					}
				}
				girds.jgoyk(session.ghyye());
			}
			return true;
		}

		bool ylbze.zuzin(int timeout)
		{
			return wxxqx(timeout, eqgkl.eplcm);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("SessionID property has been deprecated and will be removed. Use the Session property instead.", true)]
		[Browsable(false)]
		public string qglpr
		{
			get
			{
				otutn session = tlsSession;
				if (session != null)
				{
					return session.tjdcd;
				}
				return null;
			}
		}

		public sgtlx ocxfz
		{
			get
			{
				otutn session = tlsSession;
				if (session != null)
				{
					return session.asxto();
				}
				return null;
			}
		}

		public sxdju wurem
		{
			get
			{
				otutn session = tlsSession;
				if (session != null)
				{
					return session.bgqfp;
				}
				return sxdju.zaifb;
			}
		}

		public string bzkrd
		{
			get
			{
				otutn session = tlsSession;
				if (session != null)
				{
					return session.ygrfm;
				}
				return null;
			}
		}

		public bynow haber
		{
			get
			{
				otutn session = tlsSession;
				if (session != null)
				{
					return session.mcjfn;
				}
				return null;
			}
		}

		public bynow gfefe
		{
			get
			{
				otutn session = tlsSession;
				if (session != null)
				{
					return session.vssaa;
				}
				return null;
			}
		}

		public bool kgeoq
		{
			get
			{
				if (tlsSession != null)
				{
					return true;
				}
				return false;
			}
		}

		public TlsConnectionEnd saruq => parameters.jhzek;

		public ervmr vofwz => ervmr.rjdja;

		public vweas itkpb
		{
			get
			{
				return parameters;
			}
			set
			{
				// Parameters that have bgcpv set can no longer be replaced. A null value stands
				// for a fresh default vweas, and an incoming value that has bgcpv set is stored as
				// its agzms() result instead of the instance itself.
				if (parameters.bgcpv)
				{
					throw new InvalidOperationException(et.fi(698));
				}
				if (value == null)
				{
					value = new vweas();
				}
				if (value.bgcpv)
				{
					parameters = value.agzms();
				}
				else
				{
					parameters = value;
				}
			}
		}

		private void WriteTlsDebugEvent(TlsDebugEventType eventType, qamyf direction, zvwvl level)
		{
			// Event value 1 writes one fixed entry and returns before any grouping; Alert events
			// write nothing here.
			if ((int)eventType == 1)
			{
				logWriter.dxmow(qypml.ugesu, typeof(mpoqc), innerSocket.GetHashCode(), et.fi(63372), et.fi(753));
				return;
			}
			if (eventType == TlsDebugEventType.Alert)
			{
				return;
			}
			// The upper 16 bits select the group. For example, 69632 >> 16 gives 1.
			TlsDebugEventGroup group = (TlsDebugEventGroup)((int)eventType >> 16);
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			if ((int)group == 0)
			{
				stringBuilder.Append(et.fi(711));
			}
			else if (group == TlsDebugEventGroup.StateChange)
			{
				// For state changes, only event value 200706 writes anything: a message with the
				// current wurem value, and then the session's yuexi bytes as a binary entry at
				// level 10. Every other state change returns silently.
				if ((int)eventType == 200706)
				{
					logWriter.dxmow(qypml.ugesu, typeof(mpoqc), innerSocket.GetHashCode(), et.fi(63372), szgno.ypdvz(et.fi(729), new object[] { wurem }));
					byte[] data = tlsSession.yuexi;
					logWriter.hgbcn((qypml)10, typeof(mpoqc), innerSocket.GetHashCode(), et.fi(63372), et.fi(819), data, 0, data.Length);
				}
				return;
			}
			stringBuilder.Append(GetGroupName(group));
			stringBuilder.Append(':');
			stringBuilder.Append(GetEventName(eventType));
			// Directions other than kogih and vosdq add no suffix.
			if (direction == qamyf.kogih)
			{
				stringBuilder.Append(et.fi(782));
			}
			else if (direction == qamyf.vosdq)
			{
				stringBuilder.Append(et.fi(795));
			}
			// The level is ugesu when the caller passed nhtru, and lepnu otherwise.
			logWriter.dxmow((level != zvwvl.nhtru) ? qypml.lepnu : qypml.ugesu, typeof(mpoqc), cncsw, et.fi(63372), stringBuilder.ToString());
		}

		private static string GetGroupName(TlsDebugEventGroup group)
		{
			// Unknown groups fall back to a prefix followed by the group's numeric or enum text.
			return group switch
			{
				TlsDebugEventGroup.Info => et.fi(788), 
				TlsDebugEventGroup.HandshakeMessage => et.fi(879), 
				TlsDebugEventGroup.Alert => et.fi(894), 
				TlsDebugEventGroup.StateChange => et.fi(880), 
				TlsDebugEventGroup.CipherSpec => et.fi(844), 
				_ => et.fi(857) + group, 
			};
		}

		private static string GetEventName(TlsDebugEventType eventType)
		{
			switch (eventType)
			{
			case TlsDebugEventType.Negotiating:
				return et.fi(46);
			case TlsDebugEventType.Secured:
				return et.fi(58);
			case TlsDebugEventType.Closed:
				return et.fi(50);
			case TlsDebugEventType.Finished:
				return et.fi(975);
			case TlsDebugEventType.UnknownHandshakeMessage:
				return et.fi(966);
			case TlsDebugEventType.Alert:
				return et.fi(894);
			case TlsDebugEventType.ChangeCipherSpec:
				return et.fi(11);
			default:
				// Named enum members are matched first, then raw values 1, 2 and 4.
				switch ((int)eventType)
				{
				case 1:
					return et.fi(851);
				case 2:
					return et.fi(933);
				case 4:
					return et.fi(906);
				}
				// Values are matched by offset from 69632; offsets 0, 1, 2 and 11 to 16 have their
				// own names, and anything else gets a prefix plus the enum text.
				switch ((int)eventType - 69632)
				{
				case 0:
					return et.fi(926);
				case 1:
					return et.fi(65079);
				case 2:
					return et.fi(65469);
				case 11:
					return et.fi(64580);
				case 12:
					return et.fi(64720);
				case 13:
					return et.fi(64707);
				case 14:
					return et.fi(1001);
				case 15:
					return et.fi(64592);
				case 16:
					return et.fi(1017);
				default:
					return et.fi(26) + eventType;
				}
			}
		}

		internal void bqiqe(TlsDebugEventType eventType, qamyf direction, zvwvl level)
		{
			// Events are formatted only when a log writer is set and its ivgxl level is at or
			// below ugesu, which skips the string building otherwise.
			if (logWriter != null && logWriter.ivgxl <= qypml.ugesu)
			{
				WriteTlsDebugEvent(eventType, direction, level);
			}
		}

		internal void wwssg(TlsDebugEventType eventType, qamyf direction, zvwvl level, cykba message)
		{
			// The handshake message argument takes no part in the log text; only the event,
			// direction and level do.
			if (logWriter != null && logWriter.ivgxl <= qypml.ugesu)
			{
				WriteTlsDebugEvent(eventType, direction, level);
			}
		}

		internal void oyanj(TlsDebugEventType eventType, qamyf direction, zvwvl level, byte[] buffer, int offset, int count)
		{
			// The buffer range takes no part in the log text; only the event, direction and level
			// do.
			if (logWriter != null && logWriter.ivgxl <= qypml.ugesu)
			{
				WriteTlsDebugEvent(eventType, direction, level);
			}
		}

		public yyfrv()
			: this((duahi)new fghhq())
		{
		}

		/// <summary>
		/// The address family is ignored; this simply chains to the parameterless constructor.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public yyfrv(AddressFamily addressFamily)
			: this()
		{
		}

		public yyfrv(Socket socket)
			: this((duahi)new fghhq(socket))
		{
			// These checks run after the chained constructor has already wrapped the socket. The
			// socket must be a blocking TCP stream socket, or an ArgumentException is thrown.
			if (socket.SocketType != SocketType.Stream)
			{
				throw new ArgumentException(et.fi(49669), et.fi(47028));
			}
			if (!socket.Blocking)
			{
				throw new ArgumentException(et.fi(49786), et.fi(47028));
			}
			if (socket.ProtocolType != System.Net.Sockets.ProtocolType.Tcp)
			{
				throw new ArgumentException(et.fi(49746), et.fi(47028));
			}
		}

		public yyfrv(duahi socket)
		{
			innerSocket = socket;
			dataMonitor = jsfou.acesf(socket);
			parameters = new vweas();
			// If the inner socket is null, the object's own hash code becomes the id.
			cncsw = ((innerSocket == null) ? GetHashCode() : innerSocket.GetHashCode());
		}

		public int tzazt(byte[] buffer)
		{
			// Every overload of this send group forwards to ikysp, with defaults of offset 0, the
			// whole buffer and no flags.
			return ikysp(buffer, 0, buffer.Length, SocketFlags.None);
		}

		public int ohisu(byte[] buffer, SocketFlags socketFlags)
		{
			return ikysp(buffer, 0, buffer.Length, socketFlags);
		}

		public int rmkbv(byte[] buffer, int count, SocketFlags socketFlags)
		{
			return ikysp(buffer, 0, count, socketFlags);
		}

		public int gryay(byte[] buffer, int offset, int count)
		{
			return ikysp(buffer, offset, count, SocketFlags.None);
		}

		public int fiapo(ArraySegment<byte> segment)
		{
			return ikysp(segment.Array, segment.Offset, segment.Count, SocketFlags.None);
		}

		public int oqlwm(byte[] buffer)
		{
			// Every overload of this receive group forwards to fngvz with the same defaults.
			return fngvz(buffer, 0, buffer.Length, SocketFlags.None);
		}

		public int nfkbc(byte[] buffer, SocketFlags socketFlags)
		{
			return fngvz(buffer, 0, buffer.Length, socketFlags);
		}

		public int jeuuo(byte[] buffer, int count, SocketFlags socketFlags)
		{
			return fngvz(buffer, 0, count, socketFlags);
		}

		public int lucnm(byte[] buffer, int offset, int count)
		{
			return fngvz(buffer, offset, count, SocketFlags.None);
		}

		public int pdwdh(ArraySegment<byte> segment)
		{
			return fngvz(segment.Array, segment.Offset, segment.Count, SocketFlags.None);
		}

		public void tnoye()
		{
			try
			{
				// Negotiation completes before the data monitor is pointed at the new session, so
				// a failed handshake leaves it unchanged.
				girds.jgoyk(StartNegotiation());
				dataMonitor.bxryz = tlsSession;
			}
			catch (TimeoutException ex)
			{
				throw CreateTimeoutException(ex);
			}
		}

		public void eobaq()
		{
			// Repeats the session's tvenz step on an existing session; calling it before
			// negotiation throws.
			otutn session = tlsSession;
			if (session == null)
			{
				throw new InvalidOperationException(et.fi(29));
			}
			try
			{
				girds.jgoyk(session.tvenz());
			}
			catch (TimeoutException ex)
			{
				throw CreateTimeoutException(ex);
			}
		}

		public void cpczz()
		{
			otutn session = tlsSession;
			// The field is cleared before nrope runs, so I/O after this call takes the non-TLS
			// path even if nrope fails.
			tlsSession = null;
			if (session == null)
			{
				throw new InvalidOperationException(et.fi(29));
			}
			girds.jgoyk(session.nrope());
			dataMonitor.bxryz = null;
		}

		public calgo tlmdp
		{
			get
			{
				return logWriter;
			}
			set
			{
				logWriter = value;
				// A new log writer also reaches an active session; a session created later
				// receives it in StartNegotiation.
				otutn session = tlsSession;
				if (session != null)
				{
					session.fozww = value;
				}
			}
		}

		public xaezw fvrrn => factory;

		public void hairv(EndPoint remoteEndPoint)
		{
			// The remote endpoint is recorded as the server name before connecting, and the TLS
			// session later receives it.
			serverName = ixjak.dzwcg(remoteEndPoint);
			innerSocket.hairv(remoteEndPoint);
		}

		public void xepps(string host, int port)
		{
			serverName = host;
			innerSocket.xepps(host, port);
		}

		public IAsyncResult boqvz(EndPoint remoteEndPoint, AsyncCallback callback, object state)
		{
			serverName = ixjak.dzwcg(remoteEndPoint);
			return GetConnectableSocket().boqvz(remoteEndPoint, callback, state);
		}

		public IAsyncResult lbkpd(string host, int port, AsyncCallback callback, object state)
		{
			serverName = host;
			return GetConnectableSocket().lbkpd(host, port, callback, state);
		}

		public void mgzls(IAsyncResult asyncResult)
		{
			GetConnectableSocket().mgzls(asyncResult);
		}

		/// <summary>
		/// The listening and accepting members of dfudb are all rejected with
		/// NotSupportedException.
		/// </summary>
		EndPoint dfudb.nptzh(duahi socket)
		{
			throw new NotSupportedException(et.fi(56117));
		}

		IAsyncResult dfudb.wcvjj(duahi socket, AsyncCallback callback, object state)
		{
			throw new NotSupportedException(et.fi(56117));
		}

		EndPoint dfudb.xnylj(IAsyncResult asyncResult)
		{
			throw new NotSupportedException(et.fi(56117));
		}

		duahi dfudb.sdzrp()
		{
			throw new NotSupportedException(et.fi(56117));
		}

		IAsyncResult dfudb.xglto(AsyncCallback callback, object state)
		{
			throw new NotSupportedException(et.fi(56117));
		}

		duahi dfudb.dkoyu(IAsyncResult asyncResult)
		{
			throw new NotSupportedException(et.fi(56117));
		}

		public int ikysp(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			try
			{
				// The call returns only after the whole range has been sent, so the result always
				// equals count.
				girds.jgoyk(SendCore(buffer, offset, count, socketFlags));
				return count;
			}
			catch (TimeoutException ex)
			{
				throw CreateTimeoutException(ex);
			}
		}

		public IAsyncResult iepyj(byte[] buffer, int offset, int count, SocketFlags socketFlags, AsyncCallback callback, object state)
		{
			// The socket flags are dropped, because kxdon always sends with SocketFlags.None.
			Task task = kxdon(new ArraySegment<byte>(buffer, offset, count));
			return rjwnp.jzplm(callback, state, task);
		}

		public int wlmxa(IAsyncResult asyncResult)
		{
			try
			{
				// Ending the call surfaces a timeout from the task in the same form as the
				// synchronous path does.
				return rjwnp.begii<int>(asyncResult);
			}
			catch (TimeoutException ex)
			{
				throw CreateTimeoutException(ex);
			}
		}

		public int fngvz(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			try
			{
				Task<int> task = ReceiveCore(buffer, offset, count, socketFlags);
				girds.jgoyk(task);
				return task.Result;
			}
			catch (TimeoutException ex)
			{
				throw CreateTimeoutException(ex);
			}
		}

		/// <summary>
		/// Reads decrypted data straight from the session; with peek set to true, the session's
		/// ilfpq gets the flag. Calling it without negotiation throws.
		/// </summary>
		internal int ljbtb(byte[] buffer, int offset, int count, bool peek)
		{
			try
			{
				otutn session = tlsSession;
				if (session == null)
				{
					throw new InvalidOperationException(et.fi(124));
				}
				Task<int> task = session.ilfpq(buffer, offset, count, peek);
				girds.jgoyk(task);
				return task.Result;
			}
			catch (TimeoutException ex)
			{
				throw CreateTimeoutException(ex);
			}
		}

		public IAsyncResult iutdg(byte[] buffer, int offset, int count, SocketFlags socketFlags, AsyncCallback callback, object state)
		{
			// The socket flags are dropped here as well; llmvn always receives with
			// SocketFlags.None.
			Task<int> task = llmvn(new ArraySegment<byte>(buffer, offset, count));
			return rjwnp.jzplm(callback, state, task);
		}

		public int kntxq(IAsyncResult asyncResult)
		{
			try
			{
				return rjwnp.begii<int>(asyncResult);
			}
			catch (TimeoutException ex)
			{
				throw CreateTimeoutException(ex);
			}
		}

		public IAsyncResult itblx(AsyncCallback callback, object state)
		{
			Task task = wrjep();
			return rjwnp.jzplm(callback, state, task);
		}

		public void uliap(IAsyncResult asyncResult)
		{
			try
			{
				rjwnp.rjrya(asyncResult);
			}
			catch (TimeoutException ex)
			{
				throw CreateTimeoutException(ex);
			}
		}

		/// <summary>
		/// Only string keys equal to one of two fixed names return a value, read from the session's
		/// ppyrq or rdlhi; any other key, or a missing session, gives null.
		/// </summary>
		public object apbzt(object key)
		{
			otutn session = tlsSession;
			if (session != null)
			{
				string name = key as string;
				if (name == et.fi(184))
				{
					return session.ppyrq.wljvz;
				}
				if (name == et.fi(136))
				{
					return session.rdlhi.wljvz;
				}
			}
			return null;
		}

		public void sisuz(SocketShutdown how)
		{
			otutn session = tlsSession;
			// A log entry is written before shutting down, whenever a log writer is set.
			tlmdp?.dxmow(qypml.mmxeg, typeof(mpoqc), cncsw, et.fi(63372), et.fi(159));
			if (session != null)
			{
				// With TLS, the session's mjvba handles the shutdown direction and the call blocks
				// until it finishes; without TLS, the inner socket is shut down through
				// gxoaj.odnnm.
				gxoaj.zmvgp<SocketShutdown>(session.mjvba, how).Wait();
			}
			else
			{
				gxoaj.odnnm(delegate
				{
					innerSocket.sisuz(how);
				});
			}
		}

		public void Close()
		{
			if (!closed)
			{
				closed = true;
				otutn session = tlsSession;
				// The session is detached before it is closed. The channel is disposed directly
				// only when no session exists, so a channel under an active session is left to the
				// session's ijihz.
				tlsSession = null;
				if (session != null)
				{
					girds.jgoyk(session.ijihz());
				}
				else
				{
					((IDisposable)channel).Dispose();
				}
			}
		}

		public string jyenq
		{
			get
			{
				return serverName;
			}
			set
			{
				serverName = value;
			}
		}

		public void Dispose()
		{
			Close();
		}

		public async System.Threading.Tasks.ValueTask DisposeAsync()
		{
			if (closed)
			{
				return;
			}
			closed = true;
			// This follows the same steps as Close, but awaits ijihz or the channel's DisposeAsync
			// instead of blocking.
			otutn session = tlsSession;
			tlsSession = null;
			if (session != null)
			{
				await session.ijihz().ConfigureAwait(continueOnCapturedContext: false);
			}
			else
			{
				await ((IAsyncDisposable)channel).DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
			}
		}

		internal khjpa rewfb => channel;

		internal mpoqc aygoc
		{
			get
			{
				return parent;
			}
			set
			{
				parent = value;
			}
		}

		public void zefnu(khjpa value)
		{
			// Must be set before any I/O or negotiation; both paths use whatever channel is stored
			// here at the time.
			channel = value;
		}

		public async Task wrjep()
		{
			try
			{
				await StartNegotiation().ConfigureAwait(continueOnCapturedContext: false);
			}
			catch (TimeoutException ex)
			{
				throw CreateTimeoutException(ex);
			}
			// As in tnoye, the monitor gets the session only after the handshake succeeds.
			dataMonitor.bxryz = tlsSession;
		}

		public async Task<int> llmvn(ArraySegment<byte> segment)
		{
			try
			{
				return await ReceiveCore(segment.Array, segment.Offset, segment.Count, SocketFlags.None).ConfigureAwait(continueOnCapturedContext: false);
			}
			catch (TimeoutException ex)
			{
				throw CreateTimeoutException(ex);
			}
		}

		public async Task<int> kxdon(ArraySegment<byte> segment)
		{
			try
			{
				await SendSegmentCore(segment, SocketFlags.None).ConfigureAwait(continueOnCapturedContext: false);
			}
			catch (TimeoutException ex)
			{
				throw CreateTimeoutException(ex);
			}
			// The whole segment has been sent by this point, so its full count is returned.
			return segment.Count;
		}

		public async Task ptsks()
		{
			otutn session = tlsSession;
			tlmdp?.dxmow(qypml.mmxeg, typeof(mpoqc), cncsw, et.fi(63372), et.fi(159));
			if (session != null)
			{
				// The async shutdown has no direction argument: with TLS it runs afycs, and
				// without TLS it shuts down only the send side of the inner socket.
				await gxoaj.uvclg(session.afycs).ConfigureAwait(continueOnCapturedContext: false);
			}
			else
			{
				gxoaj.odnnm(ShutdownSend);
			}
		}

		private Task StartNegotiation()
		{
			otutn session = tlsSession;
			if (session != null)
			{
				// A second negotiation on the same object is rejected while a session is attached.
				throw new InvalidOperationException(et.fi(253));
			}
			// The session works on the result of qokol() with iexrd() applied, and that result
			// also replaces the stored parameters.
			parameters = parameters.qokol();
			parameters.iexrd();
			khjpa transport = channel;
			if (parameters.cvtye)
			{
				// When cvtye is set, the channel is wrapped by fkmpi.qpyez, using the bmyym.ljwii
				// setting and the connection end, before the session uses it.
				transport = fkmpi.qpyez(channel, parameters.bmyym.ljwii, zzfta.nsddh(saruq));
			}
			tlsSession = (session = new otutn(this, transport, parameters, serverName));
			// The shared timeouts and the current log writer are attached before tvenz starts the
			// handshake.
			session.cjjxy = timeouts;
			session.fozww = logWriter;
			return session.tvenz();
		}

		private Task<int> ReceiveCore(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			return ReceiveSegmentCore(new ArraySegment<byte>(buffer, offset, count), socketFlags);
		}

		private Task<int> ReceiveSegmentCore(ArraySegment<byte> segment, SocketFlags socketFlags)
		{
			otutn session = tlsSession;
			if (session == null)
			{
				// Without TLS, the channel is read directly, using the eqbrz timeout; the socket
				// flags are not passed on.
				return ujwtd.ooqvb(channel, segment, eqbrz);
			}
			return session.ilfpq(segment.Array, segment.Offset, segment.Count, false);
		}

		private Task SendCore(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			return SendSegmentCore(new ArraySegment<byte>(buffer, offset, count), socketFlags);
		}

		private Task SendSegmentCore(ArraySegment<byte> segment, SocketFlags socketFlags)
		{
			otutn session = tlsSession;
			if (session == null)
			{
				// Without TLS, the channel is written directly, using the eqbrz timeout; with TLS,
				// the session writes the range.
				return ujwtd.usyoz(channel, segment, eqbrz);
			}
			return session.fmzxh(segment.Array, segment.Offset, segment.Count);
		}

		private Exception CreateTimeoutException(TimeoutException inner)
		{
			// The message is the same in both cases, but with TLS the timeout is wrapped in vbpjc
			// with code bjope instead of a plain TimeoutException.
			if (tlsSession == null)
			{
				return new TimeoutException(et.fi(51766), inner);
			}
			return new vbpjc(et.fi(51766), cmxeh.bjope, inner);
		}

		private void ShutdownSend()
		{
			innerSocket.sisuz(SocketShutdown.Send);
		}

		private class SocketFactory : xaezw
		{
			/// <summary>
			/// Each call returns a new instance built with the default inner connection, so one
			/// static factory serves all instances through fvrrn.
			/// </summary>
			public duahi qqawr()
			{
				return new yyfrv();
			}
		}
	}
}
