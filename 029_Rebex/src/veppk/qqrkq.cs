/*
 * Wraps an inner nzzhe socket and, once kzhwu starts a zkehj session, sends and receives through
 * that session instead of the inner socket. Before a session exists, or after uhiur or Close
 * removes it, calls go straight to the inner socket. The connect methods record serverName before
 * delegating, so the next session is built with that name. Timeouts live in one qljgp that every
 * setter updates and then copies to the inner socket. Debug events from the session go to the log
 * writer and to viiqs subscribers, filtered by debugLevel, and most Task-based members throw
 * NotSupportedException.
 */
using Rebex.Net;
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace veppk
{
	internal class qqrkq : nzzhe, ddlct, umreh, IDisposable, xwams, sktmk, IAsyncDisposable
	{
		private const string AsyncNotSupportedMessage = "Async methods are not supported by the TlsSocket class. Please use TlsClientSocket class instead.";

		/// <summary>
		/// Shared timeout state: each timeout setter writes here first and then pushes the derived
		/// value to the socket, and kzhwu hands this same instance to the session as pfioe.
		/// </summary>
		private readonly qljgp timeouts = new qljgp(-1);

		private nzzhe innerSocket;

		/// <summary>
		/// One static factory serves all instances; dgshp returns it, and its dvrqb builds a new
		/// qqrkq through the default constructor.
		/// </summary>
		private static SocketFactory factory = new SocketFactory();

		/// <summary>
		/// Set by the first Close so later calls return at once.
		/// </summary>
		private bool isClosed;

		/// <summary>
		/// Null until kzhwu and cleared again by uhiur and Close; most readers copy it to a local
		/// first, so one call works with a single value even if another thread clears the field
		/// meanwhile.
		/// </summary>
		private zkehj tlsSession;

		/// <summary>
		/// Never null: the constructor creates one and rbhgm turns a null argument into a fresh
		/// tojmz; kzhwu calls demwo on it before building a session.
		/// </summary>
		private tojmz parameters;

		private ujkok debugLevel = ujkok.comai;

		private gpihr logWriter;

		private oiiwi asyncSettings;

		/// <summary>
		/// Taken from Interlocked.Increment on the static counter, so the first instance gets 1 and
		/// each later one a distinct value; it feeds GetHashCode and description.
		/// </summary>
		private readonly int instanceId;

		private readonly string description;

		private string serverName;

		private vyvbf channel;

		/// <summary>
		/// Set by etqsn; Close disposes it only when no session exists, otherwise drops the
		/// reference.
		/// </summary>
		private rsydr ownedResource;

		/// <summary>
		/// Built from the inner socket in the constructor; its tyimh is pointed at the session by
		/// kzhwu and reset to null by uhiur.
		/// </summary>
		private gcrqi socketMonitor;

		/// <summary>
		/// Set once in the constructor to the inner socket's hash code, or to this object's hash
		/// code if there is no inner socket.
		/// </summary>
		private int connectionId;

		private static int instanceCounter;

		private EventHandler<dgxbf> debugHandler;

		public Socket gjfor => nyyiv.jymqd(innerSocket).ioqdp.vbfxo(null);

		/// <summary>
		/// Forwards to viiqs, so old-style subscribers share the same handler list.
		/// </summary>
		[Browsable(false)]
		[Obsolete("TlsDebug event API has been deprecated and will be removed. Use LogWriter instead.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public event EventHandler<dgxbf> kpiqu
		{
			add
			{
				viiqs += value;
			}
			remove
			{
				viiqs -= value;
			}
		}

		internal event EventHandler<dgxbf> viiqs
		{
			add
			{
				// Lock-free add: combine with the current list and swap it in only if the field
				// still holds what was read; if another thread changed it meanwhile,
				// CompareExchange returns the newer list and the loop retries with it, so no
				// subscription is lost.
				EventHandler<dgxbf> current = debugHandler;
				EventHandler<dgxbf> original;
				do
				{
					original = current;
					EventHandler<dgxbf> updated = (EventHandler<dgxbf>)Delegate.Combine(original, value);
					current = Interlocked.CompareExchange(ref debugHandler, updated, original);
				}
				while (!ReferenceEquals(current, original));
			}
			remove
			{
				// Same retry loop as add, using Delegate.Remove; removing a handler that is not
				// subscribed leaves the list as it was.
				EventHandler<dgxbf> current = debugHandler;
				EventHandler<dgxbf> original;
				do
				{
					original = current;
					EventHandler<dgxbf> updated = (EventHandler<dgxbf>)Delegate.Remove(original, value);
					current = Interlocked.CompareExchange(ref debugHandler, updated, original);
				}
				while (!ReferenceEquals(current, original));
			}
		}

		private ddlct GetDraterior()
		{
			// The IAsyncResult connect methods need the inner socket to implement ddlct as well;
			// any other inner socket makes them throw NotSupportedException.
			if (!(innerSocket is ddlct result))
			{
				throw new NotSupportedException(eu.fj(65270));
			}
			return result;
		}

		public int mzhxt
		{
			get
			{
				return timeouts.qbcbv;
			}
			set
			{
				// The raw value is stored through nfwap, and the derived mwpfh is what reaches the
				// inner socket; with no inner socket only the stored value changes.
				timeouts.nfwap(value);
				if (innerSocket != null)
				{
					innerSocket.mzhxt = timeouts.mwpfh;
				}
			}
		}

		int sktmk.zpjhn
		{
			get
			{
				return timeouts.qbcbv;
			}
			set
			{
				// If the socket holder reports qpewt, the derived value goes straight to the
				// underlying Socket's ReceiveTimeout; otherwise it goes to the inner socket's
				// mzhxt.
				timeouts.jbtnj(value);
				ujywe<Socket> socketHolder = nyyiv.jymqd(innerSocket).ioqdp;
				if (((slxix)socketHolder).qpewt)
				{
					socketHolder.yybep().ReceiveTimeout = timeouts.mwpfh;
				}
				else
				{
					innerSocket.mzhxt = timeouts.mwpfh;
				}
			}
		}

		int sktmk.cdvan
		{
			get
			{
				return timeouts.nvrye;
			}
			set
			{
				// Mirrors zpjhn for sending: otvun goes to SendTimeout when qpewt holds, else to
				// the inner socket's mzhxt.
				timeouts.ozmmk(value);
				ujywe<Socket> socketHolder = nyyiv.jymqd(innerSocket).ioqdp;
				if (((slxix)socketHolder).qpewt)
				{
					socketHolder.yybep().SendTimeout = timeouts.otvun;
				}
				else
				{
					innerSocket.mzhxt = timeouts.otvun;
				}
			}
		}

		public EndPoint nqhxb => innerSocket.nqhxb;

		public EndPoint hdmtz => innerSocket.hdmtz;

		public dmnir xgjua => new dmnir(innerSocket);

		/// <summary>
		/// While a session exists its cfnqj answers; otherwise the inner socket's keukw does.
		/// </summary>
		public bool keukw => tlsSession?.cfnqj ?? innerSocket.keukw;

		public int pddkr
		{
			get
			{
				// Blocks the caller until the monitor's task completes, then returns its result.
				Task<int> task = socketMonitor.ioidb();
				mdlrt.yowyu(task);
				return task.Result;
			}
		}

		public yuafk iafin()
		{
			// Reports unpjz if the inner socket already does, or if the session has jakbw set or a
			// positive thubf; only when neither holds is fztgm returned.
			if (crkkx.vjyhc(innerSocket) == yuafk.unpjz)
			{
				return yuafk.unpjz;
			}
			zkehj session = tlsSession;
			if (session != null && (session.jakbw || session.thubf > 0))
			{
				return yuafk.unpjz;
			}
			return yuafk.fztgm;
		}

		/// <summary>
		/// Without a session this is a plain wait on the inner socket. With one, it loops until
		/// thubf is positive: when jakbw is false it returns true once kvast equals yoghh,
		/// otherwise waits on the inner socket and returns false on timeout; qzyhs then advances
		/// the session. Each pass waits the full timeout again, so three passes with 1000 can take
		/// about 3000 in total.
		/// </summary>
		public bool kkodr(int timeout, fnmea mode)
		{
			zkehj session = tlsSession;
			if (session == null)
			{
				return innerSocket.kkodr(timeout, mode);
			}
			while (session.thubf <= 0)
			{
				if (!session.jakbw)
				{
					if (session.kvast == tlwso.yoghh)
					{
						return true;
					}
					if (!innerSocket.kkodr(timeout, mode))
					{
						return false;
					}
				}
				session.qzyhs();
			}
			return true;
		}

		bool umreh.aarnf(int timeout)
		{
			return kkodr(timeout, fnmea.iummz);
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("SessionID property has been deprecated and will be removed. Use the Session property instead.", true)]
		public string hjnfp
		{
			get
			{
				zkehj session = tlsSession;
				if (session != null)
				{
					return session.jinjy;
				}
				return null;
			}
		}

		/// <summary>
		/// This and the following session properties return null, or lcjua for vkldv, when no
		/// session exists.
		/// </summary>
		public hmlyl eenvs
		{
			get
			{
				zkehj session = tlsSession;
				if (session != null)
				{
					return session.myctc();
				}
				return null;
			}
		}

		public mklfo vkldv
		{
			get
			{
				zkehj session = tlsSession;
				if (session != null)
				{
					return session.jobei;
				}
				return mklfo.lcjua;
			}
		}

		string sktmk.sjjnr
		{
			get
			{
				zkehj session = tlsSession;
				if (session != null)
				{
					return session.irdkj;
				}
				return null;
			}
		}

		public vjqre hyzna
		{
			get
			{
				zkehj session = tlsSession;
				if (session != null)
				{
					return session.jormp;
				}
				return null;
			}
		}

		public vjqre auftl
		{
			get
			{
				zkehj session = tlsSession;
				if (session != null)
				{
					return session.pdcjz;
				}
				return null;
			}
		}

		public bool mxfhe => tlsSession != null;

		/// <summary>
		/// Read from parameters, which is never null, so this works before any session exists.
		/// </summary>
		public TlsConnectionEnd fslhy => parameters.hohhe;

		public ziyld cvjww => ziyld.ayrnb;

		/// <summary>
		/// description is built once in the constructor from the runtime type name and instanceId.
		/// </summary>
		public override string ToString()
		{
			return description;
		}

		public override int GetHashCode()
		{
			return instanceId;
		}

		/// <summary>
		/// Routed through the virtual mdqwh and rbhgm, so a derived class can override how
		/// parameters are read and replaced.
		/// </summary>
		public tojmz odgmv
		{
			get
			{
				return mdqwh();
			}
			set
			{
				rbhgm(value);
			}
		}

		internal virtual tojmz mdqwh()
		{
			return parameters;
		}

		internal virtual void rbhgm(tojmz value)
		{
			// Once the current parameters have sfdzu set they can no longer be replaced; an
			// incoming object with sfdzu set is stored as the result of its ocdwv rather than as
			// given.
			if (parameters.sfdzu)
			{
				throw new InvalidOperationException(eu.fj(301));
			}
			if (value == null)
			{
				value = new tojmz();
			}
			parameters = (value.sfdzu ? value.ocdwv() : value);
		}

		private void LogDebugEvent(TlsDebugEventType eventType, zxevf origin, ujkok level)
		{
			// InfoMessage is logged as fixed text and Alert is dropped. Of the StateChange group
			// only SessionStateChange is logged, with vkldv and a dump of the session id bytes.
			// Every other event becomes a group:event line with an optional origin suffix, logged
			// at vthrt when level is comai and at cgdmz otherwise.
			if (eventType == TlsDebugEventType.InfoMessage)
			{
				logWriter.fobvs(udsct.vthrt, typeof(vyvbf), innerSocket.GetHashCode(), eu.fj(62471), eu.fj(372));
				return;
			}
			if (eventType == TlsDebugEventType.Alert)
			{
				return;
			}
			// The group sits in the upper 16 bits of the event type value; for example 0x00030005
			// shifted right by 16 gives group 3.
			TlsDebugEventGroup eventGroup = (TlsDebugEventGroup)((int)eventType >> 16);
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			// Info events get an extra prefix and still go on to the group:event text below.
			if (eventGroup == TlsDebugEventGroup.Info)
			{
				stringBuilder.Append(eu.fj(322));
			}
			else if (eventGroup == TlsDebugEventGroup.StateChange)
			{
				if (eventType == TlsDebugEventType.SessionStateChange)
				{
					logWriter.fobvs(udsct.vthrt, typeof(vyvbf), innerSocket.GetHashCode(), eu.fj(62471), lkmzm.dzziw(eu.fj(332), new object[]
					{
						vkldv
					}));
					byte[] sessionId = tlsSession.ogfcb;
					logWriter.ayryk(udsct.lambx, typeof(vyvbf), innerSocket.GetHashCode(), eu.fj(62471), eu.fj(438), sessionId, 0, sessionId.Length);
				}
				return;
			}
			stringBuilder.Append(GetGroupName(eventGroup));
			stringBuilder.Append(':');
			stringBuilder.Append(GetEventName(eventType));
			if (origin == zxevf.lyekl)
			{
				stringBuilder.Append(eu.fj(441));
			}
			else if (origin == zxevf.iipaf)
			{
				stringBuilder.Append(eu.fj(398));
			}
			logWriter.fobvs((level == ujkok.comai) ? udsct.vthrt : udsct.cgdmz, typeof(vyvbf), innerSocket.GetHashCode(), eu.fj(62471), stringBuilder.ToString());
		}

		/// <summary>
		/// Unknown groups still produce text: a prefix followed by the enum's ToString.
		/// </summary>
		private static string GetGroupName(TlsDebugEventGroup eventGroup)
		{
			switch (eventGroup)
			{
			case TlsDebugEventGroup.Info:
				return eu.fj(415);
			case TlsDebugEventGroup.HandshakeMessage:
				return eu.fj(410);
			case TlsDebugEventGroup.Alert:
				return eu.fj(489);
			case TlsDebugEventGroup.StateChange:
				return eu.fj(499);
			case TlsDebugEventGroup.CipherSpec:
				return eu.fj(455);
			default:
				return eu.fj(460) + eventGroup.ToString();
			}
		}

		/// <summary>
		/// Unknown event types likewise fall back to a prefix followed by the enum's ToString.
		/// </summary>
		private static string GetEventName(TlsDebugEventType eventType)
		{
			switch (eventType)
			{
			case TlsDebugEventType.InfoMessage:
				return eu.fj(470);
			case TlsDebugEventType.DebugMessage:
				return eu.fj(32);
			case TlsDebugEventType.Error:
				return eu.fj(61);
			case TlsDebugEventType.HelloRequest:
				return eu.fj(9);
			case TlsDebugEventType.ClientHello:
				return eu.fj(64178);
			case TlsDebugEventType.ServerHello:
				return eu.fj(64552);
			case TlsDebugEventType.Certificate:
				return eu.fj(64719);
			case TlsDebugEventType.ServerKeyExchange:
				return eu.fj(65363);
			case TlsDebugEventType.CertificateRequest:
				return eu.fj(65350);
			case TlsDebugEventType.ServerHelloDone:
				return eu.fj(28);
			case TlsDebugEventType.CertificateVerify:
				return eu.fj(64723);
			case TlsDebugEventType.ClientKeyExchange:
				return eu.fj(108);
			case TlsDebugEventType.Finished:
				return eu.fj(122);
			case TlsDebugEventType.UnknownHandshakeMessage:
				return eu.fj(65);
			case TlsDebugEventType.Alert:
				return eu.fj(489);
			case TlsDebugEventType.Negotiating:
				return eu.fj(89);
			case TlsDebugEventType.Secured:
				return eu.fj(173);
			case TlsDebugEventType.Closed:
				return eu.fj(181);
			case TlsDebugEventType.ChangeCipherSpec:
				return eu.fj(190);
			default:
				return eu.fj(141) + eventType.ToString();
			}
		}

		/// <summary>
		/// Threshold for handler delivery only: events whose level is greater than this are not
		/// raised, while log writer output ignores it.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("TlsDebug event API has been deprecated and will be removed. Use LogWriter instead.", false)]
		[Browsable(false)]
		public ujkok suijg
		{
			get
			{
				return debugLevel;
			}
			set
			{
				debugLevel = value;
			}
		}

		internal int jxbau
		{
			get
			{
				return connectionId;
			}
			private set
			{
				connectionId = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("TlsDebug event API has been deprecated and will be removed. Use LogWriter instead.", true)]
		[Browsable(false)]
		protected virtual void pilyk(dgxbf e)
		{
			// Copying the delegate to a local before the null check keeps a concurrent unsubscribe
			// from nulling it between the check and the call.
			EventHandler<dgxbf> eventHandler = debugHandler;
			if (eventHandler != null)
			{
				eventHandler(this, e);
			}
		}

		/// <summary>
		/// Logging and handler delivery are independent: the log writer is used when its yankt is
		/// at most vthrt, whatever debugLevel is, and handlers are skipped only when level exceeds
		/// debugLevel.
		/// </summary>
		internal void ajrvb(TlsDebugEventType eventType, zxevf origin, ujkok level)
		{
			if (logWriter != null && logWriter.yankt <= udsct.vthrt)
			{
				LogDebugEvent(eventType, origin, level);
			}
			if (level > debugLevel)
			{
				return;
			}
			EventHandler<dgxbf> eventHandler = debugHandler;
			if (eventHandler != null)
			{
				dgxbf e = new dgxbf(eventType, origin, level);
				eventHandler(this, e);
			}
		}

		/// <summary>
		/// Same two paths as ajrvb, with the rmxhg error carried in the event arguments.
		/// </summary>
		internal void mhevj(TlsDebugEventType eventType, zxevf origin, ujkok level, rmxhg error)
		{
			if (logWriter != null && logWriter.yankt <= udsct.vthrt)
			{
				LogDebugEvent(eventType, origin, level);
			}
			if (level > debugLevel)
			{
				return;
			}
			EventHandler<dgxbf> eventHandler = debugHandler;
			if (eventHandler != null)
			{
				dgxbf e = new dgxbf(eventType, origin, level, error);
				eventHandler(this, e);
			}
		}

		/// <summary>
		/// Same two paths as ajrvb, with the data slice passed into the event arguments.
		/// </summary>
		internal void mgzjb(TlsDebugEventType eventType, zxevf origin, ujkok level, byte[] data, int offset, int count)
		{
			if (logWriter != null && logWriter.yankt <= udsct.vthrt)
			{
				LogDebugEvent(eventType, origin, level);
			}
			if (level > debugLevel)
			{
				return;
			}
			EventHandler<dgxbf> eventHandler = debugHandler;
			if (eventHandler != null)
			{
				dgxbf e = new dgxbf(eventType, origin, level, data, offset, count);
				eventHandler(this, e);
			}
		}

		public qqrkq()
			: this(new ycecp())
		{
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public qqrkq(AddressFamily addressFamily)
			: this()
		{
		}

		/// <summary>
		/// The chained constructor wraps the socket before these checks run; a socket that is not
		/// stream-type, is non-blocking or is not TCP makes this throw ArgumentException.
		/// </summary>
		public qqrkq(Socket socket)
			: this((nzzhe)new ycecp(socket))
		{
			SocketType socketType = socket.SocketType;
			if (socketType != SocketType.Stream)
			{
				throw new ArgumentException(eu.fj(49474), eu.fj(46235));
			}
			if (!socket.Blocking)
			{
				throw new ArgumentException(eu.fj(49583), eu.fj(46235));
			}
			if (socket.ProtocolType != ProtocolType.Tcp)
			{
				throw new ArgumentException(eu.fj(49559), eu.fj(46235));
			}
		}

		public qqrkq(nzzhe socket)
		{
			innerSocket = socket;
			parameters = new tojmz();
			jxbau = ((innerSocket == null) ? GetHashCode() : innerSocket.GetHashCode());
			ownedResource = null;
			socketMonitor = gcrqi.nlalg(innerSocket);
			instanceId = Interlocked.Increment(ref instanceCounter);
			description = lkmzm.dzziw(eu.fj(937), new object[]
			{
				GetType().Name,
				instanceId
			});
		}

		/// <summary>
		/// These overloads fill in offset 0, length buffer.Length and SocketFlags.None where
		/// omitted; a null buffer fails on buffer.Length before lczyt runs.
		/// </summary>
		public int jyujf(byte[] buffer)
		{
			return lczyt(buffer, 0, buffer.Length, SocketFlags.None);
		}

		public int yeeyp(byte[] buffer, SocketFlags socketFlags)
		{
			return lczyt(buffer, 0, buffer.Length, socketFlags);
		}

		public int axbpp(byte[] buffer, int size, SocketFlags socketFlags)
		{
			return lczyt(buffer, 0, size, socketFlags);
		}

		public int pyiwb(byte[] buffer, int offset, int size)
		{
			return lczyt(buffer, offset, size, SocketFlags.None);
		}

		public int locrl(ArraySegment<byte> buffer)
		{
			return lczyt(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
		}

		/// <summary>
		/// Receive overloads follow the same pattern, ending in ybhuu.
		/// </summary>
		public int xotxt(byte[] buffer)
		{
			return ybhuu(buffer, 0, buffer.Length, SocketFlags.None);
		}

		public int sowbv(byte[] buffer, SocketFlags socketFlags)
		{
			return ybhuu(buffer, 0, buffer.Length, socketFlags);
		}

		public int vsfso(byte[] buffer, int size, SocketFlags socketFlags)
		{
			return ybhuu(buffer, 0, size, socketFlags);
		}

		public int jyeuw(byte[] buffer, int offset, int size)
		{
			return ybhuu(buffer, offset, size, SocketFlags.None);
		}

		public int dazqx(ArraySegment<byte> buffer)
		{
			return ybhuu(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
		}

		/// <summary>
		/// Throws if a session already exists. The field is assigned before mwgqh runs, so methods
		/// called while mwgqh runs already see the new session. If mwgqh throws, the field stays
		/// set and the monitor is not updated, so another kzhwu call throws too.
		/// </summary>
		public void kzhwu()
		{
			if (tlsSession != null)
			{
				throw new InvalidOperationException(eu.fj(852));
			}
			parameters.demwo();
			zkehj session = tlsSession = new zkehj(this, innerSocket, parameters, serverName);
			session.pfioe = timeouts;
			session.jqcsu = logWriter;
			session.mwgqh();
			socketMonitor.tyimh = session;
		}

		/// <summary>
		/// Repeats mwgqh on the existing session; throws when none exists.
		/// </summary>
		public void ustuu()
		{
			zkehj session = tlsSession;
			if (session == null)
			{
				throw new InvalidOperationException(eu.fj(136));
			}
			session.mwgqh();
		}

		/// <summary>
		/// The field is cleared before the null check, so it is null afterward on every path; later
		/// I/O then goes straight to the inner socket.
		/// </summary>
		public void uhiur()
		{
			zkehj session = tlsSession;
			tlsSession = null;
			if (session == null)
			{
				throw new InvalidOperationException(eu.fj(136));
			}
			session.vuiyo();
			socketMonitor.tyimh = null;
		}

		public gpihr jkafp
		{
			get
			{
				return logWriter;
			}
			// Pushed to a live session immediately; a session created later gets it in kzhwu.
			set
			{
				logWriter = value;
				if (tlsSession != null)
				{
					tlsSession.jqcsu = value;
				}
			}
		}

		public hyrtv dgshp => factory;

		public void zubqz(EndPoint localEndPoint)
		{
			// Records a name derived from the endpoint for later session creation, then delegates
			// through the virtual ylpvf.
			serverName = crkkx.bgugs(localEndPoint);
			ylpvf(localEndPoint);
		}

		internal virtual void ylpvf(EndPoint localEndPoint)
		{
			innerSocket.zubqz(localEndPoint);
		}

		public void eydhl(string host, int port)
		{
			serverName = host;
			wlhax(host, port);
		}

		internal virtual void wlhax(string host, int port)
		{
			innerSocket.eydhl(host, port);
		}

		public IAsyncResult kridd(EndPoint remoteEndPoint, AsyncCallback callback, object state)
		{
			serverName = crkkx.bgugs(remoteEndPoint);
			return tahmw(remoteEndPoint, callback, state);
		}

		internal virtual IAsyncResult tahmw(EndPoint remoteEndPoint, AsyncCallback callback, object state)
		{
			return GetDraterior().kridd(remoteEndPoint, callback, state);
		}

		public IAsyncResult idtjo(string host, int port, AsyncCallback callback, object state)
		{
			serverName = host;
			return fvppi(host, port, callback, state);
		}

		internal virtual IAsyncResult fvppi(string host, int port, AsyncCallback callback, object state)
		{
			return GetDraterior().idtjo(host, port, callback, state);
		}

		public void mutsw(IAsyncResult asyncResult)
		{
			xqnmz(asyncResult);
		}

		internal virtual void xqnmz(IAsyncResult asyncResult)
		{
			GetDraterior().mutsw(asyncResult);
		}

		/// <summary>
		/// With a session, snhgy gets all count bytes and count is returned as is, and socketFlags
		/// is ignored; without one, the inner socket's own result is returned.
		/// </summary>
		public int lczyt(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			zkehj session = tlsSession;
			if (session == null)
			{
				return innerSocket.lczyt(buffer, offset, count, socketFlags);
			}
			session.snhgy(buffer, offset, count);
			return count;
		}

		public IAsyncResult uxxdl(byte[] buffer, int offset, int count, SocketFlags socketFlags, AsyncCallback callback, object state)
		{
			// Runs the synchronous lczyt through ihgak.utqwy; chrun collects its int result.
			return ihgak.utqwy(() => lczyt(buffer, offset, count, socketFlags), callback, state);
		}

		public int chrun(IAsyncResult asyncResult)
		{
			return ihgak.eqzxe<int>(asyncResult);
		}

		/// <summary>
		/// The session path ignores socketFlags and passes false as enffp's flag; plwzj exposes
		/// that flag but requires a session.
		/// </summary>
		public int ybhuu(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			zkehj session = tlsSession;
			if (session != null)
			{
				return session.enffp(buffer, offset, count, false);
			}
			return innerSocket.ybhuu(buffer, offset, count, socketFlags);
		}

		internal int plwzj(byte[] buffer, int offset, int count, bool flag)
		{
			zkehj session = tlsSession;
			if (session == null)
			{
				throw new InvalidOperationException(eu.fj(211));
			}
			return session.enffp(buffer, offset, count, flag);
		}

		public IAsyncResult lxpeg(byte[] buffer, int offset, int count, SocketFlags socketFlags, AsyncCallback callback, object state)
		{
			return ihgak.utqwy(() => ybhuu(buffer, offset, count, socketFlags), callback, state);
		}

		public int umago(IAsyncResult asyncResult)
		{
			return ihgak.eqzxe<int>(asyncResult);
		}

		public IAsyncResult vfwqn(AsyncCallback callback, object state)
		{
			// Unlike zvchb, this starts negotiation without consulting asyncSettings.
			Task task = StartNegotiationAsync();
			return ahpgm.wbzqf(callback, state, task);
		}

		public void jicdu(IAsyncResult asyncResult)
		{
			ahpgm.fmoxo(asyncResult);
		}

		/// <summary>
		/// Returns null without a session, for a non-string option or for an unrecognized name; two
		/// names map to awrsw of vbeyi and oqkzg.
		/// </summary>
		public object irial(object option)
		{
			zkehj session = tlsSession;
			if (session == null)
			{
				return null;
			}
			string optionName = option as string;
			if (optionName == eu.fj(791))
			{
				return session.vbeyi.awrsw;
			}
			if (optionName == eu.fj(871))
			{
				return session.oqkzg.awrsw;
			}
			return null;
		}

		public void cnzhy(SocketShutdown how)
		{
			innerSocket.cnzhy(how);
		}

		/// <summary>
		/// Safe to call repeatedly because only the first call acts. With a session, the session's
		/// zcbyc handles teardown and ownedResource is released without being disposed here.
		/// Without a session, ownedResource and then the inner socket are disposed.
		/// </summary>
		public void Close()
		{
			if (isClosed)
			{
				return;
			}
			isClosed = true;
			// Clearing the field first means any method that reads it afterward sees no session.
			zkehj session = tlsSession;
			tlsSession = null;
			if (session != null)
			{
				session.zcbyc();
				ownedResource = null;
			}
			if (ownedResource != null)
			{
				((IDisposable)ownedResource).Dispose();
			}
			if (session == null)
			{
				(innerSocket as IDisposable)?.Dispose();
			}
		}

		public string lpmta
		{
			get
			{
				return serverName;
			}
			// Changing this after a connect call changes the name the next kzhwu passes to its
			// session.
			set
			{
				serverName = value;
			}
		}

		public void Dispose()
		{
			Close();
		}

		/// <summary>
		/// Always throws, so asynchronous disposal of this type fails and callers must use Dispose.
		/// </summary>
		public ValueTask DisposeAsync()
		{
			throw CreateAsyncNotSupportedException();
		}

		internal vyvbf dyrzv
		{
			get
			{
				return channel;
			}
			set
			{
				channel = value;
			}
		}

		/// <summary>
		/// Replaces any previously set resource without disposing it.
		/// </summary>
		public void etqsn(rsydr resource)
		{
			if (resource == null)
			{
				throw new ArgumentNullException(eu.fj(944));
			}
			ownedResource = resource;
		}

		public void ocqyh(oiiwi settings)
		{
			asyncSettings = settings;
		}

		public Task zvchb()
		{
			// Only when asyncSettings is set and its yxeyh is false is negotiation returned as a
			// Task; otherwise NotSupportedException is thrown.
			if (asyncSettings != null && !asyncSettings.yxeyh)
			{
				return StartNegotiationAsync();
			}
			throw CreateAsyncNotSupportedException();
		}

		public Task<int> njlat(ArraySegment<byte> buffer)
		{
			throw CreateAsyncNotSupportedException();
		}

		public Task<int> ydjdo(ArraySegment<byte> buffer)
		{
			throw CreateAsyncNotSupportedException();
		}

		public Task cxebm()
		{
			throw CreateAsyncNotSupportedException();
		}

		private Exception CreateAsyncNotSupportedException()
		{
			return new NotSupportedException(eu.fj(910));
		}

		private Task StartNegotiationAsync()
		{
			// Runs the synchronous kzhwu through ihgak.yhuay, so its exceptions surface through
			// the returned task.
			return ihgak.yhuay(kzhwu);
		}

		internal static vyvbf ixcvq(nzzhe socket)
		{
			// Rejects a null socket before wrapping it in a new vyvbf.
			if (socket == null)
			{
				throw new ArgumentNullException(eu.fj(46235));
			}
			return new vyvbf(socket);
		}

		private class SocketFactory : hyrtv
		{
			public nzzhe dvrqb()
			{
				return new qqrkq();
			}
		}
	}
}
