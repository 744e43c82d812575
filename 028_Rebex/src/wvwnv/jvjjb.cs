/*
 * Runs one SSH transport session over an already connected socket: it exchanges version lines,
 * drives algorithm negotiation and key exchange, passes authentication messages to an
 * authentication object and later messages to a service object, and closes the connection on
 * errors or timeouts. After gvgyo, receiving is a chain of asynchronous reads: ReceiveMore asks
 * for enough bytes, OnReceived appends them, ProcessReceived decodes one packet through the
 * receive codec, ProcessPacket routes it by message number, and ReceiveMore is called again.
 * Sending goes through kbylr, which encodes with the send codec under syncRoot. The same lock
 * guards the state changes made by hlreo, OnKeyExchangeFinished, OnAuthenticated and Close, while
 * a 20-second timer enforces timeouts and triggers renegotiation and keep-alives.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Rebex;
using Rebex.Net;
using Rebex.Net.Protocols.Ssh;
using Rebex.Security.Cryptography;

namespace wvwnv
{
	/// <summary>
	/// Derived classes supply the role-specific parts through the abstract members; the constructor
	/// accepts only the ndmvv values wmprx and atjdf as the role.
	/// </summary>
	internal abstract class jvjjb : wcxjn, IDisposable
	{
		/// <summary>
		/// Period of the housekeeping timer in milliseconds, so every limit below is checked only
		/// every 20 seconds and can fire up to one period late; for example a 30-second keep-alive
		/// interval is first met at the 40-second tick.
		/// </summary>
		private const int TimerPeriod = 20000;

		/// <summary>
		/// Seconds without any send or receive that are allowed while the state is still Starting,
		/// that is before the remote version line has been parsed.
		/// </summary>
		private const int InitializationTimeout = 30;

		/// <summary>
		/// Seconds without activity that are allowed while a key exchange object exists, which
		/// covers the first exchange and every renegotiation.
		/// </summary>
		private const int KeyExchangeTimeout = 120;

		/// <summary>
		/// Guards state, keyExchange, authentication, the send buffers and the disposed flag;
		/// Monitor is re-entrant, so hlreo can call kbylr while it already holds this lock.
		/// </summary>
		private readonly object syncRoot = new object();

		private readonly sfvhi connection;

		private readonly Type logSourceType;

		private readonly int logObjectId;

		private readonly ndmvv role;

		private readonly Timer timer;

		private readonly int sessionId;

		private SshCipher cipher;

		private readonly int startTick;

		private readonly DateTime startTime;

		private readonly EndPoint localEndPoint;

		private readonly EndPoint remoteEndPoint;

		private Thread processingThread;

		/// <summary>
		/// Total length of the packet being assembled, as decoded from its header; zero means the
		/// next header has not been decoded yet, which tells ProcessReceived whether to decode a
		/// header first.
		/// </summary>
		private int packetLength;

		/// <summary>
		/// Holds received bytes between the read position upskv and the end marker cawme;
		/// ReceiveMore compacts it and OnReceived moves the end forward.
		/// </summary>
		private readonly eqbcw receiveBuffer = new eqbcw();

		/// <summary>
		/// Both codecs start as rhvki instances and are replaced through pvnxn and baswr; oetni of
		/// the receive codec is the byte count read before any packet length is known.
		/// </summary>
		private ifeit receiveCodec = new rhvki();

		private readonly gairv ignorePacket = new gairv((byte[])null);

		private readonly eqbcw sendBuffer = new eqbcw();

		/// <summary>
		/// Output array reused across sends; it is only replaced, with packet length plus 8192
		/// bytes, when a packet would not fit with that headroom.
		/// </summary>
		private byte[] sendData = new byte[0];

		private ifeit sendCodec = new rhvki();

		private SessionState state;

		private meztm status = meztm.edjnf;

		private string remoteSoftware;

		private readonly string localVersion;

		/// <summary>
		/// Upper bound for a decoded incoming packet length and for a version line still missing
		/// its LF; 131072 unless changed through uiqlq.
		/// </summary>
		private int maxPacketLength = 131072;

		/// <summary>
		/// Set for one remote software prefix; it makes kbylr hold back packets from
		/// SSH_MSG_USERAUTH_REQUEST upward while a key exchange is running.
		/// </summary>
		private bool pauseDuringRenegotiation;

		/// <summary>
		/// Set for a list of remote software prefixes; while it is true OnTimer never starts a
		/// renegotiation.
		/// </summary>
		private bool renegotiationUnsupported;

		/// <summary>
		/// Raw version lines without CR or LF; NegotiateCipher passes both to the key exchange
		/// object.
		/// </summary>
		private byte[] remoteVersionBytes;

		private byte[] localVersionBytes;

		/// <summary>
		/// Set from the first completed key exchange only; later renegotiations leave it unchanged.
		/// </summary>
		private byte[] exchangeHash;

		/// <summary>
		/// KEXINIT packets of the current exchange; a non-null remoteKexInit means the peer's
		/// KEXINIT was already received, and both are cleared when NEWKEYS completes the exchange.
		/// </summary>
		private iisnr localKexInit;

		private iisnr remoteKexInit;

		/// <summary>
		/// Set by hlreo and cleared by OnKeyExchangeFinished; while it is non-null hlreo does
		/// nothing, authentication packets are rejected and OnTimer applies the key exchange
		/// timeout.
		/// </summary>
		private ianjb keyExchange;

		/// <summary>
		/// Created on a service request for role wmprx, or after a key exchange for role atjdf, and
		/// cleared by OnAuthenticated.
		/// </summary>
		private mmwpn authentication;

		/// <summary>
		/// Taken from the authentication object on success; until it exists OnTimer applies the
		/// authentication timeout and service-range packets are rejected or answered as
		/// unimplemented.
		/// </summary>
		private stcxj service;

		private bool disposed;

		private Rebex.ILogWriter logWriter;

		/// <summary>
		/// Tick values from Environment.TickCount; subtracting them in unchecked int arithmetic
		/// still gives the right elapsed milliseconds across the counter's wrap-around, for spans
		/// under about 24 days.
		/// </summary>
		private int keyExchangeTick;

		private int lastActivityTick;

		/// <summary>
		/// Moves only when channel data or extended data is received, while lastActivityTick moves
		/// on every packet sent or received.
		/// </summary>
		private int lastDataTick;

		/// <summary>
		/// Takes the value of mvtwl when the peer's first KEXINIT passes blugg, and is handed to
		/// ezmgh for every later exchange.
		/// </summary>
		private bool strictKex;

		/// <summary>
		/// True from that first qualifying KEXINIT until NEWKEYS; meanwhile IGNORE, DEBUG,
		/// UNIMPLEMENTED, service messages and unknown packets end the session.
		/// </summary>
		private bool strictKexPending;

		/// <summary>
		/// Records whether any packet other than KEXINIT arrived before the first KEXINIT, which
		/// the strict check needs.
		/// </summary>
		private bool nonKexPacketReceived;

		private bool kexInitReceived;

		/// <summary>
		/// When true, OnTimer measures idle time from the last received channel data instead of
		/// from any activity.
		/// </summary>
		private bool idleCountsDataOnly;

		/// <summary>
		/// This and the next three limits are in seconds; values below 10 switch off the matching
		/// check in OnTimer.
		/// </summary>
		private int idleTimeout;

		private int keepAliveInterval;

		private int authenticationTimeout;

		private int renegotiationInterval;

		/// <summary>
		/// Renegotiation threshold in bytes; zero or less disables it. bytesSinceKeyExchange adds
		/// unencoded lengths of sent packets and raw byte counts read while Secured.
		/// </summary>
		private long renegotiationBytes;

		/// <summary>
		/// When true, SendVersion starts the key exchange right after sending the version line
		/// instead of waiting for the peer's version.
		/// </summary>
		private bool earlyKeyExchange;

		private long bytesSinceKeyExchange;

		private object userState;

		private bool option;

		/// <summary>
		/// Copied into strictKex when the peer's first KEXINIT passes blugg.
		/// </summary>
		internal abstract bool mvtwl { get; }

		/// <summary>
		/// Builds the key exchange object for a new negotiation; with earlyKeyExchange hlreo calls
		/// it before the remote version is parsed, so remoteSoftware is still null then.
		/// </summary>
		internal abstract ianjb ezmgh(string remoteSoftware, bool strictKex);

		internal abstract dubqh jrbcb(string name, string value);

		/// <summary>
		/// Creates the authentication object; called on a service request or, for role atjdf, after
		/// a key exchange while no service exists.
		/// </summary>
		internal abstract mmwpn ypenn();

		/// <summary>
		/// Raised after each key exchange that finishes while no service exists; its log text calls
		/// it the 'Initialized' event.
		/// </summary>
		public event EventHandler wuzfd;

		/// <summary>
		/// Raised after authentication succeeds and the new service has been given this session
		/// through hvmsn.
		/// </summary>
		public event EventHandler cswnf;

		/// <summary>
		/// Raised by Close with the exception that caused the close, or null for a normal close.
		/// </summary>
		public event EventHandler<ghtne<Exception>> tkbho;

		/// <summary>
		/// Gives message types readable names for logs; unknown types become SSH_MSG_PACKET
		/// followed by their number, so 200 gives SSH_MSG_PACKET200.
		/// </summary>
		private static string GetPacketName(ggrgr messageType)
		{
			switch (messageType)
			{
			case ggrgr.plrqa:
				return "SSH_MSG_DISCONNECT";
			case ggrgr.ultdh:
				return "SSH_MSG_IGNORE";
			case ggrgr.dkyii:
				return "SSH_MSG_UNIMPLEMENTED";
			case ggrgr.ewpur:
				return "SSH_MSG_DEBUG";
			case ggrgr.qebqg:
				return "SSH_MSG_SERVICE_REQUEST";
			case ggrgr.ebgtc:
				return "SSH_MSG_SERVICE_ACCEPT";
			case ggrgr.cpird:
				return "SSH_MSG_KEXINIT";
			case ggrgr.bmvap:
				return "SSH_MSG_NEWKEYS";
			case ggrgr.uvqpw:
				return "SSH_MSG_KEXDH_INIT";
			case ggrgr.rdbrw:
				return "SSH_MSG_KEXDH_REPLY";
			case ggrgr.hivpg:
				return "SSH_MSG_USERAUTH_REQUEST";
			case ggrgr.zaxhs:
				return "SSH_MSG_USERAUTH_FAILURE";
			case ggrgr.zkdcd:
				return "SSH_MSG_USERAUTH_SUCCESS";
			case ggrgr.vjecp:
				return "SSH_MSG_USERAUTH_BANNER";
			case ggrgr.pyoan:
				return "SSH_MSG_USERAUTH_INFO_RESPONSE";
			case ggrgr.zsqeg:
				return "SSH_MSG_GLOBAL_REQUEST";
			case ggrgr.wlpua:
				return "SSH_MSG_REQUEST_SUCCESS";
			case ggrgr.txuor:
				return "SSH_MSG_REQUEST_FAILURE";
			case ggrgr.vitma:
				return "SSH_MSG_CHANNEL_OPEN";
			case ggrgr.dubok:
				return "SSH_MSG_CHANNEL_OPEN_CONFIRMATION";
			case ggrgr.xfamb:
				return "SSH_MSG_CHANNEL_OPEN_FAILURE";
			case ggrgr.ghjge:
				return "SSH_MSG_CHANNEL_WINDOW_ADJUST";
			case ggrgr.fzryv:
				return "SSH_MSG_CHANNEL_DATA";
			case ggrgr.tczfi:
				return "SSH_MSG_CHANNEL_EXTENDED_DATA";
			case ggrgr.sgttk:
				return "SSH_MSG_CHANNEL_EOF";
			case ggrgr.qptyx:
				return "SSH_MSG_CHANNEL_CLOSE";
			case ggrgr.djodf:
				return "SSH_MSG_CHANNEL_REQUEST";
			case ggrgr.xulde:
				return "SSH_MSG_CHANNEL_SUCCESS";
			case ggrgr.hnxhk:
				return "SSH_MSG_CHANNEL_FAILURE";
			default:
				return "SSH_MSG_PACKET" + (int)messageType;
			}
		}

		internal sfvhi xlxhf
		{
			get
			{
				return this.connection;
			}
		}

		public int xtzex
		{
			get
			{
				return this.sessionId;
			}
		}

		public SshCipher cbsld
		{
			get
			{
				// Before any KEXINIT has been processed no cipher has been negotiated, so the
				// skzvf value is reported instead of null.
				if (this.cipher != null)
				{
					return this.cipher;
				}
				return SshCipher.skzvf;
			}
		}

		public object rygkf
		{
			get
			{
				return this.userState;
			}
			set
			{
				this.userState = value;
			}
		}

		public string qislx
		{
			get
			{
				return this.remoteSoftware;
			}
		}

		public byte[] dpkfx
		{
			get
			{
				return this.exchangeHash;
			}
		}

		EndPoint wcxjn.agdaq
		{
			get
			{
				return this.localEndPoint;
			}
		}

		EndPoint wcxjn.dlxnn
		{
			get
			{
				return this.remoteEndPoint;
			}
		}

		weosl[] wcxjn.hcezd()
		{
			// With no service yet, callers get an empty array rather than null.
			if (this.service == null)
			{
				return new weosl[0];
			}
			return this.service.nlwwf();
		}

		object wcxjn.gcnbf
		{
			get
			{
				// Only services of type jxnsu expose state; any other service, or none, yields
				// null.
				jxnsu serviceWithState = this.service as jxnsu;
				if (serviceWithState == null)
				{
					return null;
				}
				return serviceWithState.oilvf();
			}
		}

		meztm wcxjn.lddde
		{
			get
			{
				return this.status;
			}
		}

		DateTime wcxjn.htico
		{
			get
			{
				return this.startTime;
			}
		}

		DateTime wcxjn.isbum
		{
			get
			{
				// Converts the tick difference into wall-clock time: a start at tick 1000 and last
				// activity at tick 61000 gives startTime plus 60 seconds.
				return this.startTime.AddMilliseconds((double)(this.lastActivityTick - this.startTick));
			}
		}

		public Rebex.ILogWriter lghcq
		{
			get
			{
				return this.logWriter;
			}
			set
			{
				this.logWriter = value;
			}
		}

		public int ymjoo
		{
			get
			{
				return this.idleTimeout;
			}
			set
			{
				this.idleTimeout = value;
			}
		}

		public bool typtg
		{
			get
			{
				return this.idleCountsDataOnly;
			}
			set
			{
				this.idleCountsDataOnly = value;
			}
		}

		public int jggya
		{
			get
			{
				return this.keepAliveInterval;
			}
			set
			{
				this.keepAliveInterval = value;
			}
		}

		public int rutwh
		{
			get
			{
				return this.authenticationTimeout;
			}
			set
			{
				this.authenticationTimeout = value;
			}
		}

		public int vnpqk
		{
			get
			{
				return this.renegotiationInterval;
			}
			set
			{
				this.renegotiationInterval = value;
			}
		}

		public long ealrj
		{
			get
			{
				return this.renegotiationBytes;
			}
			set
			{
				this.renegotiationBytes = value;
			}
		}

		public bool ivdye
		{
			get
			{
				return this.earlyKeyExchange;
			}
			set
			{
				this.earlyKeyExchange = value;
			}
		}

		public int uiqlq
		{
			get
			{
				return this.maxPacketLength;
			}
			set
			{
				this.maxPacketLength = value;
			}
		}

		public bool uflwd
		{
			get
			{
				return this.option;
			}
			set
			{
				this.option = value;
			}
		}

		/// <summary>
		/// The level check comes first, so nothing is formatted when the writer would discard the
		/// entry; each entry is prefixed with the session id.
		/// </summary>
		public void pjuco(Rebex.LogLevel level, string message)
		{
			if (this.logWriter == null)
			{
				return;
			}
			if (level < this.logWriter.Level)
			{
				return;
			}
			this.logWriter.Write(level, this.logSourceType, this.logObjectId, "SSH", qpukl.dhayh("Session {0}: {1}", this.sessionId, message));
		}

		/// <summary>
		/// Checks the level before formatting the arguments, then hands the text to pjuco, which
		/// checks again.
		/// </summary>
		public void tganx(Rebex.LogLevel level, string format, params object[] args)
		{
			if (this.logWriter == null)
			{
				return;
			}
			if (level < this.logWriter.Level)
			{
				return;
			}
			this.pjuco(level, qpukl.ipdrj(format, args));
		}

		/// <summary>
		/// All four tick fields start at the same value, so every timeout counts from construction
		/// until the first activity.
		/// </summary>
		internal jvjjb(Socket socket, Type logSourceType, int logObjectId, int sessionId, ndmvv kind, SshParameters parameters)
		{
			if (socket == null)
			{
				throw new ArgumentNullException("socket");
			}
			if (kind != ndmvv.wmprx && kind != ndmvv.atjdf)
			{
				throw new ArgumentOutOfRangeException("kind");
			}
			this.startTime = DateTime.UtcNow;
			this.startTick = (this.lastActivityTick = (this.lastDataTick = (this.keyExchangeTick = Environment.TickCount)));
			this.connection = new sfvhi(socket);
			this.logSourceType = logSourceType;
			this.logObjectId = logObjectId;
			this.role = kind;
			this.localVersion = parameters.dtuzu();
			this.localEndPoint = this.connection.ayvfm;
			this.remoteEndPoint = this.connection.ufttp;
			this.sessionId = sessionId;
			// Created stopped with a due time of -1; gvgyo starts it once the version line has
			// been sent.
			this.timer = new Timer(new TimerCallback(this.OnTimer), null, -1, TimerPeriod);
		}

		/// <summary>
		/// kbylr reads this field under syncRoot on every send, so a swap here affects the next
		/// packet written.
		/// </summary>
		internal void baswr(ifeit codec)
		{
			this.sendCodec = codec;
		}

		internal ifeit kqmrq
		{
			get
			{
				return this.sendCodec;
			}
		}

		/// <summary>
		/// ProcessReceived reads this field without taking syncRoot, both for the header size and
		/// for decoding.
		/// </summary>
		internal void pvnxn(ifeit codec)
		{
			this.receiveCodec = codec;
		}

		internal ifeit qksam
		{
			get
			{
				return this.receiveCodec;
			}
		}

		/// <summary>
		/// Encodes and writes one packet under syncRoot. Before Secured only packets below
		/// SSH_MSG_USERAUTH_REQUEST are allowed, while Disconnecting only DISCONNECT, and after
		/// Closed nothing, with the drop logged as ignored. afterSend runs while the lock is still
		/// held, so no other packet can be written between this send and that callback.
		/// </summary>
		internal void kbylr(vhsas packet, Action afterSend = null)
		{
			bool ignored = false;
			// Starts as DISCONNECT so the catch and finally blocks have a value even if reading
			// packet.jedvh throws.
			ggrgr messageType = ggrgr.plrqa;
			try
			{
				ILogWriter writer = this.logWriter;
				messageType = packet.jedvh;
				byte[] data = null;
				int length = 0;
				int attempt = 0;
				// Each pass takes the lock again; continue leaves through the finally block, so
				// the lock is released before the 100 ms sleep. Attempts 1 to 300 each sleep, so a
				// held-back packet waits about 30 seconds before attempt 301 throws.
				while (true)
				{
					if (attempt > 0)
					{
						if (attempt == 1)
						{
							this.pjuco(Rebex.LogLevel.vnlkr, "Pausing data transmission due to renegotiation.");
						}
						else if (attempt > 300)
						{
							throw new SshException(false, vwajm.ryudd, "Renegotiation took too long.");
						}
						Thread.Sleep(100);
					}
					bool lockTaken = false;
					try
					{
						Monitor.Enter(this.syncRoot, ref lockTaken);
						switch (this.state)
						{
						case SessionState.Secured:
							// Packets below SSH_MSG_USERAUTH_REQUEST still pass during
							// renegotiation, including the key exchange's own packets.
							if (this.pauseDuringRenegotiation && this.keyExchange != null && messageType >= ggrgr.hivpg)
							{
								attempt++;
								continue;
							}
							break;
						case SessionState.Starting:
						case SessionState.Unsecured:
							if (messageType >= ggrgr.hivpg)
							{
								throw new SshException(false, vwajm.ryudd, "Cannot send high-level protocol packet over unsecure channel.");
							}
							break;
						case SessionState.Disconnecting:
							if (messageType != ggrgr.plrqa)
							{
								ignored = true;
								return;
							}
							break;
						case SessionState.Closed:
							ignored = true;
							return;
						default:
							throw new SshException(false, vwajm.ryudd, "Cannot send packet over channel in invalid state.");
						}
						int tickCount = Environment.TickCount;
						this.sendBuffer.elwlm();
						((uvaim)packet).cpgyt(this.sendBuffer);
						length = this.sendBuffer.cawme;
						// A serialized packet of 35000 bytes or more is refused before any buffer
						// grows.
						if (length >= 35000)
						{
							throw new SshException(false, vwajm.ryudd, "Outgoing packet is too long.");
						}
						if (this.sendData.Length < length + 8192)
						{
							this.sendData = new byte[length + 8192];
						}
						// The raw copy for hex logging is made only at levels more verbose than
						// jahap, and before the codec transforms the data.
						if (writer != null && writer.Level < Rebex.LogLevel.jahap)
						{
							data = this.sendBuffer.suabl();
						}
						// The codec writes into sendData and returns the number of bytes to put on
						// the wire, which can differ from length.
						int encodedLength = this.sendCodec.onomg(this.sendBuffer.ctxbi(), length, this.sendData);
						this.connection.wugyz(this.sendData, 0, encodedLength);
						// The unencoded length counts toward the renegotiation limit, and the send
						// counts as activity for the idle and keep-alive checks.
						this.bytesSinceKeyExchange += (long)length;
						this.lastActivityTick = tickCount;
						// After DISCONNECT the send half of the socket is shut down so nothing
						// more is written.
						if (messageType == ggrgr.plrqa)
						{
							this.connection.ckvgg(SocketShutdown.Send);
						}
						if (afterSend != null)
						{
							afterSend();
						}
					}
					finally
					{
						if (lockTaken)
						{
							Monitor.Exit(this.syncRoot);
						}
					}
					break;
				}
				// Logging happens after the lock is released, so log writers do not hold up other
				// senders.
				if (writer != null && writer.Level <= Rebex.LogLevel.jahap)
				{
					this.tganx(Rebex.LogLevel.jahap, "Sent packet {0} ({1} bytes).", new object[]
					{
						jvjjb.GetPacketName(messageType),
						length
					});
					if (data != null)
					{
						writer.Write(Rebex.LogLevel.qsrmv, this.logSourceType, this.logObjectId, "SSH", "Sent packet data:", data, 0, data.Length);
					}
				}
			}
			catch (SshException ex)
			{
				// Errors raised on the packet-processing thread are not logged here, because
				// ProcessPacket rethrows them and HandleError logs them.
				if (this.processingThread != Thread.CurrentThread)
				{
					this.tganx(Rebex.LogLevel.forwg, "Error while sending packet: {0}", new object[]
					{
						ex
					});
				}
				throw new SshException(ex);
			}
			catch (SocketException ex2)
			{
				// On the processing thread the socket exception propagates unchanged.
				if (this.processingThread == Thread.CurrentThread)
				{
					throw;
				}
				int errorCode = jckcw.hapte(ex2);
				// Codes 10053 and 10058, which OnReceived reports as aborted and already closed
				// connections, are logged at ewnct with only their message.
				if (errorCode == 10053 || errorCode == 10058)
				{
					this.pjuco(Rebex.LogLevel.ewnct, ex2.Message);
				}
				else
				{
					this.tganx(Rebex.LogLevel.forwg, "Error while sending packet data: {0}", new object[]
					{
						ex2
					});
				}
				// A packet whose mawhc is false has a failed send swallowed after logging;
				// otherwise the caller gets an SshException.
				if (!packet.mawhc)
				{
					return;
				}
				throw new SshException(false, vwajm.fvfzn, "Error while sending packet data.");
			}
			catch (Exception ex3)
			{
				if (this.processingThread != Thread.CurrentThread)
				{
					// The same rule applies when the connection is already disposed: a packet with
					// mawhc false is dropped silently.
					if (!packet.mawhc && ex3 is ObjectDisposedException)
					{
						return;
					}
					this.tganx(Rebex.LogLevel.forwg, "Error while sending packet: {0}", new object[]
					{
						ex3
					});
				}
				throw new SshException(false, vwajm.ryudd, "Error while sending packet.", ex3);
			}
			finally
			{
				// Runs on the early returns from the Disconnecting and Closed cases.
				if (ignored)
				{
					this.tganx(Rebex.LogLevel.vnlkr, "Ignoring outgoing packet {0}.", new object[]
					{
						jvjjb.GetPacketName(messageType)
					});
				}
			}
		}

		/// <summary>
		/// The version line goes out with CR LF appended, but its bytes are stored without them for
		/// NegotiateCipher. With earlyKeyExchange our KEXINIT follows at once, before the peer's
		/// version has been read.
		/// </summary>
		private void SendVersion()
		{
			string version = this.localVersion;
			this.tganx(Rebex.LogLevel.vnlkr, "Local SSH version: {0}", new object[]
			{
				version
			});
			this.localVersionBytes = Encoding.UTF8.GetBytes(version);
			byte[] array = Encoding.UTF8.GetBytes(version + "\r\n");
			this.connection.wugyz(array, 0, array.Length);
			if (this.earlyKeyExchange)
			{
				this.hlreo();
			}
		}

		/// <summary>
		/// Makes sure at least required unread bytes exist from start. If they already do,
		/// ProcessQueued is scheduled through vvyqv.pamqs instead of reading. Otherwise the buffer
		/// is reset when it is fully consumed, or shifted to the front once more than 36000
		/// consumed bytes sit at its start. An asynchronous read then fills the array from end. The
		/// callback captures start, end and required so OnReceived can continue the same request.
		/// </summary>
		private void ReceiveMore(int required)
		{
			int end = this.receiveBuffer.cawme;
			int start = this.receiveBuffer.upskv;
			if (end - start >= required)
			{
				vvyqv.pamqs(new WaitCallback(this.ProcessQueued));
				return;
			}
			if (start > 0)
			{
				if (end == start)
				{
					this.receiveBuffer.elwlm();
					end = (start = 0);
				}
				else if (start > 36000)
				{
					this.receiveBuffer.ohlir(start);
					end = this.receiveBuffer.cawme;
					start = 0;
				}
			}
			// The requested size counts from start because required is measured from the read
			// position, not from the beginning of the array.
			this.receiveBuffer.octan(start + required);
			byte[] array = this.receiveBuffer.ctxbi();
			// Reads into all free space after end, so the bytes of the next packet can arrive in
			// the same read and stay buffered.
			this.connection.qmlly(array, end, array.Length - end, (SocketException error, int bytesRead) => this.OnReceived(start, end, required, bytesRead, error));
		}

		/// <summary>
		/// Known socket error codes close the session with a log line; any other code is rethrown
		/// and reaches HandleError. A zero-byte read means the peer closed. Otherwise the new end
		/// is stored, and either another read is issued while fewer than required bytes are
		/// available, or the data is processed.
		/// </summary>
		private void OnReceived(int start, int end, int required, int bytesRead, SocketException error)
		{
			try
			{
				if (error != null)
				{
					string text;
					switch (jckcw.hapte(error))
					{
					case 995:
						text = "Connection aborted.";
						break;
					case 10004:
						text = "Connection terminated.";
						break;
					case 10053:
						text = "Connection aborted.";
						break;
					case 10054:
						text = "Connection reset by peer.";
						break;
					case 10058:
						text = "Connection already closed.";
						break;
					case 10060:
						text = "Connection timed out.";
						break;
					default:
						throw error;
					}
					this.pjuco(Rebex.LogLevel.ewnct, text);
					this.CloseOnError(null);
				}
				else if (bytesRead == 0)
				{
					this.pjuco(Rebex.LogLevel.ewnct, "Connection closed by the remote host.");
					this.CloseOnError(null);
				}
				else
				{
					// Only bytes read after a key exchange has secured the session count toward
					// renegotiationBytes, and they are raw read sizes, including encoding
					// overhead.
					if (this.state == SessionState.Secured)
					{
						this.bytesSinceKeyExchange += (long)bytesRead;
					}
					end += bytesRead;
					if (end - start < required)
					{
						this.receiveBuffer.cawme = end;
						this.ReceiveMore(required);
					}
					else
					{
						this.receiveBuffer.cawme = end;
						this.ProcessReceived();
					}
				}
			}
			catch (Exception ex)
			{
				this.HandleError(ex);
			}
		}

		private void ProcessQueued(object context)
		{
			try
			{
				this.ProcessReceived();
			}
			catch (Exception ex)
			{
				this.HandleError(ex);
			}
		}

		/// <summary>
		/// Logs the error at a level chosen by its kind, then closes; a failure while logging is
		/// ignored so that CloseOnError always runs.
		/// </summary>
		private void HandleError(Exception error)
		{
			try
			{
				SshException ex = error as SshException;
				if (ex == null)
				{
					this.tganx(Rebex.LogLevel.forwg, "Error while processing packet: {0}", new object[]
					{
						error
					});
				}
				else if (ex.IsSafe)
				{
					this.pjuco(Rebex.LogLevel.ewnct, error.Message);
				}
				else
				{
					this.tganx(Rebex.LogLevel.forwg, "{0} Error: {1}", new object[]
					{
						error.Message,
						error
					});
				}
			}
			catch
			{
			}
			this.CloseOnError(error);
		}

		/// <summary>
		/// Scans the buffer for the first LF. Lines that do not start with SSH-, or have three
		/// bytes or fewer before the LF, are dropped and reading continues; the first SSH- line
		/// becomes the remote version. Without any LF, more than uiqlq buffered bytes are rejected,
		/// otherwise one more byte is requested.
		/// </summary>
		private void ProcessVersion()
		{
			int i = 0;
			bool found = false;
			while (i < this.receiveBuffer.cawme)
			{
				if (this.receiveBuffer[i] == 10)
				{
					found = true;
					break;
				}
				i++;
			}
			if (!found)
			{
				if (this.receiveBuffer.cawme > this.uiqlq)
				{
					throw new SshException(true, vwajm.ttaih, "Invalid welcome message.");
				}
				this.ReceiveMore(this.receiveBuffer.cawme + 1);
				return;
			}
			string line = null;
			byte[] lineBytes = null;
			found = false;
			// i is the index of the LF, so at least four bytes must precede it, and a trailing CR
			// is kept out of the line. For "SSH-2.0-x\r\n" the LF is at 10, lineLength becomes 9,
			// and i + 1 - lineLength = 2 terminator bytes are skipped.
			if (i > 3)
			{
				int lineLength = i;
				if (this.receiveBuffer[lineLength - 1] == 13)
				{
					lineLength--;
				}
				lineBytes = this.receiveBuffer.pohdz(lineLength);
				line = EncodingTools.ykmux(Encoding.UTF8, lineBytes, 0, lineLength);
				if (line.StartsWith("SSH-"))
				{
					this.receiveBuffer.zslkf(i + 1 - lineLength);
					found = true;
				}
			}
			if (!found)
			{
				this.receiveBuffer.ohlir(i + 1);
				this.ReceiveMore(this.receiveBuffer.cawme + 1);
				return;
			}
			this.remoteVersionBytes = lineBytes;
			string version = line;
			this.tganx(Rebex.LogLevel.vnlkr, "Remote SSH version: {0}", new object[]
			{
				version
			});
			// The state becomes Unsecured before the version is checked, so a failed check makes
			// CloseOnError send the peer a DISCONNECT packet with the error text.
			this.state = SessionState.Unsecured;
			if (!version.StartsWith("SSH-1.99") && !version.StartsWith("SSH-2."))
			{
				throw new SshException(true, vwajm.gfyyr, "Unsupported protocol version.");
			}
			// The software part starts after the second dash: for "SSH-2.0-abc 1" IndexOf('-', 4)
			// is 7, softwareStart is 8 and remoteSoftware is "abc 1". A line with no further dash
			// gives -1 + 1 = 0 and is rejected.
			int softwareStart = version.IndexOf('-', 4) + 1;
			if (softwareStart < 4 || softwareStart >= version.Length)
			{
				throw new SshException(true, vwajm.ttaih, "Invalid welcome message.");
			}
			this.remoteSoftware = version.Substring(softwareStart);
			if (this.remoteSoftware.Length == 0)
			{
				throw new SshException(true, vwajm.ttaih, "Invalid welcome message.");
			}
			// Both checks compare only the start of the software string and ignore case.
			if (this.remoteSoftware.StartsWith("Renci.SshNet.SshClient.0.0.1", StringComparison.OrdinalIgnoreCase))
			{
				this.pjuco(Rebex.LogLevel.vnlkr, "Client is unable to receive data during renegotiation.");
				this.pauseDuringRenegotiation = true;
			}
			else if (this.remoteSoftware.StartsWith("OpenSSH_4.", StringComparison.OrdinalIgnoreCase) || this.remoteSoftware.StartsWith("OpenSSH_5.", StringComparison.OrdinalIgnoreCase) || this.remoteSoftware.StartsWith("Sun_SSH_1.", StringComparison.OrdinalIgnoreCase) || this.remoteSoftware.StartsWith("JSCH-0.1.", StringComparison.OrdinalIgnoreCase))
			{
				this.renegotiationUnsupported = true;
			}
			// Sends our KEXINIT unless earlyKeyExchange already did, since hlreo returns while an
			// exchange exists, then waits for the first packet header.
			this.hlreo();
			this.ReceiveMore(this.receiveCodec.oetni);
		}

		/// <summary>
		/// Can run only once: the None check runs under the lock, the rest outside it. The version
		/// line is sent before the timer starts and before the first one-byte read. On failure the
		/// session is marked closed and the connection and timer are released without raising
		/// tkbho; socket errors are rethrown as they are and others are wrapped.
		/// </summary>
		public void gvgyo()
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this.syncRoot, ref lockTaken);
				if (this.state != SessionState.None)
				{
					throw new InvalidOperationException("Session has already been started.");
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this.syncRoot);
				}
			}
			try
			{
				this.state = SessionState.Starting;
				this.SendVersion();
				this.timer.Change(TimerPeriod, TimerPeriod);
				this.ReceiveMore(1);
			}
			catch (Exception ex)
			{
				this.status = meztm.ejcab;
				this.state = SessionState.Closed;
				this.connection.zodqz();
				this.timer.Dispose();
				if (ex is SocketException)
				{
					throw;
				}
				throw new SshException(false, vwajm.ryudd, "Session initialization failure.", ex);
			}
		}

		/// <summary>
		/// Dispatches by state: Starting still expects the version line, Closed stops the read
		/// chain. Otherwise it decodes at most one packet and then requests the next header.
		/// </summary>
		private void ProcessReceived()
		{
			SessionState currentState = this.state;
			if (currentState == SessionState.Starting)
			{
				this.ProcessVersion();
				return;
			}
			if (currentState == SessionState.Closed)
			{
				this.pjuco(Rebex.LogLevel.ewnct, "Session closed.");
				return;
			}
			byte[] array = this.receiveBuffer.ctxbi();
			int offset = this.receiveBuffer.upskv;
			// The first oetni bytes go through wshev and llfxm to give the total packet length,
			// which must lie between oetni and uiqlq; with the default limit a claimed length of
			// 200000 closes the session.
			if (this.packetLength == 0)
			{
				int header = this.receiveCodec.wshev(array, offset, this.receiveCodec.oetni);
				this.packetLength = this.receiveCodec.llfxm(array, offset, header);
				if (this.packetLength > this.uiqlq)
				{
					throw new SshException(true, vwajm.ttaih, qpukl.jgopu("Packet is too long ({0} bytes).", this.packetLength));
				}
				if (this.packetLength < this.receiveCodec.oetni)
				{
					throw new SshException(true, vwajm.ttaih, qpukl.jgopu("Packet is too short ({0} bytes).", this.packetLength));
				}
			}
			// For an incomplete packet packetLength stays set, so the header is not decoded again
			// when more data arrives.
			if (this.packetLength > this.receiveBuffer.cawme - this.receiveBuffer.upskv)
			{
				this.ReceiveMore(this.packetLength);
				return;
			}
			byte[] packet;
			// ggfcz is read right after decoding, so it holds this packet's sequence number for
			// replies such as the unimplemented response.
			int length = this.receiveCodec.jbkwh(new ArraySegment<byte>(array, offset, this.packetLength), out packet);
			int sequenceNumber = this.receiveCodec.ggfcz;
			this.receiveBuffer.zslkf(this.packetLength);
			bool keepOpen = this.ProcessPacket(packet, length, sequenceNumber);
			// Reset after processing so that the next call decodes a fresh header.
			this.packetLength = 0;
			if (!keepOpen)
			{
				this.pjuco(Rebex.LogLevel.ewnct, "Connection close requested.");
				this.CloseOnError(null);
				return;
			}
			this.ReceiveMore(this.receiveCodec.oetni);
		}

		/// <summary>
		/// Updates the activity ticks, logs the packet, and routes it by message number to the
		/// transport handler, the key exchange, the authentication or the service. It returns false
		/// only when the session should close. Any exception is rethrown as an SshException naming
		/// the packet type.
		/// </summary>
		private bool ProcessPacket(byte[] buffer, int length, int sequenceNumber)
		{
			int tickCount = Environment.TickCount;
			this.lastActivityTick = tickCount;
			eqbcw reader = new eqbcw(buffer, length);
			ggrgr messageType = (ggrgr)reader.wmxri();
			switch (messageType)
			{
			// DISCONNECT moves the state to Disconnecting before routing, so kbylr sends nothing
			// but DISCONNECT from then on.
			case ggrgr.plrqa:
				this.status = meztm.klseg;
				this.state = SessionState.Disconnecting;
				break;
			case ggrgr.fzryv:
			case ggrgr.tczfi:
				this.lastDataTick = tickCount;
				break;
			}
			ILogWriter writer = this.logWriter;
			if (writer != null && writer.Level <= Rebex.LogLevel.jahap)
			{
				this.tganx(Rebex.LogLevel.jahap, "Received packet {0} ({1} bytes).", new object[]
				{
					jvjjb.GetPacketName(messageType),
					length
				});
				if (writer.Level < Rebex.LogLevel.jahap)
				{
					writer.Write(Rebex.LogLevel.qsrmv, this.logSourceType, this.logObjectId, "SSH", "Received packet data:", reader.ctxbi(), 0, reader.cawme);
				}
			}
			if (messageType != ggrgr.cpird && !this.kexInitReceived)
			{
				this.nonKexPacketReceived = true;
			}
			// Integer division by ten sorts message numbers into the SSH ranges: below 30
			// transport and negotiation, 30 to 49 key exchange method, 50 to 79 authentication, 80
			// and up the service. Number 52, for example, gives group 5 and goes to the
			// authentication object.
			int group = (int)messageType / 10;
			// Marks the current thread so that kbylr, when called during processing, leaves error
			// logging to HandleError.
			this.processingThread = Thread.CurrentThread;
			bool result;
			try
			{
				if (group <= 2)
				{
					result = this.ProcessTransportPacket(messageType, reader, sequenceNumber);
				}
				else if (group <= 4)
				{
					if (this.keyExchange == null)
					{
						throw new SshException(true, vwajm.ttaih, "No negotiation in progress.");
					}
					this.keyExchange.wgeaq(messageType, reader);
					result = true;
				}
				else if (group <= 7)
				{
					if (this.authentication == null)
					{
						throw new SshException(true, vwajm.ttaih, "No authentication in progress.");
					}
					if (this.keyExchange != null)
					{
						throw new SshException(true, vwajm.ttaih, "Authentication protocol packet received while negotiation was in progress.");
					}
					// A false result from ultvf is what triggers OnAuthenticated.
					if (!this.authentication.ultvf(messageType, reader))
					{
						this.OnAuthenticated();
					}
					result = true;
				}
				else if (this.strictKexPending)
				{
					throw new SshException(true, vwajm.ttaih, "Unexpected packet " + (int)messageType + ".");
				}
				else
				{
					if (this.service == null)
					{
						// A known message type with no service is a protocol error; an unknown
						// number gets an mstpb reply with its sequence number, the same type that
						// is parsed for SSH_MSG_UNIMPLEMENTED.
						if (Enum.IsDefined(typeof(ggrgr), messageType))
						{
							throw new SshException(true, vwajm.ttaih, "Received packet " + (int)messageType + " but no service started yet.");
						}
						this.kbylr(new mstpb(sequenceNumber), null);
						result = true;
					}
					else
					{
						this.service.kujgo(messageType, reader, sequenceNumber);
						result = true;
					}
				}
			}
			catch (Exception ex)
			{
				string message = qpukl.jgopu("Error while processing packet {0}.", jvjjb.GetPacketName(messageType));
				SshException sshError = ex as SshException;
				// Errors that are not SshException and non-public SshException errors get the
				// packet name added to their message; public ones keep their own text.
				if (sshError == null)
				{
					throw new SshException(false, vwajm.ttaih, message, ex);
				}
				if (sshError.IsPublic)
				{
					throw new SshException(sshError);
				}
				throw new SshException(false, sshError.Reason, message + " " + sshError.Message, sshError);
			}
			finally
			{
				this.processingThread = null;
			}
			return result;
		}

		/// <summary>
		/// Handles the transport-range messages and returns false only for DISCONNECT, which
		/// ProcessReceived turns into a close.
		/// </summary>
		private bool ProcessTransportPacket(ggrgr messageType, eqbcw reader, int sequenceNumber)
		{
			switch (messageType)
			{
			case ggrgr.plrqa:
				this.status = meztm.klseg;
				this.state = SessionState.Disconnecting;
				// After parsing the peer's DISCONNECT, our own DISCONNECT is sent back, which
				// kbylr allows in Disconnecting state; socket failures are ignored because the
				// session closes anyway.
				new vtdrx(reader);
				try
				{
					this.Disconnect("Disconnect requested by the remote side.", vwajm.ryudd);
				}
				catch (SocketException)
				{
				}
				return false;
			case ggrgr.ultdh:
				if (this.strictKexPending)
				{
					throw new SshException(true, vwajm.ttaih, "Unexpected packet " + (int)messageType + ".");
				}
				break;
			case ggrgr.dkyii:
				if (this.strictKexPending)
				{
					throw new SshException(true, vwajm.ttaih, "Unexpected packet " + (int)messageType + ".");
				}
				new mstpb(reader);
				throw new SshException(false, vwajm.ryudd, "Not implemented by the remote end.");
			case ggrgr.ewpur:
				if (this.strictKexPending)
				{
					throw new SshException(true, vwajm.ttaih, "Unexpected packet " + (int)messageType + ".");
				}
				new sypfn(reader);
				break;
			case ggrgr.qebqg:
			{
				if (this.strictKexPending)
				{
					throw new SshException(true, vwajm.ttaih, "Unexpected packet " + (int)messageType + ".");
				}
				// A service request is accepted only for role wmprx, only once the session is
				// Secured, only if no authentication exists, and only for "ssh-userauth". The
				// authentication is started with rfioj before the ejlak reply goes out.
				if (this.role != ndmvv.wmprx)
				{
					throw new SshException(true, vwajm.ttaih, "Only the client can initiate an authentication.");
				}
				if (this.state != SessionState.Secured)
				{
					throw new SshException(true, vwajm.ryudd, "Authentication is only allowed over a secure channel.");
				}
				if (this.authentication != null)
				{
					throw new SshException(true, vwajm.ttaih, "Authentication is already in progress.");
				}
				clivj request = new clivj(reader);
				if (request.tcvip != "ssh-userauth")
				{
					throw new SshException(true, vwajm.nupwe, "Requested service not supported.");
				}
				this.pjuco(Rebex.LogLevel.vnlkr, "Performing authentication.");
				this.authentication = this.ypenn();
				this.authentication.rfioj();
				this.kbylr(new ejlak(request.tcvip), null);
				break;
			}
			case ggrgr.ebgtc:
				if (this.strictKexPending)
				{
					throw new SshException(true, vwajm.ttaih, "Unexpected packet " + (int)messageType + ".");
				}
				if (this.authentication == null)
				{
					throw new SshException(true, vwajm.ttaih, "No authentication in progress.");
				}
				this.authentication.ultvf(messageType, reader);
				break;
			case ggrgr.cpird:
				// A second KEXINIT is rejected while the first has not yet been cleared by
				// NEWKEYS.
				if (this.remoteKexInit != null)
				{
					throw new SshException(true, vwajm.ttaih, "Key exchange is already in progress.");
				}
				this.remoteKexInit = new iisnr(reader);
				// Strict handling is decided only on the very first KEXINIT; if blugg holds and
				// any other packet arrived earlier, the session fails.
				if (!this.kexInitReceived)
				{
					this.kexInitReceived = true;
					if (this.remoteKexInit.blugg())
					{
						if (this.nonKexPacketReceived)
						{
							throw new SshException(true, vwajm.ttaih, "SSH_MSG_KEX_INIT was not the first packet.");
						}
						this.strictKex = this.mvtwl;
						this.strictKexPending = true;
					}
				}
				// NegotiateCipher also sends our KEXINIT first when the peer started the exchange.
				this.cipher = this.NegotiateCipher();
				break;
			case ggrgr.bmvap:
				if (this.keyExchange == null)
				{
					throw new SshException(true, vwajm.ttaih, "No negotiation in progress.");
				}
				// NEWKEYS goes to the exchange object before the session switches to Secured.
				this.keyExchange.wgeaq(messageType, reader);
				this.OnKeyExchangeFinished();
				break;
			default:
				// ggbnt is accepted only while status is hzkgq and no authentication has started;
				// otherwise it falls through to the strict check and the unimplemented reply.
				if (messageType == ggrgr.ggbnt && this.status == meztm.hzkgq && this.authentication == null)
				{
					new kfcwn(reader);
					this.pjuco(Rebex.LogLevel.vnlkr, "Received extension info.");
					break;
				}
				if (this.strictKexPending)
				{
					throw new SshException(true, vwajm.ttaih, "Unexpected packet " + (int)messageType + ".");
				}
				this.kbylr(new mstpb(sequenceNumber), null);
				break;
			}
			return true;
		}

		/// <summary>
		/// Starts a key exchange unless one is already running. Under the lock the exchange object
		/// is built, our KEXINIT is sent and the byte counter is reset. keyExchange is assigned
		/// last, so if sending throws the field stays null and a later call can try again.
		/// </summary>
		public void hlreo()
		{
			bool lockTaken = false;
			ianjb exchange;
			try
			{
				Monitor.Enter(this.syncRoot, ref lockTaken);
				if (this.keyExchange != null)
				{
					return;
				}
				this.pjuco(Rebex.LogLevel.vnlkr, "Performing algorithm negotiation and key exchange.");
				this.status = meztm.xbqto;
				exchange = this.ezmgh(this.remoteSoftware, this.strictKex);
				this.localKexInit = exchange.fhknk();
				this.kbylr(this.localKexInit, null);
				this.bytesSinceKeyExchange = 0L;
				this.keyExchange = exchange;
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this.syncRoot);
				}
			}
		}

		/// <summary>
		/// Needs both KEXINIT packets and both version lines; the hlreo call makes sure
		/// localKexInit exists when the peer started the exchange.
		/// </summary>
		private SshCipher NegotiateCipher()
		{
			this.hlreo();
			return this.keyExchange.pnrla(this.localVersionBytes, this.remoteVersionBytes, this.localKexInit, this.remoteKexInit);
		}

		/// <summary>
		/// Clears the exchange state and switches to Secured under the lock, then decides what
		/// follows. When a service already runs, only the status changes. Otherwise the status
		/// becomes hzkgq, wuzfd is raised, and role atjdf starts its authentication.
		/// </summary>
		private void OnKeyExchangeFinished()
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this.syncRoot, ref lockTaken);
				// Only the first exchange sets exchangeHash, so renegotiation keeps the original
				// value.
				if (this.exchangeHash == null)
				{
					this.exchangeHash = this.keyExchange.oxyeg;
				}
				this.keyExchange = null;
				this.remoteKexInit = null;
				this.localKexInit = null;
				this.state = SessionState.Secured;
				// Resetting the tick and byte counter restarts the renegotiation and
				// authentication timers from this moment.
				this.keyExchangeTick = Environment.TickCount;
				this.bytesSinceKeyExchange = 0L;
				this.strictKexPending = false;
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this.syncRoot);
				}
			}
			this.pjuco(Rebex.LogLevel.vnlkr, "Key exchange finished.");
			if (this.service != null)
			{
				this.status = meztm.nwiqf;
				return;
			}
			this.status = meztm.hzkgq;
			try
			{
				EventHandler handler = this.wuzfd;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
			catch (Exception ex)
			{
				this.tganx(Rebex.LogLevel.forwg, "Error while raising 'Initialized' event: {0}", new object[]
				{
					ex
				});
			}
			// For role atjdf the authentication starts here, without waiting for a service
			// request.
			if (this.role == ndmvv.atjdf && this.authentication == null)
			{
				this.authentication = this.ypenn();
				this.authentication.rfioj();
			}
		}

		/// <summary>
		/// Takes the user name and the service from the finished authentication and clears it under
		/// the lock; later authentication-range packets then fail with "No authentication in
		/// progress". Outside the lock the service gets the session through hvmsn before cswnf is
		/// raised.
		/// </summary>
		private void OnAuthenticated()
		{
			bool lockTaken = false;
			string userName;
			try
			{
				Monitor.Enter(this.syncRoot, ref lockTaken);
				userName = this.authentication.gqbun;
				this.service = this.authentication.jtwmj();
				this.authentication = null;
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this.syncRoot);
				}
			}
			if (this.role == ndmvv.wmprx)
			{
				this.tganx(Rebex.LogLevel.vnlkr, "Authenticated as '{0}' for '{1}'.", new object[]
				{
					userName,
					this.service.qwypv
				});
			}
			else
			{
				this.tganx(Rebex.LogLevel.vnlkr, "Authentication for '{0}' succeeded.", new object[]
				{
					this.service.qwypv
				});
			}
			this.status = meztm.nwiqf;
			this.service.hvmsn(this);
			try
			{
				EventHandler handler = this.cswnf;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
			catch (Exception ex)
			{
				this.tganx(Rebex.LogLevel.forwg, "Error while raising 'Authenticated' event: {0}", new object[]
				{
					ex
				});
			}
		}

		/// <summary>
		/// Runs every 20 seconds and applies one phase's limits: Starting, key exchange, waiting
		/// for authentication, or running service. In the last phase an idle close comes first,
		/// then renegotiation, then keep-alive. Every exception is swallowed so the timer callback
		/// never throws.
		/// </summary>
		private void OnTimer(object context)
		{
			try
			{
				int tickCount = Environment.TickCount;
				// Whole seconds since the last packet sent or received; integer division drops the
				// remainder, so 29999 ms counts as 29.
				int inactive = (tickCount - this.lastActivityTick) / 1000;
				if (this.state == SessionState.Starting)
				{
					if (inactive >= InitializationTimeout)
					{
						this.tganx(Rebex.LogLevel.ewnct, "Session initialization timed out after {0} seconds of inactivity.", new object[]
						{
							inactive
						});
						this.Disconnect("Session initialization timed out.", vwajm.ryudd);
					}
				}
				else if (this.keyExchange != null)
				{
					if (inactive >= KeyExchangeTimeout)
					{
						this.tganx(Rebex.LogLevel.ewnct, "Key exchange timed out after {0} seconds of inactivity.", new object[]
						{
							inactive
						});
						this.Disconnect("Key exchange timed out.", vwajm.cfubg);
					}
				}
				else if (this.service == null)
				{
					// Counted from the end of the last key exchange, not from connection start.
					int sinceKeyExchange = (tickCount - this.keyExchangeTick) / 1000;
					if (this.authenticationTimeout >= 10 && sinceKeyExchange >= this.authenticationTimeout)
					{
						this.tganx(Rebex.LogLevel.ewnct, "Closing session because of incomplete authentication after {0} seconds.", new object[]
						{
							sinceKeyExchange
						});
						this.Disconnect("Closing session because of incomplete authentication.", vwajm.ryudd);
					}
				}
				else
				{
					if (this.idleTimeout >= 10)
					{
						int idle;
						// With typtg true, an idle limit of 300 and the last data received 310
						// seconds ago, the session closes even though keep-alives keep
						// lastActivityTick fresh.
						if (this.idleCountsDataOnly)
						{
							idle = (tickCount - this.lastDataTick) / 1000;
						}
						else
						{
							idle = inactive;
						}
						if (idle >= this.idleTimeout)
						{
							this.tganx(Rebex.LogLevel.ewnct, "Closing session because of inactivity after {0} seconds.", new object[]
							{
								idle
							});
							this.Disconnect("Closing session because of inactivity.", vwajm.ryudd);
							return;
						}
					}
					if (!this.renegotiationUnsupported)
					{
						// Either trigger suffices: with renegotiationBytes at 1000000, the first
						// tick after the counter reaches that value starts an exchange.
						int sinceKeyExchange = (tickCount - this.keyExchangeTick) / 1000;
						if ((this.renegotiationInterval >= 10 && sinceKeyExchange >= this.renegotiationInterval) || (this.renegotiationBytes > 0L && this.bytesSinceKeyExchange >= this.renegotiationBytes))
						{
							this.pjuco(Rebex.LogLevel.vnlkr, "Initiating renegotiation.");
							this.hlreo();
							return;
						}
					}
					if (this.keepAliveInterval >= 10 && inactive >= this.keepAliveInterval)
					{
						this.pjuco(Rebex.LogLevel.vnlkr, "Sending keep-alive packet.");
						// The keep-alive is a gairv packet with four random bytes, and sending it
						// counts as activity.
						this.kbylr(new gairv(CryptoHelper.GetRandomBytes(4)), null);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Closes gracefully, sending a DISCONNECT with "Session closed." when the state allows it.
		/// </summary>
		public void qkoam()
		{
			this.Disconnect("Session closed.", vwajm.ryudd);
		}

		/// <summary>
		/// Closes without sending any DISCONNECT and reports a null error to tkbho.
		/// </summary>
		public void Dispose()
		{
			this.Close(null);
		}

		/// <summary>
		/// Sends a DISCONNECT packet in Unsecured, Secured or Disconnecting; in None it writes the
		/// message as raw ASCII; in Starting it sends nothing. Then it closes in every case.
		/// </summary>
		private void Disconnect(string message, vwajm reason)
		{
			if (this.state != SessionState.Closed)
			{
				try
				{
					switch (this.state)
					{
					case SessionState.Unsecured:
					case SessionState.Secured:
					case SessionState.Disconnecting:
						vtdrx disconnect = new vtdrx(reason, message);
						this.kbylr(disconnect, null);
						break;
					case SessionState.None:
						byte[] array = Encoding.ASCII.GetBytes(message);
						this.connection.wugyz(array, 0, array.Length);
						break;
					}
				}
				catch (ObjectDisposedException)
				{
					this.pjuco(Rebex.LogLevel.vnlkr, "Disconnect message not sent, session already closed.");
				}
				catch (SocketException ex)
				{
					// Only 10053 is tolerated; any other code is rethrown as a new SocketException
					// with the same code, and Dispose is skipped.
					int errorCode = jckcw.hapte(ex);
					if (errorCode != 10053)
					{
						throw new SocketException(errorCode);
					}
					this.pjuco(Rebex.LogLevel.vnlkr, "Disconnect message not sent, session already closed.");
				}
			}
			this.Dispose();
		}

		/// <summary>
		/// Tells the peer why the session ends before closing: a public SshException sends its own
		/// message and reason, a socket error sends nothing, and any other error sends a generic
		/// message. Every failure here is swallowed.
		/// </summary>
		private void CloseOnError(Exception error)
		{
			try
			{
				SshException ex = error as SshException;
				try
				{
					if (error != null)
					{
						if (ex != null && ex.IsPublic)
						{
							this.Disconnect(ex.Message, ex.Reason);
						}
						else if (!(error is SocketException))
						{
							this.Disconnect("Internal server error.", vwajm.ryudd);
						}
					}
				}
				catch
				{
				}
				this.Close(error);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Marks the session closed and releases the connection and timer under the lock, then lets
		/// the service clean up through ljaux and raises tkbho with the error.
		/// </summary>
		private void Close(Exception error)
		{
			EventHandler<ghtne<Exception>> handler;
			try
			{
				bool lockTaken = false;
				try
				{
					Monitor.Enter(this.syncRoot, ref lockTaken);
					// Second and later calls return here, before the event is raised.
					if (this.disposed)
					{
						return;
					}
					this.status = meztm.ejcab;
					this.state = SessionState.Closed;
					this.connection.zodqz();
					this.timer.Dispose();
					this.disposed = true;
				}
				finally
				{
					if (lockTaken)
					{
						Monitor.Exit(this.syncRoot);
					}
				}
				// ljaux runs outside the lock, and a failure there is only logged so that tkbho is
				// still raised.
				if (this.service != null)
				{
					this.service.ljaux();
				}
			}
			catch (Exception ex)
			{
				this.pjuco(Rebex.LogLevel.forwg, ex.Message);
			}
			try
			{
				handler = this.tkbho;
				if (handler != null)
				{
					handler(this, new ghtne<Exception>(error));
				}
			}
			catch (Exception ex2)
			{
				this.tganx(Rebex.LogLevel.forwg, "Error while raising 'Closed' event: {0}", new object[]
				{
					ex2
				});
			}
		}

		/// <summary>
		/// States normally run in order: None until gvgyo, Starting until the version line,
		/// Unsecured until the first NEWKEYS, Secured, then Disconnecting after a received
		/// DISCONNECT, and Closed.
		/// </summary>
		internal enum SessionState
		{
			None,
			Starting,
			Unsecured,
			Secured,
			Disconnecting,
			Closed
		}
	}
}
