/*
 * Runs the SSH transport layer of one session over a raw channel, for either side, with kind
 * choosing which side's rules apply. gomev sends the local identification, arms the timeout timer
 * and starts two loops it does not await: ReceiveLoopAsync and DelayedSendLoopAsync. Received
 * bytes collect in receiveBuffer. ProcessPacketAsync decodes them with receiveCodec and
 * DispatchPacketAsync routes each packet to the key exchange, the pending authentication, the
 * transport handler or the authenticated user object. Outgoing packets pass through
 * SendPacketAsync under sendLock, which holds service packets back while a key exchange runs.
 * Short-lived state is guarded by syncRoot, and every shutdown path ends in StopSessionAsync and
 * DisposeCoreAsync, coordinated through lifetime.
 */
using Rebex;
using Rebex.Net;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ityul
{
	/// <summary>
	/// Common base for SSH transport sessions.
	/// </summary>
	internal abstract class zlada : sujzw, acjei
	{
		#region Constants

		/// <summary>
		/// gomev also uses this as the due time, so the first check runs 20 s after start. All
		/// timeouts are therefore checked with up to 20 s of lag: a 60 s inactivity limit fires
		/// somewhere between 60 and 80 s.
		/// </summary>
		private const int TimeoutCheckPeriod = 20000;		// timeout check period (milliseconds)

		/// <summary>
		/// Compared with whole seconds since the last activity, and only while state is iqqfq, that
		/// is, while the peer's identification line is still awaited.
		/// </summary>
		private const int InitializationTimeout = 30;		// seconds after which an unfinished session initialization is stopped

		/// <summary>
		/// Applies whenever a negotiation object exists. It is measured from the last packet of any
		/// kind, not from the start of the exchange.
		/// </summary>
		private const int KeyExchangeTimeout = 120;			// seconds after which an unfinished key exchange is stopped

		/// <summary>
		/// If this many bytes are buffered with no line feed, ReceiveVersionAsync rejects the
		/// identification instead of asking for more data.
		/// </summary>
		private const int MaxIdentificationLength = 8192;	// maximal length of the SSH identification string

		/// <summary>
		/// Packet type numbers at or above this value are service packets. SendPacketAsync holds
		/// them back while a negotiation runs and refuses them before the first key exchange has
		/// finished.
		/// </summary>
		private const int FirstServiceMessage = 50;			// first packet number of the higher-level protocols

		#endregion // Constants

		/// <summary>
		/// Guards the mutable fields below. It is held only for short reads and writes and never
		/// across an await, so no awaited call runs under it.
		/// </summary>
		private readonly object syncRoot;
		private readonly cxkll channel;
		private readonly Type logSourceType;
		private readonly int logObjectId;
		private readonly fpulu kind;
		private readonly string peerName;
		private readonly LogLevel packetLogLevel;
		private readonly Timer timeoutTimer;
		private readonly dqdia timeoutCheckGuard;
		private yrpio timeoutCheckTask;
		private readonly int sessionId;
		private SshCipher cipher;
		private readonly int startTicks;
		private readonly DateTime startTime;
		private readonly EndPoint localEndPoint;
		private readonly EndPoint remoteEndPoint;
		/// <summary>
		/// Length of the packet now being assembled. Zero means its header block has not been
		/// decoded yet. It is set to zero again after each dispatched packet.
		/// </summary>
		private int packetLength;
		/// <summary>
		/// In this class fnjob marks the start of unconsumed bytes and jiyne the end of received
		/// bytes. Their difference is what the receive loop treats as available.
		/// </summary>
		private readonly icgws receiveBuffer;
		private skdfw receiveCodec;
		private readonly nwbdn sendLock;
		/// <summary>
		/// A single instance is reused for every keep-alive, and lthxr is called on it before each
		/// send.
		/// </summary>
		private readonly jgzjw keepAlivePacket;
		private readonly icgws sendBuffer;
		/// <summary>
		/// Grows but never shrinks. It is only touched while sendLock is held, so concurrent
		/// senders cannot overwrite each other's encoded output.
		/// </summary>
		private byte[] sendOutput;
		private skdfw sendCodec;
		/// <summary>
		/// Transport phase, one of the ctyvy values. It is read and written only under syncRoot.
		/// </summary>
		private ctyvy state;
		private pybfj sessionState;
		private string remoteVersion;
		private readonly string localVersion;
		private int maxPacketLength;
		/// <summary>
		/// Set by ParseRemoteVersion for certain peer versions. Only the timer-driven renegotiation
		/// in CheckTimeoutsAsync reads it, so a KEX_INIT from the peer or a call to ybqac still
		/// starts an exchange.
		/// </summary>
		private bool renegotiationDisabled;
		/// <summary>
		/// Both identification lines are kept without their line terminators, and both are passed
		/// to lnhvb when a key exchange runs.
		/// </summary>
		private byte[] remoteIdentification;
		private byte[] localIdentification;
		/// <summary>
		/// Taken from the first negotiation that completes and never replaced afterwards. While it
		/// is non-null, every later KEX_INIT counts as a renegotiation.
		/// </summary>
		private byte[] sessionIdentifier;
		/// <summary>
		/// The KEX_INIT packets of the exchange in progress. Both are cleared when it completes. A
		/// remote KEX_INIT that arrives while remoteKexInit is still set is a protocol error.
		/// </summary>
		private rkdke localKexInit;
		private rkdke remoteKexInit;
		private SshEntityInfo remoteEntityInfo;
		private dwtqh extensions;
		private szbug negotiation;
		private rhxfg pendingAuthentication;
		private fmnzt authenticationResult;
		/// <summary>
		/// These three hold Environment.TickCount readings. Subtracting two of them in unchecked
		/// int arithmetic gives the elapsed milliseconds even after the counter wraps.
		/// </summary>
		private int lastKeyExchangeTicks;
		private int lastActivityTicks;
		private int lastDataTicks;
		/// <summary>
		/// Counts plaintext bytes sent and raw bytes received in the secure state. It is reset when
		/// an exchange starts and again when it ends, and compared with renegotiationDataLimit.
		/// </summary>
		private long bytesSinceKeyExchange;
		/// <summary>
		/// useStrictKex and strictKexPending are set only when the peer's first KEX_INIT asks for
		/// strict mode (ndmin). strictKexPending stays true until the first negotiation completes,
		/// and during that window any packet that is not part of the exchange ends the session.
		/// </summary>
		private bool useStrictKex;
		private bool strictKexPending;
		/// <summary>
		/// Set when any packet other than KEX_INIT arrives before the first KEX_INIT. If that
		/// KEX_INIT then requests strict mode, the session fails with a protocol error.
		/// </summary>
		private bool otherPacketReceived;
		private bool kexInitReceived;
		private ILogWriter logWriter;
		private bool measureDataActivity;
		private int inactivityTimeout;
		private int keepAliveInterval;
		private int authenticationTimeout;
		private int renegotiationInterval;
		private long renegotiationDataLimit;
		private yrpio receiveLoopTask;
		/// <summary>
		/// Holds the run state shared by send, receive, stop and dispose, including the
		/// receive-loop task (rzrpo) and the stop error (fjlwv).
		/// </summary>
		private readonly ynlvs lifetime;
		private object context;
		private fitpf sessionCancellation;
		private bool optionFlag;
		private readonly ijogo packetReader;
		private readonly fitpf timeoutCancellation;
		private readonly fitpf receiveCancellation;
		/// <summary>
		/// Holds window-adjust packets that arrived during a negotiation. DelayedSendLoopAsync
		/// drains it once each packet's negotiation has finished.
		/// </summary>
		private readonly zlytv<DelayedPacket> delayedPackets;
		private yrpio delayedSendTask;
		private EventHandler<htlfy<Exception>> closedHandlers;

		/// <summary>
		/// Handed to lifetime.hyaxr before each send. It turns an exception into a non-fatal
		/// SshException with reason tbbbi, keeping the original message and inner exception.
		/// </summary>
		private static readonly Func<Exception, Exception> WrapSendError = ex => new SshException(false, kdtsx.tbbbi, ex.Message, ex);

		/// <summary>
		/// Sentinel stored in receiveLoopTask until gomev starts the loop. StopSessionAsync
		/// compares against it by reference so it never awaits a loop that was never started.
		/// </summary>
		private static readonly yrpio NotStartedTask = prepw.bsnnk(new InvalidOperationException("Session not started!"));

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="rawChannel">Network channel.</param>
		/// <param name="localEndPoint">Local end point.</param>
		/// <param name="remoteEndPoint">Remote end point.</param>
		/// <param name="logSourceType">Session type (instance type) for logging.</param>
		/// <param name="logObjectId">Object identifier for logging.</param>
		/// <param name="sessionId">Session identifier.</param>
		/// <param name="kind">Instance kind.</param>
		/// <param name="parameters">SSH parameters.</param>
		internal zlada(cxkll rawChannel, EndPoint localEndPoint, EndPoint remoteEndPoint, Type logSourceType, int logObjectId, int sessionId, fpulu kind, SshParameters parameters)
		{
			// Fails before any field is set, so no timer or cancellation source is created for a
			// null channel.
			if (rawChannel == null)
				throw new ArgumentNullException(nameof(rawChannel));
			// Only the values 0 to 2 are accepted. The uint cast also rejects negative values: -1
			// becomes 4294967295.
			if ((uint)kind > 2u)
				throw new ArgumentOutOfRangeException(nameof(kind));

			syncRoot = new object();
			startTime = DateTime.UtcNow;
			// All tick baselines start at the same instant, so the authentication and
			// renegotiation timers count from construction until the first key exchange resets
			// them.
			startTicks = lastActivityTicks = lastDataTicks = lastKeyExchangeTicks = Environment.TickCount;

			// init core
			channel = rawChannel;
			this.logSourceType = logSourceType;
			this.logObjectId = logObjectId;
			this.kind = kind;
			// The default kind calls the peer "server" and logs packet summaries at Debug. The
			// other kinds call it "client" and use Verbose. peerName appears in every peer-related
			// log and error message.
			peerName = kind == default(fpulu) ? "server" : "client";
			packetLogLevel = kind == default(fpulu) ? LogLevel.Debug : LogLevel.Verbose;
			localVersion = parameters.xwtlx();
			this.localEndPoint = localEndPoint;
			this.remoteEndPoint = remoteEndPoint;
			this.sessionId = sessionId;

			// init data members
			receiveBuffer = new icgws();
			// Both directions start with a fresh jdldw codec. vkhqh and rnans replace them once a
			// key exchange has produced new keys.
			receiveCodec = new jdldw() { hobor = true };
			sendLock = new nwbdn();
			sendBuffer = new icgws();
			sendOutput = new byte[0];
			sendCodec = new jdldw() { hobor = true };
			// Keep-alive payload of four bytes. lthxr is called on it before each send.
			keepAlivePacket = new jgzjw(new byte[4]);

			// timeout mgmt
			timeoutTimer = new Timer(OnTimeoutTimer, null, Timeout.Infinite, TimeoutCheckPeriod);

			// delayed send packets mgmt
			timeoutCheckGuard = new dqdia();

			timeoutCheckTask = prepw.petod;
			sessionState = pybfj.zuqrv;
			// Default upper bound for a received packet's decoded length. Through zcjtw it is
			// checked against each packet header: a 200000-byte length is rejected, 131072 is
			// allowed.
			maxPacketLength = 131072;
			sessionCancellation = new fitpf();
			receiveCancellation = new fitpf();
			timeoutCancellation = new fitpf();
			// Until gomev replaces it, StopSessionAsync recognises the sentinel and skips waiting
			// for a receive loop.
			receiveLoopTask = NotStartedTask;
			delayedSendTask = prepw.petod;

			lifetime = new ynlvs();

			// For the cujad kind, lifetime.nprtu is called here at construction; for the other
			// kinds gomev calls it at start.
			if (this.kind == fpulu.cujad)
				lifetime.nprtu();

			packetReader = new ijogo(pwext<byte>.bvtdh);
			delayedPackets = new zlytv<DelayedPacket>();
		}

		#region | Abstract Members |

		/// <summary>
		/// Gets a value indicating whether strict key exchange is to be used.
		/// </summary>
		internal abstract bool oauzn { get; }

		/// <summary>
		/// Creates a new negotiation for the given remote software version.
		/// </summary>
		internal abstract szbug urlrm(string p0, bool p1);

		internal abstract ybygh ucikx(string p0, string p1);

		/// <summary>
		/// Creates a new authentication.
		/// </summary>
		internal abstract rhxfg yzwmr();

		#endregion

		#region | Public Events |

		/// <summary>
		/// Occurs when the session is initialized and is ready for authentication.
		/// </summary>
		public event EventHandler vjfhp;

		/// <summary>
		/// Occurs when the session is authenticated.
		/// </summary>
		public event EventHandler lkjdf;

		/// <summary>
		/// Occurs when session is closed.
		/// </summary>
		/// <remarks>
		/// <note type="note">Deprecated.</note>
		/// </remarks>
		[Obsolete("The event is deprecated, and it is not raised.", true)]
		public event EventHandler<htlfy<Exception>> uonmb
		{
			// Lock-free add: the current delegate list is read, combined with the new handler and
			// published with CompareExchange. The loop retries when another thread changed the
			// field in between. Because of the Obsolete error flag, no caller can compile a
			// subscription.
			add
			{
				EventHandler<htlfy<Exception>> handler = closedHandlers;
				EventHandler<htlfy<Exception>> prev;
				do
				{
					prev = handler;
					EventHandler<htlfy<Exception>> updated = (EventHandler<htlfy<Exception>>)Delegate.Combine(prev, value);
					handler = Interlocked.CompareExchange(ref closedHandlers, updated, prev);
				} while ((object)handler != prev);
			}
			// Same compare-and-swap retry loop as add, using Delegate.Remove.
			remove
			{
				EventHandler<htlfy<Exception>> handler = closedHandlers;
				EventHandler<htlfy<Exception>> prev;
				do
				{
					prev = handler;
					EventHandler<htlfy<Exception>> updated = (EventHandler<htlfy<Exception>>)Delegate.Remove(prev, value);
					handler = Interlocked.CompareExchange(ref closedHandlers, updated, prev);
				} while ((object)handler != prev);
			}
		}

		#endregion

		#region | SSH Entity Info |

		/// <summary>
		/// Entity info of the software on the remote side.
		/// </summary>
		public SshEntityInfo myiij()
		{
			return remoteEntityInfo;
		}

		#endregion

		#region | Properties |

		/// <summary>
		/// Local session identifier.
		/// </summary>
		public int pvoup => sessionId;

		/// <summary>
		/// Cipher currently in use.
		/// </summary>
		public SshCipher dimcz
		{
			get
			{
				SshCipher result;
				lock (syncRoot)
					result = cipher;
				// Returns SshCipher.mprcq while no key exchange has finished and cipher is still
				// null.
				return result ?? SshCipher.mprcq;
			}
		}

		/// <summary>
		/// Session context tracking information.
		/// </summary>
		/// <exclude/>
		public object lojmx
		{
			get { lock (syncRoot) return context; }
			set { lock (syncRoot) context = value; }
		}

		/// <summary>
		/// Software version of the remote SSH implementation. The value is set
		/// after the SSH identification string is received. Can be null.
		/// </summary>
		public string iuxlk
		{
			get { return remoteVersion; }
		}

		/// <summary>
		/// Gets session identifier as a unique sequence of bytes.
		/// </summary>
		/// <value>Session identifier.</value>
		public byte[] tefpm
		{
			// Stays null until the first key exchange completes.
			get { lock (syncRoot) return sessionIdentifier; }
		}

		internal rkdke tmgpi
		{
			get { lock (syncRoot) return remoteKexInit; }
		}

		internal dwtqh qoqvz
		{
			get { lock (syncRoot) return extensions; }
		}

		/// <summary>
		/// Gets the local end point.
		/// </summary>
		public EndPoint hizev => localEndPoint;

		/// <summary>
		/// Gets the remote end point.
		/// </summary>
		public EndPoint dwmjj => remoteEndPoint;

		/// <summary>
		/// Gets the cancellation source of the session.
		/// </summary>
		protected internal fitpf kungt
		{
			get { lock (syncRoot) return sessionCancellation; }
			private set { lock (syncRoot) sessionCancellation = value; }
		}

		#endregion

		#region | Authentication Task |

		/// <summary>
		/// Returns the authenticated user's dkceu result once authentication has finished, and
		/// fmnzt.shbnt before that.
		/// </summary>
		nmgda[] sujzw.bxtkw()
		{
			fmnzt result;
			lock (syncRoot)
				result = authenticationResult;
			if (result != null)
				return authenticationResult.dkceu();
			return fmnzt.shbnt;
		}

		/// <summary>
		/// Authentication user information.
		/// </summary>
		object sujzw.sbhag
		{
			get
			{
				// Only an authentication result of type xtkvb provides user information. Any other
				// result, or none, gives null.
				xtkvb authenticationInfo;
				lock (syncRoot)
					authenticationInfo = authenticationResult as xtkvb;
				if (authenticationInfo != null)
					return authenticationInfo.lylsr();
				return null;
			}
		}

		/// <summary>
		/// Gets session negotiated information.
		/// </summary>
		pybfj sujzw.xrukh => sessionState;

		/// <summary>
		/// Gets the value indicating when the session was started.
		/// </summary>
		DateTime sujzw.ucurc => startTime;

		/// <summary>
		/// Gets the value indicating the time of the last activity.
		/// </summary>
		DateTime sujzw.ixwxf
		{
			get
			{
				int res;
				lock (syncRoot)
					res = lastActivityTicks;
				// Converts ticks into wall-clock time without reading the clock on every packet.
				// Example: startTicks 1000 and lastActivityTicks 61000 give startTime plus 60 s.
				return startTime.AddMilliseconds(res - startTicks);
			}
		}

		#endregion

		#region | ReceiveLoopTask |

		/// <summary>
		/// Gets the task that represents the receive loop execution.
		/// </summary>
		public yrpio jdnza => lifetime.rzrpo;

		#endregion

		/// <summary>
		/// Gets the exception that stopped the receive loop.
		/// </summary>
		public Exception zdrpo => lifetime.fjlwv.invog<Exception>(null);

		#region | Log |

		/// <summary>
		/// Gets or sets log writer.
		/// </summary>
		public ILogWriter kvjqz
		{
			get { return logWriter; }
			set { logWriter = value; }
		}

		#endregion

		#region | Timeouts |

		/// <summary>
		/// Gets or sets number of seconds of inactivity after which the session is closed.
		/// Values lower than 10 disable the check.
		/// </summary>
		public int plryx
		{
			get { lock (syncRoot) return inactivityTimeout; }
			set { lock (syncRoot) inactivityTimeout = value; }
		}

		/// <summary>
		/// Gets or sets the value indicating whether inactivity is measured since the last channel data packet
		/// instead of the last packet of any kind.
		/// </summary>
		public bool flmtf
		{
			get { lock (syncRoot) return measureDataActivity; }
			set { lock (syncRoot) measureDataActivity = value; }
		}

		#endregion

		#region Keep-Alive

		/// <summary>
		/// Gets or sets interval (in seconds) of sending keep-alive packets to the remote peer.
		/// Values lower than 10 disable keep-alive packets.
		/// </summary>
		public int oozkd
		{
			get { lock (syncRoot) return keepAliveInterval; }
			set { lock (syncRoot) keepAliveInterval = value; }
		}

		/// <summary>
		/// Gets or sets number of seconds after which the session is closed if it is not authenticated.
		/// Values lower than 10 disable the check.
		/// </summary>
		public int xikip
		{
			get { lock (syncRoot) return authenticationTimeout; }
			set { lock (syncRoot) authenticationTimeout = value; }
		}

		/// <summary>
		/// Gets or sets number of seconds after which the keys are renegotiated.
		/// Values lower than 10 disable time-based renegotiation.
		/// </summary>
		public int hiqdr
		{
			get { lock (syncRoot) return renegotiationInterval; }
			set { lock (syncRoot) renegotiationInterval = value; }
		}

		#endregion

		#region | Data Limits |

		/// <summary>
		/// Gets or sets number of transferred bytes after which the keys are renegotiated.
		/// Zero or negative value disables data-based renegotiation.
		/// </summary>
		public long zbjli
		{
			get { lock (syncRoot) return renegotiationDataLimit; }
			set { lock (syncRoot) renegotiationDataLimit = value; }
		}

		/// <summary>
		/// Gets or sets the maximal length of a received packet (in bytes).
		/// </summary>
		public int zcjtw
		{
			get { lock (syncRoot) return maxPacketLength; }
			set { lock (syncRoot) maxPacketLength = value; }
		}

		/// <summary>
		/// Gets or sets a session option flag.
		/// </summary>
		public bool pswye
		{
			get { lock (syncRoot) return optionFlag; }
			set { lock (syncRoot) optionFlag = value; }
		}

		#endregion

		#region | Common Logging |

		/// <summary>
		/// Adds a session-number prefix only for the odimu kind, e.g. "Session 7: Key exchange
		/// finished.". Callers must have checked logWriter for null first.
		/// </summary>
		private void WriteLog(LogLevel level, string message)
		{
			string text = message;
			if (kind == fpulu.odimu)
				text = kgqsw.ivxxz("Session {0}: {1}", sessionId, message);

			logWriter.Write(level, logSourceType, logObjectId, "SSH", text);
		}

		/// <summary>
		/// Like every helper below, this checks the level before formatting, so filtered messages
		/// cost no string formatting.
		/// </summary>
		public void toupa(LogLevel level, string message)
		{
			if (logWriter != null && level >= logWriter.Level)
				WriteLog(level, message);
		}

		public void ogrgs(LogLevel level, string format, params object[] args)
		{
			if (logWriter != null && level >= logWriter.Level)
				WriteLog(level, kgqsw.nchgf(format, args));
		}

		public void rkroo(LogLevel level, string format, object arg)
		{
			if (logWriter != null && level >= logWriter.Level)
				WriteLog(level, kgqsw.clswl(format, arg));
		}

		/// <summary>
		/// Writes formatted message to the log (only if compiled as SSH_CHECKED_BUILD).
		/// </summary>
		/// <param name="level">Log level.</param>
		/// <param name="format">Message text.</param>
		/// <param name="arg">Message argument.</param>
		[Conditional("SSH_CHECKED_BUILD")]
		private void CheckedLog<TA1>(LogLevel level, string format, TA1 arg)
		{
			if (logWriter != null && level >= logWriter.Level)
				WriteLog(level, kgqsw.clswl(format, arg));
		}

		/// <summary>
		/// Logs debug message (only if compiled as SSH_CHECKED_BUILD).
		/// </summary>
		/// <param name="level">Log level.</param>
		/// <param name="message">Message.</param>
		[Conditional("SSH_CHECKED_BUILD")]
		private void CheckedLog(LogLevel level, string message)
		{
			if (logWriter != null && level >= logWriter.Level)
				WriteLog(level, message);
		}

		public void jngam(LogLevel level, string format, object arg0, object arg1)
		{
			if (logWriter != null && level >= logWriter.Level)
				WriteLog(level, kgqsw.ivxxz(format, arg0, arg1));
		}

		public void jrxor(LogLevel level, string format, object arg0, object arg1, object arg2)
		{
			if (logWriter != null && level >= logWriter.Level)
				WriteLog(level, kgqsw.bknir(format, arg0, arg1, arg2));
		}

		/// <summary>
		/// This group of helpers logs only for the odimu kind. Messages that make sense for one
		/// side only are written through them.
		/// </summary>
		public void zyxoi(LogLevel level, string message)
		{
			if (kind == fpulu.odimu && logWriter != null && level >= logWriter.Level)
				WriteLog(level, message);
		}

		public void fcnfc(LogLevel level, string format, object arg)
		{
			if (kind == fpulu.odimu && logWriter != null && level >= logWriter.Level)
				WriteLog(level, kgqsw.clswl(format, arg));
		}

		public void cjfmm(LogLevel level, string format, object arg0, object arg1)
		{
			if (kind == fpulu.odimu && logWriter != null && level >= logWriter.Level)
				WriteLog(level, kgqsw.ivxxz(format, arg0, arg1));
		}

		public void lukyk(LogLevel level, string format, object arg0, object arg1, object arg2)
		{
			if (kind == fpulu.odimu && logWriter != null && level >= logWriter.Level)
				WriteLog(level, kgqsw.bknir(format, arg0, arg1, arg2));
		}

		public void hvkor(LogLevel level, string format, params object[] args)
		{
			if (kind == fpulu.odimu && logWriter != null && level >= logWriter.Level)
				WriteLog(level, kgqsw.nchgf(format, args));
		}

		/// <summary>
		/// This group logs only for the default kind, the mirror of the odimu-only helpers above.
		/// </summary>
		public void qrpcb(LogLevel level, string message)
		{
			if (kind == default(fpulu) && logWriter != null && level >= logWriter.Level)
				WriteLog(level, message);
		}

		public void ybhku(LogLevel level, string format, object arg)
		{
			if (kind == default(fpulu) && logWriter != null && level >= logWriter.Level)
				WriteLog(level, kgqsw.clswl(format, arg));
		}

		public void jzdee(LogLevel level, string format, object arg0, object arg1)
		{
			if (kind == default(fpulu) && logWriter != null && level >= logWriter.Level)
				WriteLog(level, kgqsw.ivxxz(format, arg0, arg1));
		}

		public void cpahq(LogLevel level, string format, object arg0, object arg1, object arg2)
		{
			if (kind == default(fpulu) && logWriter != null && level >= logWriter.Level)
				WriteLog(level, kgqsw.bknir(format, arg0, arg1, arg2));
		}

		public void kdllt(LogLevel level, string format, params object[] args)
		{
			if (kind == default(fpulu) && logWriter != null && level >= logWriter.Level)
				WriteLog(level, kgqsw.nchgf(format, args));
		}

		/// <summary>
		/// Lets other components write to this session's log under their own source type, object id
		/// and area, without the session prefix.
		/// </summary>
		internal void ekjkd(LogLevel level, Type sourceType, int objectId, string area, string format, params object[] args)
		{
			if (logWriter != null && level >= logWriter.Level)
				logWriter.Write(level, sourceType, objectId, area, kgqsw.nchgf(format, args));
		}

		#endregion // Common Logging

		#region | Errors |

		/// <summary>
		/// Logs the message at Info with a prefix chosen by reason, marks the exception with ixuzf
		/// and returns it; callers throw it themselves. Example: reason xotvf with message "X" logs
		/// "Key exchange failed. X". Reasons not listed get "Unexpected error.".
		/// </summary>
		internal SshException mopce(kdtsx reason, string message, bool isFatal = true)
		{
			string format;
			switch (reason)
			{
				case kdtsx.zlkpe:
					format = "Protocol error. {0}";
					break;
				case kdtsx.xotvf:
					format = "Key exchange failed. {0}";
					break;
				case kdtsx.smufa:
					format = "Disconnecting. {0}";
					break;
				case kdtsx.icdkz:
				case kdtsx.dwqmg:
				case kdtsx.fyzmq:
				case kdtsx.tbbbi:
					format = "{0}";
					break;
				default:
					format = "Unexpected error. {0}";
					break;
			}

			rkroo(LogLevel.Info, format, message);
			var res = new SshException(isFatal, reason, message);
			res.ixuzf();
			return res;
		}

		#endregion

		#region | Version Exchange |

		/// <summary>
		/// Sends the local identification and then sends SSH_MSG_DISCONNECT.
		/// </summary>
		/// <param name="message">Disconnect message.</param>
		/// <param name="reason">Disconnect reason code.</param>
		protected async yrpio vrqir(string message, int reason)
		{
			// The identification line goes out first. Then the state moves to gpwzx so that
			// SendDisconnectAsync sends a real disconnect packet, which SendPacketAsync accepts in
			// that state because it is not a service packet.
			await tmirz.zamqo(SendVersionAsync(), false);
			lock (syncRoot)
			{
				state = ctyvy.gpwzx;
			}

			IPEndPoint ipEndPoint = localEndPoint as IPEndPoint;
			if (ipEndPoint != null)
			{
				IPAddress address = ipEndPoint.Address;
				// Only for an IPv4 loopback local address is an extra prepw.aebpu(50) awaited
				// between the identification and the disconnect packet.
				if (address != null && address.AddressFamily == AddressFamily.InterNetwork && IPAddress.IsLoopback(address))
					await tmirz.zamqo(prepw.aebpu(50), false);
			}

			await tmirz.zamqo(SendDisconnectAsync(message, (kdtsx)reason), false);
		}

		private async yrpio SendVersionAsync()
		{
			string version = localVersion;
			rkroo(LogLevel.Debug, "Local SSH version: {0}", version);
			// The identification is kept without the CR LF sent on the wire. This copy is the one
			// passed to the key exchange.
			localIdentification = EncodingTools.UTF8.GetBytes(version);
			byte[] data = EncodingTools.UTF8.GetBytes(version + "\r\n");
			await tmirz.zamqo(nziiq.aouwl(channel, new ArraySegment<byte>(data)), false);
		}

		#endregion

		#region | Codecs |

		/// <summary>
		/// The codec being replaced gets sqktv before the new one takes over, so only one send
		/// codec stays live. The caller must not use the old codec afterwards.
		/// </summary>
		internal void vkhqh(skdfw codec)
		{
			skdfw previous = sendCodec;
			if (previous != null)
				previous.sqktv();
			sendCodec = codec;
		}

		internal skdfw ddmni => sendCodec;

		/// <summary>
		/// Same replacement rule for the receiving direction.
		/// </summary>
		internal void rnans(skdfw codec)
		{
			if (receiveCodec != null)
				receiveCodec.sqktv();
			receiveCodec = codec;
		}

		internal skdfw jyaba => receiveCodec;

		#endregion

		#region | Send |

		/// <summary>
		/// Encrypts and sends an SSH packet.
		/// </summary>
		/// <param name="packet">Packet payload.</param>
		internal yrpio dftat(lztkb packet)
		{
			return SendPacketAsync(packet, null);
		}

		/// <summary>
		/// Encrypts and sends an SSH packet.
		/// </summary>
		/// <param name="packet">SSH packet to send.</param>
		/// <param name="action">Action to be performed after the packet has been sent.</param>
		private async yrpio SendPacketAsync(lztkb packet, Action action)
		{
			lendp packetType = packet.oonwb;
			// Refused at once after close, before sendLock is requested.
			if (GetState() == ctyvy.otlhw)
				throw new OperationCanceledException("Unable to send packed because the session has been closed.");

			// Called again once sendLock is held, because the session may change while a sender
			// waits for the lock.
			lifetime.hyaxr(WrapSendError);
			yrpio negotiationTask = null;
			SshException error = null;

			// Each pass ends in one of four ways: the packet is sent, queued, ignored, or the
			// active negotiation is noted. When a service packet meets a running negotiation, the
			// pass releases the lock, awaits that negotiation's ndgiv task and tries again. The
			// loop ends with break after a send or after an error.
			while (true)
			{
				try
				{
					if (negotiationTask != null)
					{
						ILogWriter writer = logWriter;
						bool verbose = writer != null && writer.Level <= LogLevel.Verbose;
						try
						{
							if (verbose)
								toupa(LogLevel.Verbose, kgqsw.clswl("SendPacket waits for negotiation task. {0}", packet.oonwb));

							// negotiationTask is set to null only after the wait succeeds. A
							// cancelled negotiation becomes a non-fatal key exchange error.
							await tmirz.zamqo(negotiationTask, false);
							negotiationTask = null;

							if (verbose)
								toupa(LogLevel.Verbose, kgqsw.clswl("SendPacket waits for negotiation task. END {0}", packet.oonwb));
						}
						catch (OperationCanceledException)
						{
							if (verbose)
								toupa(LogLevel.Verbose, "SendPacket waits for negotiations task cancelled. END");
							string message = "Negotiation aborted.";
							toupa(LogLevel.Error, message);
							throw new SshException(false, kdtsx.xotvf, message).ixuzf();
						}
					}

					// sendLock serialises codec use and access to sendBuffer and sendOutput, so
					// packets reach the channel in encode order. The wait for it is cancelled
					// through the session's cancellation source.
					using (await tmirz.ymuij(sendLock.xaeoa(kungt.tduts), false))
					{
						if (!lifetime.wkbbh)
							rkroo(LogLevel.Debug, "Ignoring outgoing packet {0}.", kvwfh.sorsh(packetType));

						lifetime.hyaxr(WrapSendError);

						ctyvy currentState;
						szbug currentNegotiation;
						lock (syncRoot)
						{
							currentState = state;
							currentNegotiation = negotiation;
						}

						bool ignore = false;
						// Rules by state. vscvc (secure): service packets wait for a running
						// negotiation. gpwzx (before the first exchange finishes): service packets
						// are refused. uxiiw (disconnecting): only the disconnect packet lkuyl
						// passes. otlhw: everything is dropped. Any other state is an error.
						switch (currentState)
						{
							case ctyvy.vscvc:
								if (currentNegotiation != null && (int)packetType >= FirstServiceMessage)
									negotiationTask = currentNegotiation.ndgiv;
								break;
							case ctyvy.gpwzx:
								if ((int)packetType >= FirstServiceMessage)
									throw new SshException(false, kdtsx.smufa, "Cannot send high-level protocol packet over unsecure channel.");
								break;
							case ctyvy.uxiiw:
								ignore = packetType != lendp.lkuyl;
								break;
							case ctyvy.otlhw:
								ignore = true;
								break;
							default:
								throw new SshException(false, kdtsx.smufa, "Cannot send packet over channel in invalid state.");
						}

						if (ignore)
						{
							rkroo(LogLevel.Debug, "Ignoring outgoing packet {0}.", kvwfh.sorsh(packetType));
							return;
						}

						// A window adjust (lfevz) is not allowed to block its caller. A copy from
						// dzcur is queued together with the negotiation it must wait for, and the
						// method returns. Any other packet goes back to the top of the loop and
						// waits.
						if (negotiationTask != null)
						{
							if (packet.oonwb != lendp.lfevz)
								continue;

							toupa(LogLevel.Debug, kgqsw.hkaab("Delaying SSH_MSG_CHANNEL_WINDOW_ADJUST packet due to the ongoing negotiation."));
							lztkb copy = packet.dzcur();
							await tmirz.zamqo(delayedPackets.dxdtm(new DelayedPacket(copy, currentNegotiation)), false);
							return;
						}

						sendBuffer.qlnzm();
						((xrnko)packet).pbcgb(sendBuffer);
						int length = sendBuffer.jiyne;
						// Plaintext must be shorter than 35000 bytes: 34999 is sent, 35000 raises
						// an error.
						if (length >= 35000)
							throw new SshException(false, kdtsx.smufa, "Outgoing packet is too long.");

						// Reserves 8192 bytes beyond the plaintext for the codec's output. A
						// 1000-byte packet needs at least 9192 bytes, and smaller buffers are
						// replaced.
						if (sendOutput.Length < length + 8192)
							sendOutput = new byte[length + 8192];

						byte[] data = null;
						ILogWriter packetWriter = logWriter;
						// For the odimu kind, a copy of the data is taken only below Verbose, for
						// the dump after sending. The default kind logs before sending and then
						// nulls packetWriter, so the dump after sending is skipped.
						if (packetWriter != null)
						{
							if (kind == fpulu.odimu)
							{
								if (packetWriter.Level < LogLevel.Verbose)
									data = sendBuffer.kvkwh();
							}
							else if (kind == default(fpulu) && packetWriter.Level <= LogLevel.Verbose)
							{
								// The sztcm and brlak packets show only their length unless the
								// writer has sensitive logging enabled.
								if ((packetType == lendp.sztcm || packetType == lendp.brlak) && !IsSensitiveLoggingEnabled(packetWriter))
								{
									packetWriter.Write(LogLevel.Verbose, logSourceType, logObjectId, "SSH", kgqsw.ivxxz("Sending packet {0} ({1} hidden bytes).", kvwfh.sorsh(packetType), length));
								}
								else
								{
									data = sendBuffer.kvkwh();
									packetWriter.Write(LogLevel.Verbose, logSourceType, logObjectId, "SSH", kgqsw.ivxxz("Sending packet {0} ({1} bytes).", kvwfh.sorsh(packetType), length), data, 0, data.Length);
								}

								packetWriter = null;
							}
						}

						// secro encodes length bytes of plaintext into sendOutput and returns the
						// number of bytes to write.
						int encodedLength = sendCodec.secro(sendBuffer.dbfvj(), length, sendOutput);
						await tmirz.zamqo(nziiq.aouwl(channel, new ArraySegment<byte>(sendOutput, 0, encodedLength)), false);

						// Updated only after the write succeeds. The counter grows by plaintext
						// length, not by encoded length.
						lock (syncRoot)
						{
							bytesSinceKeyExchange += length;
							lastActivityTicks = Environment.TickCount;
						}

						if (packetWriter != null && packetWriter.Level <= packetLogLevel)
						{
							jngam(packetLogLevel, "Sent packet {0} ({1} bytes).", kvwfh.sorsh(packetType), length);
							if (data != null)
								packetWriter.Write(default(LogLevel), logSourceType, logObjectId, "SSH", "Sent packet data:", data, 0, data.Length);
						}

						// After a disconnect packet has been sent, lifetime.kpvrx(null) and the
						// channel's cafsu are called. Failures there are only logged.
						if (packetType == lendp.lkuyl)
						{
							try
							{
								lifetime.kpvrx(null);
								await tmirz.zamqo(((pqpgf)channel).cafsu(), false);
							}
							catch (Exception ex)
							{
								rkroo(LogLevel.Error, "Error while stopping Send after SSH_MSG_DISCONNECT: {0}", ex);
								if (error != null)
									error = new SshException(false, kdtsx.smufa, "Error while stopping Send after SSH_MSG_DISCONNECT: {0}", ex);
							}
						}

						break;
					}
				}
				catch (SshException ex)
				{
					// Exceptions already flagged tfwgo are not logged a second time.
					if (!ex.tfwgo)
						rkroo(LogLevel.Error, "Error while sending packet: {0}", ex);
					error = ex;
				}
				catch (SocketException ex)
				{
					string message;
					int errorCode = yehee.lrigb(ex);
					// The two socket codes that this code itself words as "aborted" and "forcibly
					// closed" go through mopce and are logged at Info. Other socket errors are
					// logged at Error with the text from yehee.rrstt.
					if (errorCode == 10053)
					{
						message = "Connection was aborted.";
						error = mopce(kdtsx.tbbbi, message, true);
					}
					else if (errorCode == 10054)
					{
						message = "Connection was forcibly closed by the " + peerName + ".";
						error = mopce(kdtsx.tbbbi, message, true);
					}
					else
					{
						message = yehee.rrstt(ex);
						rkroo(LogLevel.Error, "Error while sending packet data: {0}", message);
						error = new SshException(false, kdtsx.tbbbi, message, ex);
					}
				}
				catch (Exception ex)
				{
					rkroo(LogLevel.Error, "Error while sending packet: {0}", ex);
					error = new SshException(false, kdtsx.smufa, "Error while sending packet.", ex);
				}

				// Any error calls lifetime.rimvu and leaves the retry loop. No packet is retried
				// after a failure.
				if (error != null)
				{
					lifetime.rimvu();
					break;
				}
			}

			// The action runs after the attempt whether it succeeded or not, so a caller can rely
			// on it running exactly once.
			if (action != null)
			{
				try
				{
					action();
				}
				catch (Exception ex)
				{
					rkroo(LogLevel.Error, "Error while calling action delegate in Send method: {0}", ex);
					if (error != null)
						error = new SshException(false, kdtsx.smufa, "Error while calling action delegate in Send method: {0}", ex);
				}
			}

			if (error != null)
			{
				// Stops the session without awaiting it, in SendFailed mode, so a stop already
				// under way returns at once. The caller then gets a new SshException that wraps
				// the recorded error.
				tmirz.gehnn(StopSessionAsync(error, StopMode.SendFailed));
				throw new SshException(error);
			}
		}

		/// <summary>
		/// Sends a zpoxg packet and runs the action once the send attempt is over.
		/// </summary>
		internal async yrpio inrqf(Action action)
		{
			zpoxg packet = new zpoxg();
			await tmirz.zamqo(SendPacketAsync(packet, action), false);
		}

		#endregion Send

		#region | Receive |

		private async yrpio ReceiveLoopAsync(int initialLength)
		{
			Exception failure = null;
			try
			{
				// required is the number of unconsumed bytes that ProcessPacketAsync needs before
				// it can make progress. gomev starts it at 1, so the first byte received triggers
				// the identification check.
				int required = initialLength;
				ReceiveState receiveState = new ReceiveState();
				do
				{
					pwext<byte> available = receiveBuffer.axize().aljyl(receiveBuffer.fnjob, receiveBuffer.jiyne - receiveBuffer.fnjob);
					// With enough bytes already buffered, parsing runs without another read. This
					// handles several packets that arrived in one read.
					if (available.otjtj >= required)
					{
						required = await tmirz.ymuij(ProcessPacketAsync(), false);
						// A result of zero or less means processing has ended the session, so the
						// loop stops and the session stops as well.
						if (required <= 0)
						{
							rkroo(LogLevel.Debug, "ProcessSafeAsync returned '{0}' bytes. StartReceiveAsync loop now exits.", required);
							await tmirz.zamqo(StopSessionAsync(null, StopMode.ReceiveFailed), false);
							return;
						}
					}
					else
					{
						// Once every received byte is consumed, the buffer is reset so positions
						// start from zero again.
						if (receiveBuffer.fnjob > 0 && receiveBuffer.jiyne == receiveBuffer.fnjob)
							receiveBuffer.qlnzm();

						// When more than 36000 consumed bytes lie before the read position, mwghh
						// is called with that count before new data is read.
						if (receiveBuffer.fnjob > 36000)
							receiveBuffer.mwghh(receiveBuffer.fnjob);

						// Makes sure the buffer can hold required bytes beyond the current end.
						receiveBuffer.swezp(receiveBuffer.jiyne + required);
						byte[] buffer = receiveBuffer.dbfvj();
						cxkll source = channel;
						Exception receiveError = null;
						int received = 0;
						// The read window is what is still missing. Example: required 16, fnjob 0
						// and jiyne 5 give a window of 11 bytes starting at offset 5.
						pwext<byte> remaining = byexf.jieey<byte>(buffer, receiveBuffer.jiyne, required - (receiveBuffer.jiyne - receiveBuffer.fnjob));
						pwext<byte> start = remaining;
						bool interrupted = false;

						// Reads until the window is full, the peer ends the stream (count 0), an
						// error occurs or lifetime.knqhm turns false.
						do
						{
							try
							{
								if (!lifetime.knqhm)
								{
									jngam(LogLevel.Verbose, "StartReceiveAsync detected closed receive channel. Last required receive length: '{0}' bytes. Received '{1}' bytes.", required, received);
									break;
								}

								int count = await tmirz.ymuij(lwnlm.gokds(((iluya)source).phksc((ArraySegment<byte>)remaining), receiveCancellation.tduts), false);
								if (count == 0)
								{
									toupa(LogLevel.Verbose, "StartReceiveAsync received end of data.");
									break;
								}

								remaining = remaining.avfqg(count);
								received += count;
							}
							catch (Exception ex)
							{
								receiveError = ex;
							}

							SocketException socketError = receiveError as SocketException;
							if (socketError != null)
							{
								// These socket codes, cancellation and disposal are only logged as
								// interruptions. The error itself still goes to OnDataReceived,
								// which stops the session.
								if (socketError.ErrorCode == 995 || socketError.ErrorCode == 10053)
								{
									interrupted = true;
									toupa(LogLevel.Debug, "StartReceiveAsync receive channel aborted.");
								}
							}
							else if (receiveError is OperationCanceledException)
							{
								interrupted = true;
								toupa(LogLevel.Debug, "StartReceiveAsync receive channel canceled.");
							}
							else if (receiveError is ObjectDisposedException)
							{
								interrupted = true;
								toupa(LogLevel.Debug, "StartReceiveAsync receive channel disposed.");
							}
						} while (!remaining.dicdw && receiveError == null && lifetime.knqhm);

						if (interrupted)
							jngam(LogLevel.Verbose, "Last required receive length: '{0}' bytes. Received '{1}' bytes.", required, received);

						// data is the bytes read in this round. all spans the buffer from the
						// start up to the new end, which OnDataReceived publishes.
						pwext<byte> data = start.aljyl(0, received);
						pwext<byte> all = byexf.jieey<byte>(buffer, 0, receiveBuffer.jiyne + data.otjtj);
						receiveState.Set(data, all, required, receiveError);
						required = await tmirz.ymuij(OnDataReceived(receiveState), false);
					}
				} while (required > 0 && lifetime.knqhm);

				toupa(LogLevel.Verbose, "StartReceiveAsync loop is about to exit.");
			}
			catch (Exception ex)
			{
				failure = ex;
				rkroo(LogLevel.Error, "An error occurred in StartReceiveAsync: {0}", ex);
			}

			// Only unexpected exceptions reach this point. Normal endings have already stopped the
			// session during processing.
			if (failure != null)
				await tmirz.zamqo(StopSessionAsync(failure, StopMode.ReceiveFailed), false);
		}

		private zqpvy<int> OnDataReceived(ReceiveState receiveState)
		{
			try
			{
				// Order matters. An error is handled first, then an empty read, which means the
				// peer closed. Only after that is the new data counted and published.
				if (receiveState.HasError())
					return OnReceiveFailedAsync(receiveState.Error);

				if (receiveState.Received.otjtj == 0)
					return OnConnectionClosedAsync(null);

				lock (syncRoot)
				{
					// Received bytes count toward the renegotiation limit only in the secure
					// state.
					if (state == ctyvy.vscvc)
						bytesSinceKeyExchange += receiveState.Received.otjtj;
				}

				// Moves the end mark so that ProcessPacketAsync sees the new bytes.
				receiveBuffer.jiyne = receiveState.Buffer.otjtj;
			}
			catch (Exception ex)
			{
				rkroo(LogLevel.Error, "Error while receiving packet: {0}", ex);
				return OnConnectionClosedAsync(ex);
			}

			return ProcessPacketAsync();
		}

		private async zqpvy<int> OnConnectionClosedAsync(Exception error)
		{
			if (error == null)
			{
				rkroo(LogLevel.Info, "Connection closed by the {0}.", peerName);
			}
			else
			{
				SocketException socketError = error as SocketException;
				if (socketError != null)
					toupa(LogLevel.Info, yehee.rrstt(socketError));
				else
					rkroo(LogLevel.Error, "Connection failed due to error: {0}", error);
			}

			await tmirz.zamqo(StopSessionAsync(error, StopMode.ReceiveFailed), false);
			return 0;
		}

		private async zqpvy<int> OnReceiveFailedAsync(Exception error)
		{
			// A cancellation is treated as a clean stop with no error; other failures are reduced
			// to their base exception.
			Exception cause = error is OperationCanceledException ? null : error.GetBaseException();
			await tmirz.zamqo(StopSessionAsync(cause, StopMode.ReceiveFailed), false);
			return 0;
		}

		private async zqpvy<int> ProcessPacketAsync()
		{
			SshException sshError = null;
			Exception error = null;
			lendp packetType = default(lendp);
			try
			{
				// Returns how many unconsumed bytes are needed next; zero ends the receive loop.
				// Before the identification has been exchanged, parsing is left to
				// ReceiveVersionAsync.
				switch (GetState())
				{
					case ctyvy.otlhw:
						toupa(LogLevel.Info, "Session closed.");
						return 0;
					case ctyvy.iqqfq:
						return await tmirz.ymuij(ReceiveVersionAsync(), false);
				}

				byte[] buffer = receiveBuffer.dbfvj();
				int offset = receiveBuffer.fnjob;
				// The header is decoded only once per packet. qeqno processes the first eyluw
				// bytes, and jezev reads the total packet length from them. A length above zcjtw
				// or below eyluw is a protocol error.
				if (packetLength == 0)
				{
					int headerLength = receiveCodec.qeqno(buffer, offset, receiveCodec.eyluw);
					packetLength = receiveCodec.jezev(buffer, offset, headerLength);
					if (packetLength > zcjtw)
						throw new SshException(false, kdtsx.zlkpe, kgqsw.clswl("Received packet is too long ({0} bytes).", packetLength)).drnam();
					if (packetLength < receiveCodec.eyluw)
						throw new SshException(false, kdtsx.zlkpe, kgqsw.clswl("Received packet is too short ({0} bytes).", packetLength)).drnam();
				}

				// Returning the full packet length makes the receive loop read until that many
				// unconsumed bytes are present.
				if (packetLength > receiveBuffer.jiyne - receiveBuffer.fnjob)
					return packetLength;

				byte[] payload;
				int payloadLength = receiveCodec.pwbgm(new ArraySegment<byte>(buffer, offset, packetLength), out payload);
				// The object returned by ysbvs is disposed after dispatch, even if dispatch
				// throws.
				ijogo reader = packetReader.ysbvs(byexf.jieey<byte>(payload, 0, payloadLength));

				ogauc result;
				try
				{
					// The codec's sequence number is read before vxmei consumes the packet.
					// Dispatch uses it to answer packets it does not implement.
					int sequence = receiveCodec.hojqt;
					receiveBuffer.vxmei(packetLength);
					ijogo current = packetReader;
					packetType = (lendp)current.getaj();
					result = await tmirz.ymuij(DispatchPacketAsync(current, packetType, sequence), false);
					// Cleared after a successful dispatch, so a later failure is logged without
					// naming this packet.
					packetType = default(lendp);
				}
				finally
				{
					if (reader != null)
						((IDisposable)reader).Dispose();
				}

				// pqtwa resets packetLength and asks for one header block of eyluw bytes. sccms
				// (the peer disconnected), anrrd (an unexpected packet) and any other result all
				// stop the session.
				switch (result)
				{
					case ogauc.sccms:
						rkroo(LogLevel.Info, "Stopping session. Disconnect requested by the {0}.", peerName);
						break;
					case ogauc.anrrd:
						toupa(LogLevel.Info, "Stopping session. Unexpected SSH packet received.");
						break;
					case ogauc.pqtwa:
						packetLength = 0;
						return receiveCodec.eyluw;
					default:
						rkroo(LogLevel.Error, "Stopping session. Unexpected result {0}.", result);
						break;
				}

				await tmirz.zamqo(StopSessionAsync(null, StopMode.ReceiveFailed), false);
				return 0;
			}
			catch (SshException ex)
			{
				sshError = ex;
				error = ex;
				if (!ex.tfwgo)
				{
					if (ex.hclic)
						toupa(LogLevel.Error, error.Message);
					else
						jngam(LogLevel.Error, "{0} Error: {1}", error.Message, error);
				}
			}
			catch (Exception ex)
			{
				error = ex;
				sshError = null;
				if (packetType == default(lendp))
					rkroo(LogLevel.Error, "Error while processing packet: {0}", error);
				else
					jngam(LogLevel.Error, "Error while processing packet {0}: {1}", kvwfh.sorsh(packetType), error);
			}

			try
			{
				// If the SshException asks for it (gqbsc), the disconnect carries its message and
				// rpgrc reason. Other non-socket failures send "Internal server error.". A socket
				// failure sends nothing. Errors raised here are only logged.
				if (sshError != null && sshError.gqbsc)
					await tmirz.zamqo(SendDisconnectAsync(sshError.Message, sshError.rpgrc), false);
				else if (!(error is SocketException))
					await tmirz.zamqo(SendDisconnectAsync("Internal server error.", kdtsx.smufa), false);
			}
			catch (SshException ex)
			{
				if (!ex.tfwgo)
					rkroo(LogLevel.Error, "Nested error in ProcessSafeAsync exception handler: {0}", ex);
			}
			catch (Exception ex)
			{
				rkroo(LogLevel.Error, "Nested error in ProcessSafeAsync exception handler: {0}", ex);
			}

			await tmirz.zamqo(StopSessionAsync(error, StopMode.ReceiveFailed), false);
			return 0;
		}

		private ctyvy GetState()
		{
			lock (syncRoot)
				return state;
		}

		#endregion

		#region | GreetingExchange |

		private async zqpvy<int> ReceiveVersionAsync()
		{
			pwext<byte> data = receiveBuffer.axize();
			data = data.aljyl(0, receiveBuffer.jiyne);
			// Searches everything buffered for a line feed. Without one, it asks for one byte more
			// than is buffered (40 buffered, 41 required) until 8192 bytes are reached.
			int lineEnd = data.jozut((byte)10);
			if (lineEnd < 0)
			{
				if (receiveBuffer.jiyne >= MaxIdentificationLength)
				{
					string message = "Invalid SSH identification string (too long).";
					toupa(LogLevel.Info, message);
					SshException ex = new SshException(true, kdtsx.fyzmq, message);
					ex.ixuzf();
					throw ex;
				}
				return receiveBuffer.jiyne + 1;
			}

			string line = null;
			byte[] bytes = null;
			bool valid = false;
			// Only the first line is accepted. It must be longer than 3 bytes and start with
			// "SSH-", so any other text line sent before the identification fails the session.
			if (lineEnd > 3)
			{
				int length = lineEnd;
				// A trailing CR is dropped. Example: "SSH-2.0-X\r\n" has lineEnd 10 and length 9.
				if (receiveBuffer[length - 1] == 13)
					length--;

				bytes = receiveBuffer.ingbg(length);
				line = EncodingTools.yfgfi(Encoding.UTF8, bytes, 0, length);
				if (line.StartsWith("SSH-", StringComparison.Ordinal))
				{
					// After ingbg has taken length bytes, this skips the terminator of lineEnd + 1
					// - length bytes: 1 for a bare LF, 2 for CR LF.
					receiveBuffer.vxmei(lineEnd + 1 - length);
					valid = true;
				}
			}

			if (!valid)
			{
				string message = "Invalid SSH identification string (unknown protocol).";
				toupa(LogLevel.Info, message);
				SshException ex = new SshException(true, kdtsx.fyzmq, message);
				ex.ixuzf();
				throw ex;
			}

			lock (syncRoot)
			{
				remoteIdentification = bytes;
			}

			string version = line;
			rkroo(LogLevel.Debug, "Remote SSH version: {0}", version);
			// Only protocol versions 2.0 and 1.99 are accepted.
			if (!version.StartsWith("SSH-1.99-", StringComparison.Ordinal) && !version.StartsWith("SSH-2.0-", StringComparison.Ordinal))
			{
				rkroo(LogLevel.Info, "Unsupported SSH protocol version '{0}'.", version);
				SshException ex = new SshException(true, kdtsx.fyzmq, "Unsupported SSH protocol version.");
				ex.ixuzf();
				throw ex;
			}

			lock (syncRoot)
			{
				// In gpwzx, KEX_INIT may be sent. This side starts the exchange at once and then
				// asks for one header block.
				state = ctyvy.gpwzx;
			}

			ParseRemoteVersion(version);
			await tmirz.ymuij(StartNegotiationAsync(), false);
			return receiveCodec.eyluw;
		}

		private void ParseRemoteVersion(string identification)
		{
			// The software version starts after the second hyphen. In "SSH-2.0-Tool_1 extra",
			// start is 8 and the result is "Tool_1 extra". Without that hyphen, IndexOf returns
			// -1, start becomes 0 and the line is rejected.
			int start = identification.IndexOf('-', 4) + 1;
			if (start < 4 || start >= identification.Length)
				throw new SshException(true, kdtsx.zlkpe, "Invalid welcome message.");

			remoteVersion = identification.Substring(start);
			if (remoteVersion.Length == 0)
				throw new SshException(true, kdtsx.zlkpe, "Invalid welcome message.");

			// One exact version prefix is exempt. For the four prefixes listed inside,
			// timer-driven renegotiation is switched off.
			if (!remoteVersion.StartsWith("Renci.SshNet.SshClient.0.0.1", StringComparison.Ordinal))
			{
				if (remoteVersion.StartsWith("OpenSSH_4.", StringComparison.Ordinal)
					|| remoteVersion.StartsWith("OpenSSH_5.", StringComparison.Ordinal)
					|| remoteVersion.StartsWith("Sun_SSH_1.", StringComparison.Ordinal)
					|| remoteVersion.StartsWith("JSCH-0.1.", StringComparison.Ordinal))
				{
					lock (syncRoot)
						renegotiationDisabled = true;
				}
			}
		}

		#endregion GreetingExchange

		#region | Start |

		/// <summary>
		/// Starts the session.
		/// </summary>
		public async yrpio gomev()
		{
			lock (syncRoot)
			{
				// Taking iqqfq under the lock makes a second or concurrent call fail, so the loops
				// start only once.
				if (state != ctyvy.pjncr)
					throw new InvalidOperationException("Session has already been started.");
				state = ctyvy.iqqfq;
			}

			lifetime.nprtu();

			Exception failure = null;
			try
			{
				// The timer is armed before anything is sent, so the initialization timeout also
				// covers a peer that never answers.
				timeoutTimer.Change(TimeoutCheckPeriod, TimeoutCheckPeriod);
				await tmirz.zamqo(SendVersionAsync(), false);
				// Both loops are stored but not awaited, so gomev returns once the identification
				// has been sent.
				delayedSendTask = DelayedSendLoopAsync(kungt.tduts);
				receiveLoopTask = ReceiveLoopAsync(1);
				return;
			}
			catch (Exception ex)
			{
				failure = ex;
			}

			lock (syncRoot)
			{
				// On a start failure the session is marked closed and its channel, timeout
				// cancellation and timer are released. A SocketException is rethrown through
				// yvxdh.acdld; other errors are wrapped.
				sessionState = pybfj.nufkp;
				state = ctyvy.otlhw;
			}

			await tmirz.zamqo(((acjei)channel).jocad(), false);
			timeoutCancellation.owjsk();
			timeoutTimer.Dispose();
			if (failure is SocketException)
				yvxdh.acdld(failure);
			else
				throw new SshException(false, kdtsx.smufa, "Session initialization failure.", failure);
		}

		#endregion

		#region | Packet Dispatching |

		private async zqpvy<ogauc> DispatchPacketAsync(icgws packet, lendp type, int sequence)
		{
			// Every received packet counts as activity. Only the types 94 and 95 also count as
			// data activity for flmtf.
			int now = Environment.TickCount;
			lock (syncRoot)
			{
				lastActivityTicks = now;
			}

			int typeNumber = (int)type;
			// The state changes before dispatch, so concurrent senders are already limited to the
			// disconnect packet.
			if (type == lendp.lkuyl)
			{
				lock (syncRoot)
				{
					sessionState = pybfj.gztbf;
					state = ctyvy.uxiiw;
				}
			}
			else if (typeNumber == 94 || typeNumber == 95)
			{
				// channel data packets
				lock (syncRoot)
				{
					lastDataTicks = now;
				}
			}

			ILogWriter writer = logWriter;
			if (writer != null)
			{
				if (kind == default(fpulu) && writer.Level <= LogLevel.Verbose)
				{
					string message = kgqsw.ivxxz("Received packet {0} ({1} bytes).", kvwfh.sorsh(type), packet.jiyne);
					writer.Write(LogLevel.Verbose, logSourceType, logObjectId, "SSH", message, packet.dbfvj(), 0, packet.jiyne);
				}
				else if (writer.Level <= packetLogLevel)
				{
					jngam(packetLogLevel, "Received packet {0} ({1} bytes).", kvwfh.sorsh(type), packet.jiyne);
					bool sensitive = type == lendp.sztcm || type == lendp.brlak;
					// Payload dumps appear only below packetLogLevel. The sztcm and brlak payloads
					// also need sensitive logging to be enabled.
					if (writer.Level < packetLogLevel && (!sensitive || IsSensitiveLoggingEnabled(writer)))
						writer.Write(default(LogLevel), logSourceType, logObjectId, "SSH", "Received packet data:", packet.dbfvj(), 0, packet.jiyne);
				}
			}

			// Tracks whether anything but KEX_INIT arrived before the first KEX_INIT, for the
			// strict-mode check.
			if (type != lendp.qdigy && !kexInitReceived)
				otherPacketReceived = true;

			// kvwfh.cyzsl sorts types into groups. Groups 3 and 4 go to the running negotiation, 5
			// to 7 to the pending authentication, 0 to 2 to HandleTransportPacketAsync. Everything
			// else is a service packet.
			switch (kvwfh.cyzsl(type))
			{
				case 3:
				case 4:
				{
					szbug currentNegotiation;
					lock (syncRoot)
					{
						currentNegotiation = negotiation;
					}
					if (currentNegotiation == null)
						throw mopce(kdtsx.zlkpe, "Negotiation packet received while negotiation was not in progress.", true);

					await tmirz.zamqo(currentNegotiation.tmznx(type, packet), false);
					return ogauc.pqtwa;
				}
				case 5:
				case 6:
				case 7:
				{
					rhxfg authentication;
					szbug currentNegotiation;
					lock (syncRoot)
					{
						authentication = pendingAuthentication;
						currentNegotiation = negotiation;
					}
					if (authentication == null)
						throw mopce(kdtsx.zlkpe, "Authentication packet received while authentication was not in progress.", true);
					// Authentication packets are refused while a key exchange runs, so
					// authentication always goes over finished keys.
					if (currentNegotiation != null)
						throw mopce(kdtsx.zlkpe, "Authentication packet received while negotiation was in progress.", true);

					// sakqq returns whether authentication is still in progress. When it returns
					// false, the result is stored and published.
					bool inProgress = await tmirz.ymuij(authentication.sakqq(type, packet), false);
					if (!inProgress)
						await tmirz.zamqo(CompleteAuthenticationAsync(), false);
					return ogauc.pqtwa;
				}
				case 0:
				case 1:
				case 2:
					return await tmirz.ymuij(HandleTransportPacketAsync(type, packet, sequence), false);
			}

			bool strict;
			lock (syncRoot)
			{
				strict = strictKexPending;
			}
			// During the strict window any service packet is fatal.
			if (strict)
				throw mopce(kdtsx.zlkpe, "Unexpected packet " + typeNumber.ToString() + ".", true);

			fmnzt user;
			lock (syncRoot)
			{
				user = authenticationResult;
			}

			// Before authentication, types flagged by kvwfh.eslte are fatal, and other service
			// packets get a kgyjr reply carrying their sequence number. After authentication the
			// user object handles them through qxzhi.
			if (user == null)
			{
				if (kvwfh.eslte(type))
					throw mopce(kdtsx.zlkpe, "Received packet " + kvwfh.sorsh(type) + " before authentication.", true);

				await tmirz.zamqo(dftat(new kgyjr(sequence)), false);
				return ogauc.pqtwa;
			}

			await tmirz.zamqo(user.qxzhi(type, packet, sequence), false);
			return ogauc.pqtwa;
		}

		private async zqpvy<ogauc> HandleTransportPacketAsync(lendp type, icgws packet, int sequence)
		{
			bool strict;
			lock (syncRoot)
			{
				strict = strictKexPending;
			}

			// In the strict window, ignored, debug and unimplemented packets all become
			// unexpected, and the session disconnects.
			bool unexpected = false;
			bool unimplemented = false;
			switch (type)
			{
				case 0:
					unexpected = true;
					break;

				case lendp.nxtqv:
					unexpected = strict;
					break;

				case lendp.czmxo:
					if (strict)
					{
						unexpected = true;
						break;
					}
					// Parsed only to check its format, then dropped. The session is then
					// disconnected.
					new kgyjr(packet);
					rkroo(LogLevel.Info, "Received SSH_MSG_UNIMPLEMENTED packet.", peerName);
					await tmirz.zamqo(SendDisconnectAsync("Closing connection.", kdtsx.smufa), false);
					throw new SshException(false, kdtsx.smufa, "Not implemented by the " + peerName + ".").ixuzf();

				case lendp.qpsgz:
					if (strict)
					{
						unexpected = true;
						break;
					}
					new axnqf(packet);
					break;

				case lendp.bvcwu:
				{
					if (strict)
					{
						unexpected = true;
						break;
					}
					// A service request is accepted only by the odimu kind, only in the secure
					// state, only with no authentication pending and only for "ssh-userauth". The
					// reply goes out after the new authentication has been started with dxuxh and
					// stored.
					if (kind != fpulu.odimu)
						throw mopce(kdtsx.zlkpe, "Only the client can initiate an authentication.", true);

					ctyvy currentState;
					rhxfg authentication;
					lock (syncRoot)
					{
						currentState = state;
						authentication = pendingAuthentication;
					}
					if (currentState != ctyvy.vscvc)
						throw mopce(kdtsx.smufa, "Authentication is only allowed over a secure channel.", true);
					if (authentication != null)
						throw mopce(kdtsx.zlkpe, "Authentication is already in progress.", true);

					gwcpp request = new gwcpp(packet);
					if (request.xcvyb != "ssh-userauth")
						throw mopce(kdtsx.dwqmg, "Requested service not supported.", true);

					toupa(LogLevel.Debug, "Performing authentication.");
					authentication = yzwmr();
					await tmirz.zamqo(authentication.dxuxh(), false);
					lock (syncRoot)
					{
						pendingAuthentication = authentication;
					}

					await tmirz.zamqo(dftat(new bzphv(request.xcvyb)), false);
					break;
				}

				case lendp.szfgx:
				{
					if (strict)
					{
						unexpected = true;
						break;
					}
					// Any kind but the default answers this type as unimplemented.
					if (kind != default(fpulu))
					{
						unimplemented = true;
						break;
					}

					rhxfg authentication;
					lock (syncRoot)
					{
						authentication = pendingAuthentication;
					}
					if (authentication == null)
						throw mopce(kdtsx.zlkpe, "No authentication in progress.", true);

					await tmirz.ymuij(authentication.sakqq(type, packet), false);
					break;
				}

				case lendp.qdigy:
				{
					rkdke remoteInit;
					lock (syncRoot)
					{
						remoteInit = remoteKexInit;
					}
					if (remoteInit != null)
						throw mopce(kdtsx.zlkpe, "Received redundant SSH_MSG_KEX_INIT packet.", true);

					remoteInit = new rkdke(packet);
					bool renegotiation;
					lock (syncRoot)
					{
						// A session identifier already exists only after a completed exchange, so
						// its presence marks a renegotiation.
						renegotiation = sessionIdentifier != null;
						remoteEntityInfo = remoteInit.dvyvs();
						remoteKexInit = remoteInit;
					}

					// Strict mode is decided only by the first KEX_INIT of the session.
					if (!kexInitReceived)
					{
						kexInitReceived = true;
						if (remoteInit.ndmin())
						{
							if (otherPacketReceived)
								throw mopce(kdtsx.zlkpe, "SSH_MSG_KEX_INIT was not the first packet.", true);

							lock (syncRoot)
							{
								useStrictKex = oauzn;
								strictKexPending = true;
							}
						}
					}

					// wudpy can veto the exchange. A missing reason or message is filled with
					// defaults that depend on whether this is a renegotiation.
					qjrqi verdict = await tmirz.ymuij(wudpy(renegotiation), false);
					if (!verdict.hbtmu)
					{
						kdtsx reason = (kdtsx)verdict.cjsef;
						string message = verdict.nkxmc;
						if (renegotiation)
						{
							if (reason == 0)
								reason = kdtsx.xotvf;
							if (message == null)
								message = "Renegotiation rejected.";
						}
						else
						{
							if (reason == 0)
								reason = kdtsx.icdkz;
							if (message == null)
								message = "Host not allowed to connect.";
						}

						throw mopce(reason, message, true);
					}

					// If this side has already started an exchange, for example from the timer,
					// StartNegotiationAsync returns that negotiation, so both init packets belong
					// to the same exchange.
					szbug currentNegotiation = await tmirz.ymuij(StartNegotiationAsync(), false);

					byte[] localId;
					byte[] remoteId;
					rkdke localInit;
					lock (syncRoot)
					{
						localId = localIdentification;
						remoteId = remoteIdentification;
						localInit = localKexInit;
						remoteInit = remoteKexInit;
					}

					// lnhvb runs the key exchange with both identifications and both KEX_INIT
					// packets. The cipher it returns is what dimcz reports.
					SshCipher negotiatedCipher = await tmirz.ymuij(currentNegotiation.lnhvb(localId, remoteId, localInit, remoteInit), false);
					lock (syncRoot)
					{
						cipher = negotiatedCipher;
					}
					break;
				}

				case lendp.pupbi:
				{
					szbug currentNegotiation;
					lock (syncRoot)
					{
						currentNegotiation = negotiation;
					}
					if (currentNegotiation == null)
						throw new SshException(true, kdtsx.zlkpe, "No negotiation in progress.");

					await tmirz.zamqo(currentNegotiation.tmznx(type, packet), false);
					// The negotiation sees this packet first, and only after that are the
					// exchange's state and keys finalised.
					await tmirz.zamqo(CompleteNegotiationAsync(), false);
					break;
				}

				case lendp.negcf:
				{
					// The odimu kind accepts extension info only right after the first exchange
					// (cubzo) with no authentication pending. Otherwise it is answered as
					// unimplemented. The default kind always accepts it.
					if (kind == fpulu.odimu)
					{
						pybfj currentSessionState;
						rhxfg authentication;
						lock (syncRoot)
						{
							currentSessionState = sessionState;
							authentication = pendingAuthentication;
						}
						if (currentSessionState != pybfj.cubzo || authentication != null)
						{
							unimplemented = true;
							break;
						}
					}

					dwtqh receivedExtensions = new dwtqh(packet);
					lock (syncRoot)
					{
						extensions = receivedExtensions;
					}

					zyxoi(LogLevel.Debug, "Received extension info.");
					qrpcb(LogLevel.Debug, "Server supports extension negotiation.");
					break;
				}

				case lendp.lkuyl:
					lock (syncRoot)
					{
						sessionState = pybfj.gztbf;
						state = ctyvy.uxiiw;
					}

					rkroo(LogLevel.Debug, "Disconnect requested by the {0}.", peerName);
					new gkdkl(packet);
					// The reply still goes out because uxiiw lets the disconnect packet pass in
					// SendPacketAsync.
					await tmirz.zamqo(SendDisconnectAsync("Closing connection.", kdtsx.smufa), false);
					return ogauc.sccms;

				default:
					unimplemented = true;
					break;
			}

			if (unimplemented)
			{
				if (strict)
				{
					unexpected = true;
				}
				else
				{
					// Outside strict mode, an unknown transport packet gets an unimplemented reply
					// carrying its sequence number, and the session continues.
					await tmirz.zamqo(dftat(new kgyjr(sequence)), false);
					return ogauc.pqtwa;
				}
			}

			if (unexpected)
			{
				rkroo(LogLevel.Debug, "Received unexpected SSH packet {0}.", (int)type);
				await tmirz.zamqo(SendDisconnectAsync("Unexpected packet " + ((int)type).ToString() + ".", kdtsx.zlkpe), false);
				return ogauc.anrrd;
			}

			return ogauc.pqtwa;
		}

		#endregion

		#region | KeyExchange |

		/// <summary>
		/// Verifies whether the key exchange or re-exchange is allowed.
		/// </summary>
		protected virtual zqpvy<qjrqi> wudpy(bool isRenegotiation)
		{
			// By default every exchange is allowed. An override can reject one with a reason and a
			// message.
			return prepw.hvgly(new qjrqi(true));
		}

		private async zqpvy<szbug> StartNegotiationAsync()
		{
			string version;
			bool strict;
			lock (syncRoot)
			{
				version = remoteVersion;
				strict = useStrictKex;
			}

			// A new negotiation is always created, but it is installed only if none is running.
			// Otherwise it is disposed and the existing one is returned, so concurrent callers
			// share a single exchange.
			szbug created = urlrm(version, strict);
			szbug existing = null;
			rkdke localInit = created.qdxnb();
			lock (syncRoot)
			{
				if (negotiation == null)
				{
					sessionState = pybfj.ysawm;
					localKexInit = localInit;
					// The data counter is reset when an exchange starts, so the next data-based
					// renegotiation cannot fire until this exchange has completed.
					bytesSinceKeyExchange = 0L;
					negotiation = created;
				}
				else
				{
					existing = negotiation;
				}
			}

			if (existing != null)
			{
				await tmirz.zamqo(created.jocad(), false);
				return existing;
			}

			// When lifetime.jliiy is set, the negotiation gets gijxl and is returned without
			// sending KEX_INIT.
			if (lifetime.jliiy)
			{
				created.gijxl();
				return created;
			}

			zyxoi(LogLevel.Debug, "Performing algorithm negotiation and key exchange.");
			Exception failure = null;
			try
			{
				// The local KEX_INIT is not a service packet, so SendPacketAsync does not hold it
				// behind the negotiation just installed.
				await tmirz.zamqo(dftat(localKexInit), false);
			}
			catch (Exception ex)
			{
				failure = ex;
			}

			if (failure != null)
			{
				// When the send fails, the negotiation slot is cleared so a later attempt can
				// start a new exchange, and the exception is rethrown.
				lock (syncRoot)
				{
					negotiation = null;
				}
				await tmirz.zamqo(created.jocad(), false);
				yvxdh.acdld(failure);
			}

			return created;
		}

		/// <summary>
		/// Starts key re-exchange and waits for its completion.
		/// </summary>
		public async yrpio ybqac()
		{
			// Returns only after the exchange has finished, whether this call started it or
			// another one did.
			szbug currentNegotiation = await tmirz.ymuij(StartNegotiationAsync(), false);
			await tmirz.zamqo(currentNegotiation.ndgiv, false);
		}

		private async yrpio CompleteNegotiationAsync()
		{
			szbug finished;
			fmnzt user;
			lock (syncRoot)
			{
				// Everything changes under one lock. The session identifier is fixed by the first
				// exchange only, the init packets are cleared so the next KEX_INIT is accepted,
				// the state becomes secure, the timers and counters are reset and the strict
				// window closes.
				finished = negotiation;
				if (sessionIdentifier == null)
					sessionIdentifier = negotiation.dosym;
				negotiation = null;
				remoteKexInit = null;
				localKexInit = null;
				state = ctyvy.vscvc;
				lastKeyExchangeTicks = Environment.TickCount;
				bytesSinceKeyExchange = 0L;
				strictKexPending = false;
				user = authenticationResult;
			}

			zyxoi(LogLevel.Debug, "Key exchange finished.");
			finished.ezkcg();
			await tmirz.zamqo(finished.jocad(), false);

			// After a renegotiation on an authenticated session, only the session state changes,
			// and no event is raised again.
			if (user != null)
			{
				SetSessionState(pybfj.duode);
				return;
			}

			SetSessionState(pybfj.cubzo);
			try
			{
				// Exceptions thrown by handlers are logged and do not stop the session.
				EventHandler handler = vjfhp;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
			catch (Exception ex)
			{
				rkroo(LogLevel.Error, "Error while raising 'Initialized' event: {0}", ex);
			}

			// Only the default kind starts authentication by itself after the first exchange. It
			// uses a pending authentication from ttdsf, or a new one from yzwmr.
			if (kind != default(fpulu))
				return;

			rhxfg authentication;
			lock (syncRoot)
			{
				authentication = pendingAuthentication;
			}
			if (authentication == null)
			{
				authentication = yzwmr();
				lock (syncRoot)
				{
					pendingAuthentication = authentication;
				}
			}

			if (authentication != null)
				await tmirz.zamqo(authentication.dxuxh(), false);
		}

		#endregion

		#region | Authentication |

		internal async yrpio ttdsf(rhxfg authentication)
		{
			if (authentication == null)
				throw new ArgumentNullException("authentication");

			lock (syncRoot)
			{
				// Allowed only for the default kind, right after the first exchange, and while no
				// other authentication is pending.
				if (sessionState != pybfj.cubzo || kind != default(fpulu) || pendingAuthentication != null)
					throw new InvalidOperationException("Cannot start authentication in the current state.");

				pendingAuthentication = authentication;
			}

			await tmirz.zamqo(authentication.dxuxh(), false);
		}

		private async yrpio CompleteAuthenticationAsync()
		{
			rhxfg authentication;
			lock (syncRoot)
			{
				authentication = pendingAuthentication;
			}

			string userName = authentication.nlugl;
			// The odimu kind awaits rcmzd on the new user object; the default kind calls
			// qppyw(this) on it. Only after that is the result published, so service packets reach
			// the user only once it is set up.
			fmnzt user = authentication.rtwhi();
			cjfmm(LogLevel.Debug, "Authenticated as '{0}' for '{1}'.", userName, user.kzxci);
			SetSessionState(pybfj.duode);
			if (kind == fpulu.odimu)
				await tmirz.zamqo(user.rcmzd(zrbod.qrwpr), false);
			else
				user.qppyw(this);

			lock (syncRoot)
			{
				authenticationResult = user;
				pendingAuthentication = null;
			}

			// The event is raised after the result has been stored. The authentication object is
			// disposed last.
			akxuw();
			await tmirz.zamqo(authentication.jocad(), false);
		}

		private void SetSessionState(pybfj value)
		{
			lock (syncRoot)
			{
				sessionState = value;
			}
		}

		/// <summary>Raises the authenticated event.</summary>
		protected virtual void akxuw()
		{
			try
			{
				EventHandler handler = lkjdf;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
			catch (Exception ex)
			{
				rkroo(LogLevel.Error, "Error while raising 'Authenticated' event: {0}", ex);
			}
		}

		#endregion

		#region | Timeouts |

		private void OnTimeoutTimer(object state)
		{
			// Skips a tick while the previous check is still running, so no two checks run at the
			// same time. CompareExchange publishes the new task only if no other tick replaced the
			// old one.
			if (lifetime.jliiy)
				return;

			yrpio previous = timeoutCheckTask;
			if (!previous.IsCompleted)
			{
				toupa(LogLevel.Verbose, "Previous instance of TimeoutCheckAsync method already in progress. Exiting.");
				return;
			}

			yrpio next = CheckTimeoutsAsync(timeoutCancellation.tduts);
			Interlocked.CompareExchange(ref timeoutCheckTask, next, previous);
		}

		private async yrpio CheckTimeoutsAsync(zrbod cancellation)
		{
			// The checks run in a fixed order, and each one returns early when it acts:
			// initialization, key exchange, authentication, inactivity, renegotiation, keep-alive.
			// A value below 10 switches the matching check off, and elapsed time is counted in
			// whole seconds (59999 ms gives 59).
			if (cancellation.iivrj || lifetime.jliiy)
			{
				toupa(LogLevel.Verbose, "TimeoutCheckAsync method canceled.");
				return;
			}

			toupa(LogLevel.Verbose, "Running TimeoutCheckAsync method.");
			try
			{
				try
				{
					// timeoutCheckGuard adds a second guard alongside the task check in
					// OnTimeoutTimer.
					if (!timeoutCheckGuard.rtudo())
					{
						toupa(LogLevel.Verbose, "Previous instance of TimeoutCheckAsync method already in progress. Exiting.");
						return;
					}

					int now = Environment.TickCount;
					int lastActivity;
					ctyvy currentState;
					lock (syncRoot)
					{
						lastActivity = lastActivityTicks;
						currentState = state;
					}

					int idle = (now - lastActivity) / 1000;
					if (currentState == ctyvy.iqqfq)
					{
						if (idle >= InitializationTimeout)
						{
							rkroo(LogLevel.Info, "Session initialization timed out after {0} seconds of inactivity.", idle);
							await tmirz.zamqo(SendDisconnectAndStopAsync("Session initialization timed out.", kdtsx.smufa), false);
						}
						return;
					}

					szbug currentNegotiation;
					lock (syncRoot)
					{
						currentNegotiation = negotiation;
					}
					if (currentNegotiation != null)
					{
						if (idle >= KeyExchangeTimeout)
						{
							rkroo(LogLevel.Info, "Key exchange timed out after {0} seconds of inactivity.", idle);
							await tmirz.zamqo(SendDisconnectAndStopAsync("Key exchange timed out.", kdtsx.xotvf), false);
						}
						return;
					}

					fmnzt user;
					int authTimeout;
					int lastKeyExchange;
					lock (syncRoot)
					{
						user = authenticationResult;
						authTimeout = authenticationTimeout;
						lastKeyExchange = lastKeyExchangeTicks;
					}
					if (user == null)
					{
						// The authentication deadline counts from the last completed key exchange,
						// or from construction before any exchange has completed.
						int elapsed = (now - lastKeyExchange) / 1000;
						if (authTimeout >= 10 && elapsed >= authTimeout)
						{
							rkroo(LogLevel.Info, "Closing session because of incomplete authentication after {0} seconds.", elapsed);
							await tmirz.zamqo(SendDisconnectAndStopAsync("Closing session because of incomplete authentication.", kdtsx.smufa), false);
						}
						return;
					}

					int timeout;
					bool dataActivity;
					int lastData;
					lock (syncRoot)
					{
						timeout = inactivityTimeout;
						dataActivity = measureDataActivity;
						lastData = lastDataTicks;
					}
					if (timeout >= 10)
					{
						// Measured from the last data packet when flmtf is set, otherwise from the
						// last packet of any kind.
						int inactive = dataActivity ? (now - lastData) / 1000 : idle;
						if (inactive >= timeout)
						{
							rkroo(LogLevel.Info, "Closing session because of inactivity after {0} seconds.", inactive);
							await tmirz.zamqo(SendDisconnectAndStopAsync("Closing session because of inactivity.", kdtsx.smufa), false);
							return;
						}
					}

					bool noRenegotiation;
					int interval;
					long dataLimit;
					long transferred;
					lock (syncRoot)
					{
						noRenegotiation = renegotiationDisabled;
						lastKeyExchange = lastKeyExchangeTicks;
						interval = renegotiationInterval;
						dataLimit = renegotiationDataLimit;
						transferred = bytesSinceKeyExchange;
					}
					if (!noRenegotiation)
					{
						int sinceKeyExchange = (now - lastKeyExchange) / 1000;
						// Either trigger starts an exchange. Example: interval 3600 with 3700 s
						// since the last exchange, or limit 1000000 with 1200000 bytes counted.
						if ((interval >= 10 && sinceKeyExchange >= interval) || (dataLimit > 0L && transferred >= dataLimit))
						{
							toupa(LogLevel.Debug, "Initiating renegotiation.");
							await tmirz.ymuij(StartNegotiationAsync(), false);
							return;
						}
					}

					int keepAlive;
					jgzjw packet;
					lock (syncRoot)
					{
						keepAlive = keepAliveInterval;
						packet = keepAlivePacket;
					}
					// Example: keep-alive 30 and idle 35 sends a packet. The send counts as
					// activity, so the next one comes at least 30 s later.
					if (keepAlive >= 10 && idle >= keepAlive)
					{
						toupa(LogLevel.Debug, "Sending keep-alive packet.");
						packet.lthxr();
						await tmirz.zamqo(dftat(packet), false);
					}
				}
				catch (Exception ex)
				{
					rkroo(LogLevel.Error, "An error occurred while running TimeoutCheckAsync:", ex);
				}
			}
			finally
			{
				toupa(LogLevel.Verbose, "TimeoutCheckAsync method completed.");
				timeoutCheckGuard.pdbqw();
			}
		}

		#endregion

		#region | DisposeAsync |

		async yrpio sujzw.cuwdb()
		{
			try
			{
				// Tries a polite disconnect first; any failure is only logged before disposal.
				await tmirz.zamqo(SendDisconnectAsync("Session closed.", kdtsx.smufa), false);
			}
			catch (Exception ex)
			{
				rkroo(LogLevel.Error, "Error while calling SendDisconnectAsync: {0}", ex);
			}

			await tmirz.zamqo(jocad(), false);
		}

		/// <summary>
		/// Releases the session.
		/// </summary>
		public async yrpio jocad()
		{
			await tmirz.zamqo(DisposeCoreAsync(), false);
			GC.SuppressFinalize(this);
		}

		private async yrpio DisposeCoreAsync()
		{
			// A second caller does not repeat the cleanup. It waits on lifetime.ovfas and returns.
			if (!lifetime.egkir())
			{
				await tmirz.zamqo(lifetime.ovfas, false);
				return;
			}

			try
			{
				try
				{
					await tmirz.zamqo(StopSessionAsync(null, StopMode.Dispose), false);

					// The resources are captured after the session has stopped. The codecs and
					// buffers are released only after the receive loop and the other pending tasks
					// have finished with them.
					skdfw sendCodecToDispose = sendCodec;
					skdfw receiveCodecToDispose = receiveCodec;
					icgws receiveBufferToDispose = receiveBuffer;
					icgws sendBufferToDispose = sendBuffer;
					fmnzt user = authenticationResult;
					List<yrpio> pending = null;

					timeoutTimer.Dispose();
					yrpio timeoutCheck = timeoutCheckTask;
					if (!timeoutCheck.IsCompleted)
						AddPendingTask(ref pending, timeoutCheck);

					szbug currentNegotiation = negotiation;
					if (currentNegotiation != null)
					{
						await tmirz.zamqo(currentNegotiation.jocad(), false);
						try
						{
							try
							{
								// Any result of the cancelled negotiation is ignored; only its
								// completion is awaited.
								await tmirz.zamqo(currentNegotiation.ndgiv, false);
							}
							catch
							{
							}
						}
						finally
						{
							toupa(LogLevel.Debug, "Waiting for Negotiation task completion. END");
						}
					}

					rhxfg authentication = pendingAuthentication;
					if (authentication != null)
						await tmirz.zamqo(authentication.jocad(), false);

					if (!jdnza.IsCompleted)
						AddPendingTask(ref pending, jdnza);
					if (!lifetime.hfegp.IsCompleted)
						AddPendingTask(ref pending, lifetime.hfegp);

					try
					{
						// Waits for the tasks still running, ignoring their outcome, before shared
						// resources are disposed.
						if (pending != null)
							await tmirz.zamqo(prepw.rxkgf(pending), false);
					}
					catch (OperationCanceledException)
					{
					}
					catch (Exception)
					{
					}

					if (sendCodecToDispose != null)
						sendCodecToDispose.sqktv();
					if (receiveCodecToDispose != null)
						receiveCodecToDispose.sqktv();
					if (receiveBufferToDispose != null)
						receiveBufferToDispose.Dispose();
					if (sendBufferToDispose != null)
						sendBufferToDispose.Dispose();

					receiveCancellation.Dispose();
					kungt.Dispose();
					sendLock.Dispose();

					if (user != null)
						await tmirz.zamqo(user.jocad(), false);

					delayedPackets.Dispose();
				}
				catch (Exception)
				{
				}
			}
			finally
			{
				// Always called, even when the cleanup fails, so callers waiting on lifetime.ovfas
				// are released.
				lifetime.szgmz();
			}
		}

		private static void AddPendingTask(ref List<yrpio> tasks, yrpio task)
		{
			// The list is created only when something must be waited for.
			if (tasks == null)
				tasks = new List<yrpio>(4);
			tasks.Add(task);
		}

		#endregion

		[Conditional("DEBUG")]
		protected void hcijw()
		{
			lifetime.vcibj<zlada>();
		}

		private static bool IsSensitiveLoggingEnabled(ILogWriter writer)
		{
			// Only a writer of type vedye with zonmi set allows sensitive payloads in the log.
			vedye sensitiveWriter = writer as vedye;
			return sensitiveWriter != null && sensitiveWriter.zonmi;
		}

		#region | SendDisconnectAndStopSession |

		/// <summary>
		/// Sends SSH_MSG_DISCONNECT (or a plain text message before the version exchange) to the peer.
		/// </summary>
		private async yrpio SendDisconnectAsync(string message, kdtsx reason)
		{
			ctyvy currentState = GetState();
			// Nothing is sent after close or once lifetime.umpnz is set.
			if (currentState == ctyvy.otlhw || lifetime.umpnz)
				return;

			try
			{
				try
				{
					// Before gomev has run, the message goes to the channel as raw ASCII through
					// jsspn, not as a packet.
					if (currentState == ctyvy.pjncr)
					{
						byte[] data = Encoding.ASCII.GetBytes(message);
						if (lifetime.yervc())
							await tmirz.ymuij(((pqpgf)channel).jsspn(new ArraySegment<byte>(data, 0, data.Length)), false);
					}
					else if (currentState == ctyvy.gpwzx || currentState == ctyvy.vscvc || currentState == ctyvy.uxiiw)
					{
						gkdkl packet = new gkdkl(reason, message);
						if (lifetime.yervc())
							await tmirz.zamqo(dftat(packet), false);
					}
				}
				catch (ObjectDisposedException)
				{
					toupa(LogLevel.Debug, "Disconnect message not sent, session already closed.");
				}
				catch (SocketException ex)
				{
					// Only the socket code this class words as "aborted" is treated as already
					// closed. Other socket errors are rethrown with the same code.
					int errorCode = yehee.lrigb(ex);
					if (errorCode != 10053)
						throw new SocketException(errorCode);
					toupa(LogLevel.Debug, "Disconnect message not sent, session already closed.");
				}
				catch (SshException)
				{
					throw;
				}
				catch (Exception ex)
				{
					rkroo(LogLevel.Error, "Unexpected exception in SendDisconnectAsync: {0}", ex);
					throw;
				}
			}
			finally
			{
				// Runs even if sending failed.
				lifetime.kpvrx(null);
			}
		}

		/// <summary>
		/// Sends SSH_MSG_DISCONNECT packet to the peer and stops the session.
		/// </summary>
		private async yrpio SendDisconnectAndStopAsync(string message, kdtsx reason)
		{
			try
			{
				await tmirz.zamqo(SendDisconnectAsync(message, reason), false);
			}
			catch (Exception ex)
			{
				rkroo(LogLevel.Debug, "Unexpected exception in SendDisconnectAndStopSessionCoreAsync-SendDisconnectAsync: {0}", ex);
			}

			// Send errors are only logged. The stop uses Disconnected mode, so GetStopError
			// records no error for it.
			await tmirz.zamqo(StopSessionAsync(new SshException(true, reason, message).ixuzf(), StopMode.Disconnected), false);
		}

		/// <summary>
		/// Stops the current session without sending the disconnect message, stops tasks
		/// and closes the connection.
		/// </summary>
		private async yrpio StopSessionAsync(Exception error, StopMode mode)
		{
			// Only the first call does the work. Calls from failed send or receive paths return at
			// once. Other callers wait on lifetime.rzrpo until the first stop has finished.
			if (!lifetime.cdyvi())
			{
				if (mode == StopMode.ReceiveFailed || mode == StopMode.SendFailed)
					return;

				await tmirz.zamqo(lifetime.rzrpo, false);
				return;
			}

			cxkll stoppedChannel = null;
			Exception stopError = null;
			try
			{
				try
				{
					szbug currentNegotiation;
					fmnzt user;
					lock (syncRoot)
					{
						currentNegotiation = negotiation;
						user = authenticationResult;
						stoppedChannel = channel;
					}

					if (currentNegotiation != null)
						currentNegotiation.gijxl();

					lifetime.gbing();
					receiveCancellation.owjsk();
					// The receive loop is awaited unless the stop comes from the loop itself,
					// which would otherwise wait on its own completion.
					if (!ReferenceEquals(receiveLoopTask, NotStartedTask) && mode != StopMode.ReceiveFailed)
					{
						try
						{
							await tmirz.zamqo(receiveLoopTask, false);
						}
						catch (Exception)
						{
						}
					}

					if (user != null)
						await tmirz.zamqo(user.gmksi(), false);

					timeoutCancellation.owjsk();
					kungt.owjsk();
					lifetime.kpvrx(error);
					await tmirz.zamqo(delayedSendTask, false);

					// Taking sendLock through cbxxy makes sure no packet is half-written when
					// lifetime.iamqm runs and the channel is disposed.
					using (await tmirz.ymuij(sendLock.cbxxy(), false))
					{
						lifetime.iamqm();
					}

					await tmirz.zamqo(((acjei)stoppedChannel).jocad(), false);
					stoppedChannel = null;
				}
				catch (Exception ex)
				{
					rkroo(LogLevel.Error, "Exception in StopSessionCoreAsync: {0}", ex);
					stopError = ex;
				}
			}
			finally
			{
				lifetime.rimvu();
				// The recorded stop error is set before the state becomes otlhw and lifetime.xyado
				// is called.
				lifetime.fjlwv = GetStopError(error, mode);
				lock (syncRoot)
				{
					sessionState = pybfj.nufkp;
					state = ctyvy.otlhw;
				}

				lifetime.xyado();
			}

			// Disposes the channel only if an exception happened before the channel was disposed
			// above.
			if (stopError != null && stoppedChannel != null)
				await tmirz.zamqo(((acjei)stoppedChannel).jocad(), false);
		}

		private ujybb<Exception> GetStopError(Exception error, StopMode mode)
		{
			// A deliberate disconnect leaves no stop error (cjjzn). So do receive failures caused
			// by the listed socket codes and SshExceptions flagged tfwgo. Anything else is stored
			// as it is.
			if (mode == StopMode.Disconnected)
				return ujybb<Exception>.cjjzn;

			if (mode == StopMode.ReceiveFailed)
			{
				SocketException socketError = error as SocketException;
				if (socketError != null)
				{
					string message;
					switch (yehee.lrigb(socketError))
					{
						case 10060:
							message = "Connection timed out.";
							break;
						case 10058:
							message = "Connection already closed.";
							break;
						case 995:
						case 10053:
							message = "Connection aborted.";
							break;
						case 10054:
							message = "Connection was forcibly closed by the " + peerName + ".";
							break;
						case 10004:
							message = "Connection terminated.";
							break;
						default:
							message = null;
							break;
					}

					if (message != null)
					{
						toupa(LogLevel.Info, "Stopped receiving packets. " + message);
						return ujybb<Exception>.cjjzn;
					}
				}

				SshException sshError = error as SshException;
				if (sshError != null && sshError.tfwgo)
				{
					toupa(LogLevel.Info, "Stopped receiving packets.");
					return ujybb<Exception>.cjjzn;
				}
			}

			return (ujybb<Exception>)error;
		}

		/// <summary>Raises the closed event.</summary>
		protected virtual void iqbfx(Exception error)
		{
			// Handler exceptions are logged, not propagated.
			try
			{
				EventHandler<htlfy<Exception>> handler = closedHandlers;
				if (handler != null)
					handler(this, new htlfy<Exception>(error));
			}
			catch (Exception ex)
			{
				rkroo(LogLevel.Error, "Error while raising 'Closed' event: {0}", ex);
			}
		}

		#endregion

		#region | Delayed Send |

		private async yrpio DelayedSendLoopAsync(zrbod cancellation)
		{
			toupa(LogLevel.Debug, "Starting delayed send packets loop.");
			try
			{
				// prepw.wllkv is awaited before the first item is taken.
				await prepw.wllkv();
				while (!cancellation.iivrj)
				{
					DelayedPacket item = (await delayedPackets.troqr(cancellation)).Item;
					toupa(LogLevel.Debug, "Processing delayed send packet.");
					// Each packet waits for the negotiation it was queued under, then goes through
					// dftat, which can queue it again if a new exchange has started.
					await tmirz.zamqo(item.Negotiation.ndgiv, false);
					await tmirz.zamqo(dftat(item.Packet), false);
				}
			}
			catch (OperationCanceledException)
			{
				// On cancellation or error, rtajk drains the queue and the remaining packets are
				// dropped; only their count is logged.
				DelayedPacket[] abandoned = delayedPackets.rtajk();
				rkroo(LogLevel.Debug, "Delayed send packets loop canceled. Exiting. Abandoned items in queue: {0}", abandoned.Length);
			}
			catch (Exception ex)
			{
				DelayedPacket[] abandoned = delayedPackets.rtajk();
				toupa(LogLevel.Error, kgqsw.ivxxz("Error in delayed send packets loop: {0}. Exiting. Abandoned items in queue: {1}", ex, abandoned.Length));
			}
		}

		#endregion

		#region | Nested Types |

		/// <summary>
		/// Pairs a window-adjust copy with the negotiation it must wait for.
		/// </summary>
		private struct DelayedPacket
		{
			[hsoee]
			public lztkb Packet;

			[hsoee]
			public szbug Negotiation;

			public DelayedPacket(lztkb packet, szbug negotiation)
			{
				Packet = packet;
				Negotiation = negotiation;
			}
		}

		/// <summary>
		/// Passes one read's result from ReceiveLoopAsync to OnDataReceived: the new bytes, the
		/// whole buffer up to the new end, and any read error. It is reused for every read.
		/// </summary>
		private class ReceiveState
		{
			private const int NoLength = -1;

			[hsoee]
			private pwext<byte> received;

			[hsoee]
			private pwext<byte> buffer;

			public ReceiveState()
			{
				buffer = pwext<byte>.bvtdh;
				received = pwext<byte>.bvtdh;
				RequiredLength = NoLength;
			}

			public int RequiredLength { get; private set; }

			public Exception Error { get; private set; }

			public pwext<byte> Received
			{
				get { return received; }
			}

			public pwext<byte> Buffer
			{
				get { return buffer; }
			}

			public bool HasError()
			{
				return Error != null;
			}

			public void Set(pwext<byte> receivedData, pwext<byte> bufferData, int requiredLength, Exception error = null)
			{
				buffer = bufferData;
				received = receivedData;
				Error = error;
			}
		}

		/// <summary>
		/// States in order: pjncr (constructed), iqqfq (waiting for the peer identification), gpwzx
		/// (identification exchanged, first key exchange unfinished), vscvc (secure), uxiiw
		/// (disconnect sent or received), otlhw (closed).
		/// </summary>
		internal enum ctyvy
		{
			pjncr = 0,
			iqqfq = 1,
			gpwzx = 2,
			vscvc = 3,
			uxiiw = 4,
			otlhw = 5,
		}

		/// <summary>
		/// Dispatch results: pqtwa continues with the next packet, sccms means the peer
		/// disconnected, anrrd means an unexpected packet was received.
		/// </summary>
		internal enum ogauc
		{
			wwbdf = 0,
			pqtwa = 1,
			sccms = 2,
			anrrd = 3,
		}

		/// <summary>
		/// SendFailed and ReceiveFailed come from the I/O paths and never wait for a stop already
		/// in progress. Disconnected records no stop error.
		/// </summary>
		private enum StopMode
		{
			Default = 0,
			SendFailed = 1,
			ReceiveFailed = 2,
			Dispose = 3,
			Disconnected = 4,
		}

		#endregion
	}
}
