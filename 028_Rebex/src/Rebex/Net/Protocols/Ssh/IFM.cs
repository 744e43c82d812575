/*
 * Runs one SSH session over a socket: it sends the local version line, reads the peer's, runs key
 * exchange, then authentication, then hands packets to a service. Receiving is a chain of
 * asynchronous steps. ReceiveData asks for a given number of unread bytes, OnDataReceived repeats
 * the request until they are buffered, and ProcessReceivedData parses either the version line or a
 * binary packet, which ProcessPacket routes by message number before the next header is requested.
 * Sending goes through TA under syncRoot, which gates each packet by the current SessionState. A
 * one-minute timer enforces timeouts, re-keying and keep-alives, and failures end in CloseSession.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Security.Cryptography;
using TKM = przdo.hikkh;

namespace Rebex.Net.Protocols.Ssh
{
	// Base class for client and server SSH sessions.
	internal abstract class IFM : PEA
	{
		#region members and constructor

		/// <summary>
		/// Guards state changes, sending and the negotiator hand-off; exposed as SendLock so key
		/// exchange code can hold the same lock.
		/// </summary>
		private readonly object syncRoot;

		/// <summary>
		/// Wrapper built in the constructor around the given Socket; every send, receive and close
		/// in this class goes through it.
		/// </summary>
		private readonly TKM socket;

		private readonly Type logSource;

		private readonly int logIndent;

		/// <summary>
		/// Timer period in milliseconds. Timeouts are only checked on ticks, so each one is seen at
		/// the first tick after it expires.
		/// </summary>
		private const int WatchTimerInterval = 60000;

		/// <summary>
		/// Compared in whole seconds (30). Since the first tick comes 60 s after TF, a silent peer
		/// is dropped at that first tick.
		/// </summary>
		private const int InitializationTimeout = 30000;

		/// <summary>
		/// Compared in whole seconds (120) against inactivity while algorithmNegotiator is set.
		/// </summary>
		private const int KeyExchangeTimeout = 120000;

		private const LogLevel NoticeLevel = (LogLevel) 30;

		/// <summary>
		/// The constructor accepts only JEA.D or JEA.A. It decides whether a received service
		/// request is accepted and whether an authenticator is created right after the first key
		/// exchange.
		/// </summary>
		private readonly JEA kind;

		/// <summary>
		/// Created stopped; TF starts it and CloseSession disposes it.
		/// </summary>
		private readonly Timer watchTimer;

		private readonly int id;

		private readonly DateTime connectionStarted;

		private readonly EndPoint remoteEndPoint;

		private readonly EndPoint localEndPoint;

		// only accessed from internal and worker thread
		private Thread workerThread;

		/// <summary>
		/// Length of the packet whose header is decoded but whose body is not yet fully buffered; 0
		/// means the next read starts a new header.
		/// </summary>
		private int stillAvailableData;

		// buffer and its management
		private readonly PX readBuffer;

		// packet-related and protocol-level variables

		private InputPacketProcessor reader;

		/// <summary>
		/// Null until HA sets it; while null, ProcessPacket reads the payload straight from
		/// readBuffer.
		/// </summary>
		private EZA decompressor;

		/// <summary>
		/// One shared ignore packet with a null payload. TA frames it ahead of channel data.
		/// </summary>
		private readonly Packets.IgnorePacket ignorePacket;

		/// <summary>
		/// Reused for every send and reset at the start of each TA call, so it is only touched
		/// under syncRoot.
		/// </summary>
		private readonly PX sendBuffer;

		/// <summary>
		/// Replaced by OA with a processor built from the previous one; TA always frames with the
		/// current one.
		/// </summary>
		private OutputPacketProcessor writer;

		private EZA compressor;

		/// <summary>
		/// Gates what TA may send and how ProcessReceivedData treats incoming bytes; see
		/// SessionState for the order.
		/// </summary>
		private SessionState state;

		private QEA connectionState;

		/// <summary>
		/// Text after the second hyphen of the peer's version line, e.g. "SSH-2.0-Foo" gives "Foo".
		/// </summary>
		private string remoteVersion;

		/// <summary>
		/// Peer's version line bytes without CR/LF; passed with localCookie to the negotiator's AE.
		/// </summary>
		private byte[] remoteCookie;

		private byte[] localCookie;

		/// <summary>
		/// Taken from the first finished key exchange only; later re-keys leave it unchanged.
		/// </summary>
		private byte[] sessionId;

		private Packets.NDM localKeyExchangeInit;

		/// <summary>
		/// Non-null from a received KEXINIT until the exchange finishes; a second KEXINIT in that
		/// window is rejected.
		/// </summary>
		private Packets.NDM remoteKeyExchangeInit;

		/// <summary>
		/// Non-null while a key exchange runs. DM uses it to avoid starting twice, and the timer
		/// uses it to apply the key exchange timeout.
		/// </summary>
		private XXN algorithmNegotiator;

		/// <summary>
		/// Non-null while authentication runs; OnAuthenticated swaps it for the service.
		/// </summary>
		private DEA authenticator;

		/// <summary>
		/// Null until authentication succeeds. While null, the timer applies the pre-authentication
		/// timeout instead of the idle and re-key rules.
		/// </summary>
		private YEA service;

		/// <summary>
		/// TickCount when the last key exchange finished; it stays 0 until the first one does.
		/// </summary>
		private int lastKeyExchangeMade;

		/// <summary>
		/// TickCount of the last received packet or sent packet other than ignore; idle, keep-alive
		/// and initialization timeouts measure from it.
		/// </summary>
		private int lastActivityTime;

		/// <summary>
		/// Counts bytes sent in any state and bytes received in Secure state. It is reset when
		/// KEXINIT is sent and when an exchange finishes, and is compared with GA.
		/// </summary>
		private long bytesSinceKeyExchangeTransmitted;

		private ILogWriter logWriter;

		/// <summary>
		/// The timeouts below are in seconds. The timer ignores values under 10, and a byte
		/// threshold of 0 or less disables byte-based re-keying.
		/// </summary>
		private int activityTimeout;

		private int keepAliveTimeout;

		private int authenticationTimeout;

		private int keyExchangeTimeout;

		private long keyExchangeByteThreshold;

		private bool initiateKeyExchange;

		/// <summary>
		/// Validates its arguments and builds buffers and packet processors. The timer stays
		/// stopped and the state stays Created until TF is called.
		/// </summary>
		internal IFM(Socket socket, Type logSource, int logIndent, int id, JEA kind)
		{
			if (socket == null)
			{
				throw new ArgumentNullException("socket");
			}
			if (kind != JEA.D && kind != JEA.A)
			{
				throw new ArgumentOutOfRangeException("kind");
			}
			syncRoot = new object();
			connectionStarted = DateTime.Now.ToUniversalTime();
			// Starting the activity clock here makes the initialization timeout count from
			// construction.
			lastActivityTime = Environment.TickCount;

			this.socket = new TKM(socket);
			this.logSource = logSource;
			this.logIndent = logIndent;
			this.kind = kind;
			remoteEndPoint = this.socket.ylmti;
			localEndPoint = this.socket.gcupt;
			this.id = id;

			readBuffer = new PX();

			reader = new InputPacketProcessor();

			sendBuffer = new PX();

			writer = new OutputPacketProcessor();
			ignorePacket = new IgnorePacket((byte[]) null);

			state = SessionState.Created;
			// Due time Infinite keeps the timer silent until TF calls Change.
			watchTimer = new Timer(WatchTimerCallback, null, Timeout.Infinite, WatchTimerInterval);
			connectionState = QEA.D;
		}

		#endregion

		#region events

		/// <summary>
		/// Raised after the first key exchange finishes, but not after re-keys.
		/// </summary>
		public event EventHandler FF;

		/// <summary>
		/// Raised after authentication succeeds and the service has been given this session.
		/// </summary>
		public event EventHandler AF;

		/// <summary>
		/// Raised once by CloseSession with the closing error, or null for a normal close.
		/// </summary>
		public event EventHandler<ValueEventArgs<Exception>> MF;

		#endregion

		#region packets

		/// <summary>
		/// Maps message numbers to names for log lines only; any value without a case yields
		/// "SSH_MSG_PACKET" followed by its number.
		/// </summary>
		private static string PacketType(YDM type)
		{
			switch (type)
			{
				case YDM.I:
					return "SSH_MSG_DISCONNECT";
				case YDM.D:
					return "SSH_MSG_IGNORE";
				case YDM.A:
					return "SSH_MSG_UNIMPLEMENTED";
				case YDM.M:
					return "SSH_MSG_DEBUG";
				case YDM.V:
					return "SSH_MSG_SERVICE_REQUEST";
				case YDM.R:
					return "SSH_MSG_SERVICE_ACCEPT";
				case YDM.U:
					return "SSH_MSG_KEXINIT";
				case YDM.B:
					return "SSH_MSG_NEWKEYS";
				case YDM.L:
					return "SSH_MSG_KEXDH_INIT";
				case YDM.O:
					return "SSH_MSG_KEXDH_REPLY";
				case YDM.CD:
					return "SSH_MSG_GLOBAL_REQUEST";
				case YDM.TD:
					return "SSH_MSG_REQUEST_SUCCESS";
				case YDM.WD:
					return "SSH_MSG_REQUEST_FAILURE";
				case YDM.JD:
					return "SSH_MSG_CHANNEL_OPEN";
				case YDM.QD:
					return "SSH_MSG_CHANNEL_OPEN_CONFIRMATION";
				case YDM.ND:
					return "SSH_MSG_CHANNEL_OPEN_FAILURE";
				case YDM.PD:
					return "SSH_MSG_CHANNEL_WINDOW_ADJUST";
				case YDM.ZD:
					return "SSH_MSG_CHANNEL_DATA";
				case YDM.ED:
					return "SSH_MSG_CHANNEL_EXTENDED_DATA";
				case YDM.IF:
					return "SSH_MSG_CHANNEL_EOF";
				case YDM.DF:
					return "SSH_MSG_CHANNEL_CLOSE";
				case YDM.FF:
					return "SSH_MSG_CHANNEL_REQUEST";
				case YDM.AF:
					return "SSH_MSG_CHANNEL_SUCCESS";
				case YDM.MF:
					return "SSH_MSG_CHANNEL_FAILURE";
				case YDM.XD:
					return "SSH_MSG_USERAUTH_REQUEST";
				case YDM.BD:
					return "SSH_MSG_USERAUTH_FAILURE";
				case YDM.LD:
					return "SSH_MSG_USERAUTH_SUCCESS";
				case YDM.GD:
					return "SSH_MSG_USERAUTH_BANNER";
				case YDM.HD:
					return "SSH_MSG_USERAUTH_INFO_RESPONSE";
				default:
					return "SSH_MSG_PACKET" + (int) type;
			}
		}

		#endregion

		#region low-level communication

		/// <summary>
		/// Contains low-level SSH Socket.
		/// </summary>
		internal TKM VA => socket;

		#endregion

		#region init, authentication and client info

		public int GF => id;

		public string YF => remoteVersion;

		/// <summary>Gets the cipher and MAC that this side sends with (set by the key negotiation).</summary>
		internal string CipherInfo { get; set; }

		public byte[] RA => sessionId;

		#endregion

		#region higher-level networking properties (PEA)

		EndPoint PEA.OF => localEndPoint;

		#endregion

		#region transport-layer API (PEA)

		/// <summary>
		/// Returns an empty array before a service exists.
		/// </summary>
		XEA[] PEA.CF()
		{
			if (service == null)
			{
				return new XEA[0];
			}
			return service.B();
		}

		/// <summary>
		/// Null unless the service is a WEA.
		/// </summary>
		object PEA.KF
		{
			get
			{
				WEA us = service as WEA;
				if (us == null)
				{
					return null;
				}
				return us.FD();
			}
		}

		QEA PEA.JF => connectionState;

		DateTime PEA.QF => connectionStarted;

		#endregion

		#region high-level connection API

		/// <summary>
		/// Gets or sets the log writer.
		/// </summary>
		public ILogWriter HF
		{
			get => logWriter;
			set => logWriter = value;
		}

		/// <summary>
		/// Gets or sets the idle timeout (in seconds).
		/// </summary>
		public int UA
		{
			get => activityTimeout;
			set => activityTimeout = value;
		}

		/// <summary>
		/// Gets or sets the keep-alive interval (in seconds).
		/// </summary>
		public int XA
		{
			get => keepAliveTimeout;
			set => keepAliveTimeout = value;
		}

		/// <summary>
		/// Gets or sets the pre-authentication timeout (in seconds).
		/// </summary>
		public int BA
		{
			get => authenticationTimeout;
			set => authenticationTimeout = value;
		}

		/// <summary>
		/// Gets or sets the key re-negotiation timeout (in seconds).
		/// </summary>
		public int LA
		{
			get => keyExchangeTimeout;
			set => keyExchangeTimeout = value;
		}

		/// <summary>
		/// Gets or sets the maximum number of bytes moved over a connection before performing key re-exchange.
		/// </summary>
		public long GA
		{
			get => keyExchangeByteThreshold;
			set => keyExchangeByteThreshold = value;
		}

		/// <summary>
		/// Gets or sets a value indicating whether the key exchange is started right after the local version string is sent.
		/// </summary>
		public bool KA
		{
			get => initiateKeyExchange;
			set => initiateKeyExchange = value;
		}

		#endregion

		#region logging

		/// <summary>
		/// Messages below the writer's level are dropped; others get a session prefix, e.g. id 7
		/// gives "Session 7: text".
		/// </summary>
		public void YA(LogLevel level, string message)
		{
			if (logWriter == null)
			{
				return;
			}
			if (level < logWriter.Level)
			{
				return;
			}
			logWriter.Write(level, logSource, logIndent, "SSH", string.Format("Session {0}: {1}", id, message));
		}

		/// <summary>
		/// The level is checked before MB.O formats, so filtered messages cost no formatting.
		/// </summary>
		public void YA(LogLevel level, string message, params object[] parameters)
		{
			if (logWriter == null)
			{
				return;
			}
			if (level < logWriter.Level)
			{
				return;
			}
			YA(level, MB.O(message, parameters));
		}

		#endregion

		#region packet IO

		/// <summary>
		/// The lock TA sends under. The key exchange holds it from sending NEWKEYS until OA has
		/// switched the writer, so no packet of another thread goes out between them under the old keys.
		/// </summary>
		internal object SendLock => syncRoot;

		/// <summary>
		/// Swaps in the new outbound processor and compressor together. Per SendLock, the caller
		/// holds the lock, so no packet is framed with a mismatched pair.
		/// </summary>
		internal void OA(HashingAlgorithm hashAlgorithm, ICryptoTransform encryptor, EZA compressor)
		{
			writer = new OutputPacketProcessor(writer, hashAlgorithm, encryptor);
			this.compressor = compressor;
		}

		/// <summary>
		/// Inbound counterpart of OA; it runs on the receive path between packets, so the next
		/// header is decoded with the new reader.
		/// </summary>
		internal void HA(HashingAlgorithm hashAlgorithm, ICryptoTransform decryptor, EZA decompressor)
		{
			reader = new InputPacketProcessor(reader, hashAlgorithm, decryptor);
			this.decompressor = decompressor;
		}

		#region packet sending

		/// <summary>
		/// Frames and writes one packet under syncRoot. ReceivingWelcome and Negotiating refuse
		/// numbers of 50 and up, which ProcessPacket routes to authentication or a service. Secure
		/// allows everything, Disconnecting allows only YDM.I, and Closed drops packets with a log
		/// line. Any other state, including Created, throws.
		/// </summary>
		internal void TA(KEA packet)
		{
			try
			{
				YDM type = packet.MA;

				lock (syncRoot)
				{
					switch (state)
					{
						case SessionState.ReceivingWelcome:
						case SessionState.Negotiating:
							if ((int) type >= 50)
							{
								throw new AFM(false, ODM.C, "Cannot send high-level protocol packet over unsecure channel.");
							}
							break;
						case SessionState.Secure:
							break;
						case SessionState.Disconnecting:
							if (type != YDM.I)
							{
								YA(LogLevel.Info, "Ignoring outgoing packet {0}.", PacketType(type));
								return;
							}
							break;
						case SessionState.Closed:
							YA(LogLevel.Info, "Ignoring outgoing packet {0}.", PacketType(type));
							return;
						default:
							throw new AFM(false, ODM.C, "Cannot send packet over channel in invalid state.");
					}

					sendBuffer.O(); // reset

					int ignorePacketSize;

					// For channel data packets, an ignore packet is framed into sendBuffer ahead
					// of the real packet unless writer.J is set. Both are then sent with a single
					// socket call. Packet numbers advance for both, so they must be framed in this
					// order.
					switch (type)
					{
						case YDM.ZD:
						case YDM.ED:
							// With J unset, YDM.ZD and YDM.ED get the ignore packet framed first.
							// Its size is added to the single write and to the byte counter below.
							ignorePacketSize = writer.J
								                   ? 0
								                   : writer.WritePacket(ignorePacket, sendBuffer, compressor);
							break;
						case YDM.D:
						case YDM.PD:
							ignorePacketSize = 0;
							break;
						default:
							ignorePacketSize = 0;
							break;
					}

					int realPacketSize = writer.WritePacket(packet, sendBuffer, compressor);
					// Both framed packets start at offset 0 of sendBuffer, so one write covers
					// ignorePacketSize + realPacketSize bytes.
					socket.igido(sendBuffer.Q(), 0, ignorePacketSize + realPacketSize);
					bytesSinceKeyExchangeTransmitted += ignorePacketSize + realPacketSize;

					// Keep-alive ignore packets do not count as activity, so the idle timeout
					// still runs while only keep-alives are sent.
					if (type != YDM.D)
					{
						lastActivityTime = Environment.TickCount;
					}
					if (ignorePacketSize > 0)
					{
						YA(LogLevel.Debug, "Sent packet {0} ({1} bytes).", PacketType(YDM.D), ignorePacketSize);
					}
					YA(LogLevel.Debug, "Sent packet {0} ({1} bytes).", PacketType(type), realPacketSize);

					// After YDM.I the send direction is shut down, so Disconnecting allows nothing
					// more to follow it.
					if (type == YDM.I)
					{
						// shutdown data sending after Disconnect (protocol disconnect request)
						socket.nqjeg(SocketShutdown.Send);
					}
				}
			}
			catch (AFM error)
			{
				// On the thread inside ProcessPacket, errors are not logged here because
				// ProcessPacket wraps them and HandleError logs them.
				if (workerThread != Thread.CurrentThread)
				{
					YA(LogLevel.Error, "Error while sending packet: {0}", error);
				}
				throw new AFM(error);
			}
			catch (SocketException error)
			{
				if (workerThread != Thread.CurrentThread)
				{
					// This is the code OnDataReceived logs as "Connection aborted."; it is logged
					// at notice level rather than as an error.
					if (FKM.I(error) == 10053)
					{
						YA(NoticeLevel, error.Message);
					}
					else
					{
						YA(LogLevel.Error, "Error while sending packet data: {0}", error);
					}

					// Off the worker thread, a socket failure for a packet whose FA is false ends
					// the call quietly after logging.
					if (!packet.FA)
					{
						return;
					}

					throw new AFM(false, ODM.O, "Error while sending packet data.");
				}
				// On the worker thread, the SocketException reaches HandleError, and CloseSession
				// then skips sending a disconnect for it.
				throw;
			}
			catch (Exception error)
			{
				if (workerThread != Thread.CurrentThread)
				{
					// A disposed socket during a send of a packet with FA false is ignored off the
					// worker thread.
					if (!packet.FA && error is ObjectDisposedException)
					{
						return;
					}

					YA(LogLevel.Error, "Error while sending packet: {0}", error);
				}
				throw new AFM(false, ODM.C, "Error while sending packet.", error);
			}
		}

		#endregion

		#region packet receiving

		private void SendWelcomeMessage()
		{
			Version version = CU.Q(GetType());
			string versionString = "SSH-2.0-RebexSSH_" + version;
			YA(LogLevel.Info, "Local SSH version: {0}", versionString);
			// The cookie holds the version string without the line break, matching how
			// remoteCookie is stored.
			localCookie = Encoding.UTF8.GetBytes(versionString);

			// send welcome message
			byte[] welcomeData = Encoding.UTF8.GetBytes(versionString + "\r\n");
			socket.igido(welcomeData, 0, welcomeData.Length);

			// start the key exchange right away if requested
			if (initiateKeyExchange)
			{
				// TA throws in Created, so the state must move to ReceivingWelcome before DM sends
				// KEXINIT.
				state = SessionState.ReceivingWelcome;
				DM();
			}
		}

		/// <summary>
		/// Ensures at least expectedSize unread bytes (C minus T) are buffered, then continues in
		/// ProcessReceivedData. If they are already there, processing is queued to the thread pool
		/// rather than called directly. Otherwise the buffer is compacted if needed and an
		/// asynchronous receive is started.
		/// </summary>
		private void ReceiveData(int expectedSize)
		{
			ReceiveOperation operation = new ReceiveOperation();
			operation.ExpectedSize = expectedSize;
			operation.Session = this;
			operation.WritePosition = readBuffer.C;
			operation.ReadPosition = readBuffer.T;

			// if we already have enough data in buffer, process it
			if (operation.WritePosition - operation.ReadPosition >= operation.ExpectedSize)
			{
				// do in worker thread to avoid recursion of blocking IO
				bool result = ThreadPool.QueueUserWorkItem(ProcessReceivedDataCallback);
			}
			else
			{
				// If everything is consumed, positions reset to 0. If more than 36,000 bytes are
				// consumed, they are dropped; e.g. T 40,000 and C 40,100 leave 100 unread bytes at
				// position 0.
				if (operation.ReadPosition > 0)
				{
					if (operation.WritePosition == operation.ReadPosition)
					{
						// reset to avoid copying data
						readBuffer.O();
						operation.WritePosition = 0;
						operation.ReadPosition = 0;
					}
					else if (operation.ReadPosition > 36 * 1000)
					{
						// remove obsolete data from the beginning
						readBuffer.L(operation.ReadPosition);
						operation.WritePosition = readBuffer.C;
						operation.ReadPosition = 0;
					}
				}

				readBuffer.SD(operation.ReadPosition + operation.ExpectedSize);

				// perform transfer
				byte[] destination = readBuffer.Q();
				// Receives into the free tail of the array. The ReceiveOperation carries the
				// positions captured here into OnDataReceived.
				socket.xxpwg(destination, operation.WritePosition, destination.Length - operation.WritePosition, operation.OnReceived);
			}
		}

		#endregion

		#region asynchronous packet receiving callbacks

		/// <summary>
		/// The error codes with hints close the session quietly; any other socket error is thrown
		/// to HandleError. Zero bytes means an orderly close by the peer. Example: start 0,
		/// initialPosition 10, expected 16, 4 bytes received: 14 is less than 16, so C becomes 14
		/// and ReceiveData(16) asks again.
		/// </summary>
		private void OnDataReceived(int start, int initialPosition, int expectedSize, int receivedBytes, SocketException socketError)
		{
			try
			{
				if (socketError != null)
				{
					string hint = null;

					switch (FKM.I(socketError))
					{
						case 10004:
							hint = "Connection terminated.";
							break;
						case 10054:
							hint = "Connection reset by peer.";
							break;
						case 10053:
							hint = "Connection aborted.";
							break;
						case 10058:
							hint = "Connection already closed.";
							break;
					}

					if (hint == null)
					{
						throw socketError;
					}

					YA(NoticeLevel, hint);

					CloseSession(null);
					return;
				}

				if (receivedBytes == 0)
				{
					YA(NoticeLevel, "Connection closed by the remote host.");

					CloseSession(null);
					return;
				}

				if (state == SessionState.Secure)
				{
					bytesSinceKeyExchangeTransmitted += receivedBytes;
				}

				initialPosition += receivedBytes;
				if (initialPosition - start < expectedSize)
				{
					readBuffer.C = initialPosition;

					// still low on data: wait again for enough data to get in buffer
					ReceiveData(expectedSize);
					return;
				}

				readBuffer.C = initialPosition;

				// enough data to process packet
				ProcessReceivedData();
			}
			catch (Exception ex)
			{
				HandleError(ex);
			}
		}

		#endregion

		#region receive data handlers

		/// <summary>
		/// Thread-pool entry point; it catches everything because nothing above it on that thread
		/// would.
		/// </summary>
		private void ProcessReceivedDataCallback(object ints)
		{
			try
			{
				ProcessReceivedData();
			}
			catch (Exception error)
			{
				HandleError(error);
			}
		}

		/// <summary>
		/// Logs the error, using only its message when AFM.V is set, and then always closes. A
		/// failing logger is swallowed so CloseSession still runs.
		/// </summary>
		private void HandleError(Exception error)
		{
			try
			{
				if (error is AFM afmobj)
				{
					if (afmobj.V)
					{
						YA(LogLevel.Error, error.Message);
					}
					else
					{
						YA(LogLevel.Error, "{0} Error: {1}", error.Message, error);
					}
				}
				else
				{
					YA(LogLevel.Error, "Error while processing packet: {0}", error);
				}
			}
			catch
			{
			}

			CloseSession(error);
		}

		/// <summary>
		/// Processes the remote version string at the top of the read queue.
		/// </summary>
		private void ProcessWelcomeMessage()
		{
			int newLinePos = 0;
			for (; newLinePos < readBuffer.C; newLinePos++)
			{
				if (readBuffer[newLinePos] == 10)
				{
					break; // terminated with LF
				}
			}

			// No LF yet: over 128 KiB it fails; otherwise it waits for one byte more than is
			// buffered now.
			if (newLinePos == readBuffer.C)
			{
				// Unterminated input is not buffered beyond the largest accepted packet size.
				if (readBuffer.C > 128 * 1024)
				{
					throw new AFM(true, ODM.D, "Invalid welcome message.");
				}
				// not received full welcome message yet, continue
				ReceiveData(readBuffer.C + 1);
				return;
			}

			byte[] welcomeMessageBuffer = null;
			string welcomeMessage = null;

			bool valid = false;
			int messageEnd;

			if (newLinePos > 3)
			{
				messageEnd = newLinePos;

				// check for CR
				if (readBuffer[messageEnd - 1] == 13)
				{
					messageEnd--;
				}

				// extract only (CR)LF-free part
				welcomeMessageBuffer = readBuffer.AD(messageEnd);
				welcomeMessage = DX.M(Encoding.UTF8, welcomeMessageBuffer, 0, messageEnd);
				if (welcomeMessage.StartsWith("SSH-"))
				{
					// valid version string received
					readBuffer.Z(newLinePos + 1 - messageEnd); // remove line from input queue
					valid = true;
				}
			}

			// skip lines that are not a version string
			if (!valid)
			{
				readBuffer.L(newLinePos + 1);
				ReceiveData(readBuffer.C + 1);
				return;
			}

			remoteCookie = welcomeMessageBuffer;

			// remote ssh version
			string remoteProtocolVersion = welcomeMessage;
			YA(LogLevel.Info, "Remote SSH version: {0}", remoteProtocolVersion);
			// Negotiating keeps TA accepting the KEXINIT that DM sends below, and it is set before
			// the version check that may throw.
			state = SessionState.Negotiating;

			// check version
			if (!(remoteProtocolVersion.StartsWith("SSH-1.99") || remoteProtocolVersion.StartsWith("SSH-2.")))
			{
				throw new AFM(true, ODM.B, "Unsupported protocol version.");
			}

			// Skips the protocol part, e.g. "SSH-1.99-Foo" has its second hyphen at 8, so the
			// version starts at 9.
			int versionStartPos = remoteProtocolVersion.IndexOf('-', 4) + 1;
			if (versionStartPos < 4 || versionStartPos >= remoteProtocolVersion.Length)
			{
				throw new AFM(true, ODM.D, "Invalid welcome message.");
			}

			remoteVersion = remoteProtocolVersion.Substring(versionStartPos);
			if (remoteVersion.Length == 0)
			{
				throw new AFM(true, ODM.D, "Invalid welcome message.");
			}

			// DM does nothing if KA already started the exchange. The first binary packet then
			// needs reader.B bytes.
			DM();
			// reader.B is both the first read size of a binary packet and the smallest packet
			// length ProcessReceivedData accepts.
			ReceiveData(reader.B);
		}

		/// <summary>
		/// Initializes session by sending SSH-2.0-kit_version string and receiving remote SSH version string.
		/// </summary>
		public void TF()
		{
			lock (syncRoot)
			{
				if (state != SessionState.Created)
				{
					throw new InvalidOperationException("Session has already been started.");
				}
			}

			try
			{
				SendWelcomeMessage();

				state = SessionState.ReceivingWelcome;
				bool changed = watchTimer.Change(WatchTimerInterval, WatchTimerInterval);

				ReceiveData(1);
			}
			catch (Exception error)
			{
				connectionState = QEA.I;
				state = SessionState.Closed;
				socket.sagln();
				watchTimer.Dispose();

				if (error is SocketException)
				{
					throw;
				}

				throw new AFM(false, ODM.C, "Session initialization failure.", error);
			}
		}

		/// <summary>
		/// Outside the welcome and closed states, each header is decoded once per packet. Its
		/// length must lie between reader.B and 128 KiB. The method waits for the full body,
		/// decodes it, processes it, then requests the next header; a false result from
		/// ProcessPacket closes the session.
		/// </summary>
		private void ProcessReceivedData()
		{
			switch (state)
			{
				case SessionState.ReceivingWelcome:
					// receiving remote SSH version
					ProcessWelcomeMessage();
					return;

				case SessionState.Closed:
					// closed
					YA(NoticeLevel, "Session closed.");
					return;

				default:
					// receiving normal packet
					if (stillAvailableData == 0)
					{
						stillAvailableData = reader.DecodeHeader(readBuffer);

						if (stillAvailableData > 128 * 1024)
						{
							throw new AFM(true, ODM.D, string.Format("Packet is too long ({0} bytes).", stillAvailableData));
						}
						if (stillAvailableData < reader.B)
						{
							throw new AFM(true, ODM.D, string.Format("Packet is too short ({0} bytes).", stillAvailableData));
						}
					}

					// try to receive the rest of packet
					if (stillAvailableData > readBuffer.C - readBuffer.T)
					{
						ReceiveData(stillAvailableData);
						return;
					}

					int packetDataSize = reader.DecodePayload(readBuffer, stillAvailableData);
					bool result = ProcessPacket(stillAvailableData, packetDataSize);
					stillAvailableData = 0;

					if (result == false)
					{
						YA(NoticeLevel, "Connection close requested.");

						CloseSession(null);
						return;
					}

					ReceiveData(reader.B);
					return;
			}
		}

		/// <summary>
		/// Narrows readBuffer to the payload, skipping 5 leading bytes and ending at
		/// effectivePacketEnd. It routes by the message number divided by 10, e.g. 21 gives 2
		/// (transport), 50 gives 5 (authentication) and 94 gives 9 (service). The finally block
		/// moves T past the packet, e.g. old T 0 and size 64 give T 64.
		/// </summary>
		private bool ProcessPacket(int underlyingPacketDataSize, int effectivePacketEnd)
		{
			lastActivityTime = Environment.TickCount;

			int tempBufferStart = readBuffer.C;
			int tempBufferEnd = readBuffer.T + underlyingPacketDataSize;
			readBuffer.Z(5);
			readBuffer.C = readBuffer.T + effectivePacketEnd;

			PX decompressedData;
			if (decompressor != null)
			{
				try
				{
					decompressedData = decompressor.Uncompress(readBuffer);
				}
				catch (Exception error)
				{
					throw new AFM(true, ODM.R, "Error while decompressing data packet.", error);
				}
			}
			else
			{
				decompressedData = readBuffer;
			}

			// start reading
			int decompressedDataStart = decompressedData.T;
			YDM packetType = (YDM) decompressedData.FD();

			switch (packetType)
			{
				case YDM.I:
					connectionState = QEA.R;
					// From here TA sends only YDM.I packets.
					state = SessionState.Disconnecting; // allow SSH_MSG_DISCONNECT only
					YA(LogLevel.Debug, "Received packet {0} ({1} bytes).", PacketType(packetType), underlyingPacketDataSize);
					break;
				case YDM.D:
				case YDM.PD:
				case YDM.ZD:
				case YDM.ED:
					YA(LogLevel.Debug, "Received packet {0} ({1} bytes).", PacketType(packetType), underlyingPacketDataSize);
					break;
				default:
					YA(LogLevel.Debug, "Received packet {0} ({1} bytes).", PacketType(packetType), underlyingPacketDataSize);
					break;
			}

			var logObj = logWriter;
			// Levels below Debug also dump the decompressed payload bytes.
			if (logObj != null && logObj.Level < LogLevel.Debug)
			{
				logObj.Write(LogLevel.Verbose, logSource, logIndent, "SSH", "Received packet data:", decompressedData.Q(), decompressedDataStart,
				             decompressedData.C - decompressedDataStart);
			}

			var category = (int) packetType / 10;

			// Marks the processing thread so TA can tell its own sends from other threads' sends.
			workerThread = Thread.CurrentThread;
			try
			{
				switch (category)
				{
					case 0: // transport layer protocols (generic)
					case 1: // transport layer protocols (generic)
					case 2: // transport layer protocols (algorithm negotiation)
						return ProcessTransportPacket(packetType, decompressedData);

					case 3: // transport layer protocols (key exchange method specific)
					case 4: // transport layer protocols (key exchange method specific)
						if (algorithmNegotiator == null)
						{
							throw new AFM(true, ODM.D, "No negotiation in progress.");
						}
						algorithmNegotiator.OE(packetType, decompressedData);
						break;

					case 5: // user authentication protocols (generic)
					case 6: // user authentication protocols (method specific)
					case 7: // user authentication protocols (method specific)
						if (authenticator == null)
						{
							throw new AFM(true, ODM.D, "No authentication in progress.");
						}
						if (algorithmNegotiator != null)
						{
							throw new AFM(true, ODM.D,
							              "Authentication protocol packet received while negotiation was in progress.");
						}

						if (!authenticator.SD(packetType, decompressedData))
						{
							OnAuthenticated();
						}

						break;

					default: // connection protocol (generic) or other connection protocols
						if (service == null)
						{
							throw new AFM(true, ODM.D, "No service started yet.");
						}

						service.O(packetType, decompressedData);
						break;
				}

				return true;
			}
			catch (Exception err)
			{
				string errorInfo = string.Format("Error while processing packet {0}.", PacketType(packetType));

				if (err is AFM afmObj)
				{
					// AFM errors with M set keep their message and reason, so CloseSession sends
					// them in the disconnect packet. Others are wrapped with the packet name and
					// lose M.
					if (afmObj.M)
					{
						throw new AFM(afmObj);
					}
					throw new AFM(false, afmObj.R, errorInfo + " " + afmObj.Message, afmObj);
				}
				throw new AFM(false, ODM.D, errorInfo, err);
			}
			finally
			{
				workerThread = null;

				// restore original buffer state
				readBuffer.C = tempBufferStart;
				readBuffer.T = tempBufferEnd;
			}
		}

		/// <summary>
		/// Returns false only for a received disconnect, which makes ProcessReceivedData close the
		/// session; every other handled case returns true or throws.
		/// </summary>
		private bool ProcessTransportPacket(YDM messageCode, PX messageData)
		{
			// message handling and processing
			switch (messageCode)
			{
				case YDM.I:
					connectionState = QEA.R;
					state = SessionState.Disconnecting;

					new DisconnectPacket(messageData);
					Disconnect("Disconnect requested by the remote side.", ODM.C);
					return false;

				case YDM.A:
					new UnimplementedPacket(messageData);
					throw new AFM(false, ODM.C, "Not implemented by the remote end.");

				case YDM.M:
					new DebugPacket(messageData);
					break;

				case YDM.V:
					// Only kind JEA.D accepts a service request. It must arrive in Secure state,
					// with no authenticator yet, and must ask for "ssh-userauth".
					if (kind != JEA.D)
					{
						throw new AFM(true, ODM.D, "Only the client can initiate an authentication.");
					}
					if (state != SessionState.Secure)
					{
						throw new AFM(true, ODM.C, "Authentication is only allowed over a secure channel.");
					}
					if (authenticator != null)
					{
						throw new AFM(true, ODM.D, "Authentication is already in progress.");
					}

					ServiceRequestPacket serviceRequest = new ServiceRequestPacket(messageData); // parse received
					if (serviceRequest.ServiceName != "ssh-userauth")
					{
						throw new AFM(true, ODM.U, "Requested service not supported.");
					}
					YA(LogLevel.Info, "Performing authentication.");

					// The authenticator is created and started before the acceptance is sent back.
					authenticator = ZF();
					authenticator.MD();

					// respond and construct authenticator
					QDM serviceResponse = new QDM(serviceRequest.ServiceName);
					TA(serviceResponse);
					break;

				case YDM.R:
					if (authenticator == null)
					{
						throw new AFM(true, ODM.D, "No authentication in progress.");
					}

					bool result = authenticator.SD(messageCode, messageData);
					break;

				case YDM.U:
					if (remoteKeyExchangeInit != null)
					{
						throw new AFM(true, ODM.D, "Key exchange is already in progress.");
					}

					remoteKeyExchangeInit = new NDM(messageData);
					OnKeyExchangeInitReceived();
					break;

				case YDM.B:
					if (algorithmNegotiator == null)
					{
						throw new AFM(true, ODM.D, "No negotiation in progress.");
					}

					algorithmNegotiator.OE(messageCode, messageData);
					OnKeyExchangeFinished();
					break;

				case YDM.D:
					break;

				default:
					// SSH_MSG_UNIMPLEMENTED for all unknown messages
					TA(new UnimplementedPacket(reader.PE - 1u));
					break;
			}

			return true;
		}

		#endregion

		#endregion

		#region algorithm negotiation and key exchange

		internal abstract XXN NF();

		/// <summary>
		/// Creates the key exchange algorithm.
		/// </summary>
		/// <param name="name">name of the algorithm being created</param>
		/// <param name="payload">optional key-exchange-method-specific data</param>
		internal abstract NXN PF(string name, string payload);

		/// <summary>
		/// Does nothing while a negotiator exists. Under syncRoot it sends the local KEXINIT and
		/// resets the byte counter before publishing the negotiator, so timer and peer-triggered
		/// calls cannot send two KEXINITs.
		/// </summary>
		public void DM()
		{
			lock (syncRoot)
			{
				if (algorithmNegotiator != null)
				{
					return;
				}
				YA(LogLevel.Info, "Performing algorithm negotiation and key exchange.");
				connectionState = QEA.A;

				XXN negotiator = NF();
				localKeyExchangeInit = negotiator.WE();
				TA(localKeyExchangeInit);

				bytesSinceKeyExchangeTransmitted = 0;
				algorithmNegotiator = negotiator;
			}
		}

		/// <summary>
		/// If the peer started the exchange, DM sends our KEXINIT first; AE needs both init packets
		/// in either case.
		/// </summary>
		private void OnKeyExchangeInitReceived()
		{
			// When the peer initiates, our KEXINIT is sent first. AE needs both init packets.
			DM();
			algorithmNegotiator.AE(localCookie, remoteCookie, localKeyExchangeInit, remoteKeyExchangeInit);
		}

		/// <summary>
		/// Clears the negotiation data, returns to Secure and restarts the re-key clock and byte
		/// count. A re-key in an existing session stops there. The first exchange raises FF, and
		/// for kind JEA.A also creates and starts an authenticator if none exists.
		/// </summary>
		private void OnKeyExchangeFinished()
		{
			lock (syncRoot)
			{
				if (sessionId == null)
				{
					sessionId = algorithmNegotiator.QE;
				}

				// don't just hang assigned-but-not-completed structures
				algorithmNegotiator = null;
				remoteKeyExchangeInit = null;
				localKeyExchangeInit = null;

				state = SessionState.Secure;

				// update the key exchange time and reset transferred bytes counter
				lastKeyExchangeMade = Environment.TickCount;
				bytesSinceKeyExchangeTransmitted = 0;
			}
			YA(LogLevel.Info, "Key exchange finished.");

			if (service != null)
			{
				// key exchange in an existing session
				connectionState = QEA.V;
				return;
			}

			connectionState = QEA.M;

			try
			{
				var eventObj = FF;
				eventObj?.Invoke(this, EventArgs.Empty);
			}
			catch (Exception error)
			{
				YA(LogLevel.Error, "Error while raising 'Initialized' event: {0}", error);
			}

			if (kind == JEA.A && authenticator == null)
			{
				authenticator = ZF();
				authenticator.MD();
			}
		}

		#endregion

		#region user authentication and execution of used service

		internal abstract DEA ZF();

		/// <summary>
		/// Swaps the authenticator for its service under syncRoot and hands the service this
		/// session before AF is raised; handler errors are only logged.
		/// </summary>
		private void OnAuthenticated()
		{
			string username;
			lock (syncRoot)
			{
				// now authenticated
				username = authenticator.VD;
				service = authenticator.RD();
				authenticator = null;
			}

			if (kind == JEA.D)
			{
				YA(LogLevel.Info, "Authenticated as '{0}' for '{1}'.", username, service.U);
			}
			else
			{
				YA(LogLevel.Info, "Authentication for '{0}' succeeded.", service.U);
			}

			connectionState = QEA.V;

			service.L(this);
			try
			{
				var eventObj = AF;
				eventObj?.Invoke(this, EventArgs.Empty);
			}
			catch (Exception error)
			{
				YA(LogLevel.Error, "Error while raising 'Authenticated' event: {0}", error);
			}
		}

		#endregion

		#region periodic maintenance and session closing

		/// <summary>
		/// Checks run in order, each returning early: the initialization timeout, the key exchange
		/// timeout, the pre-authentication timeout (counted from lastKeyExchangeMade), then idle
		/// close, re-key by time or bytes, and keep-alive. Example: with XA 120 and 130 s idle, a
		/// 4-byte ignore packet is sent. Since that does not reset activity, one goes out on every
		/// tick while idle.
		/// </summary>
		private void WatchTimerCallback(object state)
		{
			int now = Environment.TickCount;
			int lastActivity = (now - lastActivityTime) / 1000;

			if (this.state == SessionState.ReceivingWelcome)
			{
				if (lastActivity >= InitializationTimeout / 1000)
				{
					YA(NoticeLevel, "Session initialization timed out after {0} seconds of inactivity.", lastActivity);
					Disconnect("Session initialization timed out.", ODM.C);
				}
				return;
			}

			if (algorithmNegotiator != null)
			{
				// key exchange in progress
				if (lastActivity >= KeyExchangeTimeout / 1000)
				{
					YA(NoticeLevel, "Key exchange timed out after {0} seconds of inactivity.", lastActivity);
					Disconnect("Key exchange timed out.", ODM.A);
				}
				return;
			}

			int lastKeyExchange = (now - (this.lastKeyExchangeMade)) / 1000;

			if (service == null)
			{
				// pre-authentication timeout
				if (authenticationTimeout < 10 || lastKeyExchange < authenticationTimeout)
				{
					return;
				}

				YA(NoticeLevel, "Closing session because of incomplete authentication after {0} seconds.", lastKeyExchange);
				Disconnect("Closing session because of incomplete authentication.", ODM.C);
				return;
			}

			// idle connection timeout
			if (activityTimeout >= 10)
			{
				if (lastActivity >= activityTimeout)
				{
					YA(NoticeLevel, "Closing session because of inactivity after {0} seconds.", lastActivity);
					Disconnect("Closing session because of inactivity.", ODM.C);
					return;
				}
			}
			// periodic key re-exchange
			if ((keyExchangeTimeout >= 10 && lastKeyExchange >= keyExchangeTimeout) ||
			    (keyExchangeByteThreshold > 0 && bytesSinceKeyExchangeTransmitted >= keyExchangeByteThreshold))
			{
				DM();
				return;
			}

			// keep-alive
			if (keepAliveTimeout >= 10 && lastActivity >= keepAliveTimeout)
			{
				YA(LogLevel.Info, "Sending keep-alive packet.");
				TA(new IgnorePacket(CryptoHelper.GetRandomBytes(4)));
			}
		}

		/// <summary>
		/// Sends a disconnect as appropriate for the current state and closes the socket. It
		/// neither disposes the timer nor raises MF.
		/// </summary>
		public void WF()
		{
			lock (syncRoot)
			{
				Disconnect("Session closed.", ODM.C);
			}
		}

		/// <summary>
		/// Negotiating, Secure and Disconnecting send a disconnect packet; Created writes the
		/// message as raw ASCII; ReceivingWelcome sends nothing. The socket is then closed under
		/// syncRoot. A socket error other than the "Connection aborted" code propagates before that
		/// close step runs.
		/// </summary>
		private void Disconnect(string message, ODM reason)
		{
			// send disconnect message
			if (state != SessionState.Closed)
			{
				try
				{
					switch (state)
					{
						case SessionState.Negotiating:
						case SessionState.Secure:
						case SessionState.Disconnecting:
							DisconnectPacket dp = new DisconnectPacket(reason, message);
							TA(dp);
							break;

						case SessionState.Created:
							byte[] messageBytes = Encoding.ASCII.GetBytes(message);
							socket.igido(messageBytes, 0, messageBytes.Length);
							break;
					}
				}
				catch (ObjectDisposedException)
				{
					YA(LogLevel.Info, "Disconnect message not sent, session already closed.");
				}
				catch (SocketException error)
				{
					int errorcode = FKM.I(error);
					switch (errorcode)
					{
						case 10053:
							YA(LogLevel.Info, "Disconnect message not sent, session already closed.");
							break;
						default:
							throw new SocketException(errorcode);
					}
				}
			}

			// shutdown the socket in all cases when we want to close - we are definitely not going to receive more data...
			lock (syncRoot)
			{
				connectionState = QEA.I;
				state = SessionState.Closed;
				try
				{
					socket.sagln();
				}
				catch (ObjectDisposedException)
				{
				}
			}
		}

		/// <summary>
		/// Sends a disconnect only for a non-null error: AFM errors with M set use their own
		/// message and reason, and other non-socket errors send "Internal server error.". It then
		/// closes the socket, disposes the timer, closes the service outside the lock and raises
		/// MF. It never throws.
		/// </summary>
		private void CloseSession(Exception error)
		{
			try
			{
				// close lower-level channel with correct disconnect message
				try
				{
					if (error != null)
					{
						AFM afmobj = error as AFM;
						if (afmobj != null && afmobj.M)
						{
							Disconnect(afmobj.Message, afmobj.R);
						}
						else if (!(error is SocketException))
						{
							Disconnect("Internal server error.", ODM.C);
						}
					}
				}
				catch
				{
				}

				// close session anyway
				try
				{
					YEA servicebackup;

					lock (syncRoot)
					{
						connectionState = QEA.I;
						state = SessionState.Closed;
						socket.sagln();
						watchTimer.Dispose(); // ignore further timer ticks

						servicebackup = service; // remember service
					}

					if (servicebackup != null)
					{
						servicebackup.C();
					}
				}
				catch (Exception sessionCloseError)
				{
					YA(LogLevel.Error, sessionCloseError.Message);
				}

				// raise 'Closed' event
				try
				{
					EventHandler<ValueEventArgs<Exception>> eventObj = MF;
					eventObj?.Invoke(this, new ValueEventArgs<Exception>(error));
				}
				catch (Exception eventError)
				{
					YA(LogLevel.Error, "Error while raising 'Closed' event: {0}", eventError);
				}
			}
			catch
			{
			}
		}

		#endregion

		/// <summary>
		/// Holds the buffer positions captured when a receive starts, so the callback measures
		/// progress from that request.
		/// </summary>
		private sealed class ReceiveOperation
		{
			public int WritePosition;

			public int ReadPosition;

			public IFM Session;

			public int ExpectedSize;

			public void OnReceived(SocketException err, int receivedBytes)
			{
				Session.OnDataReceived(ReadPosition, WritePosition, ExpectedSize, receivedBytes, err);
			}
		}

		/// <summary>
		/// Moves from Created through ReceivingWelcome and Negotiating to Secure, which re-keys
		/// keep. Disconnecting follows a received disconnect, and Closed is final.
		/// </summary>
		internal enum SessionState
		{
			Created = 0,

			ReceivingWelcome = 1,

			Negotiating = 2,

			Secure = 3,

			Disconnecting = 4,

			Closed = 5
		}
	}
}
