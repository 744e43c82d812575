/*
 * Wraps a stream socket and a transport channel (set through hbyjr) and runs a TLS session over
 * them. Before StartNegotiationAsync creates a session, reads, writes, polling and shutdown go
 * straight to the transport or socket. Once a session exists, they go through it, with the
 * serverName recorded by the connect methods and the shared timeouts and log writer handed to it.
 * Blocking members wait on the same async paths through yoksx.qixdc, and Begin/End pairs wrap
 * those tasks through oifzb. TimeoutException is rewrapped by WrapTimeout, and debug events feed
 * both the log writer and the legacy event.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Rebex.Net;

namespace nmfqt
{
	/// <summary>
	/// Wraps a socket and enables secure connection through TLS/SSL over the socket.
	/// </summary>
	internal class lsnfo : rrjlc, vfotr, uxvav, IDisposable, lchxv, xzpfe, IAsyncDisposable
	{
		/// <summary>
		/// GetEventTypeName subtracts this from an event value, so 0x11000 + 2 hits case 2.
		/// LogDebugEvent shifts the value right by 16, so every value from 0x11000 to 0x1FFFF falls
		/// in group 1.
		/// </summary>
		private const int HandshakeMessageBase = 0x11000;

		/// <summary>
		/// Currently connected socket.
		/// </summary>
		private vfotr socket;

		/// <summary>
		/// Stays null until StartNegotiationAsync creates a session. nkwer, Close and DisposeAsync
		/// reset it to null. Whether it is null decides whether I/O, polling, shutdown and timeout
		/// wrapping use TLS or the raw transport and socket.
		/// </summary>
		private qyttu session;

		/// <summary>
		/// Set once by Close or DisposeAsync, so every later call to either returns without doing
		/// anything.
		/// </summary>
		private bool closed;

		/// <summary>
		/// StartNegotiationAsync replaces this with the result of kzdeu. The hdwck setter refuses
		/// to replace it once mtjhp is true.
		/// </summary>
		private vxyeo parameters;

		/// <summary>
		/// Copied into each new session. The zysbk setter also pushes it into the live session.
		/// </summary>
		private netwm logWriter;

		/// <summary>
		/// Written by the connect methods or by qibyr, and passed to the session constructor when
		/// negotiation starts.
		/// </summary>
		private string serverName;

		/// <summary>
		/// Assigned only through hbyjr.
		/// </summary>
		private zlkum transport;

		private zgjsb owner;

		/// <summary>
		/// Built from the socket in the constructor. Its uvsyl points at the session after a
		/// successful negotiation and is cleared by nkwer.
		/// </summary>
		private ntwvr channelState;

		/// <summary>
		/// Starts from -1. The timeout setters update it and push derived values to the socket, and
		/// each new session receives this same instance.
		/// </summary>
		private readonly cdqgx timeouts = new cdqgx(-1);

		/// <summary>
		/// Events whose verbosity is above this level are not raised to the legacy event. Log
		/// writer output does not depend on it.
		/// </summary>
		private ztwve debugLevel = ztwve.ykfvv;

		/// <summary>
		/// A single shared factory returned by ehaqp. Each ipzse call on it builds a fresh lsnfo
		/// with default parameters.
		/// </summary>
		private static TlsSocketFactory factory = new TlsSocketFactory();

		/// <summary>
		/// Identifier used in log entries. It is the socket's hash code, or this object's hash code
		/// when the socket is null.
		/// </summary>
		internal int jhppe { get; private set; }

		/// <summary>
		/// Occurs when a TLS/SSL debug message is sent or received.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("TlsDebug event API has been deprecated and will be removed. Use LogWriter instead.", true)]
		public event EventHandler<eqyxh> vgjcx
		{
			// Forwards to uucjd, so the public event and the raise methods share one handler list.
			add
			{
				this.uucjd += value;
			}
			remove
			{
				this.uucjd -= value;
			}
		}

		internal event EventHandler<eqyxh> uucjd;

		/// <summary>
		/// Gets the underlying <b>Socket</b> instance.
		/// </summary>
		public Socket pvels
		{
			get
			{
				return rgrgu.gcujn(this.socket).kuwmk.vlssj((Socket)null);
			}
		}

		/// <summary>
		/// The asynchronous connect members need the wrapped socket to also implement rrjlc;
		/// otherwise they throw NotSupportedException. The synchronous connect members call the
		/// socket directly and do not go through this check.
		/// </summary>
		private rrjlc GetConnectableSocket()
		{
			rrjlc connectable = this.socket as rrjlc;
			if (connectable == null)
			{
				throw new NotSupportedException(eu.fj(64764));
			}
			return connectable;
		}

		/// <summary>
		/// Gets or sets the timeout.
		/// </summary>
		public int cvpxf
		{
			get
			{
				return this.timeouts.xeqrx;
			}
			set
			{
				// The value is stored first, and the derived tradx is then copied to the socket
				// when one is wrapped.
				this.timeouts.gfixu(value);
				vfotr current = this.socket;
				if (current != null)
				{
					current.cvpxf = this.timeouts.tradx;
				}
			}
		}

		/// <summary>
		/// Gets or sets the receiving timeout.
		/// </summary>
		public int ixejo
		{
			get
			{
				return this.timeouts.xeqrx;
			}
			set
			{
				this.timeouts.kbrnd(value);
				// When the holder reports ojjhm, the value goes to the real Socket's
				// ReceiveTimeout. Otherwise it falls back to the wrapped socket's single timeout
				// property.
				ytljz<Socket> socketHolder = rgrgu.gcujn(this.socket).kuwmk;
				if (((jjlsm)socketHolder).ojjhm)
				{
					socketHolder.hizda().ReceiveTimeout = this.timeouts.tradx;
					return;
				}
				this.socket.cvpxf = this.timeouts.tradx;
			}
		}

		/// <summary>
		/// Gets or sets the sending timeout.
		/// </summary>
		public int kkvjd
		{
			get
			{
				return this.timeouts.wvigc;
			}
			set
			{
				this.timeouts.ccqox(value);
				// Same two routes as ixejo, but uses SendTimeout and the vigoa value.
				ytljz<Socket> socketHolder = rgrgu.gcujn(this.socket).kuwmk;
				if (((jjlsm)socketHolder).ojjhm)
				{
					socketHolder.hizda().SendTimeout = this.timeouts.vigoa;
					return;
				}
				this.socket.cvpxf = this.timeouts.vigoa;
			}
		}

		/// <summary>
		/// Gets the local side of the underlying connection.
		/// </summary>
		public EndPoint djmxd
		{
			get
			{
				return this.socket.djmxd;
			}
		}

		/// <summary>
		/// Gets the remote side of the underlying connection.
		/// </summary>
		public EndPoint pmtvs
		{
			get
			{
				return this.socket.pmtvs;
			}
		}

		public lyqba rnbas
		{
			get
			{
				return new lyqba(this.socket);
			}
		}

		public bool evozr
		{
			get
			{
				// With a session, this blocks until the session's dhnay task completes and returns
				// its result. Without one, it asks the socket.
				qyttu current = this.session;
				if (current == null)
				{
					return this.socket.evozr;
				}
				yoksx.qixdc(current.dhnay);
				return current.dhnay.Result;
			}
		}

		public int utesv
		{
			get
			{
				// Blocks on the channel state's owcet task and returns its result.
				Task<int> task = this.channelState.owcet();
				yoksx.qixdc(task);
				return task.Result;
			}
		}

		/// <summary>
		/// Returns ouxui if the socket reports it, or if a session has srlmv set or ykrmo above
		/// zero. Otherwise it returns hcfrk.
		/// </summary>
		public zdpua tptxe()
		{
			zdpua state = naogp.crhaj(this.socket);
			if (state == zdpua.ouxui)
			{
				return zdpua.ouxui;
			}
			qyttu current = this.session;
			if (current != null)
			{
				if (current.srlmv)
				{
					return zdpua.ouxui;
				}
				if (current.ykrmo > 0)
				{
					return zdpua.ouxui;
				}
			}
			return zdpua.hcfrk;
		}

		/// <summary>
		/// Without a session, the socket is polled directly. With one, the loop repeats until ykrmo
		/// is positive. While srlmv is false, each pass returns true at once when ipgqm is sljwm,
		/// or false if the socket poll times out; a pass then blocks on lcaji. The timeout applies
		/// per pass, so total waiting can exceed microSeconds.
		/// </summary>
		public bool tndye(int microSeconds, llujw mode)
		{
			qyttu current = this.session;
			if (current == null)
			{
				return this.socket.tndye(microSeconds, mode);
			}
			while (current.ykrmo <= 0)
			{
				if (!current.srlmv)
				{
					if (current.ipgqm == kwobs.sljwm)
					{
						return true;
					}
					if (!this.socket.tndye(microSeconds, mode))
					{
						return false;
					}
				}
				yoksx.qixdc(current.lcaji());
			}
			return true;
		}

		/// <summary>
		/// The uxvav variant is tndye with mode eraep.
		/// </summary>
		bool uxvav.mzkfx(int microSeconds)
		{
			return this.tndye(microSeconds, llujw.eraep);
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("SessionID property has been deprecated and will be removed. Use the Session property instead.", true)]
		public string dgsfh
		{
			get
			{
				qyttu current = this.session;
				if (current != null)
				{
					return current.xnstj;
				}
				return null;
			}
		}

		/// <summary>
		/// This and the getters below return null, or pogpv for nathh, until a session exists.
		/// </summary>
		public jygvz gvhmr
		{
			get
			{
				qyttu current = this.session;
				if (current != null)
				{
					return current.hcsll();
				}
				return null;
			}
		}

		public trbkc nathh
		{
			get
			{
				qyttu current = this.session;
				if (current != null)
				{
					return current.dzeog;
				}
				return trbkc.pogpv;
			}
		}

		public string ehqos
		{
			get
			{
				qyttu current = this.session;
				if (current != null)
				{
					return current.dhuzl;
				}
				return null;
			}
		}

		public porcv seiae
		{
			get
			{
				qyttu current = this.session;
				if (current != null)
				{
					return current.rxcap;
				}
				return null;
			}
		}

		public porcv weahy
		{
			get
			{
				qyttu current = this.session;
				if (current != null)
				{
					return current.ecfbv;
				}
				return null;
			}
		}

		/// <summary>
		/// The session is stored before its handshake task finishes, so this is true from the start
		/// of negotiation until nkwer, Close or DisposeAsync clears it.
		/// </summary>
		public bool khydb
		{
			get
			{
				if (this.session == null)
				{
					return false;
				}
				return true;
			}
		}

		public TlsConnectionEnd afafa
		{
			get
			{
				return this.parameters.obqkc;
			}
		}

		/// <summary>
		/// Returns mdvwt for every instance.
		/// </summary>
		public ksbzw uosue
		{
			get
			{
				return ksbzw.mdvwt;
			}
		}

		/// <summary>
		/// Gets or sets the TLS parameters used for the connection.
		/// </summary>
		public vxyeo hdwck
		{
			get
			{
				return this.parameters;
			}
			set
			{
				// Once the current parameters report mtjhp, they can no longer be swapped. A null
				// value becomes a fresh default vxyeo, and a value with mtjhp set is replaced by
				// its tjfri result instead of being stored itself.
				if (this.parameters.mtjhp)
				{
					throw new InvalidOperationException(eu.fj(64567));
				}
				if (value == null)
				{
					value = new vxyeo();
				}
				if (value.mtjhp)
				{
					this.parameters = value.tjfri();
				}
				else
				{
					this.parameters = value;
				}
			}
		}

		/// <summary>
		/// Value 1 logs a fixed Info entry, and Alert logs nothing. In the StateChange group, only
		/// Secured is logged: the protocol from nathh at Info, then the session's mtckw bytes at
		/// Verbose. Every other event becomes "group:type" plus an optional phase suffix, logged at
		/// Info when verbosity is ykfvv and at Debug otherwise.
		/// </summary>
		private void LogDebugEvent(TlsDebugEventType eventType, wwbxs phase, ztwve verbosity)
		{
			if ((int)eventType == 1)
			{
				this.logWriter.ddrff(acwsz.Info, typeof(zgjsb), this.socket.GetHashCode(), eu.fj(63277), eu.fj(64638));
				return;
			}
			if (eventType == TlsDebugEventType.Alert)
			{
				return;
			}

			TlsDebugEventGroup group = (TlsDebugEventGroup)((int)eventType >> 16);
			StringBuilder message = new StringBuilder();
			if (group == TlsDebugEventGroup.Info)
			{
				message.Append(eu.fj(912));
			}
			else if (group == TlsDebugEventGroup.StateChange)
			{
				if (eventType == TlsDebugEventType.Secured)
				{
					// Reads this.session directly, so it relies on a session being set when
					// Secured is reported.
					this.logWriter.ddrff(acwsz.Info, typeof(zgjsb), this.socket.GetHashCode(), eu.fj(63277), czgyw.sjpes(eu.fj(918), new object[] { this.nathh }));
					byte[] data = this.session.mtckw;
					this.logWriter.jnjgd(acwsz.Verbose, typeof(zgjsb), this.socket.GetHashCode(), eu.fj(63277), eu.fj(956), data, 0, data.Length);
				}
				return;
			}

			message.Append(GetGroupName(group));
			message.Append(':');
			message.Append(GetEventTypeName(eventType));
			if (phase == wwbxs.pemgs)
			{
				message.Append(eu.fj(939));
			}
			else if (phase == wwbxs.xxgbf)
			{
				message.Append(eu.fj(980));
			}
			this.logWriter.ddrff((verbosity == ztwve.ykfvv) ? acwsz.Info : acwsz.Debug, typeof(zgjsb), this.jhppe, eu.fj(63277), message.ToString());
		}

		/// <summary>
		/// A group without a case falls back to a prefix plus the enum's ToString, so new group
		/// values still produce a name.
		/// </summary>
		private static string GetGroupName(TlsDebugEventGroup group)
		{
			string text;
			switch (group)
			{
			case TlsDebugEventGroup.Info:
				text = eu.fj(965);
				break;
			case TlsDebugEventGroup.HandshakeMessage:
				text = eu.fj(968);
				break;
			case TlsDebugEventGroup.Alert:
				text = eu.fj(1019);
				break;
			case TlsDebugEventGroup.StateChange:
				text = eu.fj(993);
				break;
			case TlsDebugEventGroup.CipherSpec:
				text = eu.fj(1005);
				break;
			default:
				text = eu.fj(790) + group.ToString();
				break;
			}
			return text;
		}

		/// <summary>
		/// Names come from three tiers in order: named enum members, then the raw values 1, 2 and
		/// 4, then offsets from HandshakeMessageBase. For example, 0x1100B gives offset 11.
		/// Anything left gets a prefix plus ToString, and because named members are checked first
		/// they win over the numeric tiers.
		/// </summary>
		private static string GetEventTypeName(TlsDebugEventType eventType)
		{
			switch (eventType)
			{
			case TlsDebugEventType.Finished:
				return eu.fj(872);
			case TlsDebugEventType.UnknownHandshakeMessage:
				return eu.fj(659);
			case TlsDebugEventType.Alert:
				return eu.fj(1019);
			case TlsDebugEventType.Negotiating:
				return eu.fj(651);
			case TlsDebugEventType.Secured:
				return eu.fj(695);
			case TlsDebugEventType.Closed:
				return eu.fj(703);
			case TlsDebugEventType.ChangeCipherSpec:
				return eu.fj(676);
			}

			switch ((int)eventType)
			{
			case 1:
				return eu.fj(796);
			case 2:
				return eu.fj(818);
			case 4:
				return eu.fj(807);
			}

			switch ((int)eventType - HandshakeMessageBase)
			{
			case 0:
				return eu.fj(859);
			case 1:
				return eu.fj(63648);
			case 2:
				return eu.fj(65338);
			case 11:
				return eu.fj(65045);
			case 12:
				return eu.fj(64897);
			case 13:
				return eu.fj(65132);
			case 14:
				return eu.fj(838);
			case 15:
				return eu.fj(65025);
			case 16:
				return eu.fj(886);
			}

			return eu.fj(727) + eventType.ToString();
		}

		[Browsable(false)]
		[Obsolete("TlsDebug event API has been deprecated and will be removed. Use LogWriter instead.", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ztwve duhqk
		{
			get
			{
				return this.debugLevel;
			}
			set
			{
				this.debugLevel = value;
			}
		}

		/// <summary>
		/// Raises the TLS debug event.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("TlsDebug event API has been deprecated and will be removed. Use LogWriter instead.", true)]
		[Browsable(false)]
		protected virtual void zxhgd(eqyxh e)
		{
			EventHandler<eqyxh> handler = this.uucjd;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		/// <summary>
		/// Logging runs whenever the writer's level cxdpw is at or below Info, whatever debugLevel
		/// is. The legacy event fires only when verbosity is within debugLevel and a handler is
		/// attached. The handler is copied to a local so an unsubscribe between the check and the
		/// call cannot make it null.
		/// </summary>
		internal void jwgmm(TlsDebugEventType eventType, wwbxs phase, ztwve verbosity)
		{
			if (this.logWriter != null && this.logWriter.cxdpw <= acwsz.Info)
			{
				this.LogDebugEvent(eventType, phase, verbosity);
			}
			if (verbosity > this.debugLevel)
			{
				return;
			}
			EventHandler<eqyxh> handler = this.uucjd;
			if (handler == null)
			{
				return;
			}
			eqyxh args = new eqyxh(eventType, phase, verbosity);
			handler(this, args);
		}

		/// <summary>
		/// Same gating as jwgmm, with the extra parameter carried in the event arguments.
		/// </summary>
		internal void brrhu(TlsDebugEventType eventType, wwbxs phase, ztwve verbosity, gnjxs param)
		{
			if (this.logWriter != null && this.logWriter.cxdpw <= acwsz.Info)
			{
				this.LogDebugEvent(eventType, phase, verbosity);
			}
			if (verbosity > this.debugLevel)
			{
				return;
			}
			EventHandler<eqyxh> handler = this.uucjd;
			if (handler == null)
			{
				return;
			}
			eqyxh args = new eqyxh(eventType, phase, verbosity, param);
			handler(this, args);
		}

		/// <summary>
		/// Same gating as jwgmm, with the buffer slice carried in the event arguments without being
		/// checked here.
		/// </summary>
		internal void jsiud(TlsDebugEventType eventType, wwbxs phase, ztwve verbosity, byte[] buffer, int offset, int count)
		{
			if (this.logWriter != null && this.logWriter.cxdpw <= acwsz.Info)
			{
				this.LogDebugEvent(eventType, phase, verbosity);
			}
			if (verbosity > this.debugLevel)
			{
				return;
			}
			EventHandler<eqyxh> handler = this.uucjd;
			if (handler == null)
			{
				return;
			}
			eqyxh args = new eqyxh(eventType, phase, verbosity, buffer, offset, count);
			handler(this, args);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:nmfqt.lsnfo" /> class.
		/// </summary>
		public lsnfo()
			: this(new yahvs())
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:nmfqt.lsnfo" /> class.
		/// </summary>
		/// <param name="addressFamily">The address family.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public lsnfo(AddressFamily addressFamily)
			: this()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:nmfqt.lsnfo" /> class with the given existing Socket.
		/// </summary>
		/// <param name="socket">Existing socket to wrap.</param>
		public lsnfo(Socket socket)
			: this(new yahvs(socket))
		{
			// These checks run after the chained constructor has already wrapped the socket. A
			// socket that is not a blocking TCP stream makes the constructor throw
			// ArgumentException.
			if (socket.SocketType != SocketType.Stream)
			{
				throw new ArgumentException(eu.fj(48222), eu.fj(46826));
			}
			if (!socket.Blocking)
			{
				throw new ArgumentException(eu.fj(48227), eu.fj(46826));
			}
			if (socket.ProtocolType != ProtocolType.Tcp)
			{
				throw new ArgumentException(eu.fj(50059), eu.fj(46826));
			}
		}

		/// <summary>
		/// A null socket is accepted here. jhppe then falls back to this object's own hash code.
		/// </summary>
		public lsnfo(vfotr socket)
		{
			this.socket = socket;
			this.channelState = ntwvr.pharf(socket);
			this.parameters = new vxyeo();
			this.jhppe = (this.socket == null) ? this.GetHashCode() : this.socket.GetHashCode();
		}

		/// <summary>
		/// These overloads use offset 0 and either the whole buffer or the given size, and they all
		/// pass through nahkd.
		/// </summary>
		public int cvzog(byte[] buffer)
		{
			return this.nahkd(buffer, 0, buffer.Length, SocketFlags.None);
		}

		public int gcpgg(byte[] buffer, SocketFlags socketFlags)
		{
			return this.nahkd(buffer, 0, buffer.Length, socketFlags);
		}

		public int yhkoy(byte[] buffer, int size, SocketFlags socketFlags)
		{
			return this.nahkd(buffer, 0, size, socketFlags);
		}

		public int jtfmj(byte[] buffer, int offset, int count)
		{
			return this.nahkd(buffer, offset, count, SocketFlags.None);
		}

		public int emoww(ArraySegment<byte> buffer)
		{
			return this.nahkd(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
		}

		/// <summary>
		/// The receive overloads mirror the send ones and all go through mazbp.
		/// </summary>
		public int thxxv(byte[] buffer)
		{
			return this.mazbp(buffer, 0, buffer.Length, SocketFlags.None);
		}

		public int pzhtb(byte[] buffer, SocketFlags socketFlags)
		{
			return this.mazbp(buffer, 0, buffer.Length, socketFlags);
		}

		public int cnzux(byte[] buffer, int size, SocketFlags socketFlags)
		{
			return this.mazbp(buffer, 0, size, socketFlags);
		}

		public int ftgsl(byte[] buffer, int offset, int count)
		{
			return this.mazbp(buffer, offset, count, SocketFlags.None);
		}

		public int yoenx(ArraySegment<byte> buffer)
		{
			return this.mazbp(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
		}

		/// <summary>
		/// Negotiates a secure connection over the underlying socket.
		/// </summary>
		public void fnqvm()
		{
			// Blocks until the handshake completes. Only on success does channelState.uvsyl point
			// at the new session; a timeout is rethrown through WrapTimeout.
			try
			{
				yoksx.qixdc(this.StartNegotiationAsync());
				this.channelState.uvsyl = this.session;
			}
			catch (TimeoutException ex)
			{
				throw this.WrapTimeout(ex);
			}
		}

		/// <summary>
		/// Runs cvihi, the same task StartNegotiationAsync returns, on the existing session.
		/// Without a session, it throws InvalidOperationException.
		/// </summary>
		public void vjtsf()
		{
			qyttu current = this.session;
			if (current == null)
			{
				throw new InvalidOperationException(eu.fj(730));
			}
			try
			{
				yoksx.qixdc(current.cvihi());
			}
			catch (TimeoutException ex)
			{
				throw this.WrapTimeout(ex);
			}
		}

		/// <summary>
		/// The field is cleared before the null check, so the instance has no session afterwards
		/// even when this throws. channelState.uvsyl is cleared only after qklae completes.
		/// </summary>
		public void nkwer()
		{
			qyttu current = this.session;
			this.session = null;
			if (current == null)
			{
				throw new InvalidOperationException(eu.fj(730));
			}
			yoksx.qixdc(current.qklae());
			this.channelState.uvsyl = null;
		}

		public netwm zysbk
		{
			get
			{
				return this.logWriter;
			}
			set
			{
				// Also pushed into the live session, so later entries from it go to the new
				// writer.
				this.logWriter = value;
				qyttu current = this.session;
				if (current != null)
				{
					current.seisn = value;
				}
			}
		}

		public agbti ehaqp
		{
			get
			{
				return factory;
			}
		}

		/// <summary>
		/// The server name is taken from the endpoint through naogp.iezdo before connecting, and it
		/// is later handed to the session.
		/// </summary>
		public void xjckg(EndPoint remoteEP)
		{
			this.serverName = naogp.iezdo(remoteEP);
			this.socket.xjckg(remoteEP);
		}

		public void vvwax(string host, int port)
		{
			this.serverName = host;
			this.socket.vvwax(host, port);
		}

		public IAsyncResult dbbtr(EndPoint remoteEP, AsyncCallback callback, object state)
		{
			this.serverName = naogp.iezdo(remoteEP);
			return this.GetConnectableSocket().dbbtr(remoteEP, callback, state);
		}

		public IAsyncResult sncji(string host, int port, AsyncCallback callback, object state)
		{
			this.serverName = host;
			return this.GetConnectableSocket().sncji(host, port, callback, state);
		}

		public void ozcec(IAsyncResult asyncResult)
		{
			this.GetConnectableSocket().ozcec(asyncResult);
		}

		/// <summary>
		/// Listening and accepting are not offered. All six rrjlc members implemented explicitly
		/// here throw NotSupportedException.
		/// </summary>
		EndPoint rrjlc.nugkg(vfotr controlSocket)
		{
			throw new NotSupportedException(eu.fj(765));
		}

		IAsyncResult rrjlc.uqzqh(vfotr controlSocket, AsyncCallback callback, object state)
		{
			throw new NotSupportedException(eu.fj(765));
		}

		EndPoint rrjlc.zjire(IAsyncResult asyncResult)
		{
			throw new NotSupportedException(eu.fj(765));
		}

		vfotr rrjlc.ayhsj()
		{
			throw new NotSupportedException(eu.fj(765));
		}

		IAsyncResult rrjlc.eujky(AsyncCallback callback, object state)
		{
			throw new NotSupportedException(eu.fj(765));
		}

		vfotr rrjlc.wgwoc(IAsyncResult asyncResult)
		{
			throw new NotSupportedException(eu.fj(765));
		}

		/// <summary>
		/// Returns the requested count once the send task completes, rather than a count reported
		/// by the layer below.
		/// </summary>
		public int nahkd(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			try
			{
				yoksx.qixdc(this.SendInternalAsync(buffer, offset, count, socketFlags));
				return count;
			}
			catch (TimeoutException ex)
			{
				throw this.WrapTimeout(ex);
			}
		}

		/// <summary>
		/// Starts amlwq and wraps its task with the callback and state. gpmud ends it and returns
		/// the int result.
		/// </summary>
		public IAsyncResult swgfv(byte[] buffer, int offset, int count, SocketFlags socketFlags, AsyncCallback callback, object state)
		{
			Task task = this.amlwq(new ArraySegment<byte>(buffer, offset, count));
			return oifzb.lnhvn(callback, state, task);
		}

		public int gpmud(IAsyncResult asyncResult)
		{
			try
			{
				return oifzb.abmft<int>(asyncResult);
			}
			catch (TimeoutException ex)
			{
				throw this.WrapTimeout(ex);
			}
		}

		/// <summary>
		/// Returns the byte count produced by the session, or by the raw transport when there is no
		/// session.
		/// </summary>
		public int mazbp(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			try
			{
				Task<int> task = this.ReceiveInternalAsync(buffer, offset, count, socketFlags);
				yoksx.qixdc(task);
				return task.Result;
			}
			catch (TimeoutException ex)
			{
				throw this.WrapTimeout(ex);
			}
		}

		/// <summary>
		/// Unlike mazbp, this never falls back to the raw transport. It throws
		/// InvalidOperationException when there is no session and passes flag through to ekgcg.
		/// </summary>
		internal int fltaq(byte[] buffer, int offset, int count, bool flag)
		{
			try
			{
				qyttu current = this.session;
				if (current == null)
				{
					throw new InvalidOperationException(eu.fj(513));
				}
				Task<int> task = current.ekgcg(buffer, offset, count, flag);
				yoksx.qixdc(task);
				return task.Result;
			}
			catch (TimeoutException ex)
			{
				throw this.WrapTimeout(ex);
			}
		}

		public IAsyncResult dggzw(byte[] buffer, int offset, int count, SocketFlags socketFlags, AsyncCallback callback, object state)
		{
			Task<int> task = this.srucc(new ArraySegment<byte>(buffer, offset, count));
			return oifzb.lnhvn(callback, state, task);
		}

		public int dlsre(IAsyncResult asyncResult)
		{
			try
			{
				return oifzb.abmft<int>(asyncResult);
			}
			catch (TimeoutException ex)
			{
				throw this.WrapTimeout(ex);
			}
		}

		/// <summary>
		/// Begin/End pair around ggpno, with huwfe completing it and rewrapping timeouts.
		/// </summary>
		public IAsyncResult uxcsq(AsyncCallback callback, object state)
		{
			Task task = this.ggpno();
			return oifzb.lnhvn(callback, state, task);
		}

		public void huwfe(IAsyncResult asyncResult)
		{
			try
			{
				oifzb.pgonm(asyncResult);
			}
			catch (TimeoutException ex)
			{
				throw this.WrapTimeout(ex);
			}
		}

		/// <summary>
		/// Returns null when there is no session, when option is not a string, or when the name
		/// matches neither known option. The two known names return zlmrv from cxrfb or svdqh.
		/// </summary>
		public object liqqa(object option)
		{
			qyttu current = this.session;
			if (current == null)
			{
				return null;
			}
			string name = option as string;
			if (name == eu.fj(605))
			{
				return current.cxrfb.zlmrv;
			}
			if (name == eu.fj(589))
			{
				return current.svdqh.zlmrv;
			}
			return null;
		}

		/// <summary>
		/// With a session, the shutdown goes through gnotn and this blocks on Wait. Without one,
		/// the socket's own shutdown runs through udxiy.xhevc.
		/// </summary>
		public void vjkzg(SocketShutdown how)
		{
			qyttu current = this.session;
			// Logs through the zysbk property when a log writer is set.
			this.zysbk?.ddrff(default(acwsz), typeof(zgjsb), this.jhppe, eu.fj(63277), eu.fj(636));
			if (current != null)
			{
				udxiy.illph<SocketShutdown>(new Func<SocketShutdown, Task>(current.gnotn), how).Wait();
				return;
			}
			udxiy.xhevc(() => this.socket.vjkzg(how));
		}

		public void Close()
		{
			// The flag is set before any closing work, so a failure during closing still leaves
			// the instance marked closed.
			if (this.closed)
			{
				return;
			}
			this.closed = true;
			qyttu current = this.session;
			this.session = null;
			if (current != null)
			{
				// With a session, only the session is closed and the transport is not disposed
				// here; without one, the transport, which must already be set through hbyjr, and
				// then the socket are disposed directly.
				yoksx.qixdc(current.gsdla());
				return;
			}
			((IDisposable)this.transport).Dispose();
			(this.socket as IDisposable)?.Dispose();
		}

		public string qibyr
		{
			get
			{
				return this.serverName;
			}
			set
			{
				this.serverName = value;
			}
		}

		/// <summary>
		/// Same as Close, so Dispose and Close can be called in any order.
		/// </summary>
		public void Dispose()
		{
			this.Close();
		}

		public async ValueTask DisposeAsync()
		{
			// Shares the closed flag with Close, so whichever of the two runs first does the work.
			if (this.closed)
			{
				return;
			}
			this.closed = true;
			qyttu current = this.session;
			// Same ordering as Close: mark closed, detach the session, then close either the
			// session or the transport and socket, but not both.
			this.session = null;
			if (current != null)
			{
				await current.gsdla().ConfigureAwait(false);
				return;
			}
			await ((IAsyncDisposable)this.transport).DisposeAsync().ConfigureAwait(false);
			(this.socket as IDisposable)?.Dispose();
		}

		internal zlkum vekyj
		{
			get
			{
				return this.transport;
			}
		}

		internal zgjsb bwspj
		{
			get
			{
				return this.owner;
			}
			set
			{
				this.owner = value;
			}
		}

		/// <summary>
		/// StartNegotiationAsync, the session-less read and write paths, and session-less closing
		/// all read the channel stored here.
		/// </summary>
		public void hbyjr(zlkum channel)
		{
			this.transport = channel;
		}

		/// <summary>
		/// Async counterpart of fnqvm. channelState.uvsyl is set only when negotiation finishes
		/// without throwing.
		/// </summary>
		public async Task ggpno()
		{
			try
			{
				await this.StartNegotiationAsync().ConfigureAwait(false);
			}
			catch (TimeoutException ex)
			{
				throw this.WrapTimeout(ex);
			}
			this.channelState.uvsyl = this.session;
		}

		/// <summary>
		/// Async receive through the same session-or-transport route as mazbp.
		/// </summary>
		public async Task<int> srucc(ArraySegment<byte> buffer)
		{
			try
			{
				return await this.ReceiveInternalAsync(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None).ConfigureAwait(false);
			}
			catch (TimeoutException ex)
			{
				throw this.WrapTimeout(ex);
			}
		}

		/// <summary>
		/// Returns buffer.Count once the send completes, matching nahkd's result.
		/// </summary>
		public async Task<int> amlwq(ArraySegment<byte> buffer)
		{
			try
			{
				await this.SendInternalAsync(buffer, SocketFlags.None).ConfigureAwait(false);
			}
			catch (TimeoutException ex)
			{
				throw this.WrapTimeout(ex);
			}
			return buffer.Count;
		}

		/// <summary>
		/// Shuts down only the sending direction. Without a session, the socket's send side is shut
		/// synchronously; with one, ttuoe is awaited.
		/// </summary>
		public async Task krlqb()
		{
			qyttu current = this.session;
			this.zysbk?.ddrff(default(acwsz), typeof(zgjsb), this.jhppe, eu.fj(63277), eu.fj(636));
			if (current == null)
			{
				udxiy.xhevc(new Action(this.ShutdownSend));
				return;
			}
			await udxiy.xaype(new Func<Task>(current.ttuoe)).ConfigureAwait(false);
		}

		/// <summary>
		/// A second negotiation while a session exists throws, so nkwer must clear it first. When
		/// hlleo is set, the transport is wrapped using utvek.iafwx and the connection end from
		/// afafa. Timeouts and the log writer are attached before cvihi starts, and the session is
		/// stored before the handshake completes.
		/// </summary>
		private Task StartNegotiationAsync()
		{
			qyttu current = this.session;
			if (current != null)
			{
				throw new InvalidOperationException(eu.fj(414));
			}
			this.parameters = this.parameters.kzdeu();
			this.parameters.zpvgw();
			zlkum channel = this.transport;
			if (this.parameters.hlleo)
			{
				channel = vmdzu.gzdid(this.transport, this.parameters.utvek.iafwx, dodlq.cflxs(this.afafa));
			}
			this.session = current = new qyttu(this, channel, this.parameters, this.serverName);
			current.efgdp = this.timeouts;
			current.seisn = this.logWriter;
			return current.cvihi();
		}

		private Task<int> ReceiveInternalAsync(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			return this.ReceiveInternalAsync(new ArraySegment<byte>(buffer, offset, count), socketFlags);
		}

		private Task<int> ReceiveInternalAsync(ArraySegment<byte> buffer, SocketFlags socketFlags)
		{
			qyttu current = this.session;
			if (current == null)
			{
				// Without a session, the transport is read raw with the cvpxf timeout. This casts
				// it to mmtwc.
				return jbhky.rwnym((mmtwc)this.transport, buffer, this.cvpxf);
			}
			return current.ekgcg(buffer.Array, buffer.Offset, buffer.Count, false);
		}

		private Task SendInternalAsync(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			return this.SendInternalAsync(new ArraySegment<byte>(buffer, offset, count), socketFlags);
		}

		private Task SendInternalAsync(ArraySegment<byte> buffer, SocketFlags socketFlags)
		{
			qyttu current = this.session;
			if (current == null)
			{
				// The raw write path casts the transport to psqgz and uses the same cvpxf timeout.
				return jbhky.znzax((psqgz)this.transport, (iqzku<byte>)buffer, this.cvpxf);
			}
			return current.yeqhz(buffer.Array, buffer.Offset, buffer.Count);
		}

		/// <summary>
		/// Both branches use the same message. Before a session exists, the result is a plain
		/// TimeoutException; afterwards, it is an mvlkb tagged ieydr. The original exception is
		/// kept as the inner exception.
		/// </summary>
		private Exception WrapTimeout(TimeoutException ex)
		{
			if (this.session == null)
			{
				return new TimeoutException(eu.fj(50178), ex);
			}
			return new mvlkb(eu.fj(50178), xqusn.ieydr, ex);
		}

		/// <summary>
		/// Used by krlqb when there is no session to half-close.
		/// </summary>
		private void ShutdownSend()
		{
			this.socket.vjkzg(SocketShutdown.Send);
		}

		/// <summary>
		/// Each ipzse call returns a new lsnfo built with the parameterless constructor.
		/// </summary>
		private class TlsSocketFactory : agbti
		{
			public vfotr ipzse()
			{
				return new lsnfo();
			}

			public TlsSocketFactory()
			{
			}
		}
	}
}
