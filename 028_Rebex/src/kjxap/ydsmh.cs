using System;
using System.Net.Sockets;
using System.Text;
using System.Net;
using System.Threading;
using kjxap;
using Rebex.Security.Cryptography;
using Rebex;
using Rebex.Net.Protocols.Ssh;

namespace kjxap {
	// This class represents a server-side SSH session.
	// It exchanges the version strings, negotiates algorithms and keys, sends and receives packets
	// and passes them to the authentication handler and later to the service.
	// Several parts of it run in parallel on different threads.
	// See RFC 4253 - https://datatracker.ietf.org/doc/html/rfc4253

	internal abstract class ydsmh : ncjxh, IDisposable {

		// The period of the timeout-checking timer in milliseconds.
		private const int TimerPeriod = 20000;

		// The session initialization timeout in seconds.
		private const int InitializationTimeout = 30;

		// The key exchange timeout in seconds.
		private const int KeyExchangeTimeout = 120;

		// Log level between Info and Error.
		private const LogLevel WarningLevel = (LogLevel)30;

		// The states of the connection.
		internal enum zrtai {
			// Session has not been started yet.
			qjmqm = 0,
			// Version exchange.
			swznr = 1,
			// Key exchange over a channel that is not secured yet.
			tvjdx = 2,
			// Secured channel.
			fvzre = 3,
			// Disconnect received from the remote side.
			eecfm = 4,
			// Session closed.
			ttrjw = 5,
		}

		// Synchronizes state changes of the session.
		private readonly object syncRoot;

		// Network socket abstraction.
		private readonly fxjui connection;

		// The object type used when writing to the log.
		private readonly Type logObjectType;

		// The object id used when writing to the log.
		private readonly int logObjectId;

		// The kind of this session.
		private readonly bymxq sessionKind;

		// The timer that periodically checks the timeouts.
		private readonly Timer timer;

		// The ID of this session.
		private readonly int sessionId;

		// Used to encrypt and decrypt session data.
		private Rebex.Net.SshCipher cipher;

		// The time when this session was created in universal time.
		private readonly DateTime createdUtc;

		// Local endpoint.
		private readonly EndPoint localEndPoint;

		// Remote endpoint.
		private readonly EndPoint remoteEndPoint;

		// Thread that is currently processing a received packet.
		private Thread processingThread;

		// Length of the packet currently being received.
		private int packetLength;

		// Receiving buffer.
		private readonly fedld receiveBuffer;

		// Processes incoming packets (decryption and sequence numbers).
		private koxti receiveCodec;

		// Ignore packet without data.
		private readonly rrvwf emptyIgnorePacket;

		// Buffer for an outgoing packet.
		private readonly fedld sendBuffer;

		// Buffer for an encrypted packet being sent.
		private byte[] encryptedSendBuffer;

		// Processes outgoing packets (encryption and sequence numbers).
		private koxti sendCodec;

		// Current state of this connection.
		private zrtai state;

		// Current state of this session.
		private zpwqm sessionState;

		// the remote client version string
		private string remoteVersion;

		// the local server version string
		private string localVersion;

		// The maximum size of an incoming packet.
		private int maxPacketSize;

		// Specifies whether the remote side is unable to receive data during renegotiation.
		private bool noDataDuringRenegotiation;

		// Specifies whether the server should not initiate renegotiation with this client.
		private bool skipRenegotiation;

		// The remote version string.
		private byte[] remoteVersionBytes;

		// The local version string.
		private byte[] localVersionBytes;

		// Exchange hash of the first key exchange.
		private byte[] exchangeHash;

		// Key exchange init packet sent by this side. Null if no key exchange is in progress.
		private qzfmc localKexInit;

		// Key exchange init packet received from the remote side. Null if no key exchange is in progress.
		private qzfmc remoteKexInit;

		// Algorithm negotiation in progress, or null.
		private vlasf negotiation;

		// Authentication handler, or null if no authentication is in progress.
		private brbuy authentication;

		// The service started after authentication.
		private kddeb service;

		// Specifies whether the session was closed.
		private bool closed;

		// Tick count of the end of the last key exchange.
		private int keyExchangeTick;

		// Tick count of the last sent or received packet.
		private int lastActivityTick;

		// Tick count of the last received channel data packet.
		private int lastDataTick;

		// Number of bytes sent and received since the last key exchange ended.
		private long bytesSinceKeyExchange;

		// Strict key exchange flag passed to the negotiator.
		private bool strictKex;

		// Specifies whether the initial strict key exchange is in progress.
		private bool strictKexInProgress;

		// Specifies whether the remote side has sent any packet other than SSH_MSG_KEXINIT before its first SSH_MSG_KEXINIT.
		private bool receivedNonKexPacket;

		// Specifies whether the first SSH_MSG_KEXINIT has been received.
		private bool firstKexInitReceived;

		// The log writer attached to this instance.
		private ILogWriter logWriter;

		// Specifies whether inactivity is measured from the last received channel data.
		private bool dataOnlyActivity;

		// Number of seconds of inactivity before the session is closed.
		private int inactivityTimeout;

		// Number of seconds of inactivity before a keep-alive packet is sent.
		private int keepAliveInterval;

		// Number of seconds to wait for authentication to complete.
		private int authenticationTimeout;

		// Number of seconds before renegotiation of encryption keys.
		private int rekeyInterval;

		// Number of bytes after which encryption keys are renegotiated.
		private long rekeyBytes;

		// Specifies whether key exchange starts right after sending the local version.
		private bool startKexEarly;

		// Application-defined object attached to this session.
		private object tag;

		private bool option;

		internal abstract bool fhirr { get; }

		internal abstract vlasf inoik(string remoteVersion, bool strictKex);

		internal abstract bceua pyyia(string p0, string p1);

		internal abstract brbuy uuljk();

		// This event is raised when the first key exchange has finished.
		public event EventHandler nqnyg;

		// This event is raised when the session is authenticated (and ready to serve its high-level protocol).
		public event EventHandler ckbzb;

		// This event is raised when the session is closed.
		public event EventHandler<dosmh<Exception>> ucobv;

		// Returns a readable name of an SSH message code, used in log messages.
		private static string GetMessageName(ygmcl code) {
			switch (code) {
			case ygmcl.xhfht:
				return "SSH_MSG_DISCONNECT";
			case ygmcl.wmulb:
				return "SSH_MSG_IGNORE";
			case ygmcl.qkdxu:
				return "SSH_MSG_UNIMPLEMENTED";
			case ygmcl.zrnvl:
				return "SSH_MSG_DEBUG";
			case ygmcl.izxnr:
				return "SSH_MSG_SERVICE_REQUEST";
			case ygmcl.fxrxx:
				return "SSH_MSG_SERVICE_ACCEPT";
			case ygmcl.uvbhu:
				return "SSH_MSG_KEXINIT";
			case ygmcl.myzzb:
				return "SSH_MSG_NEWKEYS";
			case ygmcl.pktud:
				return "SSH_MSG_KEXDH_INIT";
			case ygmcl.onngs:
				return "SSH_MSG_KEXDH_REPLY";
			case ygmcl.iabae:
				return "SSH_MSG_USERAUTH_REQUEST";
			case ygmcl.yqfou:
				return "SSH_MSG_USERAUTH_FAILURE";
			case ygmcl.ahawy:
				return "SSH_MSG_USERAUTH_SUCCESS";
			case ygmcl.zfesa:
				return "SSH_MSG_USERAUTH_BANNER";
			case ygmcl.kleck:
				return "SSH_MSG_USERAUTH_INFO_RESPONSE";
			case ygmcl.kmpdp:
				return "SSH_MSG_GLOBAL_REQUEST";
			case ygmcl.bfhmk:
				return "SSH_MSG_REQUEST_SUCCESS";
			case ygmcl.ijhuh:
				return "SSH_MSG_REQUEST_FAILURE";
			case ygmcl.varpv:
				return "SSH_MSG_CHANNEL_OPEN";
			case ygmcl.ksrja:
				return "SSH_MSG_CHANNEL_OPEN_CONFIRMATION";
			case ygmcl.apipk:
				return "SSH_MSG_CHANNEL_OPEN_FAILURE";
			case ygmcl.eeubv:
				return "SSH_MSG_CHANNEL_WINDOW_ADJUST";
			case ygmcl.iriib:
				return "SSH_MSG_CHANNEL_DATA";
			case ygmcl.bblma:
				return "SSH_MSG_CHANNEL_EXTENDED_DATA";
			case ygmcl.otxkb:
				return "SSH_MSG_CHANNEL_EOF";
			case ygmcl.zmlub:
				return "SSH_MSG_CHANNEL_CLOSE";
			case ygmcl.fwzfn:
				return "SSH_MSG_CHANNEL_REQUEST";
			case ygmcl.icsbk:
				return "SSH_MSG_CHANNEL_SUCCESS";
			case ygmcl.xzgjb:
				return "SSH_MSG_CHANNEL_FAILURE";
			default:
				return "SSH_MSG_PACKET" + ((int)code).ToString();
			}
		}

		// Underlying Socket abstraction.
		internal fxjui jjpir {
			get {
				return connection;
			}
		}

		// ID of the session.
		public int bcbfo {
			get {
				return sessionId;
			}
		}

		// The cipher used to encrypt and decrypt session data, or a default one if none has been negotiated yet.
		public Rebex.Net.SshCipher kwmww {
			get {
				return cipher ?? Rebex.Net.SshCipher.imjob;
			}
		}

		// Application-defined property that allows you to attach arbitrary user objects to this session.
		public object xxjcf {
			get {
				return tag;
			}
			set {
				tag = value;
			}
		}

		// The remote client version string from SSH handshake
		public string ldvbz {
			get {
				return remoteVersion;
			}
		}

		// Exchange hash of the first key exchange, or null before it has finished.
		public byte[] bqwcx {
			get {
				return exchangeHash;
			}
		}

		// Local endpoint.
		EndPoint ncjxh.ntiee {
			get {
				return localEndPoint;
			}
		}

		// Remote endpoint.
		EndPoint ncjxh.wahii {
			get {
				return remoteEndPoint;
			}
		}

		jumdi[] ncjxh.tvsgb() {
			if (service == null) {
				return new jumdi[0];
			}
			return service.ssizq();
		}

		object ncjxh.vgsfv {
			get {
				vcugp typed = service as vcugp;
				if (typed == null) {
					return null;
				}
				return typed.aoaua();
			}
		}

		// Current state of the session.
		zpwqm ncjxh.hhbcl {
			get {
				return sessionState;
			}
		}

		// Creation time of the session in universal time
		DateTime ncjxh.ctbvc {
			get {
				return createdUtc;
			}
		}

		// The log-writer instance attached to this instance or null, if the session is not being logged.
		public ILogWriter mvrcm {
			get {
				return logWriter;
			}
			set {
				logWriter = value;
			}
		}

		// Number of seconds of inactivity before the session is closed.
		public int ngiyz {
			get {
				return inactivityTimeout;
			}
			set {
				inactivityTimeout = value;
			}
		}

		// If true, inactivity is measured from the last received channel data.
		public bool qanbb {
			get {
				return dataOnlyActivity;
			}
			set {
				dataOnlyActivity = value;
			}
		}

		// Number of seconds of inactivity before a keep-alive packet is sent.
		public int qobrf {
			get {
				return keepAliveInterval;
			}
			set {
				keepAliveInterval = value;
			}
		}

		// Number of seconds to wait for authentication to complete before the session is closed.
		public int owsyh {
			get {
				return authenticationTimeout;
			}
			set {
				authenticationTimeout = value;
			}
		}

		// Number of seconds before renegotiation of encryption keys.
		public int ciwmz {
			get {
				return rekeyInterval;
			}
			set {
				rekeyInterval = value;
			}
		}

		// Number of bytes after which encryption keys are renegotiated.
		public long inpkw {
			get {
				return rekeyBytes;
			}
			set {
				rekeyBytes = value;
			}
		}

		// If true, the key exchange is started right after the local version string is sent.
		public bool dmthc {
			get {
				return startKexEarly;
			}
			set {
				startKexEarly = value;
			}
		}

		// The local SSH version string sent by the server. If null, the default one is used.
		public string tsesm {
			get {
				return localVersion;
			}
			set {
				localVersion = value;
			}
		}

		// Maximum size of an incoming packet in bytes.
		public int alrhq {
			get {
				return maxPacketSize;
			}
			set {
				maxPacketSize = value;
			}
		}

		public bool fzfsf {
			get {
				return option;
			}
			set {
				option = value;
			}
		}

		// Used in logging and debugging.
		public void icgxe(LogLevel level, string message) {
			if (logWriter == null) {
				return;
			}
			if (level < logWriter.Level) {
				return;
			}
			logWriter.Write(level, logObjectType, logObjectId, "SSH", zplxq.pemkw("Session {0}: {1}", sessionId, message));
		}

		public void olqaz(LogLevel level, string format, params object[] args) {
			if (logWriter == null) {
				return;
			}
			if (level < logWriter.Level) {
				return;
			}
			icgxe(level, zplxq.zhhsp(format, args));
		}

		internal ydsmh(Socket socket, Type objectType, int objectId, int id, bymxq kind) {
			if (socket == null) {
				throw new ArgumentNullException("socket");
			}
			if (kind != bymxq.qgowq && kind != bymxq.gezpd) {
				throw new ArgumentOutOfRangeException("kind");
			}
			syncRoot = new object();

			// initialize timestamps
			createdUtc = DateTime.Now.ToUniversalTime();
			lastActivityTick = (lastDataTick = (keyExchangeTick = Environment.TickCount));

			connection = new fxjui(socket);
			logObjectType = objectType;
			logObjectId = objectId;
			sessionKind = kind;
			localEndPoint = connection.nkdqt;
			remoteEndPoint = connection.nopbx;
			sessionId = id;

			// initialize buffers and packet processors
			receiveBuffer = new fedld();
			receiveCodec = new shgey();
			sendBuffer = new fedld();
			encryptedSendBuffer = new byte[0];
			sendCodec = new shgey();
			emptyIgnorePacket = new rrvwf((byte[])null);

			// the timer is started when the session starts
			timer = new Timer(OnTimer, null, Timeout.Infinite, TimerPeriod);

			sessionState = zpwqm.ollii;
			maxPacketSize = 131072; // 128 KB
		}

		// Sets the processor of outgoing packets.
		internal void xemvc(koxti codec) {
			sendCodec = codec;
		}

		// The processor of outgoing packets.
		internal koxti cogoq {
			get {
				return sendCodec;
			}
		}

		// Sets the processor of incoming packets.
		internal void mptiw(koxti codec) {
			receiveCodec = codec;
		}

		// The processor of incoming packets.
		internal koxti gopfu {
			get {
				return receiveCodec;
			}
		}

		// Sends a packet. Waits while a renegotiation is in progress if the client cannot receive data during it.
		internal void ggzah(hlhql packet, Action onSent = null) {
			bool ignored = false;
			ygmcl code = default(ygmcl);

			try {
				ILogWriter writer = logWriter;
				code = packet.tmmyp;
				int length = 0;
				byte[] loggedData = null;
				int waitCount = 0;

				while (true) {
					if (waitCount > 0) {
						if (waitCount == 1) {
							icgxe(LogLevel.Info, "Pausing data transmission due to renegotiation.");
						} else if (waitCount > 300) {
							throw new SshException(false, zqqad.bgtik, "Renegotiation took too long.");
						}
						Thread.Sleep(100);
					}
					lock (syncRoot) {
						switch (state) {
						case zrtai.fvzre:
							// Once the connection is secured, a client flagged as unable to
							// receive data during renegotiation has packets at or above the
							// authentication codes held back while negotiation is set. Each retry
							// sleeps 100 ms, and after 300 retries (about 30 seconds) the send
							// fails.
							if (noDataDuringRenegotiation && negotiation != null && code >= ygmcl.iabae) {
								waitCount++;
								continue;
							}
							break;
						case zrtai.swznr:
						case zrtai.tvjdx:
							if (code >= ygmcl.iabae) {
								throw new SshException(false, zqqad.bgtik, "Cannot send high-level protocol packet over unsecure channel.");
							}
							break;
						case zrtai.eecfm:
							if (code != ygmcl.xhfht) {
								ignored = true;
								return;
							}
							break;
						case zrtai.ttrjw:
							ignored = true;
							return;
						default:
							throw new SshException(false, zqqad.bgtik, "Cannot send packet over channel in invalid state.");
						}

						int tick = Environment.TickCount;
						sendBuffer.togfk();
						((lvncq)packet).kisgp(sendBuffer);
						length = sendBuffer.gtyck;
						// Serialized packets of 35000 bytes or more are refused before encryption.
						// The encrypted buffer is sized to the plain length plus 8192 so the codec
						// has room for padding and MAC.
						if (length >= 35000) {
							throw new SshException(false, zqqad.bgtik, "Outgoing packet is too long.");
						}
						if (encryptedSendBuffer.Length < length + 8192) {
							encryptedSendBuffer = new byte[length + 8192];
						}
						// Raw packet bytes are copied for logging only below Debug level, and they
						// are copied before encryption changes the buffer.
						if (writer != null && writer.Level < LogLevel.Debug) {
							loggedData = sendBuffer.aaqpp();
						}
						int encryptedLength = sendCodec.lgjtl(sendBuffer.yenqz(), length, encryptedSendBuffer);
						connection.inkkv(encryptedSendBuffer, 0, encryptedLength);
						// The byte counter and activity tick change inside the lock together with
						// the send, so the timer sees counts that match packets already written.
						bytesSinceKeyExchange += length;
						lastActivityTick = tick;
						// After sending a disconnect the send side of the socket is shut down, so
						// no later packet can follow it on the wire.
						if (code == ygmcl.xhfht) {
							connection.xzeme(SocketShutdown.Send);
						}
						if (onSent != null) {
							onSent.Invoke();
						}
						break;
					}
				}
				// Logging
				if (writer != null && writer.Level <= LogLevel.Debug) {
					olqaz(LogLevel.Debug, "Sent packet {0} ({1} bytes).", GetMessageName(code), length);
					if (loggedData != null) {
						writer.Write(LogLevel.Verbose, logObjectType, logObjectId, "SSH", "Sent packet data:", loggedData, 0, loggedData.Length);
					}
				}
				return;

			} catch (SshException ex) {
				// The processing thread's own errors are logged later by the receive path, so only
				// sends from other threads are logged here.
				if (processingThread != Thread.CurrentThread) {
					olqaz(LogLevel.Error, "Error while sending packet: {0}", ex);
				}
				throw new SshException(ex);
			} catch (SocketException ex2) {
				// On the processing thread the socket error is rethrown unchanged for the receive
				// path to handle. On other threads error codes 10053 and 10058 are logged at
				// warning level, and the error is raised again only when the packet's drihl flag
				// is set.
				if (processingThread == Thread.CurrentThread) {
					throw;
				}
				int errorCode = jorsz.uzboo(ex2);
				switch (errorCode) {
				case 10053:
				case 10058:
					icgxe(WarningLevel, ex2.Message);
					break;
				default:
					olqaz(LogLevel.Error, "Error while sending packet data: {0}", ex2);
					break;
				}
				if (packet.drihl) {
					throw new SshException(false, zqqad.xfsdr, "Error while sending packet data.");
				}
			} catch (Exception ex3) {
				if (processingThread != Thread.CurrentThread) {
					// On other threads, an ObjectDisposedException for a packet without the drihl
					// flag is dropped without logging.
					if (!packet.drihl && ex3 is ObjectDisposedException) {
						return;
					}
					olqaz(LogLevel.Error, "Error while sending packet: {0}", ex3);
				}
				throw new SshException(false, zqqad.bgtik, "Error while sending packet.", ex3);
			} finally {
				if (ignored) {
					olqaz(LogLevel.Info, "Ignoring outgoing packet {0}.", GetMessageName(code));
				}
			}
		}

		// Sends the local version string.
		private void SendLocalVersion() {
			string value;
			if (localVersion != null) {
				value = localVersion;
			} else {
				value = Rebex.Net.SshParameters.nbwvp();
			}
			olqaz(LogLevel.Info, "Local SSH version: {0}", value);
			localVersionBytes = Encoding.UTF8.GetBytes(value);
			byte[] data = Encoding.UTF8.GetBytes(value + "\r\n");
			connection.inkkv(data, 0, data.Length);
			if (startKexEarly) {
				zimhn();
			}
		}

		// Makes sure at least the given number of bytes is available in the receiving buffer, then processes it.
		private void ReceiveAtLeast(int count) {
			ReceiveRequest request = new ReceiveRequest();
			request.owner = this;
			request.required = count;
			request.end = receiveBuffer.gtyck;
			request.start = receiveBuffer.mlgad;

			// we already have enough bytes to continue
			if (request.end - request.start >= request.required) {
				kslxj.ckbup(new WaitCallback(ProcessQueued));
				return;
			}
			// Buffer space is reclaimed only when everything is consumed, or when more than 36000
			// consumed bytes sit in front of the unread part. Smaller prefixes stay so that data
			// is not copied on every read.
			if (request.start > 0) {
				if (request.end == request.start) {
					receiveBuffer.togfk();
					request.end = (request.start = 0);
				} else if (request.start > 36000) {
					receiveBuffer.ybcha(request.start);
					request.end = receiveBuffer.gtyck;
					request.start = 0;
				}
			}
			// The buffer is grown to hold start + required bytes. The read fills all the free
			// space after end, so it can return more than one packet.
			receiveBuffer.gfyxs(request.start + request.required);
			byte[] data = receiveBuffer.yenqz();
			connection.gsuvi(data, request.end, data.Length - request.end, request.Complete);
		}

		// Called when data has been received from the socket.
		private void OnReceived(int start, int end, int required, int received, SocketException error) {
			try {
				if (error != null) {
					int errorCode = jorsz.uzboo(error);
					string text;
					switch (errorCode) {
					case 10060:
						text = "Connection timed out.";
						break;
					case 10058:
						text = "Connection already closed.";
						break;
					case 995:
					case 10053:
						text = "Connection aborted.";
						break;
					case 10054:
						text = "Connection reset by peer.";
						break;
					case 10004:
						text = "Connection terminated.";
						break;
					default:
						throw error;
					}
					icgxe(WarningLevel, text);
					CloseOnError(null);
					return;
				}
				if (received == 0) {
					icgxe(WarningLevel, "Connection closed by the remote host.");
					CloseOnError(null);
					return;
				}
				// Received bytes count toward the rekey limit only while secured. Plain key
				// exchange traffic does not count.
				if (state == zrtai.fvzre) {
					bytesSinceKeyExchange += (long)received;
				}
				end += received;
				// A short read records the new end and reads again with the same required count,
				// which is still measured from start.
				if (end - start < required) {
					receiveBuffer.gtyck = end;
					ReceiveAtLeast(required);
					return;
				}
				receiveBuffer.gtyck = end;
				ProcessReceived();
			} catch (Exception ex) {
				HandleProcessingError(ex);
			}
		}

		// Processes data already available in the receiving buffer.
		private void ProcessQueued(object unused) {
			try {
				ProcessReceived();
			} catch (Exception ex) {
				HandleProcessingError(ex);
			}
		}

		// Logs a processing error and closes the session.
		private void HandleProcessingError(Exception error) {
			try {
				SshException ex = error as SshException;
				if (ex == null) {
					olqaz(LogLevel.Error, "Error while processing packet: {0}", error);
				} else if (ex.IsSafe) {
					icgxe(WarningLevel, error.Message);
				} else {
					olqaz(LogLevel.Error, "{0} Error: {1}", error.Message, error);
				}
			} catch {
			}
			CloseOnError(error);
		}

		// Reads the remote version line. Lines not starting with "SSH-" are skipped.
		private void ProcessVersionLine() {
			int newline = 0;
			bool found = false;
			// Finds the first LF (10). Until one arrives, the method waits for at least one more
			// byte.
			for (; newline < receiveBuffer.gtyck; newline++) {
				if (receiveBuffer[newline] == 10) {
					found = true;
					break;
				}
			}
			if (!found) {
				if (receiveBuffer.gtyck > alrhq) {
					throw new SshException(true, zqqad.xbncm, "Invalid welcome message.");
				}
				ReceiveAtLeast(receiveBuffer.gtyck + 1);
				return;
			}
			string line = null;
			byte[] lineBytes = null;
			found = false;
			// Lines of up to three bytes before the LF cannot hold "SSH-" and are dropped. A CR
			// (13) before the LF is trimmed.
			if (newline > 3) {
				int count = newline;
				if (receiveBuffer[count - 1] == 13) {
					count--;
				}
				lineBytes = receiveBuffer.sprtm(count);
				line = EncodingTools.ohnvj(Encoding.UTF8, lineBytes, 0, count);
				if (line.StartsWith("SSH-")) {
					// sprtm appears to read count bytes. Only the remaining line-end bytes (LF,
					// plus CR if present) are skipped here.
					receiveBuffer.gkvvt(newline + 1 - count);
					found = true;
				}
			}
			if (!found) {
				// Lines that do not start with "SSH-" are discarded with their LF, and scanning
				// resumes with the next line.
				receiveBuffer.ybcha(newline + 1);
				ReceiveAtLeast(receiveBuffer.gtyck + 1);
				return;
			}
			remoteVersionBytes = lineBytes;
			string version = line;
			olqaz(LogLevel.Info, "Remote SSH version: {0}", version);
			// The state becomes key exchange before the version is validated, so a rejection is
			// reported with a disconnect packet instead of a raw text line.
			state = zrtai.tvjdx;
			if (!version.StartsWith("SSH-1.99") && !version.StartsWith("SSH-2.")) {
				throw new SshException(true, zqqad.lhfyv, "Unsupported protocol version.");
			}
			// The software version follows the second dash. For "SSH-2.0-OpenSSH_8.9" the index is
			// 8 and the result is "OpenSSH_8.9". A missing second dash gives 0 and is rejected.
			int index = version.IndexOf('-', 4) + 1;
			if (index < 4 || index >= version.Length) {
				throw new SshException(true, zqqad.xbncm, "Invalid welcome message.");
			}
			remoteVersion = version.Substring(index);
			if (remoteVersion.Length == 0) {
				throw new SshException(true, zqqad.xbncm, "Invalid welcome message.");
			}
			// Versions matched here by prefix get one of two workarounds: holding data during
			// renegotiation, or never starting a rekey from the server side.
			if (remoteVersion.StartsWith("Renci.SshNet.SshClient.0.0.1", StringComparison.Ordinal)) {
				icgxe(LogLevel.Info, "Client is unable to receive data during renegotiation.");
				noDataDuringRenegotiation = true;
			} else if (remoteVersion.StartsWith("OpenSSH_4.", StringComparison.Ordinal) || remoteVersion.StartsWith("OpenSSH_5.", StringComparison.Ordinal) || remoteVersion.StartsWith("Sun_SSH_1.", StringComparison.Ordinal) || remoteVersion.StartsWith("JSCH-0.1.", StringComparison.Ordinal)) {
				skipRenegotiation = true;
			}
			// The local KEXINIT is sent only after the version has been read, unless it was
			// already sent early. zimhn does nothing when a negotiation exists.
			zimhn();

			ReceiveAtLeast(receiveCodec.glvli);
		}

		// Starts the session: sends the local version and starts receiving.
		public void jrjlm() {
			lock (syncRoot) {
				if (state != zrtai.qjmqm) {
					throw new InvalidOperationException("Session has already been started.");
				}
			}
			try {
				state = zrtai.swznr;
				SendLocalVersion();
				timer.Change(TimerPeriod, TimerPeriod);
				ReceiveAtLeast(1);
			} catch (Exception ex) {
				sessionState = zpwqm.glgdi;
				state = zrtai.ttrjw;
				connection.xcxqg();
				timer.Dispose();
				if (ex is SocketException) {
					throw;
				}
				throw new SshException(false, zqqad.bgtik, "Session initialization failure.", ex);
			}
		}

		// Processes the received data according to the current state.
		private void ProcessReceived() {
			switch (state) {
			case zrtai.swznr:
				ProcessVersionLine();
				return;
			case zrtai.ttrjw:
				icgxe(WarningLevel, "Session closed.");
				return;
			}
			byte[] data = receiveBuffer.yenqz();
			int offset = receiveBuffer.mlgad;
			// A packetLength of 0 means no header has been decoded yet. The length is kept across
			// partial reads so the header is decoded only once.
			if (packetLength == 0) {
				int header = receiveCodec.tsxdy(data, offset, receiveCodec.glvli);
				packetLength = receiveCodec.ofyhq(data, offset, header);
				// The decoded length is checked against alrhq before any buffering, so a bogus
				// length cannot grow the buffer. Lengths below the codec's minimum block are also
				// rejected.
				if (packetLength > alrhq) {
					throw new SshException(true, zqqad.xbncm, zplxq.thano("Packet is too long ({0} bytes).", packetLength));
				}
				if (packetLength < receiveCodec.glvli) {
					throw new SshException(true, zqqad.xbncm, zplxq.thano("Packet is too short ({0} bytes).", packetLength));
				}
			}
			if (packetLength > receiveBuffer.gtyck - receiveBuffer.mlgad) { // the packet is not complete yet
				ReceiveAtLeast(packetLength);
				return;
			}
			byte[] payload;
			int payloadLength = receiveCodec.wsnbi(new ArraySegment<byte>(data, offset, packetLength), out payload);
			int sequenceNumber = receiveCodec.ikbcj;
			// The packet is consumed before it is handled, so a handler that triggers another read
			// starts at the next packet.
			receiveBuffer.gkvvt(packetLength);
			bool keepOpen = HandlePacket(payload, payloadLength, sequenceNumber);
			// packetLength is reset only after handling returns, because the next read is started
			// right after.
			packetLength = 0;
			if (keepOpen) {
				ReceiveAtLeast(receiveCodec.glvli);
				return;
			}

			icgxe(WarningLevel, "Connection close requested.");
			CloseOnError(null);
		}

		// Handles a received packet. Returns false if the session should be closed.
		private bool HandlePacket(byte[] payload, int length, int sequenceNumber) {
			int tickCount = Environment.TickCount;
			lastActivityTick = tickCount;
			fedld reader = new fedld(payload, length);
			ygmcl code = (ygmcl)reader.uuqai();
			if (code == ygmcl.xhfht) {
				sessionState = zpwqm.pbdku;
				state = zrtai.eecfm;
			} else if (code == ygmcl.iriib || code == ygmcl.bblma) {
				lastDataTick = tickCount;
			}
			ILogWriter writer = logWriter;
			if (writer != null && writer.Level <= LogLevel.Debug) {
				olqaz(LogLevel.Debug, "Received packet {0} ({1} bytes).", GetMessageName(code), length);
				if (writer.Level < LogLevel.Debug) {
					writer.Write(LogLevel.Verbose, logObjectType, logObjectId, "SSH", "Received packet data:", reader.yenqz(), 0, reader.gtyck);
				}
			}
			// Any packet other than KEXINIT before the first KEXINIT is recorded, because strict
			// key exchange must reject such a connection.
			if (code != ygmcl.uvbhu && !firstKexInitReceived) {
				receivedNonKexPacket = true;
			}
			// The message code divided by 10 chooses the layer: 0–29 transport, 30–49 key
			// exchange, 50–79 authentication, and everything else goes to the service.
			int group = (int)code / 10;
			bool result;
			// processingThread marks the thread that handles incoming packets. The send path uses
			// it to decide whether to log or rethrow.
			processingThread = Thread.CurrentThread;
			try {
				switch (group) {
				case 0:
				case 1:
				case 2:
					// transport layer packets
					result = HandleTransportPacket(code, reader, sequenceNumber);
					break;
				case 3:
				case 4:
					// key exchange packets
					if (negotiation == null) {
						throw new SshException(true, zqqad.xbncm, "No negotiation in progress.");
					}
					negotiation.mhkdy(code, reader);
					result = true;
					break;
				case 5:
				case 6:
				case 7:
					// authentication packets
					if (authentication == null) {
						throw new SshException(true, zqqad.xbncm, "No authentication in progress.");
					}
					if (negotiation != null) {
						throw new SshException(true, zqqad.xbncm, "Authentication protocol packet received while negotiation was in progress.");
					}
					if (!authentication.suhmr(code, reader)) {
						OnAuthenticated();
					}
					result = true;
					break;
				default:
					// During strict key exchange, no service or unknown packet is accepted.
					if (strictKexInProgress) {
						throw new SshException(true, zqqad.xbncm, "Unexpected packet " + ((int)code).ToString() + ".");
					}
					if (service == null) {
						// Before a service starts, codes missing from the enum get UNIMPLEMENTED.
						// Known codes are a protocol error.
						if (!Enum.IsDefined(typeof(ygmcl), code)) {
							ggzah(new ksayq(sequenceNumber), null);
						} else {
							throw new SshException(true, zqqad.xbncm, "Received packet " + ((int)code).ToString() + " but no service started yet.");
						}
					} else {
						service.xupog(code, reader, sequenceNumber);
					}
					result = true;
					break;
				}
			} catch (Exception ex) {
				string message = zplxq.thano("Error while processing packet {0}.", GetMessageName(code));
				SshException ex2 = ex as SshException;
				if (ex2 == null) {
					throw new SshException(false, zqqad.xbncm, message, ex);
				}
				// Public exceptions keep their message for the disconnect sent to the peer. Other
				// errors are wrapped with the message name for the log.
				if (ex2.IsPublic) {
					throw new SshException(ex2);
				}
				throw new SshException(false, ex2.Reason, message + " " + ex2.Message, ex2);
			} finally {
				processingThread = null;
			}
			return result;
		}

		// Handles transport layer packets. Returns false if the session should be closed.
		private bool HandleTransportPacket(ygmcl code, fedld reader, int sequenceNumber) {
			bool unexpected = false;
			switch (code) {
			case ygmcl.xhfht:
				sessionState = zpwqm.pbdku;
				state = zrtai.eecfm;
				// The disconnect payload is parsed for validation only. The session then answers
				// with its own disconnect and closes.
				new qxhlc(reader);
				try {
					Disconnect("Disconnect requested by the remote side.", zqqad.bgtik);
				} catch (SocketException) {
				}
				return false;
			case ygmcl.wmulb:
				if (strictKexInProgress) {
					unexpected = true;
				}
				break;
			case ygmcl.qkdxu:
				if (strictKexInProgress) {
					unexpected = true;
					break;
				}
				new ksayq(reader);
				throw new SshException(false, zqqad.bgtik, "Not implemented by the remote end.");
			case ygmcl.zrnvl:
				if (strictKexInProgress) {
					unexpected = true;
					break;
				}
				new nheeu(reader);
				break;
			case ygmcl.izxnr:
				if (strictKexInProgress) {
					unexpected = true;
					break;
				}
				if (sessionKind != bymxq.qgowq) {
					throw new SshException(true, zqqad.xbncm, "Only the client can initiate an authentication.");
				}
				if (state != zrtai.fvzre) {
					throw new SshException(true, zqqad.bgtik, "Authentication is only allowed over a secure channel.");
				}
				if (authentication != null) {
					throw new SshException(true, zqqad.xbncm, "Authentication is already in progress.");
				}
				gjtsk request = new gjtsk(reader);
				if (request.wpaat != "ssh-userauth") {
					throw new SshException(true, zqqad.lrvmy, "Requested service not supported.");
				} else {
					icgxe(LogLevel.Info, "Performing authentication.");
					authentication = uuljk();
					authentication.thrrp();
					etlod accept = new etlod(request.wpaat);
					ggzah(accept, null);
				}
				break;
			case ygmcl.fxrxx:
				if (strictKexInProgress) {
					unexpected = true;
					break;
				}
				if (authentication == null) {
					throw new SshException(true, zqqad.xbncm, "No authentication in progress.");
				} else {
					authentication.suhmr(code, reader);
				}
				break;
			case ygmcl.uvbhu:
				// A second KEXINIT while one is pending is rejected. remoteKexInit is cleared only
				// when NEWKEYS completes.
				if (remoteKexInit != null) {
					throw new SshException(true, zqqad.xbncm, "Key exchange is already in progress.");
				} else {
					remoteKexInit = new qzfmc(reader);
				}
				if (!firstKexInitReceived) {
					firstKexInitReceived = true;
					// Strict key exchange is checked only on the first KEXINIT. If the peer asked
					// for it after sending another packet, the connection is refused.
					if (remoteKexInit.epibk()) {
						if (receivedNonKexPacket) {
							throw new SshException(true, zqqad.xbncm, "SSH_MSG_KEX_INIT was not the first packet.");
						}
						strictKex = fhirr;
						strictKexInProgress = true;
					}
				}
				cipher = NegotiateCipher();
				break;
			case ygmcl.myzzb:
				if (negotiation == null) {
					throw new SshException(true, zqqad.xbncm, "No negotiation in progress.");
				}
				negotiation.mhkdy(code, reader);
				OnKeysExchanged();
				break;
			case ygmcl.qiyas:
				// Extension info is accepted only right after key exchange and before
				// authentication. In other states it is answered with UNIMPLEMENTED.
				if (sessionState == zpwqm.pfhde && authentication == null) {
					new hanof(reader);
					icgxe(LogLevel.Info, "Received extension info.");
					break;
				}
				if (strictKexInProgress) {
					unexpected = true;
					break;
				}
				ggzah(new ksayq(sequenceNumber), null);
				break;
			// Message code 0 is always rejected.
			case 0:
				unexpected = true;
				break;
			default:
				if (strictKexInProgress) {
					unexpected = true;
					break;
				}
				ggzah(new ksayq(sequenceNumber), null);
				break;
			}
			if (unexpected) {
				throw new SshException(true, zqqad.xbncm, "Unexpected packet " + ((int)code).ToString() + ".");
			}
			return true;
		}

		// Starts algorithm negotiation and key exchange unless one is already in progress.
		public void zimhn() {
			lock (syncRoot) {
				if (negotiation != null) {
					return;
				}
				icgxe(LogLevel.Info, "Performing algorithm negotiation and key exchange.");
				sessionState = zpwqm.tzawm;
				vlasf negotiator = inoik(remoteVersion, strictKex);
				localKexInit = negotiator.vzwbi();
				// The local KEXINIT is sent before negotiation is set. Otherwise ggzah would stall
				// in the renegotiation wait for clients that cannot receive data during it.
				ggzah(localKexInit, null);
				// The byte counter is reset when a rekey starts, so the timer does not start a
				// second one while this exchange runs.
				bytesSinceKeyExchange = 0L;
				negotiation = negotiator;
			}
		}

		// Negotiates the cipher after the remote key exchange init packet has been received.
		private Rebex.Net.SshCipher NegotiateCipher() {
			// If the peer started the exchange, this sends our KEXINIT first. Both init packets
			// are needed to negotiate.
			zimhn();
			return negotiation.crmas(localVersionBytes, remoteVersionBytes, localKexInit, remoteKexInit);
		}

		// Called when a key exchange has finished.
		private void OnKeysExchanged() {
			lock (syncRoot) {
				// Only the first exchange hash is kept. Later rekeys do not replace it.
				if (exchangeHash == null) {
					exchangeHash = negotiation.rvgyk;
				}
				negotiation = null;
				remoteKexInit = null;
				localKexInit = null;
				state = zrtai.fvzre;
				keyExchangeTick = Environment.TickCount;
				bytesSinceKeyExchange = 0L;
				// Strict mode restrictions end after the first NEWKEYS, and later exchanges are
				// normal.
				strictKexInProgress = false;
			}
			icgxe(LogLevel.Info, "Key exchange finished.");

			if (service != null) {
				sessionState = zpwqm.vhfcb;
			} else {
				sessionState = zpwqm.pfhde;

				try {
					EventHandler eventHandler = nqnyg;
					if (eventHandler != null) {
						eventHandler.Invoke(this, EventArgs.Empty);
					}

				} catch (Exception ex) {
					olqaz(LogLevel.Error, "Error while raising 'Initialized' event: {0}", ex);
				}

				// For the gezpd kind, authentication starts right after the first key exchange,
				// with no service request from the peer.
				if (sessionKind == bymxq.gezpd && authentication == null) {
					authentication = uuljk();
					authentication.thrrp();
				}
			}
		}

		// Called when authentication has succeeded; starts the service.
		private void OnAuthenticated() {
			string userName;
			lock (syncRoot) {
				userName = authentication.ksfwx;
				// The service is taken from the authentication object and authentication is
				// cleared under the lock, so the timer and the send path never see both set.
				service = authentication.rppnv();
				authentication = null;
			}
			if (sessionKind == bymxq.qgowq) {
				olqaz(LogLevel.Info, "Authenticated as '{0}' for '{1}'.", userName, service.hfmhh);
			} else {
				olqaz(LogLevel.Info, "Authentication for '{0}' succeeded.", service.hfmhh);
			}
			sessionState = zpwqm.vhfcb;

			service.xcngr(this);
			try {
				EventHandler eventHandler = ckbzb;
				if (eventHandler != null) {
					eventHandler.Invoke(this, EventArgs.Empty);
				}
			} catch (Exception ex) {
				olqaz(LogLevel.Error, "Error while raising 'Authenticated' event: {0}", ex);
			}
		}

		// Checks the session for timeouts, renegotiation and keep-alive.
		private void OnTimer(object timerState) {
			try {
				int tickCount = Environment.TickCount;
				// Tick differences stay correct across Environment.TickCount wraparound because of
				// int subtraction. For example, 25000 ms gives 25 seconds.
				int idle = (tickCount - lastActivityTick) / 1000;
				if (state == zrtai.swznr) {
					if (idle >= InitializationTimeout) {
						olqaz(WarningLevel, "Session initialization timed out after {0} seconds of inactivity.", idle);
						Disconnect("Session initialization timed out.", zqqad.bgtik);
					}
					return;
				}
				// During key exchange only the 120-second idle limit applies. Rekey and keep-alive
				// checks wait until it ends.
				if (negotiation != null) {
					if (idle >= KeyExchangeTimeout) {
						olqaz(WarningLevel, "Key exchange timed out after {0} seconds of inactivity.", idle);
						Disconnect("Key exchange timed out.", zqqad.fulgz);
					}
					return;
				}
				if (service == null) {
					int sinceKeyExchange = (tickCount - keyExchangeTick) / 1000;
					// Limits under 10 seconds turn off the authentication timeout. The inactivity
					// and keep-alive checks below treat values under 10 the same way.
					if (authenticationTimeout >= 10 && sinceKeyExchange >= authenticationTimeout) {
						olqaz(WarningLevel, "Closing session because of incomplete authentication after {0} seconds.", sinceKeyExchange);
						Disconnect("Closing session because of incomplete authentication.", zqqad.bgtik);
					}
					return;
				}
				if (inactivityTimeout >= 10) {
					int inactive;
					if (dataOnlyActivity) {
						inactive = (tickCount - lastDataTick) / 1000;
					} else {
						inactive = idle;
					}
					if (inactive >= inactivityTimeout) {
						olqaz(WarningLevel, "Closing session because of inactivity after {0} seconds.", idle);
						Disconnect("Closing session because of inactivity.", zqqad.bgtik);
						return;
					}
				}
				// Clients flagged from their version string are never asked to rekey by the
				// server. They can still start a key exchange themselves.
				if (!skipRenegotiation) {
					int sinceKeyExchange = (tickCount - keyExchangeTick) / 1000;
					// Either limit alone triggers a rekey: the time limit only counts when it is
					// at least 10 seconds, the byte limit only when positive. Counted bytes cover
					// payloads sent and raw bytes received while secured, so with rekeyBytes =
					// 1000000 the rekey starts at the first tick after the combined count reaches
					// 1000000.
					if (rekeyInterval >= 10 && sinceKeyExchange >= rekeyInterval || rekeyBytes > 0 && bytesSinceKeyExchange >= rekeyBytes) {
						icgxe(LogLevel.Info, "Initiating renegotiation.");
						zimhn();
						return;
					}
				}
				if (keepAliveInterval >= 10 && idle >= keepAliveInterval) {
					icgxe(LogLevel.Info, "Sending keep-alive packet.");
					// The keep-alive is an IGNORE packet with 4 random bytes, which any peer must
					// discard.
					ggzah(new rrvwf(CryptoHelper.GetRandomBytes(4)), null);
				}
			} catch {
			}
		}

		// Closes the session.
		public void fdufr() {
			Disconnect("Session closed.", zqqad.bgtik);
		}

		// Closes the socket and disposes resources.
		public void Dispose() {
			CloseCore(null);
		}

		// Sends a disconnect message with the given reason (if possible) and closes the session.
		private void Disconnect(string message, zqqad reason) {
			if (state != zrtai.ttrjw) {
				try {
					switch (state) {
					// Before any version exchange the peer expects no packets, so the message is
					// written as plain ASCII text.
					case zrtai.qjmqm: {
						byte[] data = Encoding.ASCII.GetBytes(message);
						connection.inkkv(data, 0, data.Length);
						break;
					}
					case zrtai.tvjdx:
					case zrtai.fvzre:
					case zrtai.eecfm: {
						qxhlc disconnectPacket = new qxhlc(reason, message);
						ggzah(disconnectPacket, null);
						break;
					}
					}
				} catch (ObjectDisposedException) {
					icgxe(LogLevel.Info, "Disconnect message not sent, session already closed.");
				} catch (SocketException ex) {
					int errorCode = jorsz.uzboo(ex);
					// Socket errors other than 10053 are raised again with only the error code.
					// 10053 is treated as an already closed peer.
					if (errorCode != 10053) {
						throw new SocketException(errorCode);
					}
					icgxe(LogLevel.Info, "Disconnect message not sent, session already closed.");
				}
			}
			Dispose();
		}

		// Closes the session after an error, sending a disconnect message when appropriate.
		private void CloseOnError(Exception error) {
			try {
				SshException ex = error as SshException;
				try {
					if (error != null) {
						// Only public exceptions send their own message to the peer. Socket errors
						// send nothing, and other errors send a generic message.
						if (ex != null && ex.IsPublic) {
							Disconnect(ex.Message, ex.Reason);
						} else if (!(error is SocketException)) {
							Disconnect("Internal server error.", zqqad.bgtik);
						}
					}
				} catch {
				}
				CloseCore(error);
			} catch {
			}
		}

		// Closes the socket, stops the timer and the service, and raises the closed event.
		private void CloseCore(Exception error) {
			try {
				lock (syncRoot) {
					// The closed flag makes closing run once. Later calls return here, so the
					// Closed event is raised at most once.
					if (closed) {
						return;
					}
					sessionState = zpwqm.glgdi;
					state = zrtai.ttrjw;
					connection.xcxqg();
					timer.Dispose();

					closed = true;
				}
				// The service is stopped outside the lock, so its shutdown code can send packets
				// without holding syncRoot.
				if (service != null) {
					service.hapxk();
				}
			} catch (Exception ex) {
				icgxe(LogLevel.Error, ex.Message);
			}
			try {
				EventHandler<dosmh<Exception>> eventHandler = ucobv;
				if (eventHandler != null) {
					eventHandler.Invoke(this, new dosmh<Exception>(error));
				}
			} catch (Exception ex2) {
				olqaz(LogLevel.Error, "Error while raising 'Closed' event: {0}", ex2);
			}
		}

		// State of a pending receive operation.
		private sealed class ReceiveRequest {
			public ydsmh owner;
			public int start;
			public int end;
			public int required;

			/// <summary>
			/// Passes the start, end and required values captured before the read, so that
			/// OnReceived can resume the buffer exactly where this read began.
			/// </summary>
			internal void Complete(SocketException error, int received) {
				owner.OnReceived(start, end, required, received, error);
			}
		}
	}
}
