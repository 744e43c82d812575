/*
 * Runs one SSH transport session over a socket for either role: it sends the local version line,
 * reads and checks the peer's, then drives key exchange, authentication and a service from a chain
 * of asynchronous receives. Incoming bytes collect in a receive buffer, are decrypted one packet
 * at a time by the current decryptor and are routed by message-type range to the transport
 * handler, the active key exchange, the active authentication or the service. Outgoing packets are
 * serialized, encrypted and written under a shared lock that also guards the session state. A
 * 20-second timer enforces timeouts, sends keep-alives and starts rekeying. dlglc starts the
 * session and may be called only once; the close paths end in CloseCore, which marks the session
 * closed, shuts the channel and raises the closed event.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Rebex;

namespace ekzwm
{
	/// <summary>
	/// Derived classes supply the role-specific parts. jootd is copied into strictKex when the
	/// peer's first KEXINIT asks for strict mode, amhrg builds each key exchange, and gaulh creates
	/// the authentication handler.
	/// </summary>
	internal abstract class eplcn : oksot, IDisposable
	{
		/// <summary>
		/// Timer period in milliseconds. The timer is created disabled and is started with this
		/// period only once dlglc has sent the version line.
		/// </summary>
		private const int TimerPeriod = 20000;

		/// <summary>
		/// Seconds of inactivity allowed while still waiting for the peer's version line before
		/// OnTimer disconnects.
		/// </summary>
		private const int InitializationTimeout = 30;

		/// <summary>
		/// Seconds of inactivity allowed while a key exchange is in progress before OnTimer
		/// disconnects.
		/// </summary>
		private const int KeyExchangeTimeout = 120;

		/// <summary>
		/// Guards state changes, key exchange bookkeeping and sending. quvkf holds it while it
		/// serializes, encrypts and writes, so packets from concurrent callers cannot interleave on
		/// the wire.
		/// </summary>
		private readonly object syncRoot;

		private readonly vlzqe channel;

		private readonly Type logSourceType;

		private readonly int logSourceId;

		private readonly kvyqw role;

		private readonly Timer timer;

		private readonly int sessionId;

		private Rebex.Net.SshCipher cipher;

		private readonly DateTime createdAt;

		private readonly EndPoint localEndPoint;

		private readonly EndPoint remoteEndPoint;

		private Thread processingThread;

		/// <summary>
		/// Length of a packet whose header has been decoded but whose body has not fully arrived.
		/// Zero means the next unread bytes start a new packet header.
		/// </summary>
		private int pendingPacketLength;

		private readonly vexnf receiveBuffer;

		/// <summary>
		/// Starts as an hvfrj transform and is replaced through obsmg; ProcessReceivedData always
		/// uses whichever transform is current.
		/// </summary>
		private lxbxe decryptor;

		private readonly jshkt emptyIgnorePacket;

		private readonly vexnf sendBuffer;

		/// <summary>
		/// Reusable output array for encrypted packets. quvkf grows it to the packet length plus
		/// 8192 bytes whenever it is too small.
		/// </summary>
		private byte[] sendBytes;

		private lxbxe encryptor;

		private SessionState state;

		private yzprn status;

		private string remoteSoftwareVersion;

		private string localVersion;

		/// <summary>
		/// Set for peers whose version string marks them as unable to receive during rekeying.
		/// While a key exchange runs, quvkf then holds back packets at or above the
		/// user-authentication request type.
		/// </summary>
		private bool pauseDuringRenegotiation;

		/// <summary>
		/// Set for certain peer software versions. When it is set, OnTimer never starts a rekey,
		/// whether by interval or by byte count.
		/// </summary>
		private bool rekeyingDisabled;

		private byte[] remoteVersionBytes;

		private byte[] localVersionBytes;

		/// <summary>
		/// Exchange hash of the first completed key exchange only; later rekeys leave it unchanged.
		/// </summary>
		private byte[] sessionHash;

		private eszqp localKexInit;

		private eszqp remoteKexInit;

		private bajjv keyExchange;

		private rsqfz authentication;

		private wvzgw service;

		/// <summary>
		/// Environment.TickCount values. Intervals are taken with int subtraction, which gives the
		/// right result even when the counter wraps around.
		/// </summary>
		private int lastKeyExchangeTick;

		private int lastActivityTick;

		private int lastDataTick;

		/// <summary>
		/// Bytes sent, plus bytes received while Secured, since the last key exchange started or
		/// finished. OnTimer compares it with rekeyByteLimit.
		/// </summary>
		private long bytesSinceKeyExchange;

		/// <summary>
		/// Value of jootd, captured when the peer's first KEXINIT asks for strict mode. It is
		/// passed to amhrg for every later key exchange.
		/// </summary>
		private bool strictKex;

		/// <summary>
		/// True from that first KEXINIT until its key exchange finishes. While it is set, any
		/// packet outside the key-exchange flow is fatal.
		/// </summary>
		private bool strictKexActive;

		/// <summary>
		/// Records that some packet other than KEXINIT arrived before the first KEXINIT. In that
		/// case a strict-mode request from the peer is fatal.
		/// </summary>
		private bool nonKexPacketReceived;

		private bool firstKexInitReceived;

		private ILogWriter logWriter;

		/// <summary>
		/// When true, the idle timeout counts only the time since the last channel data packet, not
		/// time since any packet activity.
		/// </summary>
		private bool idleCountsDataOnly;

		/// <summary>
		/// The idle, keep-alive, authentication and rekey intervals are all in seconds, and OnTimer
		/// ignores any of them set below 10.
		/// </summary>
		private int idleTimeout;

		private int keepAliveInterval;

		private int authenticationTimeout;

		private int rekeyInterval;

		/// <summary>
		/// Byte count that triggers a rekey; zero or a negative value turns this trigger off.
		/// </summary>
		private long rekeyByteLimit;

		/// <summary>
		/// When true, SendVersion sends our KEXINIT right away instead of waiting for the peer's
		/// version line.
		/// </summary>
		private bool keyExchangeOnStart;

		private EventHandler initializedHandler;

		private EventHandler authenticatedHandler;

		private EventHandler<isklr<Exception>> closedHandler;

		private object tag;

		private bool customOption;

		internal abstract bool jootd { get; }

		internal abstract bajjv amhrg(bool p0);

		internal abstract bhria ujeav(string p0, string p1);

		internal abstract rsqfz gaulh();

		public event EventHandler rdubo
		{
			// Lock-free add: it repeats Delegate.Combine and CompareExchange until no other thread
			// has changed the handler field in between.
			add
			{
				EventHandler eventHandler = initializedHandler;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref initializedHandler, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
			// Same retry loop as add, using Delegate.Remove.
			remove
			{
				EventHandler eventHandler = initializedHandler;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref initializedHandler, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Raised after OnAuthenticationFinished has started the service.
		/// </summary>
		public event EventHandler zlyem
		{
			add
			{
				EventHandler eventHandler = authenticatedHandler;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref authenticatedHandler, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler eventHandler = authenticatedHandler;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref authenticatedHandler, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Raised by CloseCore with the closing exception, or null for a normal close.
		/// </summary>
		public event EventHandler<isklr<Exception>> iwgys
		{
			add
			{
				EventHandler<isklr<Exception>> eventHandler = closedHandler;
				EventHandler<isklr<Exception>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<isklr<Exception>> value2 = (EventHandler<isklr<Exception>>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref closedHandler, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler<isklr<Exception>> eventHandler = closedHandler;
				EventHandler<isklr<Exception>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<isklr<Exception>> value2 = (EventHandler<isklr<Exception>>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref closedHandler, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Gives the SSH protocol name of a message type for logging. Unknown types fall back to a
		/// prefix plus the number; for example, type 200 gives SSH_MSG_PACKET200.
		/// </summary>
		private static string GetPacketName(pggmr packetType)
		{
			switch (packetType)
			{
			case pggmr.vgqin:
				return "SSH_MSG_DISCONNECT";
			case pggmr.ljqaw:
				return "SSH_MSG_IGNORE";
			case pggmr.rbojh:
				return "SSH_MSG_UNIMPLEMENTED";
			case pggmr.fdyys:
				return "SSH_MSG_DEBUG";
			case pggmr.lppay:
				return "SSH_MSG_SERVICE_REQUEST";
			case pggmr.biqbf:
				return "SSH_MSG_SERVICE_ACCEPT";
			case pggmr.fcple:
				return "SSH_MSG_KEXINIT";
			case pggmr.saxek:
				return "SSH_MSG_NEWKEYS";
			case pggmr.opyku:
				return "SSH_MSG_KEXDH_INIT";
			case pggmr.plvba:
				return "SSH_MSG_KEXDH_REPLY";
			case pggmr.kmfae:
				return "SSH_MSG_USERAUTH_REQUEST";
			case pggmr.ynftj:
				return "SSH_MSG_USERAUTH_FAILURE";
			case pggmr.yvulc:
				return "SSH_MSG_USERAUTH_SUCCESS";
			case pggmr.jmclu:
				return "SSH_MSG_USERAUTH_BANNER";
			case pggmr.hndaj:
				return "SSH_MSG_USERAUTH_INFO_RESPONSE";
			case pggmr.zmcor:
				return "SSH_MSG_GLOBAL_REQUEST";
			case pggmr.dvwss:
				return "SSH_MSG_REQUEST_SUCCESS";
			case pggmr.phrnr:
				return "SSH_MSG_REQUEST_FAILURE";
			case pggmr.afble:
				return "SSH_MSG_CHANNEL_OPEN";
			case pggmr.lihuf:
				return "SSH_MSG_CHANNEL_OPEN_CONFIRMATION";
			case pggmr.xsrwr:
				return "SSH_MSG_CHANNEL_OPEN_FAILURE";
			case pggmr.sprdh:
				return "SSH_MSG_CHANNEL_WINDOW_ADJUST";
			case pggmr.uefmb:
				return "SSH_MSG_CHANNEL_DATA";
			case pggmr.elyyp:
				return "SSH_MSG_CHANNEL_EXTENDED_DATA";
			case pggmr.akbip:
				return "SSH_MSG_CHANNEL_EOF";
			case pggmr.kxbxc:
				return "SSH_MSG_CHANNEL_CLOSE";
			case pggmr.seemz:
				return "SSH_MSG_CHANNEL_REQUEST";
			case pggmr.sqktu:
				return "SSH_MSG_CHANNEL_SUCCESS";
			case pggmr.xeyuv:
				return "SSH_MSG_CHANNEL_FAILURE";
			default:
				return "SSH_MSG_PACKET" + (int)packetType;
			}
		}

		internal vlzqe jtitz => channel;

		public int gwmmy => sessionId;

		/// <summary>
		/// Before any cipher has been negotiated, this returns the library's default cipher object
		/// instead of null.
		/// </summary>
		public Rebex.Net.SshCipher xwbgj => cipher ?? Rebex.Net.SshCipher.rlfqp;

		public object sopun
		{
			get
			{
				return tag;
			}
			set
			{
				tag = value;
			}
		}

		public string tlokx => remoteSoftwareVersion;

		public byte[] tuxed => sessionHash;

		EndPoint oksot.umwik => localEndPoint;

		EndPoint oksot.viyad => remoteEndPoint;

		/// <summary>
		/// Returns an empty array until authentication has installed a service.
		/// </summary>
		psgtc[] oksot.vhmbx()
		{
			if (service == null)
			{
				return new psgtc[0];
			}
			return service.akaon();
		}

		object oksot.zaoln
		{
			get
			{
				// Only services of type xbvmb provide this value; any other service, or no
				// service, yields null.
				xbvmb provider = service as xbvmb;
				if (provider == null)
				{
					return null;
				}
				return provider.duylg();
			}
		}

		yzprn oksot.wjomw => status;

		DateTime oksot.yvhox => createdAt;

		public ILogWriter dtfyf
		{
			get
			{
				return logWriter;
			}
			set
			{
				logWriter = value;
			}
		}

		public int jtusr
		{
			get
			{
				return idleTimeout;
			}
			set
			{
				idleTimeout = value;
			}
		}

		public bool cvgca
		{
			get
			{
				return idleCountsDataOnly;
			}
			set
			{
				idleCountsDataOnly = value;
			}
		}

		public int mmwuw
		{
			get
			{
				return keepAliveInterval;
			}
			set
			{
				keepAliveInterval = value;
			}
		}

		public int ucbwf
		{
			get
			{
				return authenticationTimeout;
			}
			set
			{
				authenticationTimeout = value;
			}
		}

		public int zdbel
		{
			get
			{
				return rekeyInterval;
			}
			set
			{
				rekeyInterval = value;
			}
		}

		public long bmvtu
		{
			get
			{
				return rekeyByteLimit;
			}
			set
			{
				rekeyByteLimit = value;
			}
		}

		public bool rbdjl
		{
			get
			{
				return keyExchangeOnStart;
			}
			set
			{
				keyExchangeOnStart = value;
			}
		}

		public string mqixb
		{
			get
			{
				return localVersion;
			}
			set
			{
				localVersion = value;
			}
		}

		public bool odgmv
		{
			get
			{
				return customOption;
			}
			set
			{
				customOption = value;
			}
		}

		/// <summary>
		/// Drops messages below the writer's level and prefixes the session id. gyedp checks the
		/// level first, so messages that would be dropped are never formatted.
		/// </summary>
		public void kjnsl(Rebex.LogLevel level, string message)
		{
			if (logWriter == null || level < logWriter.Level)
			{
				return;
			}
			logWriter.Write(level, logSourceType, logSourceId, "SSH", djqsz.mkrsv("Session {0}: {1}", new object[] { sessionId, message }));
		}

		public void gyedp(Rebex.LogLevel level, string format, params object[] args)
		{
			if (logWriter != null && level >= logWriter.Level)
			{
				kjnsl(level, djqsz.dhpek(format, args));
			}
		}

		/// <summary>
		/// Accepts only the kvyqw.bdtmv role and the default role. The timer gets a due time of -1,
		/// so it does not fire until dlglc enables it.
		/// </summary>
		internal eplcn(Socket socket, Type logType, int logId, int id, kvyqw kind)
		{
			if (socket == null)
			{
				throw new ArgumentNullException("socket");
			}
			if (kind != kvyqw.bdtmv && kind != default(kvyqw))
			{
				throw new ArgumentOutOfRangeException("kind");
			}
			syncRoot = new object();
			createdAt = DateTime.Now.ToUniversalTime();
			// Both activity clocks start at construction, so the early timeouts are measured from
			// here.
			lastActivityTick = (lastDataTick = Environment.TickCount);
			channel = new vlzqe(socket);
			logSourceType = logType;
			logSourceId = logId;
			role = kind;
			localEndPoint = channel.yssav;
			remoteEndPoint = channel.luktv;
			sessionId = id;
			receiveBuffer = new vexnf();
			// Both directions start with hvfrj transforms until negotiated ones are installed
			// through obsmg and daqnz.
			decryptor = new hvfrj();
			sendBuffer = new vexnf();
			sendBytes = new byte[0];
			encryptor = new hvfrj();
			emptyIgnorePacket = new jshkt((byte[])null);
			timer = new Timer(OnTimer, null, -1, TimerPeriod);
			status = yzprn.eghaq;
		}

		/// <summary>
		/// The next packet that quvkf sends is encrypted with this transform.
		/// </summary>
		internal void daqnz(lxbxe transform)
		{
			encryptor = transform;
		}

		internal lxbxe zmgcv => encryptor;

		internal void obsmg(lxbxe transform)
		{
			decryptor = transform;
		}

		internal lxbxe oskag => decryptor;

		/// <summary>
		/// Serializes, encrypts and writes one packet under syncRoot. afterSend runs while the lock
		/// is still held, so it finishes before any other packet can be sent. Paused packets wait
		/// in 100 ms steps, and the call fails after more than 300 retries, about 30 seconds.
		/// </summary>
		internal void quvkf(xpzcv packet, Action afterSend = null)
		{
			bool ignored = false;
			pggmr packetType = default(pggmr);
			try
			{
				ILogWriter writer = logWriter;
				packetType = packet.dvmvy;
				byte[] packetData = null;
				int attempts = 0;
				int packetLength = 0;
				while (true)
				{
					if (attempts > 0)
					{
						if (attempts == 1)
						{
							kjnsl((Rebex.LogLevel)20, "Pausing data transmission due to renegotiation.");
						}
						else if (attempts > 300)
						{
							throw new ghcil(fatal: false, mmsez.fjlsq, "Renegotiation took too long.");
						}
						Thread.Sleep(100);
					}
					lock (syncRoot)
					{
						switch (state)
						{
						case SessionState.Secured:
							// Packets below the user-authentication request type keep flowing
							// during renegotiation; only higher types wait.
							if (!pauseDuringRenegotiation || keyExchange == null || packetType < pggmr.kmfae)
							{
								break;
							}
							attempts++;
							continue;
						// Before keys are established, only packets below the user-authentication
						// request type may be sent.
						case SessionState.AwaitingVersion:
						case SessionState.Unsecured:
							if (packetType < pggmr.kmfae)
							{
								break;
							}
							throw new ghcil(fatal: false, mmsez.fjlsq, "Cannot send high-level protocol packet over unsecure channel.");
						case SessionState.Disconnecting:
							// Once the session is disconnecting, only the disconnect message
							// itself is still written.
							ignored = packetType != pggmr.vgqin;
							break;
						case SessionState.Closed:
							ignored = true;
							break;
						default:
							throw new ghcil(fatal: false, mmsez.fjlsq, "Cannot send packet over channel in invalid state.");
						}
						if (ignored)
						{
							return;
						}
						int tickCount = Environment.TickCount;
						// The serialization buffer is shared by all senders, which is why it is
						// reset and filled only under the lock.
						sendBuffer.uyaoh();
						((wcqlc)packet).nwdpi(sendBuffer);
						packetLength = sendBuffer.ldslq;
						// Packets of 35000 bytes or more are refused before encryption.
						if (packetLength >= 35000)
						{
							throw new ghcil(fatal: false, mmsez.fjlsq, "Outgoing packet is too long.");
						}
						// For example, a 1000-byte packet reallocates the array to 9192 bytes if
						// it is smaller, and that array is reused until a larger packet needs more
						// room.
						if (sendBytes.Length < packetLength + 8192)
						{
							sendBytes = new byte[packetLength + 8192];
						}
						// Raw bytes are captured only below level 10, for the data dump written
						// after the lock is released.
						if (writer != null && writer.Level < (Rebex.LogLevel)10)
						{
							packetData = sendBuffer.ejjwz();
						}
						int encryptedLength = encryptor.zudyg(sendBuffer.kfrhg(), packetLength, sendBytes);
						channel.uexuj(sendBytes, 0, encryptedLength);
						bytesSinceKeyExchange += packetLength;
						lastActivityTick = tickCount;
						// After a disconnect packet, the send side of the socket is shut down.
						if (packetType == pggmr.vgqin)
						{
							channel.kamwm(SocketShutdown.Send);
						}
						afterSend?.Invoke();
						break;
					}
				}
				if (writer != null && writer.Level <= (Rebex.LogLevel)10)
				{
					gyedp((Rebex.LogLevel)10, "Sent packet {0} ({1} bytes).", GetPacketName(packetType), packetLength);
					if (packetData != null)
					{
						writer.Write((Rebex.LogLevel)0, logSourceType, logSourceId, "SSH", "Sent packet data:", packetData, 0, packetData.Length);
					}
				}
			}
			catch (ghcil ex)
			{
				// Errors on the processing thread propagate to HandleProcessingError, which logs
				// them, so only other threads log here.
				if (processingThread != Thread.CurrentThread)
				{
					gyedp((Rebex.LogLevel)40, "Error while sending packet: {0}", ex);
				}
				throw new ghcil(ex);
			}
			catch (SocketException ex2)
			{
				if (processingThread != Thread.CurrentThread)
				{
					// Error code 10053, which the receive path reports as an aborted connection,
					// is logged as a warning rather than as an error.
					if (xhert.mquxz(ex2) == 10053)
					{
						kjnsl((Rebex.LogLevel)30, ex2.Message);
					}
					else
					{
						gyedp((Rebex.LogLevel)40, "Error while sending packet data: {0}", ex2);
					}
					// When the packet's nykzt flag is false, a socket failure on another thread is
					// only logged and the call returns normally.
					if (!packet.nykzt)
					{
						return;
					}
					throw new ghcil(fatal: false, mmsez.slgce, "Error while sending packet data.");
				}
				throw;
			}
			catch (Exception ex3)
			{
				if (processingThread != Thread.CurrentThread)
				{
					// An ObjectDisposedException for a packet without nykzt is ignored without
					// logging.
					if (!packet.nykzt && ex3 is ObjectDisposedException)
					{
						return;
					}
					gyedp((Rebex.LogLevel)40, "Error while sending packet: {0}", ex3);
				}
				throw new ghcil(fatal: false, mmsez.fjlsq, "Error while sending packet.", ex3);
			}
			finally
			{
				// Dropped packets are logged here because the early return skips the rest of the
				// method.
				if (ignored)
				{
					gyedp((Rebex.LogLevel)20, "Ignoring outgoing packet {0}.", GetPacketName(packetType));
				}
			}
		}

		/// <summary>
		/// A configured mqixb is used as is; otherwise the library default from SshParameters is
		/// used. The stored bytes leave out the CR LF because they are later passed to avyok.
		/// </summary>
		private void SendVersion()
		{
			string version = ((localVersion != null) ? ((string)localVersion.Clone()) : Rebex.Net.SshParameters.ibdcr());
			gyedp((Rebex.LogLevel)20, "Local SSH version: {0}", version);
			localVersionBytes = Encoding.UTF8.GetBytes(version);
			byte[] bytes = Encoding.UTF8.GetBytes(version + "\r\n");
			channel.uexuj(bytes, 0, bytes.Length);
			if (keyExchangeOnStart)
			{
				fxuhd();
			}
		}

		/// <summary>
		/// Makes sure count unread bytes are available after jvtdy, then continues processing. If
		/// they are already there, ProcessQueued is handed to heomf.ufsag. Otherwise the buffer is
		/// compacted and one asynchronous read is posted, and its callback is OnDataReceived.
		/// </summary>
		private void ReceiveAtLeast(int count)
		{
			int length = receiveBuffer.ldslq;
			int offset = receiveBuffer.jvtdy;
			if (length - offset >= count)
			{
				heomf.ufsag(ProcessQueued);
				return;
			}
			// A fully consumed buffer is simply reset. A partly consumed one is shifted only when
			// more than 36000 consumed bytes come before the read position; for example, offset
			// 40000 drops those bytes and the offset becomes 0.
			if (offset > 0)
			{
				if (length == offset)
				{
					receiveBuffer.uyaoh();
					length = 0;
					offset = 0;
				}
				else if (offset > 36000)
				{
					receiveBuffer.ioxor(offset);
					length = receiveBuffer.ldslq;
					offset = 0;
				}
			}
			receiveBuffer.geyzu(offset + count);
			byte[] buffer = receiveBuffer.kfrhg();
			// The read fills the free space after the valid bytes. offset, length and count are
			// captured so the callback can tell whether enough has arrived.
			channel.cykxl(buffer, length, buffer.Length - length, delegate(SocketException error, int bytesRead)
			{
				OnDataReceived(offset, length, count, bytesRead, error);
			});
		}

		/// <summary>
		/// The listed socket error codes end the session with a warning and Close(null). Any other
		/// error is rethrown into HandleProcessingError, which closes with that error. A zero-byte
		/// read means the peer has closed.
		/// </summary>
		private void OnDataReceived(int offset, int length, int required, int bytesRead, SocketException error)
		{
			try
			{
				if (error != null)
				{
					switch (xhert.mquxz(error))
					{
					case 10060:
						kjnsl((Rebex.LogLevel)30, "Connection timed out.");
						Close(null);
						return;
					case 10004:
						kjnsl((Rebex.LogLevel)30, "Connection terminated.");
						Close(null);
						return;
					case 10058:
						kjnsl((Rebex.LogLevel)30, "Connection already closed.");
						Close(null);
						return;
					case 995:
						kjnsl((Rebex.LogLevel)30, "Connection aborted.");
						Close(null);
						return;
					case 10053:
						kjnsl((Rebex.LogLevel)30, "Connection aborted.");
						Close(null);
						return;
					case 10054:
						kjnsl((Rebex.LogLevel)30, "Connection reset by peer.");
						Close(null);
						return;
					}
					throw error;
				}
				if (bytesRead == 0)
				{
					kjnsl((Rebex.LogLevel)30, "Connection closed by the remote host.");
					Close(null);
					return;
				}
				// Only traffic received while Secured counts toward the rekey byte limit.
				if (state == SessionState.Secured)
				{
					bytesSinceKeyExchange += bytesRead;
				}
				length += bytesRead;
				// Short reads repeat the request. For example, if 16 bytes are needed and 10
				// arrive, the 10 are stored and 16 are requested again from the same offset.
				if (length - offset < required)
				{
					receiveBuffer.ldslq = length;
					ReceiveAtLeast(required);
				}
				else
				{
					receiveBuffer.ldslq = length;
					ProcessReceivedData();
				}
			}
			catch (Exception ex)
			{
				HandleProcessingError(ex);
			}
		}

		/// <summary>
		/// Queued entry point that sends any exception to HandleProcessingError, just as the read
		/// callback does.
		/// </summary>
		private void ProcessQueued(object state)
		{
			try
			{
				ProcessReceivedData();
			}
			catch (Exception ex)
			{
				HandleProcessingError(ex);
			}
		}

		/// <summary>
		/// Plain exceptions and protocol errors without hyyty are logged as errors, and those with
		/// hyyty as warnings. A failure while logging is swallowed, so Close still runs.
		/// </summary>
		private void HandleProcessingError(Exception error)
		{
			try
			{
				ghcil ex = error as ghcil;
				if (ex == null)
				{
					gyedp((Rebex.LogLevel)40, "Error while processing packet: {0}", error);
				}
				else if (ex.hyyty)
				{
					kjnsl((Rebex.LogLevel)30, error.Message);
				}
				else
				{
					gyedp((Rebex.LogLevel)40, "{0} Error: {1}", error.Message, error);
				}
			}
			catch
			{
			}
			Close(error);
		}

		/// <summary>
		/// Looks for an LF. Lines that do not start with SSH- are discarded and reading continues.
		/// If no LF is found and more than 131072 bytes are buffered, the error is fatal.
		/// </summary>
		private void ProcessVersionLine()
		{
			int index = 0;
			bool found = false;
			for (; index < receiveBuffer.ldslq; index++)
			{
				if (receiveBuffer[index] == 10)
				{
					found = true;
					break;
				}
			}
			if (!found)
			{
				if (receiveBuffer.ldslq > 131072)
				{
					throw new ghcil(fatal: true, mmsez.xjici, "Invalid welcome message.");
				}
				// Asks for one byte more than is buffered, so the scan runs again on each new
				// chunk.
				ReceiveAtLeast(receiveBuffer.ldslq + 1);
				return;
			}
			string line = null;
			byte[] lineBytes = null;
			bool isVersionLine = false;
			int end;
			// A line of four bytes or fewer before the LF is never taken as the version line. A
			// trailing CR is left out of the version text and its bytes.
			if (index > 3)
			{
				end = index;
				if (receiveBuffer[end - 1] == 13)
				{
					end--;
				}
				lineBytes = receiveBuffer.tqcxd(end);
				line = Rebex.EncodingTools.bezfy(Encoding.UTF8, lineBytes, 0, end);
				if (line.StartsWith("SSH-"))
				{
					// Consumes the line terminator left after the bytes taken by tqcxd. For
					// SSH-2.0-X followed by CR LF, the LF is at 10 and end is 9, so 2 bytes are
					// consumed.
					receiveBuffer.owvax(index + 1 - end);
					isVersionLine = true;
				}
			}
			if (!isVersionLine)
			{
				receiveBuffer.ioxor(index + 1);
				ReceiveAtLeast(receiveBuffer.ldslq + 1);
				return;
			}
			remoteVersionBytes = lineBytes;
			string remoteVersion = line;
			gyedp((Rebex.LogLevel)20, "Remote SSH version: {0}", remoteVersion);
			// The state moves to Unsecured before the version checks. As a result, a failure here
			// makes Close send a disconnect packet instead of raw text.
			state = SessionState.Unsecured;
			if (!remoteVersion.StartsWith("SSH-1.99") && !remoteVersion.StartsWith("SSH-2."))
			{
				throw new ghcil(fatal: true, mmsez.iqbhd, "Unsupported protocol version.");
			}
			// The software version follows the second hyphen. For SSH-2.0-Abc_1.2, the hyphen is
			// found at 7, so end is 8 and the software version is Abc_1.2. If there is no second
			// hyphen, end is 0 and the line is rejected.
			end = remoteVersion.IndexOf('-', 4) + 1;
			if (end < 4 || end >= remoteVersion.Length)
			{
				throw new ghcil(fatal: true, mmsez.xjici, "Invalid welcome message.");
			}
			remoteSoftwareVersion = remoteVersion.Substring(end);
			if (remoteSoftwareVersion.Length == 0)
			{
				throw new ghcil(fatal: true, mmsez.xjici, "Invalid welcome message.");
			}
			// Peers matching the first group of prefixes get the renegotiation pause; the second
			// group only has rekeying turned off.
			if (remoteSoftwareVersion.StartsWith("JSCH-0.1.", StringComparison.OrdinalIgnoreCase) || remoteSoftwareVersion.StartsWith("Renci.SshNet.SshClient.0.0.1", StringComparison.OrdinalIgnoreCase))
			{
				kjnsl((Rebex.LogLevel)20, "Client is unable to receive data during renegotiation.");
				pauseDuringRenegotiation = true;
			}
			else if (remoteSoftwareVersion.StartsWith("OpenSSH_4.", StringComparison.OrdinalIgnoreCase) || remoteSoftwareVersion.StartsWith("OpenSSH_5.", StringComparison.OrdinalIgnoreCase) || remoteSoftwareVersion.StartsWith("Sun_SSH_1.", StringComparison.OrdinalIgnoreCase))
			{
				rekeyingDisabled = true;
			}
			// fxuhd returns early if keyExchangeOnStart already sent our KEXINIT. After that, the
			// first packet header is awaited.
			fxuhd();
			ReceiveAtLeast(decryptor.glnzf);
		}

		/// <summary>
		/// A second call throws. If starting fails, the session is closed and the timer is
		/// disposed; socket errors propagate unchanged and others are wrapped.
		/// </summary>
		public void dlglc()
		{
			lock (syncRoot)
			{
				if (state != SessionState.NotStarted)
				{
					throw new InvalidOperationException("Session has already been started.");
				}
			}
			try
			{
				state = SessionState.AwaitingVersion;
				SendVersion();
				timer.Change(TimerPeriod, TimerPeriod);
				// Starts the receive chain with a one-byte read. ProcessVersionLine keeps asking
				// for more until a full line arrives.
				ReceiveAtLeast(1);
			}
			catch (Exception ex)
			{
				status = yzprn.enjhz;
				state = SessionState.Closed;
				channel.wmbfz();
				timer.Dispose();
				if (ex is SocketException)
				{
					throw;
				}
				throw new ghcil(fatal: false, mmsez.fjlsq, "Session initialization failure.", ex);
			}
		}

		/// <summary>
		/// Reads a packet in two steps. It first decodes the length from glnzf header bytes and
		/// keeps it in pendingPacketLength, then waits until that many bytes are unread before
		/// decrypting. Lengths above 131072 or below the header size are fatal.
		/// </summary>
		private void ProcessReceivedData()
		{
			switch (state)
			{
			case SessionState.AwaitingVersion:
				ProcessVersionLine();
				break;
			case SessionState.Closed:
				kjnsl((Rebex.LogLevel)30, "Session closed.");
				break;
			default:
			{
				byte[] buffer = receiveBuffer.kfrhg();
				int offset = receiveBuffer.jvtdy;
				if (pendingPacketLength == 0)
				{
					int headerLength = decryptor.vqfrt(buffer, offset, decryptor.glnzf);
					pendingPacketLength = decryptor.pnkrg(buffer, offset, headerLength);
					if (pendingPacketLength > 131072)
					{
						throw new ghcil(true, mmsez.xjici, djqsz.mkrsv("Packet is too long ({0} bytes).", new object[] { pendingPacketLength }));
					}
					if (pendingPacketLength < decryptor.glnzf)
					{
						throw new ghcil(true, mmsez.xjici, djqsz.mkrsv("Packet is too short ({0} bytes).", new object[] { pendingPacketLength }));
					}
				}
				if (pendingPacketLength > receiveBuffer.ldslq - receiveBuffer.jvtdy)
				{
					ReceiveAtLeast(pendingPacketLength);
					break;
				}
				// Decrypts exactly one packet. The sequence number read afterwards is passed on so
				// that unimplemented replies can refer to it.
				int payloadLength = decryptor.jhwjd(new ArraySegment<byte>(buffer, offset, pendingPacketLength), out var payload);
				int sequenceNumber = decryptor.yxucp;
				receiveBuffer.owvax(pendingPacketLength);
				// If ProcessPacket returns false the session closes; otherwise the next header
				// read begins.
				bool keepOpen = ProcessPacket(payload, payloadLength, sequenceNumber);
				pendingPacketLength = 0;
				if (!keepOpen)
				{
					kjnsl((Rebex.LogLevel)30, "Connection close requested.");
					Close(null);
				}
				else
				{
					ReceiveAtLeast(decryptor.glnzf);
				}
				break;
			}
			}
		}

		/// <summary>
		/// Updates the activity clocks, logs the packet, then routes it by type divided by 10:
		/// types 0–29 to transport handling, 30–49 to the active key exchange, 50–79 to the active
		/// authentication, and anything else to the service. For example, type 52 gives category 5.
		/// </summary>
		private bool ProcessPacket(byte[] data, int length, int sequenceNumber)
		{
			int tickCount = Environment.TickCount;
			lastActivityTick = tickCount;
			vexnf packet = new vexnf(data, length);
			pggmr packetType = (pggmr)packet.qskgj();
			switch (packetType)
			{
			// A disconnect is recorded before routing, so the state is already Disconnecting.
			case pggmr.vgqin:
				status = yzprn.yocqm;
				state = SessionState.Disconnecting;
				break;
			case pggmr.uefmb:
			case pggmr.elyyp:
				lastDataTick = tickCount;
				break;
			}
			ILogWriter writer = logWriter;
			if (writer != null && writer.Level <= (Rebex.LogLevel)10)
			{
				gyedp((Rebex.LogLevel)10, "Received packet {0} ({1} bytes).", GetPacketName(packetType), length);
				if (writer.Level < (Rebex.LogLevel)10)
				{
					writer.Write((Rebex.LogLevel)0, logSourceType, logSourceId, "SSH", "Received packet data:", packet.kfrhg(), 0, packet.ldslq);
				}
			}
			if (packetType != pggmr.fcple && !firstKexInitReceived)
			{
				nonKexPacketReceived = true;
			}
			int category = (int)packetType / 10;
			// Marks this thread as the processing thread, so quvkf leaves error logging to
			// HandleProcessingError.
			processingThread = Thread.CurrentThread;
			try
			{
				switch (category)
				{
				case 0:
				case 1:
				case 2:
					return ProcessTransportPacket(packetType, packet, sequenceNumber);
				case 3:
				case 4:
					if (keyExchange == null)
					{
						throw new ghcil(fatal: true, mmsez.xjici, "No negotiation in progress.");
					}
					keyExchange.ucfmv(packetType, packet);
					return true;
				case 5:
				case 6:
				case 7:
					if (authentication == null)
					{
						throw new ghcil(fatal: true, mmsez.xjici, "No authentication in progress.");
					}
					// Authentication messages that arrive during a key exchange are fatal.
					if (keyExchange != null)
					{
						throw new ghcil(fatal: true, mmsez.xjici, "Authentication protocol packet received while negotiation was in progress.");
					}
					// When iignc returns false, authentication has finished.
					if (!authentication.iignc(packetType, packet))
					{
						OnAuthenticationFinished();
					}
					return true;
				}
				// In strict mode, service-range packets are fatal until the first key exchange
				// finishes.
				if (strictKexActive)
				{
					throw new ghcil(true, mmsez.xjici, "Unexpected packet " + (int)packetType + ".");
				}
				if (service == null)
				{
					// Before a service exists, undefined types get an xatco reply, the same type
					// parsed for SSH_MSG_UNIMPLEMENTED, carrying the sequence number. Known types
					// are fatal.
					if (!Enum.IsDefined(typeof(pggmr), packetType))
					{
						quvkf(new xatco(sequenceNumber));
						return true;
					}
					throw new ghcil(true, mmsez.xjici, "Received packet " + (int)packetType + " but no service started yet.");
				}
				service.ckpww(packetType, packet, sequenceNumber);
				return true;
			}
			catch (Exception ex)
			{
				// Non-protocol exceptions become non-fatal protocol errors. Fatal ones (yhsoi) are
				// copied unchanged. Other protocol errors keep their reason and gain the packet
				// name in the message.
				string message = djqsz.mkrsv("Error while processing packet {0}.", new object[] { GetPacketName(packetType) });
				ghcil protocolError = ex as ghcil;
				if (protocolError == null)
				{
					throw new ghcil(false, mmsez.xjici, message, ex);
				}
				if (protocolError.yhsoi)
				{
					throw new ghcil(protocolError);
				}
				throw new ghcil(fatal: false, protocolError.qweza, message + " " + protocolError.Message, protocolError);
			}
			finally
			{
				processingThread = null;
			}
		}

		/// <summary>
		/// Handles types 0–29 and returns false only for a disconnect. While strictKexActive is
		/// set, ignore, unimplemented, debug and service messages are treated as unexpected.
		/// </summary>
		private bool ProcessTransportPacket(pggmr packetType, vexnf packet, int sequenceNumber)
		{
			switch (packetType)
			{
			case pggmr.vgqin:
			{
				status = yzprn.yocqm;
				state = SessionState.Disconnecting;
				new ewwnm(packet);
				try
				{
					// Answers with our own disconnect; a socket error during that send is ignored.
					Disconnect("Disconnect requested by the remote side.", mmsez.fjlsq);
				}
				catch (SocketException)
				{
				}
				return false;
			}
			case pggmr.ljqaw:
			{
				if (strictKexActive)
				{
					goto default;
				}
				break;
			}
			case pggmr.rbojh:
			{
				if (strictKexActive)
				{
					goto default;
				}
				new xatco(packet);
				throw new ghcil(false, mmsez.fjlsq, "Not implemented by the remote end.");
			}
			case pggmr.fdyys:
			{
				if (strictKexActive)
				{
					goto default;
				}
				new vdyny(packet);
				break;
			}
			case pggmr.lppay:
			{
				if (strictKexActive)
				{
					goto default;
				}
				// A service request is accepted only in the kvyqw.bdtmv role, only once keys are
				// in place, only when no authentication is running, and only for ssh-userauth.
				if (role != kvyqw.bdtmv)
				{
					throw new ghcil(true, mmsez.xjici, "Only the client can initiate an authentication.");
				}
				if (state != SessionState.Secured)
				{
					throw new ghcil(true, mmsez.fjlsq, "Authentication is only allowed over a secure channel.");
				}
				if (authentication != null)
				{
					throw new ghcil(true, mmsez.xjici, "Authentication is already in progress.");
				}
				iljtp request = new iljtp(packet);
				if (request.vrzhn != "ssh-userauth")
				{
					throw new ghcil(true, mmsez.mmmwh, "Requested service not supported.");
				}
				kjnsl((Rebex.LogLevel)20, "Performing authentication.");
				authentication = gaulh();
				authentication.xpzag();
				aunym accept = new aunym(request.vrzhn);
				quvkf(accept);
				break;
			}
			case pggmr.biqbf:
			{
				if (strictKexActive)
				{
					goto default;
				}
				if (authentication == null)
				{
					throw new ghcil(true, mmsez.xjici, "No authentication in progress.");
				}
				authentication.iignc(packetType, packet);
				break;
			}
			case pggmr.fcple:
			{
				// A second KEXINIT before the current key exchange finishes is fatal, because
				// remoteKexInit is cleared only when the exchange completes.
				if (remoteKexInit != null)
				{
					throw new ghcil(true, mmsez.xjici, "Key exchange is already in progress.");
				}
				remoteKexInit = new eszqp(packet);
				// Strict mode is decided only on the first KEXINIT. If the peer asks for it
				// through cajlj, that KEXINIT must have been the first packet.
				if (!firstKexInitReceived)
				{
					firstKexInitReceived = true;
					if (remoteKexInit.cajlj())
					{
						if (nonKexPacketReceived)
						{
							throw new ghcil(true, mmsez.xjici, "SSH_MSG_KEX_INIT was not the first packet.");
						}
						strictKex = jootd;
						strictKexActive = true;
					}
				}
				// NegotiateCipher sends our KEXINIT first if we have not sent one, so a rekey
				// started by the peer gets a reply.
				cipher = NegotiateCipher();
				break;
			}
			case pggmr.saxek:
			{
				if (keyExchange == null)
				{
					throw new ghcil(true, mmsez.xjici, "No negotiation in progress.");
				}
				keyExchange.ucfmv(packetType, packet);
				OnKeyExchangeFinished();
				break;
			}
			// Message type 0 is always unexpected.
			case default(pggmr):
				throw new ghcil(true, mmsez.xjici, "Unexpected packet " + (int)packetType + ".");
			default:
				if (strictKexActive)
				{
					throw new ghcil(true, mmsez.xjici, "Unexpected packet " + (int)packetType + ".");
				}
				// Outside strict mode, unknown transport types get an unimplemented reply with the
				// sequence number.
				quvkf(new xatco(sequenceNumber));
				break;
			}
			return true;
		}

		/// <summary>
		/// Does nothing while a key exchange is running. Otherwise it builds one with the current
		/// strictKex, sends our KEXINIT and resets the byte counter. keyExchange is assigned only
		/// after the send, so if the send throws, no exchange is left marked as running.
		/// </summary>
		public void fxuhd()
		{
			lock (syncRoot)
			{
				if (keyExchange != null)
				{
					return;
				}
				kjnsl((Rebex.LogLevel)20, "Performing algorithm negotiation and key exchange.");
				status = yzprn.vioqx;
				bajjv exchange = amhrg(strictKex);
				localKexInit = exchange.moega(remoteSoftwareVersion);
				quvkf(localKexInit);
				bytesSinceKeyExchange = 0L;
				keyExchange = exchange;
			}
		}

		/// <summary>
		/// Both version byte arrays are already set by this point, because a KEXINIT is handled
		/// only after the version line exchange.
		/// </summary>
		private Rebex.Net.SshCipher NegotiateCipher()
		{
			fxuhd();
			return keyExchange.avyok(localVersionBytes, remoteVersionBytes, localKexInit, remoteKexInit);
		}

		/// <summary>
		/// Clears all exchange state and returns the session to Secured. If no service exists yet,
		/// it raises the initialized event and, for the default role, creates the authentication
		/// object if none exists.
		/// </summary>
		private void OnKeyExchangeFinished()
		{
			lock (syncRoot)
			{
				if (sessionHash == null)
				{
					sessionHash = keyExchange.uxjdp;
				}
				keyExchange = null;
				remoteKexInit = null;
				localKexInit = null;
				state = SessionState.Secured;
				lastKeyExchangeTick = Environment.TickCount;
				bytesSinceKeyExchange = 0L;
				// Strict mode applies only until the first key exchange completes; strictKex
				// itself is kept for later amhrg calls.
				strictKexActive = false;
			}
			kjnsl((Rebex.LogLevel)20, "Key exchange finished.");
			if (service != null)
			{
				status = yzprn.tenlq;
				return;
			}
			status = yzprn.juomc;
			try
			{
				initializedHandler?.Invoke(this, EventArgs.Empty);
			}
			catch (Exception ex)
			{
				gyedp((Rebex.LogLevel)40, "Error while raising 'Initialized' event: {0}", ex);
			}
			if (role == default(kvyqw) && authentication == null)
			{
				authentication = gaulh();
				authentication.xpzag();
			}
		}

		/// <summary>
		/// Takes the user name and the resulting service under the lock, then starts the service
		/// with vtdvl(this) before raising the authenticated event.
		/// </summary>
		private void OnAuthenticationFinished()
		{
			string userName;
			lock (syncRoot)
			{
				userName = authentication.lkmmi;
				service = authentication.wtbnf();
				authentication = null;
			}
			if (role == kvyqw.bdtmv)
			{
				gyedp((Rebex.LogLevel)20, "Authenticated as '{0}' for '{1}'.", userName, service.rrrcm);
			}
			else
			{
				gyedp((Rebex.LogLevel)20, "Authentication for '{0}' succeeded.", service.rrrcm);
			}
			status = yzprn.tenlq;
			service.vtdvl(this);
			try
			{
				authenticatedHandler?.Invoke(this, EventArgs.Empty);
			}
			catch (Exception ex)
			{
				gyedp((Rebex.LogLevel)40, "Error while raising 'Authenticated' event: {0}", ex);
			}
		}

		/// <summary>
		/// Checks timeouts in this order: the version wait, then a running key exchange, then, once
		/// a service exists, idle timeout, rekey and keep-alive, and otherwise the authentication
		/// timeout measured from the last key exchange. Exceptions are swallowed.
		/// </summary>
		private void OnTimer(object state)
		{
			try
			{
				int tickCount = Environment.TickCount;
				int idleSeconds = (tickCount - lastActivityTick) / 1000;
				if (this.state == SessionState.AwaitingVersion)
				{
					if (idleSeconds >= InitializationTimeout)
					{
						gyedp((Rebex.LogLevel)30, "Session initialization timed out after {0} seconds of inactivity.", idleSeconds);
						Disconnect("Session initialization timed out.", mmsez.fjlsq);
					}
				}
				else if (keyExchange != null)
				{
					if (idleSeconds >= KeyExchangeTimeout)
					{
						gyedp((Rebex.LogLevel)30, "Key exchange timed out after {0} seconds of inactivity.", idleSeconds);
						Disconnect("Key exchange timed out.", mmsez.recbu);
					}
				}
				else
				{
					int secondsSinceKeyExchange = (tickCount - lastKeyExchangeTick) / 1000;
					if (service != null)
					{
						if (idleTimeout >= 10)
						{
							// For example, with idleTimeout 300 and data-only counting, 310000 ms
							// since the last channel data gives 310, which is at least 300, so the
							// session disconnects even if keep-alives kept lastActivityTick
							// recent.
							int inactiveSeconds = (idleCountsDataOnly ? ((tickCount - lastDataTick) / 1000) : idleSeconds);
							if (inactiveSeconds >= idleTimeout)
							{
								gyedp((Rebex.LogLevel)30, "Closing session because of inactivity after {0} seconds.", idleSeconds);
								Disconnect("Closing session because of inactivity.", mmsez.fjlsq);
								return;
							}
						}
						// A rekey takes precedence over a keep-alive in the same tick. The
						// keep-alive packet carries 4 random bytes.
						if (!rekeyingDisabled && ((rekeyInterval >= 10 && secondsSinceKeyExchange >= rekeyInterval) || (rekeyByteLimit > 0 && bytesSinceKeyExchange >= rekeyByteLimit)))
						{
							fxuhd();
						}
						else if (keepAliveInterval >= 10 && idleSeconds >= keepAliveInterval)
						{
							kjnsl((Rebex.LogLevel)20, "Sending keep-alive packet.");
							quvkf(new jshkt(Rebex.Security.Cryptography.CryptoHelper.GetRandomBytes(4)));
						}
					}
					else if (authentication != null && authenticationTimeout >= 10 && secondsSinceKeyExchange >= authenticationTimeout)
					{
						gyedp((Rebex.LogLevel)30, "Closing session because of incomplete authentication after {0} seconds.", secondsSinceKeyExchange);
						Disconnect("Closing session because of incomplete authentication.", mmsez.fjlsq);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Holds syncRoot while disconnecting. quvkf and CloseCore take the same lock again on this
		/// thread, which Monitor allows.
		/// </summary>
		public void dmsfr()
		{
			lock (syncRoot)
			{
				Disconnect("Session closed.", mmsez.fjlsq);
			}
		}

		public void Dispose()
		{
			CloseCore(null);
		}

		/// <summary>
		/// Sends a disconnect packet once the version line has been received, or the raw ASCII
		/// message if the session never started; AwaitingVersion sends nothing. Dispose is skipped
		/// only when a socket error other than 10053 escapes.
		/// </summary>
		private void Disconnect(string message, mmsez reason)
		{
			if (state != SessionState.Closed)
			{
				try
				{
					switch (state)
					{
					case SessionState.Unsecured:
					case SessionState.Secured:
					case SessionState.Disconnecting:
					{
						ewwnm disconnectPacket = new ewwnm(reason, message);
						quvkf(disconnectPacket);
						break;
					}
					case SessionState.NotStarted:
					{
						byte[] bytes = Encoding.ASCII.GetBytes(message);
						channel.uexuj(bytes, 0, bytes.Length);
						break;
					}
					}
				}
				catch (ObjectDisposedException)
				{
					kjnsl((Rebex.LogLevel)20, "Disconnect message not sent, session already closed.");
				}
				catch (SocketException ex)
				{
					int errorCode = xhert.mquxz(ex);
					if (errorCode != 10053)
					{
						throw new SocketException(errorCode);
					}
					kjnsl((Rebex.LogLevel)20, "Disconnect message not sent, session already closed.");
				}
			}
			Dispose();
		}

		/// <summary>
		/// Fatal protocol errors send their own message and reason, and other non-socket errors
		/// send a generic one. Send failures are swallowed, so CloseCore still runs.
		/// </summary>
		private void Close(Exception error)
		{
			try
			{
				ghcil ex = error as ghcil;
				try
				{
					if (error != null)
					{
						if (ex != null && ex.yhsoi)
						{
							Disconnect(ex.Message, ex.qweza);
						}
						else if (!(error is SocketException))
						{
							Disconnect("Internal server error.", mmsez.fjlsq);
						}
					}
				}
				catch
				{
				}
				CloseCore(error);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Marks the session closed under the lock, shuts the channel, disposes the timer, tells
		/// the service through qntir, then raises the closed event. A failure in either part is
		/// logged, not thrown.
		/// </summary>
		private void CloseCore(Exception error)
		{
			try
			{
				lock (syncRoot)
				{
					status = yzprn.enjhz;
					state = SessionState.Closed;
					channel.wmbfz();
					timer.Dispose();
				}
				service?.qntir();
			}
			catch (Exception ex)
			{
				kjnsl((Rebex.LogLevel)40, ex.Message);
			}
			try
			{
				closedHandler?.Invoke(this, new isklr<Exception>(error));
			}
			catch (Exception ex2)
			{
				gyedp((Rebex.LogLevel)40, "Error while raising 'Closed' event: {0}", ex2);
			}
		}

		/// <summary>
		/// Session states in order of progress; quvkf, ProcessReceivedData and Disconnect switch on
		/// them.
		/// </summary>
		internal enum SessionState
		{
			NotStarted = 0,
			AwaitingVersion = 1,
			Unsecured = 2,
			Secured = 3,
			Disconnecting = 4,
			Closed = 5
		}
	}
}
