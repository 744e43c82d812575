using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Protocols.Ssh
{
	/// <content>
	/// BaseSession.
	/// </content>
	internal abstract class YKN : RHN, IDisposable
	{
		#region Constants

		private const int TimerPeriod = 60 * 1000; // 1 min
		private const int GreetingTimeout = 30 * 1000; // 30 s
		private const int KeyExchangeTimeout = 120 * 1000; // 2 min

		#endregion

		#region Fields - initial

		// our lock object
		private readonly object syncRoot;

		// parent socket wrapper
		private readonly MDM socket;

		// parent's logging info
		private readonly Type logSource;
		private readonly int logId;

		// session type (server/client)
		private readonly CHN kind;
		// periodic timer for keepalives, rekeying and timeouts (1 min)
		private readonly Timer timer;
		// session identification
		private readonly int sessionId;
		// timestamp of session established
		private readonly DateTime createdOn;
		// local endpoint
		private readonly EndPoint localEndPoint;
		// remote endpoint
		private readonly EndPoint remoteEndPoint;

		#endregion

		#region Fields - session

		// thread which is processing received data
		private Thread processingThread;
		// length of packet being received (when set, we are in packet-partial state)
		private int packetLength;

		// byte array to keep receiving data in
		private readonly YM inputBuffer;
		// protocol input handler
		private KXN inputHandler;
		// protocol input compressor
		private ZXN inputCompressor;
		// padding packet sent ahead of channel data
		private readonly Rebex.Net.Protocols.Ssh.Packets.RFN ignorePacket;
		// byte array to serialize data to
		private readonly YM outputBuffer;
		// protocol output handler
		private SXN outputHandler;
		// protocol output compressor
		private ZXN outputCompressor;
		// session state
		private SessionState state;

		// session status
		private THN status;

		// remote SSH software version
		private string remoteSoftwareVersion;
		// local SSH version (when overridden)
		private string localVersion;
		// remote version raw bytes
		private byte[] remoteVersionBytes;
		// local version raw bytes
		private byte[] localVersionBytes;
		// final session ID
		private byte[] sessionIdentifier;

		// local negotiation
		private Packets.ZKN localKexInit;
		// remote negotiation
		private Packets.ZKN remoteKexInit;
		// negotiator (actual key exchange)
		private XXN negotiator;
		// authentication (actual authentication)
		private EHN authentication;
		// service (after authentication)
		private QHN service;

		// key re-exchange triggers
		private int lastKeyExchange;
		private int lastActivity;
		private long bytesTransferred;

		// session settings

		// i/o session logging
		private ILogWriter logWriter;
		// session inactivity limit
		private int inactivityTimeout;
		// keep-alive interval
		private int keepAliveInterval;
		// authentication time limit
		private int authenticationTimeout;
		// key re-exchange interval
		private int keyExchangeInterval;
		// maximum number of bytes transferred before rekeying
		private long keyExchangeBytes;
		// start key exchange right after sending the version
		private bool startKeyExchangeEarly;

		#endregion

		#region Events

		private EventHandler initialized;
		private EventHandler authenticated;
		private EventHandler<CIN<Exception>> closed;

		#endregion

		// user context
		private object context;

		#region Abstract - Protocols.Ssh.SessionBase

		internal abstract XXN GG();

		internal abstract NXN NG(string first, string second);

		internal abstract EHN MG();

		#endregion

		#region Initialization - Protocols.Ssh.SessionBase

		internal YKN(Socket socket, Type logSource, int logId, int sessionId, CHN kind)
		{
			if (socket == null)
				throw new ArgumentNullException("socket");
			if (kind != CHN.M && kind != CHN.N)
				throw new ArgumentOutOfRangeException("kind");

			syncRoot = new object();
			createdOn = DateTime.Now.ToUniversalTime();
			lastActivity = Environment.TickCount;

			this.socket = new MDM(socket);
			this.logSource = logSource;
			this.logId = logId;
			this.kind = kind;
			localEndPoint = this.socket.I;
			remoteEndPoint = this.socket.Q;
			this.sessionId = sessionId;

			inputBuffer = new YM();
			inputHandler = new KXN();
			outputBuffer = new YM();
			outputHandler = new SXN();
			ignorePacket = new Rebex.Net.Protocols.Ssh.Packets.RFN(null);

			// A due time of -1 keeps the timer stopped until BZ calls Change. The greeting timeout
			// counts from lastActivity, which is set at construction.
			timer = new Timer(OnTimer, null, -1, TimerPeriod);
			status = THN.M;
		}

		public event EventHandler UZ
		{
			add
			{
				EventHandler current = initialized;
				EventHandler original;
				// This is a lock-free subscribe. The combine is retried until no other thread
				// changed the list in between.
				do { original = current; EventHandler combined = (EventHandler)Delegate.Combine(original, value); current = Interlocked.CompareExchange(ref initialized, combined, original); } while (current != original);
			}
			remove
			{
				EventHandler current = initialized;
				EventHandler original;
				do { original = current; EventHandler combined = (EventHandler)Delegate.Remove(original, value); current = Interlocked.CompareExchange(ref initialized, combined, original); } while (current != original);
			}
		}

		public event EventHandler IZ
		{
			add
			{
				EventHandler current = authenticated;
				EventHandler original;
				do { original = current; EventHandler combined = (EventHandler)Delegate.Combine(original, value); current = Interlocked.CompareExchange(ref authenticated, combined, original); } while (current != original);
			}
			remove
			{
				EventHandler current = authenticated;
				EventHandler original;
				do { original = current; EventHandler combined = (EventHandler)Delegate.Remove(original, value); current = Interlocked.CompareExchange(ref authenticated, combined, original); } while (current != original);
			}
		}

		public event EventHandler<CIN<Exception>> HZ
		{
			add
			{
				EventHandler<CIN<Exception>> current = closed;
				EventHandler<CIN<Exception>> original;
				do { original = current; EventHandler<CIN<Exception>> combined = (EventHandler<CIN<Exception>>)Delegate.Combine(original, value); current = Interlocked.CompareExchange(ref closed, combined, original); } while (current != original);
			}
			remove
			{
				EventHandler<CIN<Exception>> current = closed;
				EventHandler<CIN<Exception>> original;
				do { original = current; EventHandler<CIN<Exception>> combined = (EventHandler<CIN<Exception>>)Delegate.Remove(original, value); current = Interlocked.CompareExchange(ref closed, combined, original); } while (current != original);
			}
		}

		#endregion

		// packet type to string
		private static string GetPacketName(CFN type)
		{
			switch (type)
			{
				case Packets.CFN.N:
					return "SSH_MSG_DISCONNECT";
				case Packets.CFN.M:
					return "SSH_MSG_IGNORE";
				case Packets.CFN.U:
					return "SSH_MSG_UNIMPLEMENTED";
				case Packets.CFN.I:
					return "SSH_MSG_DEBUG";
				case Packets.CFN.Q:
					return "SSH_MSG_SERVICE_REQUEST";
				case Packets.CFN.L:
					return "SSH_MSG_SERVICE_ACCEPT";
				case Packets.CFN.O:
					return "SSH_MSG_KEXINIT";
				case Packets.CFN.D:
					return "SSH_MSG_NEWKEYS";
				case Packets.CFN.C:
					return "SSH_MSG_KEXDH_INIT";
				case Packets.CFN.J:
					return "SSH_MSG_KEXDH_REPLY";
				case Packets.CFN.SE:
					return "SSH_MSG_USERAUTH_REQUEST";
				case Packets.CFN.QE:
					return "SSH_MSG_USERAUTH_FAILURE";
				case Packets.CFN.WE:
					return "SSH_MSG_USERAUTH_SUCCESS";
				case Packets.CFN.AE:
					return "SSH_MSG_USERAUTH_BANNER";
				case Packets.CFN.CE:
					return "SSH_MSG_USERAUTH_INFO_RESPONSE";
				case Packets.CFN.TE:
					return "SSH_MSG_GLOBAL_REQUEST";
				case Packets.CFN.VE:
					return "SSH_MSG_REQUEST_SUCCESS";
				case Packets.CFN.RE:
					return "SSH_MSG_REQUEST_FAILURE";
				case Packets.CFN.JE:
					return "SSH_MSG_CHANNEL_OPEN";
				case Packets.CFN.BE:
					return "SSH_MSG_CHANNEL_OPEN_CONFIRMATION";
				case Packets.CFN.PZ:
					return "SSH_MSG_CHANNEL_OPEN_FAILURE";
				case Packets.CFN.EZ:
					return "SSH_MSG_CHANNEL_WINDOW_ADJUST";
				case Packets.CFN.ZZ:
					return "SSH_MSG_CHANNEL_DATA";
				case Packets.CFN.GZ:
					return "SSH_MSG_CHANNEL_EXTENDED_DATA";
				case Packets.CFN.NZ:
					return "SSH_MSG_CHANNEL_EOF";
				case Packets.CFN.MZ:
					return "SSH_MSG_CHANNEL_CLOSE";
				case Packets.CFN.YZ:
					return "SSH_MSG_CHANNEL_REQUEST";
				case Packets.CFN.UZ:
					return "SSH_MSG_CHANNEL_SUCCESS";
				case Packets.CFN.IZ:
					return "SSH_MSG_CHANNEL_FAILURE";
				default:
					// Unknown types are shown with their number, for example "SSH_MSG_PACKET99".
					return "SSH_MSG_PACKET" + (int)type;
			}
		}
		internal MDM SG => socket;

		#region User properties - session

		public int DZ => sessionId;

		public object Context
		{
			get => context;
			set => context = value;
		}

		public string TZ => remoteSoftwareVersion;

		public byte[] QG => sessionIdentifier;

		EndPoint RHN.VZ => remoteEndPoint;

		HHN[] RHN.JZ()
		{
			if (service == null)
				return new HHN[0];
			return service.D();
		}

		object RHN.CZ
		{
			get
			{
				// Has a value only when the service is a DHN.
				if (service is DHN sessionService)
					return sessionService.YE();
				return null;
			}
		}

		THN RHN.EG => status;

		DateTime RHN.ZG => createdOn;

		#endregion

		#region Protected properties - session

		public ILogWriter RZ
		{
			get => logWriter;
			set => logWriter = value;
		}

		public int WG
		{
			get => inactivityTimeout;
			set => inactivityTimeout = value;
		}

		public int AG
		{
			get => keepAliveInterval;
			set => keepAliveInterval = value;
		}

		public int LG
		{
			get => authenticationTimeout;
			set => authenticationTimeout = value;
		}

		public int OG
		{
			get => keyExchangeInterval;
			set => keyExchangeInterval = value;
		}

		public long DG
		{
			get => keyExchangeBytes;
			set => keyExchangeBytes = value;
		}

		public bool CG
		{
			get => startKeyExchangeEarly;
			set => startKeyExchangeEarly = value;
		}

		public string TG
		{
			get => localVersion;
			set => localVersion = value;
		}

		#endregion

		#region Logging

		public void VG(LogLevel level, string message)
		{
			if (logWriter == null)
				return;
			// Returns before formatting, so arguments are not formatted when the level is filtered
			// out.
			if (level < logWriter.Level)
				return;
			logWriter.Write(level, logSource, logId, "SSH", string.Format("Session {0}: {1}", sessionId, message));
		}

		public void VG(LogLevel level, string format, params object[] args)
		{
			if (logWriter == null)
				return;
			if (level < logWriter.Level)
				return;
			VG(level, YD.PE(format, args));
		}

		#endregion

		#region Negotiation help methods

		internal void RG(HashingAlgorithm hashing, System.Security.Cryptography.ICryptoTransform transform, ZXN compressor)
		{
			// The new handler wraps the previous one, which it receives as an argument.
			outputHandler = new SXN(outputHandler, hashing, transform);
			outputCompressor = compressor;
		}

		internal void JG(HashingAlgorithm hashing, System.Security.Cryptography.ICryptoTransform transform, ZXN compressor)
		{
			inputHandler = new KXN(inputHandler, hashing, transform);
			inputCompressor = compressor;
		}

		#endregion

		#region Sending - Protocols.Ssh.SessionSending

		internal void BG(SHN packet)
		{
			object lockObject = default;

			// start sending
			try
			{
				CFN type = packet.IG;
				bool lockTaken = false;
				try
				{
					Monitor.Enter(lockObject = syncRoot, ref lockTaken);

					// Created throws and Greeting allows only SSH_MSG_KEXINIT. Unsecured allows only message numbers below the
					// authentication range. Closing allows only SSH_MSG_DISCONNECT. Closed drops
					// everything silently.
					switch (state)
					{
						case SessionState.Unsecured:
							// if the channel is not secured yet, we are not ready
							// to send any higher level protocol packets.
							if (type >= CFN.SE)
								throw new HKN(false, TFN.B, "Cannot send high-level protocol packet over unsecure channel.");
							break;
						case SessionState.Greeting:
							// only SSH_MSG_KEXINIT may be sent before the remote version is received
							if (type != CFN.O)
								throw new HKN(false, TFN.B, "Cannot send packet over channel in invalid state.");
							break;
						case SessionState.Closing:
							// we allow to send out SSH_MSG_DISCONNECT packet even if we're closing.
							if (type != CFN.N)
							{
								VG(LogLevel.Debug, "Ignoring outgoing packet {0}.", GetPacketName(type));
								return;
							}
							break;
						case SessionState.Closed:
							VG(LogLevel.Debug, "Ignoring outgoing packet {0}.", GetPacketName(type));
							return;
						default:
							throw new HKN(false, TFN.B, "Cannot send packet over channel in invalid state.");
						case SessionState.Secured:
							break;
					}

					// serialize the packet
					outputBuffer.B();
					int padLength;
					LogLevel level;
					switch (type)
					{
						case CFN.ZZ:
						case CFN.GZ:
							// For data packets, when the handler's J is false, an ignore packet is
							// serialized into the buffer first. Its size becomes padLength, and
							// the real packet is written after it.
							padLength = !outputHandler.J ? outputHandler.NE(ignorePacket, outputBuffer, outputCompressor) : 0;
							level = LogLevel.Verbose;
							break;
						case CFN.M:
						case CFN.EZ:
							level = LogLevel.Verbose;
							padLength = 0;
							break;
						default:
							level = LogLevel.Verbose;
							padLength = 0;
							break;
					}

					int length = outputHandler.NE(packet, outputBuffer, outputCompressor);

					// always send both the pad packet and the actual packet at once
					socket.L(outputBuffer.GE(), 0, padLength + length);

					bytesTransferred += padLength + length;
					// Ignore packets (padding and keep-alives) are not counted as activity.
					if (type != CFN.M)
						lastActivity = Environment.TickCount;

					// log
					if (padLength > 0)
						VG(level, "Sent packet {0} ({1} bytes).", GetPacketName(Packets.CFN.M), padLength);
					VG(level, "Sent packet {0} ({1} bytes).", GetPacketName(type), length);

					if (type == CFN.N)
						// we have sent a disconnect packet
						socket.C(SocketShutdown.Send);
				}
				finally
				{
					if (lockTaken)
						Monitor.Exit(lockObject);
				}
			}
			catch (HKN ex)
			{
				if (processingThread != Thread.CurrentThread)
					VG(LogLevel.Error, "Error while sending packet: {0}", ex);
				throw new HKN(ex);
			}
			catch (SocketException ex)
			{
				if (processingThread != Thread.CurrentThread)
				{
					// log unexpected error
					if (SOM.N(ex) != 10053) // software caused connection abort (WSAECONNABORTED)
						VG(LogLevel.Error, "Error while sending packet data: {0}", ex);
					else
						VG(LogLevel.Message, ex.Message);

					// raise new exception
					if (!packet.YG)
						return;
					throw new HKN(false, TFN.J, "Error while sending packet data.");
				}

				// return ongoing exception so that call stack is untouched
				throw;
			}
			catch (Exception ex)
			{
				if (processingThread != Thread.CurrentThread)
				{
					if (!packet.YG && ex is ObjectDisposedException) // ignore if already disposed (socket closed)
						return;

					// log unexpected error
					VG(LogLevel.Error, "Error while sending packet: {0}", ex);
				}

				// raise new exception
				throw new HKN(false, TFN.B, "Error while sending packet.", ex);
			}
		}

		#endregion

		#region Receiving - Protocols.Ssh.SessionReceiving

		// send local SSH version and start receiving
		private void SendVersion()
		{
			// send SSH server or client version
			string version;
			if (localVersion != null)
				version = localVersion;
			else
			{
				Version assemblyVersion = JL.ME(GetType());
				version = "SSH-2.0-RebexSSH_" + assemblyVersion;
			}
			VG(LogLevel.Debug, "Local SSH version: {0}", version);
			// The bytes kept for key exchange leave out CR LF, while the line sent on the wire
			// ends with CR LF.
			localVersionBytes = Encoding.UTF8.GetBytes(version);
			byte[] data = Encoding.UTF8.GetBytes(version + "\r\n");
			socket.L(data, 0, data.Length);

			if (startKeyExchangeEarly)
				IN();
		}

		// receive stream data until the there are length bytes available
		private void ReceiveData(int required)
		{
			ReceiveState receive = new ReceiveState();
			receive.Required = required;
			receive.Session = this;
			receive.End = inputBuffer.PE;
			receive.Start = inputBuffer.EE;
			if (receive.End - receive.Start >= receive.Required)
			{
				// we have already all we need, continue processing
				ThreadPool.QueueUserWorkItem(ProcessBufferedData);
				return;
			}

			if (receive.Start > 0)
			{
				// When everything buffered has been consumed, the buffer is reset to offset 0 so
				// it does not grow.
				if (receive.End == receive.Start)
				{
					inputBuffer.B();
					receive.End = 0;
					receive.Start = 0;
				}
				else if (receive.Start > 36000)
				{
					// we have over 36 kB of junk data at the beginning, remove it
					inputBuffer.J(receive.Start);
					receive.End = inputBuffer.PE;
					receive.Start = 0;
				}
			}

			// Makes sure the buffer can hold Required bytes from Start before receiving into the
			// free space after End.
			inputBuffer.XE(receive.Start + receive.Required);
			byte[] data = inputBuffer.GE();
			socket.D(data, receive.End, data.Length - receive.End, receive.OnReceived);
		}

		// receive from stream has ended
		private void OnDataReceived(int start, int end, int required, int received, SocketException error)
		{
			try
			{
				if (error != null)
				{
					switch (SOM.N(error))
					{
						case 10053: // An established connection was aborted by the software in your host machine (WSAECONNABORTED)
							VG(LogLevel.Message, "Connection aborted.");
							break;
						case 10054:
							VG(LogLevel.Message, "Connection reset by peer.");
							break;
						case 10004:
							VG(LogLevel.Message, "Connection terminated.");
							break;
						case 10058:
							VG(LogLevel.Message, "Connection already closed.");
							break;
						default:
							throw error;
					}
					Close(null);
					return;
				}

				// do we have an actual data or the remote host closed it's write side?
				if (received == 0)
				{
					VG(LogLevel.Message, "Connection closed by the remote host.");
					Close(null);
					return;
				}

				// update bytes received
				if (state == SessionState.Secured)
					bytesTransferred += received;

				// do we have enough data yet?
				end += received;
				if (end - start < required)
				{
					inputBuffer.PE = end;
					ReceiveData(required);
				}
				else
				{
					// we are going on
					inputBuffer.PE = end;
					ProcessInput();
				}
			}
			catch (Exception ex)
			{
				HandleError(ex);
			}
		}

		// read data from input buffer
		private void ProcessBufferedData(object unused)
		{
			try
			{
				ProcessInput();
			}
			catch (Exception ex)
			{
				HandleError(ex);
			}
		}

		// handle previous read error
		private void HandleError(Exception error)
		{
			try
			{
				if (!(error is HKN ex))
				{
					VG(LogLevel.Error, "Error while processing packet: {0}", error);
				}
				else if (ex.Q)
				{
					VG(LogLevel.Error, error.Message);
				}
				else
				{
					VG(LogLevel.Error, "{0} Error: {1}", error.Message, error);
				}
			}
			catch
			{
				// ignored
			}
			Close(error);
		}

		// read packet start (search for version string marker)
		private void ReadVersion()
		{
			int lineEnd; // position of the line end
			for (lineEnd = 0; lineEnd < inputBuffer.PE; lineEnd++)
			{
				if (inputBuffer[lineEnd] == 10) // '\n'
					break;
			}

			// we haven't read the whole header version yet
			if (lineEnd == inputBuffer.PE)
			{
				if (inputBuffer.PE > 131072)
					throw new HKN(true, TFN.M, "Invalid welcome message.");
				// Asking for PE + 1 bytes means at least one more byte must arrive before scanning
				// again. Each rescan starts at position 0.
				ReceiveData(inputBuffer.PE + 1);
				return;
			}

			// verify that we have found the header and remove it from the buffer
			string version = null;
			bool found = false;
			byte[] versionBytes = null;
			int length;
			// A line needs more than three bytes before the LF to be a version candidate. Shorter
			// lines and lines that do not start with "SSH-" are dropped by line 759.
			if (lineEnd > 3)
			{
				length = lineEnd;
				// "\r\n" is there
				if (inputBuffer[length - 1] == 13) // '\r'
					length--;

				versionBytes = inputBuffer.IE(length);

				version = MO.I(Encoding.UTF8, versionBytes, 0, length);

				// we need string begining with SSH- for valid version
				if (version.StartsWith("SSH-"))
				{
					inputBuffer.ME(lineEnd + 1 - length);
					found = true;
				}
			}

			if (!found)
			{
				inputBuffer.J(lineEnd + 1);
				ReceiveData(inputBuffer.PE + 1);
				return;
			}

			// save the remote version
			remoteVersionBytes = versionBytes;
			string remoteVersion = version;
			VG(LogLevel.Debug, "Remote SSH version: {0}", remoteVersion);
			state = SessionState.Unsecured;

			// Both "SSH-1.99" and any "SSH-2." version are accepted.
			if (!remoteVersion.StartsWith("SSH-1.99"))
			{
				if (!remoteVersion.StartsWith("SSH-2."))
					throw new HKN(true, TFN.D, "Unsupported protocol version.");
			}

			// The software version follows the second hyphen. For "SSH-2.0-X", IndexOf gives 7 and
			// offset gives 8, which yields "X". If there is no second hyphen, offset is 0 and the
			// check below rejects the line. If the hyphen is the last character, offset equals the
			// length and is also rejected.
			int offset = remoteVersion.IndexOf('-', 4) + 1;
			if (offset < 4 || offset >= remoteVersion.Length)
				throw new HKN(true, TFN.M, "Invalid welcome message.");

			remoteSoftwareVersion = remoteVersion.Substring(offset);
			if (remoteSoftwareVersion.Length == 0)
				throw new HKN(true, TFN.M, "Invalid welcome message.");

			// negotiate parameters and start the key-exchange
			IN();

			// continue receiving data
			ReceiveData(inputHandler.B);
		}

		#endregion

		#region Initialize - Protocols.Ssh.SessionInitialize

		public void BZ()
		{
			bool lockTaken = false;
			object lockObject = default;
			try
			{
				Monitor.Enter(lockObject = syncRoot, ref lockTaken);
				// The state check holds the lock only briefly. The version is sent outside the
				// lock.
				if (state != SessionState.Created)
					throw new InvalidOperationException("Session has already been started.");
			}
			finally
			{
				if (lockTaken)
					Monitor.Exit(lockObject);
			}

			try
			{
				state = SessionState.Greeting;
				SendVersion();

				// Timeouts are checked only once the version has been sent, every 60 s.
				timer.Change(TimerPeriod, TimerPeriod);

				// start receiving greeting
				ReceiveData(1);
			}
			catch (Exception ex)
			{
				status = THN.N;
				state = SessionState.Closed;
				socket.J();
				timer.Dispose();

				// if this is a network exception, rethrow without modifications
				if (ex is SocketException)
					throw;

				throw new HKN(false, TFN.B, "Session initialization failure.", ex);
			}
		}

		#endregion

		#region Receiving - Protocols.Ssh.SessionReceiving

		/// <summary>
		/// Processes the data available in the input buffer.
		/// </summary>
		private void ProcessInput()
		{
			switch (state)
			{
				case SessionState.Greeting: // beginning of connection
					ReadVersion();
					break;
				case SessionState.Closed:
					VG(LogLevel.Message, "Session closed.");
					return;
				default: // normal state
					// A nonzero packetLength survives partial reads, so the header is decoded only
					// once per packet. For a packet to be accepted it has to fall between
					// inputHandler.B and 131072 bytes.
					if (packetLength == 0)
					{
						// input packet length not known yet
						packetLength = inputHandler.ZE(inputBuffer);

						// check maximum packet length
						if (packetLength > 131072)
							throw new HKN(true, TFN.M, string.Format("Packet is too long ({0} bytes).", packetLength));

						// check minimum packet length
						if (packetLength < inputHandler.B)
							throw new HKN(true, TFN.M, string.Format("Packet is too short ({0} bytes).", packetLength));
					}

					// not enough input data -> wait for more
					if (packetLength > inputBuffer.PE - inputBuffer.EE)
					{
						ReceiveData(packetLength);
						return;
					}

					// we have a full package: process it
					int payloadLength = inputHandler.GE(inputBuffer, packetLength);
					bool keepOpen = ProcessPacket(packetLength, payloadLength); // returns false if the connection close was requested
					packetLength = 0; // last packet is processed, next begins

					// controlled connection close (we have read SSH_MSG_DISCONNECT so there is
					// no point in sending SSH_MSG_DISCONNECT response).
					if (!keepOpen)
					{
						VG(LogLevel.Message, "Connection close requested.");
						Close(null);
						return;
					}

					// process all pending packets in input buffer
					ReceiveData(inputHandler.B);
					break;
			}
		}

		/// <summary>
		/// Reads an SSH message from the incoming data stream and handles it.
		/// </summary>
		/// <param name="length">Length of packet which we are currently receiving.</param>
		/// <param name="payloadLength">Payload length of packet which we are currently receiving.</param>
		private bool ProcessPacket(int length, int payloadLength)
		{
			lastActivity = Environment.TickCount;

			// we don't need data above actual data
			int end = inputBuffer.PE;
			// The next packet starts exactly length bytes after this one, whatever the handlers
			// consume. For example, EE 100 and length 48 give next 148.
			int next = inputBuffer.EE + length;

			// Five bytes are the 4-byte packet length and the 1-byte padding length that come
			// before the payload in the SSH binary packet layout.
			inputBuffer.ME(5); // seek past length and padding length
			// PE is narrowed to the payload end so decompression and handlers cannot read into
			// padding, MAC or the next packet.
			inputBuffer.PE = inputBuffer.EE + payloadLength;

			YM payload;
			if (inputCompressor != null)
			{
				// decompress
				try
				{
					payload = inputCompressor.L(inputBuffer);
				}
				catch (Exception ex)
				{
					throw new HKN(true, TFN.L, "Error while decompressing data packet.", ex);
				}
			}
			else
			{
				payload = inputBuffer;
			}

			// read the packet type
			int start = payload.EE;
			CFN type = (CFN)payload.UE();

			// prepare log verbosity level
			LogLevel level;
			switch (type)
			{
				case CFN.N:
					status = THN.L;
					state = SessionState.Closing;
					level = LogLevel.Verbose;
					break;
				case CFN.M: // ignore
				case CFN.EZ: // window adjust
				case CFN.ZZ: // data
				case CFN.GZ: // extended data
					level = LogLevel.Verbose;
					break;
				default:
					level = LogLevel.Verbose;
					break;
			}

			VG(level, "Received packet {0} ({1} bytes).", GetPacketName(type), length);

			// hex dump (if all I/O is logged)
			ILogWriter writer = logWriter;
			if (writer != null)
			{
				// The hex dump is written only when the writer's level is below Verbose. It starts
				// at the message type byte.
				if (writer.Level < LogLevel.Verbose)
					writer.Write(LogLevel.Trace, logSource, logId, "SSH", "Received packet data:", payload.GE(), start, payload.PE - start);
			}

			int group;
			bool result;

			// Message numbers are routed by tens. For example, 21 gives group 2 (transport), 31
			// gives group 3 (key exchange), 52 gives group 5 (authentication) and 94 gives group 9
			// (service). The ranges match the table above ProcessTransportPacket.
			group = (int)type / 10;

			// BG checks this thread so that send errors raised while handling a packet here are
			// not logged by BG as well as by HandleError.
			processingThread = Thread.CurrentThread;
			try
			{
				switch (group)
				{
					case 0:
					case 1:
					case 2:
						// handle low-level protocol packet messages related to communication with other side
						result = ProcessTransportPacket(type, payload);
						break;
					case 3:
					case 4:
						if (negotiator == null)
							throw new HKN(true, TFN.M, "No negotiation in progress.");
						negotiator.OE(type, payload);
						result = true;
						break;
					case 5:
					case 6:
					case 7:
						if (authentication == null)
							throw new HKN(true, TFN.M, "No authentication in progress.");
						if (negotiator != null)
							throw new HKN(true, TFN.M, "Authentication protocol packet received while negotiation was in progress.");
						if (!authentication.HE(type, payload))
							// authentication successfully finished
							OnAuthenticated();
						result = true;
						break;
					default:
						if (service == null)
							throw new HKN(true, TFN.M, "No service started yet.");
						service.J(type, payload);
						result = true;
						break;
				}
			}
			catch (Exception ex)
			{
				string message = string.Format("Error while processing packet {0}.", GetPacketName(type));
				if (!(ex is HKN hkn))
					throw new HKN(false, TFN.M, message, ex);
				if (hkn.I)
					// hard exception, rethrow directly
					throw new HKN(hkn);
				throw new HKN(false, hkn.L, message + " " + hkn.Message, hkn);
			}
			finally
			{
				processingThread = null;

				// restore input buffer to original state
				inputBuffer.PE = end;
				// The handler may read any amount of the payload; restoring EE to the saved start
				// plus packet length here always lines the next packet up correctly. Restoring PE
				// brings back bytes that were already received beyond this packet.
				inputBuffer.EE = next;
			}
			return result; // false to disconnect
		}

		//		transport layer (0-29)
		//		only acceptable during key exchange		(30-49)
		//		authentication (50-79)
		//		connection protocol (80 and above)
		// process the Transport layer messages only
		private bool ProcessTransportPacket(CFN type, YM payload)
		{
			switch (type)
			{
				case CFN.N: // 1
				{
					status = THN.L;
					state = SessionState.Closing;
					// disconnect
					new VFN(payload);
					Disconnect("Disconnect requested by the remote side.", TFN.B);
					return false;
				}
				case CFN.U: // 3
				{
					// receiving answer to unimplemented packet received
					new JFN(payload);
					// it doesn't make sense to continue, otherwise we'll loop forever
					throw new HKN(false, TFN.B, "Not implemented by the remote end.");
				}
				case CFN.I: // 4
				{
					// receiving debug message
					new BFN(payload);
					// ignore!
					break;
				}
				case CFN.Q: // 5
				{
					// the remote side requests a service
					if (kind != CHN.M)
						throw new HKN(true, TFN.M, "Only the client can initiate an authentication.");

					// authentication must be encrypted (secured channel only)
					if (state != SessionState.Secured)
						throw new HKN(true, TFN.B, "Authentication is only allowed over a secure channel.");
					if (authentication != null)
						throw new HKN(true, TFN.M, "Authentication is already in progress.");

					// establish dedicated authentication service
					PKN request = new PKN(payload);
					if (request.FG != "ssh-userauth")
						// service name is not "ssh-userauth"
						throw new HKN(true, TFN.O, "Requested service not supported.");

					VG(LogLevel.Debug, "Performing authentication.");
					authentication = MG();
					authentication.IE();

					// send Service accept
					EKN accept = new EKN(request.FG);
					BG(accept);
					break;
				}
				case CFN.L: // 6
				{
					// authentication packet
					if (authentication == null)
						throw new HKN(true, TFN.M, "No authentication in progress.");

					authentication.HE(type, payload);
					break;
				}
				case CFN.O: // 20
				{
					if (remoteKexInit != null)
						throw new HKN(true, TFN.M, "Key exchange is already in progress.");
					remoteKexInit = new Packets.ZKN(payload);
					OnKexInit();
					break;
				}
				case CFN.D: // 21
				{
					if (negotiator == null)
						throw new HKN(true, TFN.M, "No negotiation in progress.");
					negotiator.OE(type, payload);
					// initialize encryption/decryption
					OnNewKeys();
					break;
				}
				case CFN.M: // 2 - ignore
				{
					// remote may send ignore packet at anytime
					break;
				}
				default: // SSH_MSG_UNIMPLEMENTED
				{
					// send unimplemented message
					JFN unimplemented = new JFN(inputHandler.PE - 1u);
					BG(unimplemented);
					break;
				}
			}
			return true;
		}

		#endregion

		#region Negotiation - Protocols.Ssh.SessionNegotiation

		/// <summary>
		/// This runs under the lock so that a timer-triggered rekey and a remote KEXINIT cannot
		/// both send KEXINIT. negotiator is set only after the send succeeds, so a failed send
		/// leaves no exchange marked in progress.
		/// </summary>
		public void IN()
		{
			// no negotiation in progress
			bool lockTaken = false;
			object lockObject = default;
			try
			{
				Monitor.Enter(lockObject = syncRoot, ref lockTaken);
				if (negotiator != null)
					return;

				VG(LogLevel.Debug, "Performing algorithm negotiation and key exchange.");
				status = THN.U;

				// local negotiation packet
				XXN newNegotiator = GG();
				localKexInit = newNegotiator.WE();

				// send list of supported algorithms
				BG(localKexInit);

				// reset byte counter
				bytesTransferred = 0L;

				// accept negotiation
				negotiator = newNegotiator;
			}
			finally
			{
				if (lockTaken)
					Monitor.Exit(lockObject);
			}
		}

		/// <summary>
		/// If the remote side starts the exchange, IN sends our KEXINIT first (or returns if ours
		/// is already out). The negotiator then gets both version lines without CR LF and both
		/// KEXINIT packets.
		/// </summary>
		private void OnKexInit()
		{
			// perform negotiation (negotiator is already set)
			IN();
			negotiator.AE(localVersionBytes, remoteVersionBytes, localKexInit, remoteKexInit);
		}

		private void OnNewKeys()
		{
			EventHandler handler;
			bool lockTaken = false;
			object lockObject = default;
			try
			{
				Monitor.Enter(lockObject = syncRoot, ref lockTaken);
				// The session identifier is taken from the first exchange only and kept across
				// later rekeys.
				if (sessionIdentifier == null)
					sessionIdentifier = negotiator.QE;

				// start using new keys
				negotiator = null;
				remoteKexInit = null;
				localKexInit = null;
				state = SessionState.Secured;

				lastKeyExchange = Environment.TickCount;
				bytesTransferred = 0L;
			}
			finally
			{
				if (lockTaken)
					Monitor.Exit(lockObject);
			}

			VG(LogLevel.Debug, "Key exchange finished.");

			// A service already exists only after a rekey. In that case the initialized event is
			// not raised again.
			if (service != null)
			{
				status = THN.Q;
				return;
			}
			status = THN.I;

			try
			{
				handler = initialized;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
			catch (Exception ex)
			{
				VG(LogLevel.Error, "Error while raising 'Initialized' event: {0}", ex);
			}

			// Only kind N starts authentication here. Kind M starts it when the peer sends a
			// service request.
			if (kind != CHN.N)
				return;
			if (authentication != null)
				return;
			authentication = MG();
			authentication.IE();
		}

		#endregion

		#region Authentication - Protocols.Ssh.SessionAuthentication

		private void OnAuthenticated()
		{
			string userName;
			EventHandler handler;
			bool lockTaken = false;
			object lockObject = default;
			try
			{
				Monitor.Enter(lockObject = syncRoot, ref lockTaken);
				userName = authentication.XE;
				service = authentication.FE();
				authentication = null;
			}
			finally
			{
				if (lockTaken)
					Monitor.Exit(lockObject);
			}

			if (kind == CHN.M)
				VG(LogLevel.Debug, "Authenticated as '{0}' for '{1}'.", userName, service.O);
			else
				VG(LogLevel.Debug, "Authentication for '{0}' succeeded.", service.O);

			status = THN.Q;

			service.C(this);

			try
			{
				handler = authenticated;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
			catch (Exception ex)
			{
				VG(LogLevel.Error, "Error while raising 'Authenticated' event: {0}", ex);
			}
		}

		#endregion

		#region Periodic Actions - Protocols.Ssh.SessionPeriodic

		/// <summary>
		/// Each tick takes at most one action. The checks run in this order: greeting, key
		/// exchange, authentication, inactivity, rekey, keep-alive. Because the timer runs every 60
		/// s, each limit can be exceeded by up to one period. A 30 s greeting limit fires at the
		/// first tick, after 60 s.
		/// </summary>
		private void OnTimer(object timerState)
		{
			int now = Environment.TickCount;
			// Environment.TickCount wraps, but int subtraction is unchecked by default, so the
			// difference stays right for gaps under about 24.8 days. For example, lastActivity
			// 1000 and now 91000 give idle 90 seconds.
			int idle = (now - lastActivity) / 1000;
			if (state == SessionState.Greeting)
			{
				// initialization timeout (30 s)
				if (idle >= GreetingTimeout / 1000)
				{
					VG(LogLevel.Message, "Session initialization timed out after {0} seconds of inactivity.", idle);
					Disconnect("Session initialization timed out.", TFN.B);
				}
				return;
			}

			if (negotiator != null)
			{
				// key re-exchange timeout (not really useful, just to make sure idling connections are released)
				if (idle >= KeyExchangeTimeout / 1000)
				{
					VG(LogLevel.Message, "Key exchange timed out after {0} seconds of inactivity.", idle);
					Disconnect("Key exchange timed out.", TFN.U);
				}
				return;
			}

			// not in KEX, count waiting times
			int sinceKeyExchange = (now - lastKeyExchange) / 1000;

			if (service == null)
			{
				// the client didn't authenticate in time limit
				if (authentication != null && authenticationTimeout >= 10 && sinceKeyExchange >= authenticationTimeout)
				{
					VG(LogLevel.Message, "Closing session because of incomplete authentication after {0} seconds.", sinceKeyExchange);
					Disconnect("Closing session because of incomplete authentication.", TFN.B);
				}
				return;
			}

			// disconnect if the session is configured to close because of inactivity.
			if (inactivityTimeout >= 10 && idle >= inactivityTimeout)
			{
				VG(LogLevel.Message, "Closing session because of inactivity after {0} seconds.", idle);
				Disconnect("Closing session because of inactivity.", TFN.B);
				return;
			}

			// if the configured key re-negotiation time passed since the last key exchange
			// or the configured amount of data was transferred, we want to rekey.
			if ((keyExchangeInterval >= 10 && sinceKeyExchange >= keyExchangeInterval) || (keyExchangeBytes > 0 && bytesTransferred >= keyExchangeBytes))
			{
				IN();
				return;
			}

			// send keepalive packet
			if (keepAliveInterval >= 10 && idle >= keepAliveInterval)
			{
				VG(LogLevel.Debug, "Sending keep-alive packet.");
				// This is an ignore packet with 4 random bytes. BG does not refresh lastActivity
				// for ignore packets, so keep-alives never postpone the inactivity timeout. One is
				// sent on every tick once idle reaches the interval.
				BG(new Packets.RFN(Rebex.Security.Cryptography.CryptoHelper.GetRandomBytes(4)));
			}
		}

		#endregion

		#region Closing - Protocols.Ssh.SessionEnding

		public void PG()
		{
			bool lockTaken = false;
			object lockObject = default;
			try
			{
				Monitor.Enter(lockObject = syncRoot, ref lockTaken);
				// Monitor is reentrant, so BG can take syncRoot again while this call holds it.
				Disconnect("Session closed.", TFN.B);
			}
			finally
			{
				if (lockTaken)
					Monitor.Exit(lockObject);
			}
		}

		public void Dispose()
		{
			bool lockTaken = false;
			object lockObject = default;
			try
			{
				Monitor.Enter(lockObject = syncRoot, ref lockTaken);
				status = THN.N;
				state = SessionState.Closed;
				try
				{
					socket.J();
				}
				catch (ObjectDisposedException)
				{
					// ignored
				}
			}
			finally
			{
				if (lockTaken)
					Monitor.Exit(lockObject);
			}
		}

		private void Disconnect(string reason, TFN code)
		{
			// notify the remote host
			if (state != SessionState.Closed)
			{
				try
				{
					switch (state)
					{
						case SessionState.Unsecured:
						case SessionState.Secured:
						case SessionState.Closing:
							VFN disconnect = new VFN(code, reason);
							BG(disconnect);
							break;
						// Before any packet framing exists, the reason is written as raw ASCII. In
						// Greeting nothing is sent before disposing.
						case SessionState.Created:
							byte[] data = Encoding.ASCII.GetBytes(reason);
							socket.L(data, 0, data.Length);
							break;
					}
				}
				catch (ObjectDisposedException)
				{
					VG(LogLevel.Debug, "Disconnect message not sent, session already closed.");
				}
				catch (SocketException ex)
				{
					var errorCode = SOM.N(ex);
					// WSAECONNABORTED means the peer is already gone and is only logged. Other
					// socket errors are rethrown with the same code.
					if (errorCode != 10053)
						throw new SocketException(errorCode);
					VG(LogLevel.Debug, "Disconnect message not sent, session already closed.");
				}
			}

			// Disposal always follows, whether or not the message could be sent.
			Dispose();
		}

		private void Close(Exception error)
		{
			object lockObject = default;
			try
			{
				// notify the remote host
				try
				{
					if (error != null)
					{
						HKN sshError = error as HKN;
						if (sshError != null && sshError.I)
							Disconnect(sshError.Message, sshError.L);
						else if (!(error is SocketException))
							Disconnect("Internal server error.", TFN.B);
					}
				}
				catch
				{
					// ignored
				}

				// release unmanaged resources
				try
				{
					QHN closingService;
					bool lockTaken = false;
					try
					{
						Monitor.Enter(lockObject = syncRoot, ref lockTaken);
						status = THN.N;
						state = SessionState.Closed;
						socket.J();
						timer.Dispose();

						closingService = service;
					}
					finally
					{
						if (lockTaken)
							Monitor.Exit(lockObject);
					}
					// The service is closed outside the lock.
					closingService?.B();
				}
				catch (Exception ex)
				{
					VG(LogLevel.Error, ex.Message);
				}

				// raise an event
				try
				{
					EventHandler<CIN<Exception>> handler = closed;
					// error is null for an orderly close.
					handler?.Invoke(this, new CIN<Exception>(error));
				}
				catch (Exception ex)
				{
					VG(LogLevel.Error, "Error while raising 'Closed' event: {0}", ex);
				}
			}
			catch
			{
				// ignored
			}
		}

		#endregion

		private sealed class ReceiveState
		{
			public int End;
			public int Start;
			public YKN Session;
			public int Required;

			public void OnReceived(SocketException error, int received)
			{
				Session.OnDataReceived(Start, End, Required, received, error);
			}
		}

		internal enum SessionState
		{
			Created,
			Greeting,
			Unsecured,
			Secured,
			Closing,
			Closed
		}
	}
}
