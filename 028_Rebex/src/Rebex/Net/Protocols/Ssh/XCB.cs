/*
 * Runs the transport layer of one SSH session over an already connected socket and routes its
 * messages to the key exchange, authentication and service objects supplied by subclasses. YK
 * sends the local version line, starts the timer and issues the first asynchronous read. From then
 * on, read completions feed inputBuffer and ProcessInput, which first parses the remote version
 * line and then frames, decodes and dispatches one packet at a time. OI serializes every outgoing
 * packet under syncRoot, and keyExchangeDone holds back other threads' higher-numbered messages
 * while a key exchange runs. The timer enforces timeouts, rekeying and keep-alive, while
 * Disconnect and Close tear the session down and raise the closing event.
 */
namespace Rebex.Net.Protocols.Ssh {
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using System.Security.Cryptography;

    using Rebex.IO;
    using Rebex.Net;
    using Rebex.Security.Cryptography;
    using Rebex.Net.Protocols.Ssh.Packets;

    /// <summary>
    /// Base class for SSH sessions.
    /// </summary>
    internal abstract class XCB : KRI {

        /// <summary>
        /// Moves forward from Created to Connecting (set by YK), then Negotiating (set by
        /// ProcessWelcome), then Established (set by OnNewKeys). A rekey leaves the state at
        /// Established. Disconnecting is set when a remote disconnect message arrives, and Closed
        /// is set by Disconnect, Close or a failed YK. OI reads the state to decide whether an
        /// outgoing packet is dropped.
        /// </summary>
        internal enum SessionState {
            /// <summary>
            /// The session has been created and has not been started yet.
            /// </summary>
            Created,

            /// <summary>
            /// Local version has been sent, waiting for the remote version line.
            /// </summary>
            Connecting,

            /// <summary>
            /// Remote version has been received, the initial key exchange is in progress.
            /// </summary>
            Negotiating,

            /// <summary>
            /// Key exchange has finished.
            /// </summary>
            Established,

            /// <summary>
            /// Disconnect has been requested by the remote side.
            /// </summary>
            Disconnecting,

            /// <summary>
            /// Session closed.
            /// </summary>
            Closed
        }

        // timer period and timeouts
        private const int TimerPeriod = 60000; // ms
        /// <summary>
        /// OnTimer compares this in seconds, giving 30. The timer first fires one TimerPeriod after
        /// YK, so a stalled version exchange is noticed at the earliest 60 seconds after start.
        /// </summary>
        private const int ConnectTimeout = 30000; // 30 sec
        /// <summary>
        /// Used in two ways: as the millisecond wait in OI for a running exchange, and divided by
        /// 1000 (giving 120 seconds) as the idle limit OnTimer allows during a key exchange.
        /// </summary>
        private const int KeyExchangeTimeout = 120000; // ms

        /// <summary>
        /// Guards the state, the key exchange fields and the service fields. It is also held for
        /// the whole encode-and-write in OI, so packets from different threads reach the socket
        /// whole and in the order they were encoded.
        /// </summary>
        private readonly object syncRoot;
        /// <summary>
        /// Created signaled because no exchange runs at first. KB resets it and OnNewKeys sets it.
        /// Threads in OI that may not send during an exchange block on it.
        /// </summary>
        private readonly ManualResetEvent keyExchangeDone;

        /// <summary>
        /// A communication transport via socket to the remote end of the SSH session.
        /// </summary>
        private readonly TNB transport;

        /// <summary>
        /// Type used in logging.
        /// </summary>
        private readonly Type logType;

        /// <summary>
        /// Identifier used in logging.
        /// </summary>
        private readonly int logObjectId;

        /// <summary>
        /// Session kind.
        /// </summary>
        private readonly RSI kind;

        /// <summary>
        /// Session timer.
        /// Periodically checks for initialization, key exchange, authentication
        /// and inactivity timeouts, rekeying and keep-alive.
        /// </summary>
        private readonly Timer timer;

        /// <summary>
        /// The unique session identifier number.
        /// </summary>
        private readonly int id;

        /// <summary>
        /// The session creation time.
        /// </summary>
        private readonly DateTime created;

        /// <summary>
        /// The local EndPoint of the connection.
        /// </summary>
        private readonly EndPoint localEndPoint;

        /// <summary>
        /// The remote EndPoint of the connection.
        /// </summary>
        private readonly EndPoint remoteEndPoint;

        /// <summary>
        /// Set by ProcessPacket to the thread dispatching an incoming packet and cleared in its
        /// finally block. OI checks it so that this thread throws instead of waiting on
        /// keyExchangeDone, because it is the thread that must later receive the packet that ends
        /// the exchange.
        /// </summary>
        private Thread workerThread;
        /// <summary>
        /// Length reported by receiveCipher.J for the packet being assembled. Zero means the header
        /// has not been decoded yet. The value survives the Receive round trips so that the header
        /// is decoded only once per packet.
        /// </summary>
        private int packetLength;
        /// <summary>
        /// Holds all received bytes. Its D is the end of valid data and its O is the read position,
        /// which Receive, ProcessInput and ProcessPacket move.
        /// </summary>
        private readonly KZ inputBuffer;
        private GRI receiveCipher;
        private BSI receiveCompression;
        /// <summary>
        /// Encoded in front of channel data packets by OI whenever sendCipher.L is false.
        /// </summary>
        private readonly JUB emptyIgnorePacket;
        private readonly KZ outputBuffer;
        private NRI sendCipher;
        private BSI sendCompression;
        private SessionState state;
        private URI status;
        private string remoteSoftware;
        private byte[] remoteVersionBytes;
        private byte[] localVersionBytes;
        private byte[] sessionId;
        private CCB localKexInit;
        private CCB remoteKexInit;
        private ZRI keyExchange;
        private TSI authentication;
        private OSI service;
        /// <summary>
        /// Tick count taken at the end of the last exchange. OnTimer measures the rekey interval
        /// and the authentication timeout from it.
        /// </summary>
        private int keyExchangeTime;
        /// <summary>
        /// Environment.TickCount of the last non-ignore packet sent or of any packet received.
        /// Differences are taken with int subtraction, which still gives the right elapsed time
        /// after TickCount wraps around.
        /// </summary>
        private int lastActivity;
        /// <summary>
        /// Counts bytes sent, and bytes received while Established. KB and OnNewKeys reset it.
        /// OnTimer compares it with rekeyBytes.
        /// </summary>
        private long bytesSinceKeyExchange;
        private ILogWriter logWriter;
        private int idleTimeout;
        private int keepAliveInterval;
        private int authenticationTimeout;
        private int rekeyInterval;
        private long rekeyBytes;
        private bool rekeyOnStart;

        /// <summary>
        /// Captures the buffer positions as they were when a read was issued. The completion can
        /// then compute the new end as End plus the number of bytes received.
        /// </summary>
        private sealed class ReceiveState {
            public int End;
            public int Offset;
            public XCB Session;
            public int Count;

            /// <summary>
            /// Passed to transport.M as the read completion, and forwards the captured positions
            /// together with the result.
            /// </summary>
            public void OnCompleted(SocketException error, int received) {
                Session.OnReceived(Offset, End, Count, received, error);
            }
        }

        #region Events / Overridable Methods

        /// <summary>
        /// Called by KB to create the object that runs each key exchange, whether it is the initial
        /// exchange or a rekey.
        /// </summary>
        internal abstract ZRI SK();

        internal abstract BRI RK(string U, string C);

        /// <summary>
        /// Called to create the authentication object: on a service request in kind C sessions, or
        /// right after the first key exchange in kind U sessions.
        /// </summary>
        internal abstract TSI UI();

        #endregion

        #region Constructors

        /// <summary>
        /// Only kinds C and U are accepted. Any other value throws before any resource is created.
        /// </summary>
        internal XCB(Socket socket, Type logType, int logObjectId, int id, RSI kind) {
            if (socket == null) { throw new ArgumentNullException("socket"); }
            switch (kind) {
            case RSI.C:
            case RSI.U:
                break;
            default:
                throw new ArgumentOutOfRangeException("kind");
            }

            syncRoot = new object();
            // Starts signaled so that OI never waits before the first KB.
            keyExchangeDone = new ManualResetEvent(true);
            created = DateTime.Now.ToUniversalTime();
            lastActivity = Environment.TickCount;

            transport = new TNB(socket);
            this.logType = logType;
            this.logObjectId = logObjectId;
            this.kind = kind;
            localEndPoint = transport.B;
            remoteEndPoint = transport.T;
            this.id = id;

            inputBuffer = new KZ();
            receiveCipher = new GRI();
            outputBuffer = new KZ();
            sendCipher = new NRI();
            emptyIgnorePacket = new JUB(null);
            // A due time of Infinite keeps the timer silent until YK calls Change.
            timer = new Timer(OnTimer, null, Timeout.Infinite, TimerPeriod);
            status = URI.C;
        }

        #endregion

        /// <summary>
        /// Raised when the session is initialized - key exchange performed.
        /// </summary>
        public event EventHandler IK;

        /// <summary>
        /// Raised when the session is authenticated.
        /// </summary>
        public event EventHandler BK;

        /// <summary>
        /// Raised when the session is closed.
        /// </summary>
        public event EventHandler<WVI<Exception>> XK;

        /// <summary>
        /// Gives readable names for log lines only. A type not listed here, for example value 99,
        /// yields "SSH_MSG_PACKET99".
        /// </summary>
        private static string GetPacketName(OUB type) {
            switch (type) {
            case OUB.U: return "SSH_MSG_DISCONNECT";
            case OUB.C: return "SSH_MSG_IGNORE";
            case OUB.I: return "SSH_MSG_UNIMPLEMENTED";
            case OUB.B: return "SSH_MSG_DEBUG";
            case OUB.T: return "SSH_MSG_SERVICE_REQUEST";
            case OUB.Z: return "SSH_MSG_SERVICE_ACCEPT";
            case OUB.N: return "SSH_MSG_KEXINIT";
            case OUB.M: return "SSH_MSG_NEWKEYS";
            case OUB.Q: return "SSH_MSG_KEXDH_INIT";
            case OUB.L: return "SSH_MSG_KEXDH_REPLY";
            case OUB.DC: return "SSH_MSG_GLOBAL_REQUEST";
            case OUB.EC: return "SSH_MSG_REQUEST_SUCCESS";
            case OUB.OC: return "SSH_MSG_REQUEST_FAILURE";
            case OUB.YC: return "SSH_MSG_CHANNEL_OPEN";
            case OUB.AC: return "SSH_MSG_CHANNEL_OPEN_CONFIRMATION";
            case OUB.JC: return "SSH_MSG_CHANNEL_OPEN_FAILURE";
            case OUB.VC: return "SSH_MSG_CHANNEL_WINDOW_ADJUST";
            case OUB.SC: return "SSH_MSG_CHANNEL_DATA";
            case OUB.RC: return "SSH_MSG_CHANNEL_EXTENDED_DATA";
            case OUB.UK: return "SSH_MSG_CHANNEL_EOF";
            case OUB.CK: return "SSH_MSG_CHANNEL_CLOSE";
            case OUB.KK: return "SSH_MSG_CHANNEL_REQUEST";
            case OUB.IK: return "SSH_MSG_CHANNEL_SUCCESS";
            case OUB.BK: return "SSH_MSG_CHANNEL_FAILURE";
            case OUB.ZC: return "SSH_MSG_USERAUTH_REQUEST";
            case OUB.FC: return "SSH_MSG_USERAUTH_FAILURE";
            case OUB.GC: return "SSH_MSG_USERAUTH_SUCCESS";
            case OUB.NC: return "SSH_MSG_USERAUTH_BANNER";
            case OUB.LC: return "SSH_MSG_USERAUTH_INFO_RESPONSE";
            default: return "SSH_MSG_PACKET" + (int)type;
            }
        }

        #region Properties

        internal TNB WI {
            get { return transport; }
        }

        /// <summary>
        /// Gets the session unique identifier number.
        /// </summary>
        public int PK {
            get { return id; }
        }

        /// <summary>
        /// Gets other communication party welcome message.
        /// </summary>
        public string QK {
            get { return remoteSoftware; }
        }

        /// <summary>
        /// Gets the session identification.
        /// </summary>
        public byte[] ZI {
            // Stays null until the first key exchange completes. OnNewKeys then sets it once and
            // keeps it across later rekeys.
            get { return sessionId; }
        }

        #region KRI Members

        EndPoint KRI.LK {
            get { return remoteEndPoint; }
        }

        MSI[] KRI.EK() {
            // Returns an empty array before any service has started.
            return (service == null) ? (new MSI[0]) : service.M();
        }

        object KRI.MK {
            get {
                SSI gc = service as SSI;
                // Yields null unless the running service is an SSI.
                return (gc == null) ? (null) : gc.KC();
            }
        }

        URI KRI.JK {
            get { return status; }
        }

        DateTime KRI.VK {
            get { return created; }
        }

        #endregion

        /// <summary>
        /// Gets or sets log writer for this session.
        /// </summary>
        public ILogWriter DK {
            get { return logWriter; }
            set { logWriter = value; }
        }

        /// <summary>
        /// Gets or sets maximal session idle timeout in seconds.
        /// If no data is transfered in or out during specified time span the session is closed.
        /// Zero (default) means no timeout.
        /// </summary>
        public int FI {
            get { return idleTimeout; }
            // OnTimer ignores values below 10, so 5 behaves like zero. Because the timer ticks
            // every 60 seconds, a timeout can trigger up to a minute late.
            set { idleTimeout = value; }
        }

        /// <summary>
        /// Gets or sets keep alive interval in seconds.
        /// If no data is transfered in or out during specified time span the other side is asked
        /// with empty keep alive packet just to keep a connection alive.
        /// Zero (default) means no keep alive support.
        /// </summary>
        public int GI {
            get { return keepAliveInterval; }
            // Values below 10 disable keep-alive in OnTimer. The keep-alive is an ignore packet,
            // which does not refresh lastActivity, so once idle it repeats on every timer tick.
            set { keepAliveInterval = value; }
        }

        /// <summary>
        /// Gets or sets maximal incomplete authentication timeout in seconds.
        /// If user has not authenticated itself successfully before timeout elapses the session is closed.
        /// Zero (default) means no timeout.
        /// </summary>
        public int NI {
            get { return authenticationTimeout; }
            // Measured from the end of the last key exchange, not from connect. Values below 10
            // disable the check.
            set { authenticationTimeout = value; }
        }

        /// <summary>
        /// Gets or sets number of seconds since the last key exchange after which the session should be rekeyed.
        /// Zero (default) means no rekeying upon elapsed time.
        /// </summary>
        public int PI {
            get { return rekeyInterval; }
            // Values below 10 disable time-based rekeying. OnTimer checks this interval only after
            // a service is running.
            set { rekeyInterval = value; }
        }

        /// <summary>
        /// Gets or sets number of bytes after which the session should be rekeyed.
        /// Zero, by default, means no rekeying upon processed amount of data.
        /// </summary>
        public long MI {
            get { return rekeyBytes; }
            // Any positive value enables the check. Both directions count toward it, through
            // bytesSinceKeyExchange.
            set { rekeyBytes = value; }
        }

        /// <summary>
        /// Gets or set value indicating whether the key exchange
        /// should be started right after sending this session's SSH version.
        /// The default is false, and the key exchange is started
        /// after the remote SSH version has been received.
        /// </summary>
        public bool QI {
            get { return rekeyOnStart; }
            // When true, SendVersion calls KB at once, so the local key exchange init goes out
            // before the remote version line is read.
            set { rekeyOnStart = value; }
        }

        #endregion

        #region Logging

        /// <summary>
        /// Logs a message with the specified severity.
        /// </summary>
        /// <param name="level">Log entry severity.</param>
        /// <param name="message">Log message.</param>
        public void LI(LogLevel level, string message) {
            // Copies the writer into a local so that a concurrent change to DK cannot null it
            // between the check and the Write. Entries below writer.Level are dropped.
            ILogWriter writer = logWriter;
            if (writer == null) { return; }
            if (level < writer.Level) { return; }
            writer.Write(level, logType, logObjectId, "SSH", String.Format("Session {0}: {1}", id, message));
        }

        /// <summary>
        /// Logs a message with the specified severity.
        /// </summary>
        /// <param name="level">Log entry severity.</param>
        /// <param name="message">Log message.</param>
        /// <param name="args">Optional arguments.</param>
        public void LI(LogLevel level, string message, params object[] args) {
            // Checks the level before formatting, so the arguments are not formatted when the
            // entry would be dropped anyway.
            ILogWriter writer = logWriter;
            if (writer == null) { return; }
            if (level < writer.Level) { return; }
            LI(level, ZZ.L(message, args));
        }

        #endregion

        internal void DI(HashingAlgorithm U, ICryptoTransform C, BSI I) {
            // Builds a new send cipher from the current one plus the given hash and transform.
            // Every OI call after this encodes with it, together with the given compression.
            sendCipher = new NRI(sendCipher, U, C);
            sendCompression = I;
        }

        internal void EI(HashingAlgorithm U, ICryptoTransform C, BSI I) {
            // Counterpart of DI for the receive side. Framing in ProcessInput uses the new
            // receiveCipher from the next packet header on.
            receiveCipher = new GRI(receiveCipher, U, C);
            receiveCompression = I;
        }

        /// <summary>
        /// Sends a packet.
        /// </summary>
        /// <param name="packet">The packet to send over connection.</param>
		internal void OI(ESI packet) {
			// Encodes and writes one packet under syncRoot. Failures are rethrown as WCB, except
			// for a socket or disposal error on a packet whose II is false, which is dropped
			// quietly when it occurs off the worker thread.
			try {
				OUB type = packet.XI;
				// Each pass tries to send under the lock. If the packet is held back by a running
				// exchange, the lock is released and the thread waits up to 120 seconds on
				// keyExchangeDone before retrying. A false WaitOne ends the loop with a timeout
				// error.
				do {
					lock (syncRoot) {
						bool ignore;
						// A Closed session drops everything. A Disconnecting session lets only the
						// disconnect message (U) through, so that Disconnect can still answer the
						// peer.
						switch (state) {
						case SessionState.Closed:
							ignore = true;
							break;
						case SessionState.Disconnecting:
							ignore = (type != OUB.U);
							break;
						default:
							ignore = false;
							break;
						}

						if (ignore) {
							LI(LogLevel.Info, "Ignoring outgoing packet " + type + ".");
							return;
						}

						// Message numbers below 50 belong to the transport and key exchange layers
						// and are sent at once. Higher numbers pass only when no exchange runs or
						// the session is still in its initial Negotiating state. For example,
						// channel data during a rekey in Established waits.
						if ((int)type < 50 || keyExchange == null || state == SessionState.Negotiating) {
							// outputBuffer is shared by all senders, which is why it is reset and
							// filled only while the lock is held.
							outputBuffer.L();
							int d;
							LogLevel severity;

							switch (type) {
							case OUB.SC:
							case OUB.RC:
								// For channel data the empty ignore packet is encoded first into
								// the same buffer, and d records its length. Both packets then
								// leave in the single write below.
								d = sendCipher.L ? 0 : sendCipher.R(emptyIgnorePacket, outputBuffer, sendCompression);
								severity = LogLevel.Debug;
								break;
							case OUB.C:
							case OUB.VC:
								severity = LogLevel.Debug;
								d = 0;
								break;
							default:
								severity = LogLevel.Debug;
								d = 0;
								break;
							}

							// The real packet is encoded after the optional ignore packet. The
							// write covers d + length bytes from offset zero.
							int length = sendCipher.R(packet, outputBuffer, sendCompression);
							transport.Z(outputBuffer.J(), 0, d + length);
							bytesSinceKeyExchange += d + length;

							// Ignore packets, including keep-alives, do not count as activity, so
							// they cannot keep the idle timeout from firing.
							if (type != OUB.C) {
								lastActivity = Environment.TickCount;
							}

							if (d > 0) {
								LI(severity, "Sent packet " + GetPacketName(OUB.C) + " (" + d + " bytes).");
							}

							LI(severity, "Sent packet " + GetPacketName(type) + " (" + length + " bytes).");

							// Once a disconnect message is written, the send side of the socket is
							// shut down so nothing can follow it.
							if (type == OUB.U) {
								transport.Q(SocketShutdown.Send);
							}

							return;
						}
					}
					// Waiting here would block the very thread that has to process the end of the
					// exchange, so the wait is refused.
					if (workerThread == Thread.CurrentThread) {
						throw new WCB(false, YUB.D, "Worker thread tried sending a packet not allowed in the current state.");
					}
				} while (keyExchangeDone.WaitOne(KeyExchangeTimeout, true));

				throw new WCB(false, YUB.D, "Timed out while waiting for a key exchange to complete.");
			}
			catch (WCB ex) {
				if (workerThread != Thread.CurrentThread) {
					LI(LogLevel.Error, "Error while sending packet: {0}", ex);
				}
				throw new WCB(ex);
			}
			catch (SocketException ex) {
				if (workerThread != Thread.CurrentThread) {
					if (LGB.U(ex) == 10053) {
						LI(LogLevel.Warning, ex.Message);
					}
					else {
						LI(LogLevel.Error, "Error while sending packet data: {0}", ex);
					}
					if (!packet.II) {
						return;
					}
					throw new WCB(false, YUB.L, "Error while sending packet data.");
				}
				else {
					throw;
				}
			}
			catch (Exception ex) {
				if (workerThread != Thread.CurrentThread) {
					// A disposed transport is also tolerated for a packet whose II is false,
					// matching the socket case above.
					if (!packet.II && ex is ObjectDisposedException) {
						return;
					}
					LI(LogLevel.Error, "Error while sending packet: {0}", ex);
				}
				throw new WCB(false, YUB.D, "Error while sending packet.", ex);
			}
		}

        /// <summary>
        /// Sends the identification line built from the assembly version. localVersionBytes keeps
        /// the line without CR LF because OnKexInit passes it unchanged to the key exchange.
        /// </summary>
        private void SendVersion() {
            Version version = RH.J(GetType());
            string line = "SSH-2.0-RebexSSH_" + version;
            LI(LogLevel.Info, "Local SSH version: {0}", line);
            localVersionBytes = System.Text.Encoding.UTF8.GetBytes(line);

            byte[] data = System.Text.Encoding.UTF8.GetBytes(line + "\r\n");
            transport.Z(data, 0, data.Length);
            if (rekeyOnStart) { KB(); }
        }

        /// <summary>
        /// Makes sure that at least count unread bytes exist from the current read position. If
        /// they are already buffered, processing is queued on the thread pool. Otherwise the buffer
        /// is reused or compacted, and an asynchronous read into all remaining free space is
        /// issued.
        /// </summary>
        private void Receive(int count) {
            ReceiveState receive = new ReceiveState();
            receive.Count = count;
            receive.Session = this;
            receive.End = inputBuffer.D;
            receive.Offset = inputBuffer.O;

            if (receive.End - receive.Offset >= receive.Count) {
                // Queued instead of calling ProcessInput directly, because ProcessInput calls
                // Receive again. Several buffered packets would otherwise nest ever deeper on one
                // stack.
                ThreadPool.QueueUserWorkItem(ProcessWorker);
                return;
            }

            // shift unread bytes to the start of the buffer
            if (receive.Offset > 0) {
                // A fully consumed buffer is simply reset, so nothing has to be moved.
                if (receive.End == receive.Offset) { // buffer is empty
                    inputBuffer.L();
                    receive.End = 0;
                    receive.Offset = 0;
                }
                else if (receive.Offset > 36000) {
                    inputBuffer.Q(receive.Offset);
                    receive.End = inputBuffer.D;
                    receive.Offset = 0;
                }
            }

            // Grows capacity to hold count bytes past the read position. The read then asks for
            // everything up to the buffer's length, so more than count bytes may arrive at once.
            inputBuffer.XC(receive.Offset + receive.Count);

            byte[] buffer = inputBuffer.J();
            transport.M(buffer, receive.End, buffer.Length - receive.End, receive.OnCompleted);
        }

        /// <summary>
        /// Handles one read completion. The listed socket error codes and a zero-byte read close
        /// the session quietly with no error passed to Close. Any other error goes through OnError.
        /// Partial data triggers another read.
        /// </summary>
        private void OnReceived(int offset, int end, int count, int received, SocketException error) {
            try {
                if (error != null) {
                    // IO related error
                    switch (LGB.U(error)) {
                    case 10053: LI(LogLevel.Warning, "Connection aborted."); break;
                    case 10054: LI(LogLevel.Warning, "Connection reset by peer."); break;
                    case 10004: LI(LogLevel.Warning, "Connection terminated."); break;
                    case 10058: LI(LogLevel.Warning, "Connection already closed."); break;
                    default: throw error;
                    }
                    Close(null);
                    return;
                }

                if (received == 0) {
                    LI(LogLevel.Warning, "Connection closed by the remote host.");
                    Close(null);
                    return;
                }

                // process the incoming data
                if (state == SessionState.Established) { bytesSinceKeyExchange += received; }
                int newEnd = end + received;
                // For example, with offset 0, end 10, count 16 and 4 bytes received, newEnd is 14.
                // That is still two bytes short, so the end is stored and another read is issued.
                if (newEnd - offset < count) {
                    inputBuffer.D = newEnd;
                    Receive(count);
                    return;
                }

                inputBuffer.D = newEnd;
                ProcessInput();
            }
            catch (Exception ex) {
                OnError(ex);
                return;
            }
        }

        // worker thread procedure
		private void ProcessWorker(object unused) {
			try {
				ProcessInput();
			}
			catch (Exception ex) {
				OnError(ex);
				return;
			}
		}

		/// <summary>
		/// Logs the error briefly when it is a WCB whose T is true, and in full otherwise. A
		/// failure while logging is swallowed so that Close still runs.
		/// </summary>
		private void OnError(Exception error) {
			try {
				WCB sshError = error as WCB;
				if (sshError == null) {
					LI(LogLevel.Error, "Error while processing packet: {0}", error);
				}
				else {
					if (sshError.T) {
						LI(LogLevel.Error, error.Message);
					}
					else {
						LI(LogLevel.Error, "{0} Error: {1}", error.Message, error);
					}
				}
			}
			catch {
			}
			Close(error);
		}

        /// <summary>
        /// Scans from buffer start for a line feed. Lines that are three bytes or shorter, or that
        /// do not start with "SSH-", are discarded and the scan repeats. For "SSH-2.0-abc\r\n",
        /// index is 12, the CR is dropped giving length 11, and remoteSoftware becomes "abc".
        /// </summary>
        private void ProcessWelcome() {
            int index = 0;
            bool found = false;
            while (index < inputBuffer.D) {
                if (inputBuffer[index] == 10) { found = true; break; }
                index++;
            }

            if (!found) {
                // Unterminated input is not buffered beyond the largest accepted packet size.
                if (inputBuffer.D > 131072) { throw new WCB(true, YUB.C, "Invalid welcome message."); }
                Receive(inputBuffer.D + 1);
                return;
            }

            string line = null;
            byte[] lineBytes = null;
            found = false;
            if (index > 3) {
                int lineLength = index;
                if (inputBuffer[lineLength - 1] == 13) { lineLength--; }
                lineBytes = inputBuffer.IC(lineLength);
                line = Rebex.WW.B(System.Text.Encoding.UTF8, lineBytes, 0, lineLength);
                if (line.StartsWith("SSH-")) {
                    // IC has consumed the line itself, so this skips the remaining CR and LF, or
                    // just the LF (2 or 1 bytes, since index + 1 - lineLength).
                    inputBuffer.R(index + 1 - lineLength);
                    found = true;
                }
            }

            // A non-version line is dropped together with its LF, and reading continues for the
            // next line.
            if (!found) { inputBuffer.Q(index + 1); Receive(inputBuffer.D + 1); return; }

            remoteVersionBytes = lineBytes;
            string version = line;
            LI(LogLevel.Info, "Remote SSH version: {0}", version);
            state = SessionState.Negotiating;

            // Accepts only protocol 2.0 peers, including the compatibility version 1.99.
            if (!version.StartsWith("SSH-1.99") && !version.StartsWith("SSH-2.")) {
                throw new WCB(true, YUB.M, "Unsupported protocol version.");
            }

            // IndexOf returns -1 when no second dash exists, which makes start 0. The check below
            // rejects that.
            int start = version.IndexOf('-', 4) + 1;

            if (start < 4 || start >= version.Length) {
                throw new WCB(true, YUB.C, "Invalid welcome message.");
            }

            remoteSoftware = version.Substring(start);
            if (remoteSoftware.Length == 0) {
                throw new WCB(true, YUB.C, "Invalid welcome message.");
            }

            // KB does nothing if QI has already started the exchange. The next read asks for
            // receiveCipher.D bytes, the amount ProcessInput needs before receiveCipher.J can
            // report a packet length.
            KB();
            Receive(receiveCipher.D);
        }

        /// <summary>
        /// Starts session processing after the session is connected.
        /// It sends local version identification to the other party,
        /// waits for them to do the same, initiates key exchange,
        /// negotiates algorithms, performs key exchange,
        /// and finally initiates selected service (connection or authentication).
        /// </summary>
        public void YK() {
            // Only the check is locked. The state change to Connecting follows after the version
            // has been sent.
            lock (syncRoot) {
                if (state != SessionState.Created) {
                    throw new InvalidOperationException("Session has already been started.");
                }
            }

            try {
                SendVersion();
                state = SessionState.Connecting;
                // The timer starts only now, so the connect timeout counts from here.
                timer.Change(TimerPeriod, TimerPeriod);
                Receive(1);
            }
            catch (Exception ex) {
                // On any startup failure the session is marked closed and the transport and timer
                // are released. Socket errors propagate unchanged, and all others are wrapped in a
                // WCB.
                status = URI.U;
                state = SessionState.Closed;
                transport.L();
                timer.Dispose();
                if (ex is SocketException) { throw; }
                throw new WCB(false, YUB.D, "Session initialization failure.", ex);
            }
        }

        /// <summary>
        /// Packet processing for worker thread.
        /// </summary>
        private void ProcessInput() {
            // Dispatches on state: the version line while Connecting, nothing once Closed, and
            // binary packet framing in every other state.
            switch (state) {
            case SessionState.Connecting:
                ProcessWelcome();
                return;
            case SessionState.Closed: {
                    LI(LogLevel.Warning, "Session closed.");
                    return;
                }
            default:
                // The length is decoded only once per packet. Decoded lengths above 131072 or
                // below receiveCipher.D end the session.
                if (packetLength == 0) {
                    packetLength = receiveCipher.J(inputBuffer);
                    if (packetLength > 131072) { throw new WCB(true, YUB.C, String.Format("Packet is too long ({0} bytes).", packetLength)); }
                    if (packetLength < receiveCipher.D) { throw new WCB(true, YUB.C, String.Format("Packet is too short ({0} bytes).", packetLength)); }
                }

                // The packet is incomplete, so more data is requested and packetLength is kept for
                // the next pass.
                if (packetLength > inputBuffer.D - inputBuffer.O) { Receive(packetLength); return; }

                // process the packet
                int payloadLength = receiveCipher.V(inputBuffer, packetLength);
                bool keepOpen = ProcessPacket(packetLength, payloadLength);

                // Cleared before the next read so that the following call decodes a fresh header.
                packetLength = 0;

                // A false result means the peer asked to disconnect, and the session closes with
                // no error.
                if (!keepOpen) {
                    LI(LogLevel.Warning, "Connection close requested.");
                    Close(null);
                    return;
                }

                // Asks for just enough bytes to decode the next header.
                Receive(receiveCipher.D);
                return;
            }
        }

        /// <summary>
        /// Narrows inputBuffer to the current payload, skipping the 4-byte length and 1-byte
        /// padding length of the SSH binary packet, and dispatches it by message number. The
        /// finally block restores the end and moves the read position to the next packet, however
        /// much the handler consumed.
        /// </summary>
        private bool ProcessPacket(int length, int payloadLength) {
            lastActivity = Environment.TickCount;

            int end = inputBuffer.D;
            int next = inputBuffer.O + length;
            inputBuffer.R(5);
            inputBuffer.D = inputBuffer.O + payloadLength;

            KZ reader;
            if (receiveCompression != null) {
                try {
                    reader = receiveCompression.Z(inputBuffer);
                }
                catch (Exception ex) {
                    throw new WCB(true, YUB.Z, "Error while decompressing data packet.", ex);
                }
            }
            else {
                reader = inputBuffer;
            }

            int start = reader.O;
            // The first payload byte is the message number.
            OUB type = (OUB)reader.KC();
            LogLevel severity;
            switch (type) {
            case OUB.U:
                status = URI.Z;
                state = SessionState.Disconnecting;
                severity = LogLevel.Debug;
                break;
            case OUB.C:
            case OUB.VC:
            case OUB.SC:
            case OUB.RC:
                severity = LogLevel.Debug;
                break;
            default:
                severity = LogLevel.Debug;
                break;
            }

            LI(severity, "Received packet " + GetPacketName(type) + " (" + length + " bytes).");
            ILogWriter writer = logWriter;
            // Payload bytes are dumped only when the writer's level is below Debug.
            if (writer != null && writer.Level < LogLevel.Debug) {
                writer.Write(LogLevel.Verbose, logType, logObjectId, "SSH", "Received packet data:", reader.J(), start, reader.D - start);
            }

            // Groups message numbers by tens: 0–29 transport, 30–49 key exchange, 50–79
            // authentication, 80 and up the running service. For example, 94 gives category 9 and
            // goes to the service.
            int category = (int)type / 10;
            workerThread = Thread.CurrentThread;
            try {
                switch (category) {
                case 0: case 1: case 2: {
                        return ProcessTransportPacket(type, reader);
                    }
                case 3: case 4: {
                        if (keyExchange == null) { throw new WCB(true, YUB.C, "No negotiation in progress."); }
                        keyExchange.MC(type, reader);
                        return true;
                    }
                case 5: case 6: case 7: {
                        if (authentication == null) { throw new WCB(true, YUB.C, "No authentication in progress."); }
                        if (keyExchange != null) { throw new WCB(true, YUB.C, "Authentication protocol packet received while negotiation was in progress."); }
                        // A false result from XC completes authentication, and OnAuthenticated
                        // then starts the service.
                        if (!authentication.XC(type, reader)) { OnAuthenticated(); }
                        return true;
                    }
                default: {
                        if (service == null) { throw new WCB(true, YUB.C, "No service started yet."); }
                        service.L(type, reader);
                        return true;
                    }
                }
            }
            catch (Exception ex) {
                string message = String.Format("Error while processing packet {0}.", type);
                WCB sshError = ex as WCB;
                if (sshError == null) {
                    throw new WCB(false, YUB.C, message, ex);
                }
                else {
                    if (sshError.B) {
                        throw new WCB(sshError);
                    }
                    else {
                        throw new WCB(false, sshError.Z, message + " " + sshError.Message, sshError);
                    }
                }
            }
            finally {
                workerThread = null;
                inputBuffer.D = end;
                inputBuffer.O = next;
            }
        }

        /// <summary>
        /// Handles message numbers 0–29. It returns false only for a disconnect message, which
        /// makes ProcessInput close the session.
        /// </summary>
        private bool ProcessTransportPacket(OUB type, KZ reader) {
            switch (type) {
            case OUB.U: {
                    status = URI.Z;
                    state = SessionState.Disconnecting;
                    new AUB(reader);
                    // The state is already Disconnecting, which OI still lets a disconnect
                    // through, so a disconnect is sent back before the transport closes.
                    Disconnect("Disconnect requested by the remote side.", YUB.D);
                    return false;
                }
            case OUB.I: {
                    new VUB(reader);
                    throw new WCB(false, YUB.D, "Not implemented by the remote end.");
                }
            case OUB.B: {
                    new SUB(reader);
                    break;
                }
            case OUB.T: {
                    // Service requests are accepted only by kind C sessions, only once keys are
                    // established, only once, and only for "ssh-userauth".
                    if (kind != RSI.C) { throw new WCB(true, YUB.C, "Only the client can initiate an authentication."); }
                    if (state != SessionState.Established) { throw new WCB(true, YUB.D, "Authentication is only allowed over a secure channel."); }
                    if (authentication != null) { throw new WCB(true, YUB.C, "Authentication is already in progress."); }

                    RUB request = new RUB(reader);
                    if (request.WI != "ssh-userauth") { throw new WCB(true, YUB.N, "Requested service not supported."); }

                    LI(LogLevel.Info, "Performing authentication.");
                    authentication = UI();
                    authentication.BC();
                    UCB accept = new UCB(request.WI);
                    OI(accept);
                    break;
                }
            case OUB.Z: {
                    if (authentication == null) { throw new WCB(true, YUB.C, "No authentication in progress."); }
                    authentication.XC(type, reader);
                    break;
                }
            case OUB.N: {
                    // remoteKexInit is cleared by OnNewKeys, so a second KEXINIT before the
                    // exchange finishes is rejected.
                    if (remoteKexInit != null) { throw new WCB(true, YUB.C, "Key exchange is already in progress."); }
                    remoteKexInit = new CCB(reader);
                    OnKexInit();
                    break;
                }
            case OUB.M: {
                    if (keyExchange == null) { throw new WCB(true, YUB.C, "No negotiation in progress."); }
                    keyExchange.MC(type, reader);
                    // The key exchange object processes NEWKEYS first. OnNewKeys then clears it
                    // and releases any waiting senders.
                    OnNewKeys();
                    break;
                }
            case OUB.C: {
                    break;
                }
            default: {
                    // Any other message in this range gets a VUB reply built from receiveCipher.O
                    // minus one, and the session stays open.
                    OI(new VUB(receiveCipher.O - 1));
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// Starts key exchange.
        /// </summary>
        public void KB() {
            // Does nothing while an exchange is already running, so the local init message is sent
            // at most once per exchange. The exchange is published and keyExchangeDone reset while
            // the lock is still held, so other senders see both together.
            lock (syncRoot) {
                if (keyExchange != null) { return; }

                LI(LogLevel.Info, "Performing algorithm negotiation and key exchange.");
                status = URI.I;
                ZRI exchange = SK();
                localKexInit = exchange.GC();
                OI(localKexInit);
                bytesSinceKeyExchange = 0;
                keyExchange = exchange;
                keyExchangeDone.Reset();
            }
        }

        /// <summary>
        /// Runs when the peer's init arrives. It first makes sure the local init has been sent, by
        /// answering a peer-started rekey, then gives the exchange both version lines and both init
        /// messages.
        /// </summary>
        private void OnKexInit() {
            KB();
            keyExchange.NC(localVersionBytes, remoteVersionBytes, localKexInit, remoteKexInit);
        }

        private void OnNewKeys() {
            lock (syncRoot) {
                // Only the first exchange's FC becomes the session id. Rekeys keep it.
                if (sessionId == null) { sessionId = keyExchange.FC; }
                keyExchange = null;
                remoteKexInit = null;
                localKexInit = null;
                state = SessionState.Established;
                keyExchangeTime = Environment.TickCount;
                bytesSinceKeyExchange = 0;
                // Wakes all threads waiting in OI so that their held-back packets are sent with
                // the new keys.
                keyExchangeDone.Set();
            }

            LI(LogLevel.Info, "Key exchange finished.");

            // With a service already running this was a rekey and only the status changes.
            // Otherwise IK is raised after every exchange that finishes before a service starts.
            if (service != null) {
                status = URI.T;
            }
            else {
                status = URI.B;

                try {
                    EventHandler handler = IK;
                    if (handler != null) { handler(this, EventArgs.Empty); }
                }
                catch (Exception ex) {
                    LI(LogLevel.Error, "Error while raising 'Initialized' event: {0}", ex);
                }

                // Kind U sessions start authentication right after the key exchange. Kind C
                // sessions wait for the peer's service request.
                if (kind == RSI.U && authentication == null) {
                    authentication = UI();
                    authentication.BC();
                }
            }
        }

        /// <summary>
        /// Finishes the authentication and starts the authenticated service.
        /// </summary>
        private void OnAuthenticated() {
            string userName;
            lock (syncRoot) {
                // Clearing authentication means any later 50–79 message fails with "No
                // authentication in progress."
                userName = authentication.TC;
                service = authentication.HC();
                authentication = null;
            }

            if (kind == RSI.C) {
                LI(LogLevel.Info, "Authenticated as '{0}' for '{1}'.", userName, service.N);
            }
            else {
                LI(LogLevel.Info, "Authentication for '{0}' succeeded.", service.N);
            }
            status = URI.T;
            // The service is started only after status has changed, and BK fires after it has
            // started. Exceptions from BK handlers are logged, not propagated.
            service.Q(this);

            try {
                EventHandler handler = BK;
                if (handler != null) { handler(this, EventArgs.Empty); }
            }
            catch (Exception ex) {
                LI(LogLevel.Error, "Error while raising 'Authenticated' event: {0}", ex);
            }
        }

        /// <summary>
        /// Runs every 60 seconds on a timer thread and performs at most one action per tick,
        /// checked in order: connect timeout, key exchange timeout, authentication timeout, idle
        /// timeout, rekey, keep-alive.
        /// </summary>
        private void OnTimer(object timerState) {
            int now = Environment.TickCount;
            // Whole seconds since the last activity. Truncation means 59.9 seconds counts as 59.
            int idle = (now - lastActivity) / 1000;
            int sinceKeyExchange;
            switch (state) {
            case SessionState.Connecting: {
                    if (idle >= ConnectTimeout / 1000) {
                        LI(LogLevel.Warning, "Session initialization timed out after {0} seconds of inactivity.", idle);
                        // In Connecting state Disconnect sends nothing and just closes the
                        // transport.
                        Disconnect("Session initialization timed out.", YUB.D);
                    }
                    break;
                }
            default: {
                    if (keyExchange != null) {
                        if (idle >= KeyExchangeTimeout / 1000) {
                            LI(LogLevel.Warning, "Key exchange timed out after {0} seconds of inactivity.", idle);
                            Disconnect("Key exchange timed out.", YUB.I);
                        }
                        break;
                    }

                    sinceKeyExchange = (now - keyExchangeTime) / 1000;
                    if (service == null) {
                        if (authenticationTimeout >= 10 && sinceKeyExchange >= authenticationTimeout) {
                            LI(LogLevel.Warning, "Closing session because of incomplete authentication after {0} seconds.", sinceKeyExchange);
                            Disconnect("Closing session because of incomplete authentication.", YUB.D);
                        }

                        break;
                    }

                    if (idleTimeout >= 10 && idle >= idleTimeout) {
                        LI(LogLevel.Warning, "Closing session because of inactivity after {0} seconds.", idle);
                        Disconnect("Closing session because of inactivity.", YUB.D);
                        break;
                    }

                    // && binds tighter than ||, so either the time rule (interval of at least 10
                    // and elapsed) or the byte rule (positive limit reached) starts a rekey.
                    if (rekeyInterval >= 10 && sinceKeyExchange >= rekeyInterval || rekeyBytes > 0 && bytesSinceKeyExchange >= rekeyBytes) {
                        KB();
                        break;
                    }

                    if (keepAliveInterval >= 10 && idle >= keepAliveInterval) {
                        LI(LogLevel.Info, "Sending keep-alive packet.");
                        // Four random bytes form the payload of the keep-alive ignore packet.
                        byte[] data = CryptoHelper.GetRandomBytes(4);
                        OI(new JUB(data));
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Closes the SSH session.
        /// </summary>
        public void AK() {
            // Holds syncRoot for the whole disconnect. Monitor locks are re-entrant, so the locks
            // taken again inside Disconnect and OI do not deadlock.
            lock (syncRoot) { Disconnect("Session closed.", YUB.D); }
        }

        /// <summary>
        /// Tells the peer why the session ends, in a form that matches the state: an SSH disconnect
        /// packet once the version exchange is done, plain ASCII text in Created, and nothing in
        /// Connecting. It then marks the session closed and closes the transport.
        /// </summary>
        private void Disconnect(string message, YUB reason) {
            if (state != SessionState.Closed) {
                try {
                    switch (state) {
                    case SessionState.Negotiating:
                    case SessionState.Established:
                    case SessionState.Disconnecting: {
                            AUB packet = new AUB(reason, message);
                            OI(packet);
                            break;
                        }
                    case SessionState.Created: {
                            byte[] data = System.Text.Encoding.ASCII.GetBytes(message);
                            transport.Z(data, 0, data.Length);
                            break;
                        }
                    }
                }
                catch (ObjectDisposedException) {
                    LI(LogLevel.Info, "Disconnect message not sent, session already closed.");
                }
                catch (SocketException ex) {
                    // Error 10053 means the peer is already gone and is only logged. Other codes
                    // are rethrown as a new SocketException with the same code.
                    int errorCode = LGB.U(ex);
                    if (errorCode != 10053) {
                        throw new SocketException(errorCode);
                    }
                    LI(LogLevel.Info, "Disconnect message not sent, session already closed.");
                }
            }

            lock (syncRoot) {
                status = URI.U;
                state = SessionState.Closed;

                try {
                    transport.L();
                }
                catch (ObjectDisposedException) {
                }
            }
        }

        /// <summary>
        /// Final teardown used after errors and remote closes. It sends a disconnect only for a WCB
        /// whose B is true, or a generic one for non-socket errors. It then closes the transport
        /// and timer, stops the service outside the lock, and raises XK with the error, which is
        /// null for an orderly close. Every step is wrapped so that no exception leaves this
        /// method.
        /// </summary>
        private void Close(Exception error) {
            try {
                try {
                    if (error != null) {
                        WCB sshError = error as WCB;
                        if (sshError != null && sshError.B) {
                            Disconnect(sshError.Message, sshError.Z);
                        }
                        else if (!(error is SocketException)) {
                            Disconnect("Internal server error.", YUB.D);
                        }
                    }
                }
                catch {
                }

                try {
                    OSI currentService;
                    lock (syncRoot) {
                        status = URI.U;
                        state = SessionState.Closed;
                        transport.L();
                        timer.Dispose();
                        currentService = service;
                    }

                    // The service is stopped outside syncRoot, using the reference copied inside
                    // it.
                    if (currentService != null) {
                        currentService.D();
                    }
                }
                catch (Exception ex) {
                    LI(LogLevel.Error, ex.Message);
                }

                try {
                    EventHandler<WVI<Exception>> handler = XK;
                    if (handler != null) { handler(this, new WVI<Exception>(error)); }
                }
                catch (Exception ex) {
                    LI(LogLevel.Error, "Error while raising 'Closed' event: {0}", ex);
                }
            }
            catch {
            }
        }
    }
}
