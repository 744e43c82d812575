/*
 * Runs the transport side of one client connection. It sends the server identification and reads
 * the client's identification line. After that it decodes length-prefixed packets from a growing
 * receive buffer and dispatches them by message number to transport handling, a key exchange, an
 * authentication object or the authenticated connection object. Outgoing messages all pass through
 * ProcessReply, which encodes them with the current outgoing codec under generalLock and lets them
 * through or drops them according to SessionState. Receiving is a chain of asynchronous reads in
 * which BeginReceive, OnReceived and ProcessReceivedData hand off to each other until a whole line
 * or packet is buffered, while a 20-second timer enforces timeouts, starts re-keys and sends
 * keep-alives. Start must be called once, and Disconnect, Dispose and Abort each end in Close,
 * which shuts the socket, stops the timer and raises Closed.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Rebex.FileServer.Protocol
{
	//
	// Base class for a single client connection (transport layer of the session).
	//
	abstract class FtpCommonHandler : hecxa, IDisposable
	{
		// watching timer period in milliseconds
		const int TimerInterval = 20000;

		// seconds allowed for receiving the client identification
		const int IdentificationTimeout = 30;

		// seconds allowed for a key exchange
		const int KeyExchangeTimeout = 120;

		/// <summary>
		/// Levels are compared numerically: Log writes a message only when its level is not below
		/// the logger's gtnse threshold, so a threshold under LevelDebug (that is, LevelVerbose)
		/// also turns on raw packet dumps.
		/// </summary>
		const lfbvr LevelVerbose = (lfbvr)0;
		const lfbvr LevelDebug = (lfbvr)10;
		const lfbvr LevelInfo = (lfbvr)20;
		const lfbvr LevelWarning = (lfbvr)30;
		const lfbvr LevelError = (lfbvr)40;

		const qvdhd StatusDisconnectedByClient = (qvdhd)5;

		/// <summary>
		/// The constructor rejects any kind other than these two; with KindDefault, authentication
		/// is created as soon as the first key exchange completes.
		/// </summary>
		const cwbwt KindDefault = (cwbwt)0;
		const cwbwt KindAlternate = (cwbwt)1;

		// general lock object
		readonly object generalLock;

		/// <summary>
		/// Wraps the accepted socket; every send and every asynchronous receive goes through it,
		/// and Close shuts it with jsfzw.
		/// </summary>
		readonly wmzjy control;

		// information about how logging messages are to be presented
		readonly Type loggingType;
		readonly int loggingId;
		readonly cwbwt kind;

		/// <summary>
		/// Created stopped; Start arms it to fire every TimerInterval milliseconds, and Close
		/// disposes it.
		/// </summary>
		readonly System.Threading.Timer watchingTimer;
		readonly int id;

		/// <summary>
		/// Result of the key exchange's auplh; the Handler property substitutes jhpgx.qyqzx while
		/// this is null.
		/// </summary>
		jhpgx handler;
		readonly DateTime created;
		readonly EndPoint clientEndPoint;
		readonly EndPoint localEndPoint;
		Thread commandThread;
		/// <summary>
		/// Length of the packet being assembled; zero means the next buffered bytes begin a new
		/// packet.
		/// </summary>
		int packetLength;
		/// <summary>
		/// The bytes from the read position tqcib up to the filled end wcybz are received but not
		/// yet processed.
		/// </summary>
		readonly vmihi receiveBuffer;
		kkapt incomingCodec;
		readonly qxqlr ignoreMessage;
		readonly vmihi sendBuffer;
		/// <summary>
		/// Only ever grows, to payload length plus 8 KiB, and is reused for every encoded outgoing
		/// packet.
		/// </summary>
		byte[] packetBuffer;
		kkapt outgoingCodec;
		/// <summary>
		/// Decides which messages ProcessReply lets out and how ProcessReceivedData interprets
		/// incoming bytes.
		/// </summary>
		SessionState state;
		qvdhd status;
		string clientVersion;
		string serverIdentification;
		/// <summary>
		/// Set for certain client versions: while a key exchange runs, their outgoing messages
		/// numbered 50 or higher wait in ProcessReply instead of failing.
		/// </summary>
		bool holdDuringKeyExchange;
		/// <summary>
		/// Set for certain client versions so the timer never starts a re-key for them.
		/// </summary>
		bool rekeyDisabled;
		byte[] clientIdentificationBytes;
		byte[] serverIdentificationBytes;
		/// <summary>
		/// Taken from the first completed key exchange and kept unchanged through later re-keys.
		/// </summary>
		byte[] sessionId;
		/// <summary>
		/// Both init messages are cleared when an exchange completes, so the client may send a new
		/// init for the next re-key.
		/// </summary>
		aevhw serverKeyExchangeInit;
		aevhw clientKeyExchangeInit;
		/// <summary>
		/// Non-null exactly while an exchange is in progress; the timer and ProcessReply use it as
		/// that flag.
		/// </summary>
		aqrej keyExchange;
		evqrq authentication;
		/// <summary>
		/// Null until authentication succeeds; afterwards it receives every message numbered 80 or
		/// higher.
		/// </summary>
		ualrr connection;
		/// <summary>
		/// The three times are Environment.TickCount values in milliseconds; the timer divides
		/// differences by 1000 to get seconds.
		/// </summary>
		int lastKeyExchangeTime;
		int lastActivityTime;
		int lastDataTime;
		/// <summary>
		/// Counts payload bytes sent, plus bytes received while Ready, since the last exchange;
		/// compared against rekeyByteLimit.
		/// </summary>
		long bytesSinceKeyExchange;
		tcsav logger;
		bool idleTimeoutDataOnly;
		/// <summary>
		/// The timeouts and intervals are in seconds; the timer ignores any value below 10, which
		/// disables that check.
		/// </summary>
		int idleTimeout;
		int keepAliveInterval;
		int authenticationTimeout;
		int rekeyInterval;
		long rekeyByteLimit;
		bool startKeyExchange;
		object tag;
		bool marked;

		/// <summary>
		/// Called once per key exchange, including re-keys started by the timer.
		/// </summary>
		internal abstract aqrej CreateKeyExchange();

		internal abstract girxr CreateService(string name, string argument);

		/// <summary>
		/// Called after the first key exchange for KindDefault, or on an accepted message-5
		/// request; the result is started with ydprn.
		/// </summary>
		internal abstract evqrq CreateAuthentication();

		public event EventHandler KeysExchanged;

		public event EventHandler Authenticated;

		/// <summary>
		/// Carries the exception that ended the session, or null for a normal close.
		/// </summary>
		public event EventHandler<zmvvi<Exception>> Closed;

		/// <summary>
		/// Numbers 1 to 6 are matched as integers first, other known okcib members map to fixed
		/// names, and any other value yields a generic prefix followed by its number, so 200 yields
		/// that prefix plus "200".
		/// </summary>
		static string GetMessageName(okcib messageType)
		{
			switch ((int)messageType)
			{
				case 1: return global::b.q(3512);
				case 2: return global::b.q(3541);
				case 3: return global::b.q(3546);
				case 4: return global::b.q(3568);
				case 5: return global::b.q(3558);
				case 6: return global::b.q(3358);
			}

			switch (messageType)
			{
				case okcib.utgfn: return global::b.q(3383);
				case okcib.gvfhn: return global::b.q(3367);
				case okcib.lzgct: return global::b.q(3415);
				case okcib.dqyqt: return global::b.q(3392);
				case okcib.hxzym: return global::b.q(3452);
				case okcib.qrcma: return global::b.q(3223);
				case okcib.vmtqi: return global::b.q(3214);
				case okcib.kctiu: return global::b.q(3233);
				case okcib.okwub: return global::b.q(3289);
				case okcib.oqtkk: return global::b.q(3326);
				case okcib.snywn: return global::b.q(3095);
				case okcib.ssstq: return global::b.q(3087);
				case okcib.gnyxy: return global::b.q(3111);
				case okcib.uqklo: return global::b.q(3154);
				case okcib.xktsu: return global::b.q(3196);
				case okcib.zgzhg: return global::b.q(915);
				case okcib.ciyri: return global::b.q(945);
				case okcib.axdei: return global::b.q(940);
				case okcib.ufijr: return global::b.q(962);
				case okcib.amzvh: return global::b.q(1022);
				case okcib.yfhwm: return global::b.q(788);
				case okcib.hugcn: return global::b.q(780);
				case okcib.mslno: return global::b.q(804);
				default: return global::b.q(860) + ((int)messageType).ToString();
			}
		}

		internal wmzjy Control { get { return control; } }

		public int Id { get { return id; } }

		public jhpgx Handler { get { return handler ?? jhpgx.qyqzx; } }

		public object Tag { get { return tag; } set { tag = value; } }

		public string ClientVersion { get { return clientVersion; } }

		public byte[] SessionId { get { return sessionId; } }

		EndPoint hecxa.bmakc { get { return clientEndPoint; } }

		EndPoint hecxa.ultjk { get { return localEndPoint; } }

		/// <summary>
		/// Returns an empty array before authentication, because connection is still null.
		/// </summary>
		kwxoq[] hecxa.ntqtv()
		{
			if (connection == null) return new kwxoq[0];
			return connection.bsdgk();
		}

		/// <summary>
		/// Yields null unless the connection object is an ordpv.
		/// </summary>
		object hecxa.dzzok
		{
			get
			{
				ordpv channels = connection as ordpv;
				if (channels == null) return null;
				return channels.grage();
			}
		}

		qvdhd hecxa.sfeff
		{
			get { return status; }
		}

		DateTime hecxa.sdfhw
		{
			get { return created; }
		}

		public tcsav Logger
		{
			get { return logger; }
			set { logger = value; }
		}

		public int IdleTimeout
		{
			get { return idleTimeout; }
			set { idleTimeout = value; }
		}

		public bool IdleTimeoutDataOnly
		{
			get { return idleTimeoutDataOnly; }
			set { idleTimeoutDataOnly = value; }
		}

		public int KeepAliveInterval
		{
			get { return keepAliveInterval; }
			set { keepAliveInterval = value; }
		}

		public int AuthenticationTimeout
		{
			get { return authenticationTimeout; }
			set { authenticationTimeout = value; }
		}

		public int RekeyInterval
		{
			get { return rekeyInterval; }
			set { rekeyInterval = value; }
		}

		public long RekeyByteLimit
		{
			get { return rekeyByteLimit; }
			set { rekeyByteLimit = value; }
		}

		public bool StartKeyExchangeImmediately
		{
			get { return startKeyExchange; }
			set { startKeyExchange = value; }
		}

		public string ServerIdentification
		{
			get { return serverIdentification; }
			set { serverIdentification = value; }
		}

		public bool Marked
		{
			get { return marked; }
			set { marked = value; }
		}

		/// <summary>
		/// Returns without doing anything when there is no logger or the level is below its
		/// threshold; otherwise ltdhf.pmjjy combines the handler id with the message.
		/// </summary>
		public void Log(lfbvr level, string message)
		{
			if (logger == null) return;
			if (level < logger.gtnse) return;
			logger.sbyne(level, loggingType, loggingId, global::b.q(845), ltdhf.pmjjy(global::b.q(841), new object[] { id, message }));
		}

		/// <summary>
		/// Checks the threshold before formatting, so disabled levels cost no string work.
		/// </summary>
		public void Log(lfbvr level, string format, params object[] args)
		{
			if (logger == null) return;
			if (level < logger.gtnse) return;
			Log(level, ltdhf.dttqj(format, args));
		}

		internal FtpCommonHandler(Socket socket, Type loggingType, int loggingId, int id, cwbwt kind)
		{
			// check parameters
			if (socket == null)
			{
				throw new ArgumentNullException(global::b.q(888));
			}
			if (kind != KindAlternate && kind != KindDefault)
			{
				throw new ArgumentOutOfRangeException(global::b.q(865));
			}

			this.generalLock = new object();
			// Kept in UTC for the hecxa.sdfhw creation time.
			this.created = DateTime.Now.ToUniversalTime();
			// Both activity timestamps start at construction, so the first timeouts count from
			// here.
			this.lastActivityTime = this.lastDataTime = Environment.TickCount;
			this.control = new wmzjy(socket);
			this.loggingType = loggingType;
			this.loggingId = loggingId;
			this.kind = kind;
			this.clientEndPoint = control.hecgi;
			this.localEndPoint = control.jbfvw;

			// initialize the instance
			this.id = id;
			this.receiveBuffer = new vmihi();
			this.incomingCodec = new wbwly();
			this.sendBuffer = new vmihi();
			this.packetBuffer = new byte[0];
			this.outgoingCodec = new wbwly();
			this.ignoreMessage = new qxqlr((byte[])null);
			// Timeout.Infinite as the due time keeps the timer from firing until Start calls
			// Change.
			this.watchingTimer = new System.Threading.Timer(new TimerCallback(WatchingTimer_Callback), null, Timeout.Infinite, TimerInterval);
			this.status = qvdhd.xkuwt;
		}

		internal void SetOutgoingCodec(kkapt codec)
		{
			this.outgoingCodec = codec;
		}

		internal kkapt OutgoingCodec
		{
			get { return outgoingCodec; }
		}

		internal void SetIncomingCodec(kkapt codec)
		{
			this.incomingCodec = codec;
		}

		internal kkapt IncomingCodec
		{
			get { return incomingCodec; }
		}

		/// <summary>
		/// Serializes message into sendBuffer, encodes it into packetBuffer with outgoingCodec and
		/// writes it, all under generalLock, so packets from the timer, the receive chain and
		/// callers never interleave. onSent runs inside the lock right after the write. Returns
		/// quietly when the current state discards the message.
		/// </summary>
		internal void ProcessReply(ppcfx message, Action onSent = null)
		{
			bool discarded = false;
			okcib messageType = 0;

			try
			{
				tcsav currentLogger = logger;
				messageType = message.hcqyc;

				int length = 0;
				byte[] logData = null;
				int attempt = 0;
				// Repeats only while a held message waits for a key exchange: each retry sleeps
				// 100 ms, and more than 300 retries (about 30 seconds) end in an error.
				while (true)
				{
					if (attempt > 0)
					{
						if (attempt == 1) Log(LevelInfo, global::b.q(876));
						else if (attempt > 300) throw new qcunr(false, jrilm.folgq, global::b.q(700));
						Thread.Sleep(100);
					}

					lock (generalLock)
					{
						switch (state)
						{
							case SessionState.Ready:
								// keyExchange is read again on every attempt, so the message goes
								// out as soon as OnKeyExchangeCompleted clears it.
								if (holdDuringKeyExchange && keyExchange != null && (int)messageType >= 50)
								{
									attempt++;
									continue;
								}
								break;
							// During the first exchange, numbers 50 and up are an error rather
							// than a wait.
							case SessionState.ExchangingKeys:
								if ((int)messageType >= 50)
								{
									throw new qcunr(false, jrilm.folgq, global::b.q(723));
								}
								break;
							// Only qpawe may still be sent; any other message is dropped and then
							// logged in finally.
							case SessionState.Disconnecting:
								if (messageType != okcib.qpawe)
								{
									discarded = true;
									return;
								}
								break;
							case SessionState.Closed:
								discarded = true;
								return;
							case SessionState.None:
								// Only the server KEXINIT may go out together with the identification.
								if ((int)messageType == 20) break;
								goto default;
							default:
								throw new qcunr(false, jrilm.folgq, global::b.q(529));
						}

						int now = Environment.TickCount;
						sendBuffer.buhrk();
						((ifyqs)message).lhcud(sendBuffer);
						length = sendBuffer.wcybz;
						// A payload of 35000 bytes or more is refused before encoding.
						if (length >= 35000) throw new qcunr(false, jrilm.folgq, global::b.q(547));

						// For a 1000-byte payload the buffer must hold at least 1000 + 8192 = 9192
						// bytes; it is replaced only when smaller, which leaves room for whatever
						// xepww adds.
						if (packetBuffer.Length < length + 8 * 1024)
						{
							packetBuffer = new byte[length + 8 * 1024];
						}

						// The payload is copied only for verbose logging, because sendBuffer is
						// reused by the next send.
						if (currentLogger != null && currentLogger.gtnse < LevelDebug)
						{
							logData = sendBuffer.vagpg();
						}

						// xepww returns how many encoded bytes it wrote into packetBuffer, and
						// exactly that many are sent.
						int packetSize = outgoingCodec.xepww(sendBuffer.tpioh(), length, packetBuffer);
						control.rbizh(packetBuffer, 0, packetSize);
						// Counts the plain payload length, not the encoded size.
						bytesSinceKeyExchange += length;

						// Outgoing traffic also counts as activity, so sending resets the
						// keep-alive and idle timers.
						lastActivityTime = now;

						// After qpawe the send direction is shut down so that nothing can follow
						// it.
						if (messageType == okcib.qpawe) control.mglav(SocketShutdown.Send);

						if (onSent != null)
						{
							onSent();
						}

						break;
					}
				}

				// Debug logging happens outside the lock and uses the logger captured on entry.
				if (currentLogger == null || currentLogger.gtnse > LevelDebug)
				{
					return;
				}

				Log(LevelDebug, global::b.q(582), GetMessageName(messageType), length);
				if (logData != null)
				{
					currentLogger.weeqv(LevelVerbose, loggingType, loggingId, global::b.q(845), global::b.q(613), logData, 0, logData.Length);
				}
			}
			catch (qcunr ex)
			{
				// On the packet-processing thread, ProcessPacket's catch logs and wraps the error,
				// so this code logs only for calls from other threads to avoid logging it twice.
				if (commandThread != Thread.CurrentThread) Log(LevelError, global::b.q(407), ex);
				throw new qcunr(ex);
			}
			catch (SocketException ex)
			{
				if (commandThread != Thread.CurrentThread)
				{
					if (hnmou.agxjq(ex) == 10053) Log(LevelWarning, ex.Message);
					else Log(LevelError, global::b.q(439), ex);
					// When vrneu is false, the socket failure is swallowed and the method returns
					// normally.
					if (!message.vrneu) return;
					throw new qcunr(false, jrilm.fjfia, global::b.q(466));
				}
				throw;
			}
			catch (Exception ex)
			{
				if (commandThread != Thread.CurrentThread)
				{
					if (!message.vrneu && ex is ObjectDisposedException)
					{
						return;
					}

					Log(LevelError, global::b.q(407), ex);
				}
				throw new qcunr(false, jrilm.folgq, global::b.q(509), ex);
			}
			finally
			{
				// Reports dropped messages by name whether the method returned early or not.
				if (discarded)
				{
					Log(LevelInfo, global::b.q(273), GetMessageName(messageType));
				}
			}
		}

		/// <summary>
		/// Keeps the identification without a terminator for the key exchange but sends it with one
		/// appended; znzlq.grxwr supplies the text when ServerIdentification is null.
		/// </summary>
		private void SendIdentification()
		{
			string identification = serverIdentification;
			if (identification == null)
			{
				identification = znzlq.grxwr();
			}

			Log(LevelInfo, global::b.q(311), identification);
			serverIdentificationBytes = Encoding.UTF8.GetBytes(identification);
			byte[] data = Encoding.UTF8.GetBytes(identification + global::b.q(4521));
			control.rbizh(data, 0, data.Length);

			// State is still None here, which ProcessReply allows only for message 20, so the
			// server init can go out right after the identification.
			if (startKeyExchange)
			{
				StartKeyExchange();
			}
		}

		/// <summary>
		/// Makes sure at least required bytes lie past the read position, then runs
		/// ProcessReceivedData. When enough are already buffered it queues ProcessDataCallback
		/// through kwcib.usqfr instead of calling it directly, which breaks the recursion between
		/// the two methods.
		/// </summary>
		void BeginReceive(int required)
		{
			int end = receiveBuffer.wcybz;
			int start = receiveBuffer.tqcib;
			if (end - start >= required)
			{
				kwcib.usqfr(new WaitCallback(ProcessDataCallback));
				return;
			}

			// An empty buffer is reset to zero, and a partly consumed one is compacted with llmgh
			// only once the read position passes 36000, so small packets are not moved every time.
			// With start at 40000, the consumed prefix is dropped and start becomes 0.
			if (start > 0)
			{
				if (end == start)
				{
					receiveBuffer.buhrk();
					end = 0;
					start = 0;
				}
				else if (start > 36000)
				{
					receiveBuffer.llmgh(start);
					end = receiveBuffer.wcybz;
					start = 0;
				}
			}

			// Capacity is requested relative to start, so with start 0 and required 5 there is
			// room for 5 bytes.
			receiveBuffer.qmptd(start + required);

			byte[] buffer = receiveBuffer.tpioh();
			// The lambda captures start and end after compaction, so OnReceived continues from
			// those same positions.
			control.snbhh(buffer, end, buffer.Length - end, (error, received) => OnReceived(start, end, required, received, error));
		}

		void OnReceived(int start, int end, int required, int received, SocketException error)
		{
			try
			{
				// Known socket error codes are logged as warnings and end the session without a
				// disconnect message; any other code is rethrown into HandleReceiveError.
				if (error != null)
				{
					string message;
					switch (hnmou.agxjq(error))
					{
						// closed by the other party
						case 995:
						case 10053:
							message = global::b.q(383);
							break;

						// closed by Dispose method
						case 10004:
							message = global::b.q(141);
							break;

						// wire or network problems
						case 10058:
							message = global::b.q(346);
							break;
						case 10054:
							message = global::b.q(363);
							break;
						case 10060:
							message = global::b.q(300);
							break;

						default:
							throw error;
					}

					Log(LevelWarning, message);
					Abort(null);
					return;
				}

				// A read of zero bytes is treated as the end of the stream.
				if (received == 0)
				{
					Log(LevelWarning, global::b.q(186));
					Abort(null);
					return;
				}

				// Incoming bytes count toward the re-key limit only in the Ready state.
				if (state == SessionState.Ready)
				{
					bytesSinceKeyExchange += received;
				}

				// With start 0, end 3 and required 5, receiving 1 byte gives end 4, which is still
				// short, so another read is issued for the rest.
				end += received;
				receiveBuffer.wcybz = end;
				if (end - start < required)
				{
					BeginReceive(required);
					return;
				}

				ProcessReceivedData();
			}
			catch (Exception ex)
			{
				HandleReceiveError(ex);
			}
		}

		/// <summary>
		/// Mirrors OnReceived's handling, so any error on the receive chain ends in
		/// HandleReceiveError and Abort.
		/// </summary>
		void ProcessDataCallback(object callbackState)
		{
			try
			{
				ProcessReceivedData();
			}
			catch (Exception ex)
			{
				HandleReceiveError(ex);
			}
		}

		/// <summary>
		/// A plain exception is logged as an error, a qcunr with ydkvg as a warning showing only
		/// its message, and any other qcunr as an error. Failures while logging are ignored so that
		/// Abort still runs.
		/// </summary>
		void HandleReceiveError(Exception error)
		{
			try
			{
				qcunr sessionError = error as qcunr;
				if (sessionError == null)
				{
					Log(LevelError, global::b.q(192), error);
				}
				else if (sessionError.ydkvg)
				{
					Log(LevelWarning, error.Message);
				}
				else
				{
					Log(LevelError, global::b.q(237), error.Message, error);
				}
			}
			catch
			{
			}

			// aborting sequence
			Abort(error);
		}

		void ReadIdentification()
		{
			bool found = false;
			int index;
			// Looks for the first line feed (byte 10) in the buffer.
			for (index = 0; index < receiveBuffer.wcybz; index++)
			{
				if (receiveBuffer[index] == 10)
				{
					found = true;
					break;
				}
			}

			// end-of-line not found yet
			if (!found)
			{
				// Asks for one more byte than is buffered, so each read extends the line until a
				// line feed arrives.
				BeginReceive(receiveBuffer.wcybz + 1);
				return;
			}

			string line = null;
			byte[] lineBytes = null;
			found = false;

			// Lines of four bytes or fewer, and lines without the expected prefix, are dropped
			// together with their line feed and the scan repeats, so text before the
			// identification line is skipped.
			if (index > 3)
			{
				int length = index;
				// A carriage return just before the line feed is left out of the identification.
				if (receiveBuffer[length - 1] == 13) length--;

				lineBytes = receiveBuffer.dwgmf(length);
				line = bxcsh.umhbl(Encoding.UTF8, lineBytes, 0, length);
				if (line.StartsWith(global::b.q(18)))
				{
					receiveBuffer.mjsfm(index + 1 - length);
					found = true;
				}
			}

			if (!found)
			{
				receiveBuffer.llmgh(index + 1);
				BeginReceive(receiveBuffer.wcybz + 1);
				return;
			}

			clientIdentificationBytes = lineBytes;
			string identification = line;
			Log(LevelInfo, global::b.q(25), identification);
			// State changes before validation, so any disconnect sent after a rejected line goes
			// through the packet path in SendDisconnect.
			state = SessionState.ExchangingKeys;

			if (!identification.StartsWith(global::b.q(49)) && !identification.StartsWith(global::b.q(56)))
			{
				throw new qcunr(true, jrilm.kekxk, global::b.q(33));
			}

			// The search starts at index 4, and with no dash IndexOf returns -1, so start is 0 and
			// the check fails. A dash at index 7 gives start 8 and the version is everything after
			// it; a dash as the last character makes start equal Length and also fails.
			int start = identification.IndexOf('-', 4) + 1;
			if (start < 4 || start >= identification.Length)
			{
				throw new qcunr(true, jrilm.wmgdt, global::b.q(71));
			}

			clientVersion = identification.Substring(start);
			if (clientVersion.Length == 0)
			{
				throw new qcunr(true, jrilm.wmgdt, global::b.q(71));
			}

			// Some client versions get held messages during key exchange; some others get
			// re-keying turned off.
			if (clientVersion.StartsWith(global::b.q(126), StringComparison.Ordinal) ||
				clientVersion.StartsWith(global::b.q(96), StringComparison.Ordinal))
			{
				Log(LevelInfo, global::b.q(1927));
				holdDuringKeyExchange = true;
			}
			else if (clientVersion.StartsWith(global::b.q(2012), StringComparison.Ordinal) ||
				clientVersion.StartsWith(global::b.q(1985), StringComparison.Ordinal) ||
				clientVersion.StartsWith(global::b.q(1994), StringComparison.Ordinal))
			{
				rekeyDisabled = true;
			}

			// StartKeyExchange does nothing if SendIdentification already started the exchange;
			// then the first vwozx bytes of the first packet are read.
			StartKeyExchange();
			BeginReceive(incomingCodec.vwozx);
		}

		public void Start()
		{
			// Checked under the lock, so a second call to Start throws.
			lock (generalLock)
			{
				if (state != SessionState.None)
				{
					throw new InvalidOperationException(global::b.q(2047));
				}
			}

			try
			{
				SendIdentification();
				// Set only after the identification is sent, so a key exchange started from
				// SendIdentification runs while the state is still None.
				state = SessionState.WaitingForIdentification;

				watchingTimer.Change(TimerInterval, TimerInterval);

				BeginReceive(1);
			}
			catch (Exception ex)
			{
				// failed to send own identification -> close the connection
				status = qvdhd.mqngi;
				state = SessionState.Closed;

				control.jsfzw();
				watchingTimer.Dispose();

				// Socket errors are rethrown unchanged; anything else is wrapped in qcunr.
				if (ex is SocketException) throw;
				throw new qcunr(false, jrilm.folgq, global::b.q(1817), ex);
			}
		}

		void ProcessReceivedData()
		{
			switch (state)
			{
				case SessionState.WaitingForIdentification:
					ReadIdentification();
					return;

				case SessionState.Closed:
					Log(LevelWarning, global::b.q(1849));
					return;

				default:
					byte[] buffer = receiveBuffer.tpioh();
					int offset = receiveBuffer.tqcib;

					// For a new packet, umvjf yields the header length and yptoy the packet
					// length, which must lie between vwozx and 131072 bytes.
					if (packetLength == 0)
					{
						int headerLength = incomingCodec.umvjf(buffer, offset, incomingCodec.vwozx);
						packetLength = incomingCodec.yptoy(buffer, offset, headerLength);
						if (packetLength > 131072)
						{
							throw new qcunr(true, jrilm.wmgdt, ltdhf.pmjjy(global::b.q(1833), new object[] { packetLength }));
						}
						if (packetLength < incomingCodec.vwozx)
						{
							throw new qcunr(true, jrilm.wmgdt, ltdhf.pmjjy(global::b.q(1865), new object[] { packetLength }));
						}
					}

					// For a partial packet, packetLength bytes are requested from the read
					// position; packetLength stays set, so the header is not decoded again when
					// more data arrives.
					if (packetLength > receiveBuffer.wcybz - receiveBuffer.tqcib)
					{
						BeginReceive(packetLength);
						return;
					}

					byte[] payload;
					int payloadLength = incomingCodec.nhurh(new ArraySegment<byte>(buffer, offset, packetLength), out payload);
					// The sequence number is read from the codec right after nhurh has decoded
					// this packet.
					int sequence = incomingCodec.xukcm;
					receiveBuffer.mjsfm(packetLength);

					bool keepReading = ProcessPacket(payload, payloadLength, sequence);
					// Reset before the result is checked, so the next call starts on a fresh
					// header.
					packetLength = 0;
					if (!keepReading)
					{
						Log(LevelWarning, global::b.q(1896));
						Abort(null);
						return;
					}

					BeginReceive(incomingCodec.vwozx);
					return;
			}
		}

		bool ProcessPacket(byte[] payload, int length, int sequence)
		{
			int now = Environment.TickCount;
			// Every incoming packet counts as activity for the idle and keep-alive checks.
			lastActivityTime = now;

			vmihi reader = new vmihi(payload, length);
			okcib messageType = (okcib)reader.laenm();

			// A qpawe from the client moves the session to Disconnecting, so ProcessReply from
			// then on sends only qpawe.
			if (messageType == okcib.qpawe)
			{
				status = qvdhd.jeymz;
				state = SessionState.Disconnecting;
			}
			else if ((int)messageType == 94 || (int)messageType == 95)
			{
				lastDataTime = now;
			}

			tcsav currentLogger = logger;
			if (currentLogger != null && currentLogger.gtnse <= LevelDebug)
			{
				Log(LevelDebug, global::b.q(1676), GetMessageName(messageType), length);
				if (currentLogger.gtnse < LevelDebug)
				{
					currentLogger.weeqv(LevelVerbose, loggingType, loggingId, global::b.q(845), global::b.q(1711), reader.tpioh(), 0, reader.wcybz);
				}
			}

			// Messages are grouped by tens: 21 goes to transport handling, 31 to the key exchange,
			// 52 to authentication, and 94 falls to the default branch and the connection.
			int messageGroup = (int)messageType / 10;
			// Marks the current thread so that ProcessReply can tell replies sent while processing
			// a packet from sends made elsewhere.
			commandThread = Thread.CurrentThread;

			try
			{
				switch (messageGroup)
				{
					case 0:
					case 1:
					case 2:
						return ProcessTransportMessage(messageType, reader, sequence);

					case 3:
					case 4:
						if (keyExchange == null)
						{
							throw new qcunr(true, jrilm.wmgdt, global::b.q(1733));
						}
						keyExchange.ffuio(messageType, reader);
						return true;

					case 5:
					case 6:
					case 7:
						if (authentication == null)
						{
							throw new qcunr(true, jrilm.wmgdt, global::b.q(1785));
						}
						if (keyExchange != null)
						{
							throw new qcunr(true, jrilm.wmgdt, global::b.q(1566));
						}
						// bcepi returning false is taken to mean that authentication succeeded.
						if (!authentication.bcepi(messageType, reader))
						{
							OnAuthenticated();
						}
						return true;

					default:
						if (connection == null)
						{
							// A number not defined in okcib gets a cjxbe reply carrying the
							// packet's sequence, while a defined number arriving before
							// authentication ends the session.
							if (!Enum.IsDefined(typeof(okcib), messageType))
							{
								ProcessReply(new cjxbe(sequence), null);
								return true;
							}
							throw new qcunr(true, jrilm.wmgdt, global::b.q(1603) + ((int)messageType).ToString() + global::b.q(1650));
						}
						connection.edddc(messageType, reader, sequence);
						return true;
				}
			}
			catch (Exception ex)
			{
				string message = ltdhf.pmjjy(global::b.q(1425), new object[] { GetMessageName(messageType) });
				qcunr sessionError = ex as qcunr;
				if (sessionError == null)
				{
					throw new qcunr(false, jrilm.wmgdt, message, ex);
				}
				if (sessionError.mjqpj)
				{
					throw new qcunr(sessionError);
				}
				throw new qcunr(false, sessionError.jlwzc, message + global::b.q(6914) + sessionError.Message, sessionError);
			}
			finally
			{
				commandThread = null;
			}
		}

		bool ProcessTransportMessage(okcib messageType, vmihi reader, int sequence)
		{
			switch ((int)messageType)
			{
				case 1:
					status = StatusDisconnectedByClient;
					state = SessionState.Disconnecting;
					// The client's message is parsed, then answered with a disconnect; socket
					// errors on that reply are ignored, and returning false makes
					// ProcessReceivedData abort.
					new yqdwv(reader);
					try
					{
						SendDisconnect(global::b.q(1458), jrilm.folgq);
					}
					catch (SocketException)
					{
					}
					return false;

				// This message is accepted and otherwise ignored.
				case 2:
					return true;

				case 3:
					// Parsed, then the session ends with an error.
					new cjxbe(reader);
					throw new qcunr(false, jrilm.folgq, global::b.q(1477));

				case 4:
					new tftrz(reader);
					return true;

				case 5:
					// A service request is accepted only for kind awbhp, only in Ready, and only
					// once, before any authentication exists.
					if (kind != cwbwt.awbhp)
					{
						throw new qcunr(true, jrilm.wmgdt, global::b.q(1510));
					}
					if (state != SessionState.Ready)
					{
						throw new qcunr(true, jrilm.folgq, global::b.q(1334));
					}
					if (authentication != null)
					{
						throw new qcunr(true, jrilm.wmgdt, global::b.q(1356));
					}

					fmviw request = new fmviw(reader);
					// Any service name other than the single one accepted here is refused.
					if (request.qcnpy != global::b.q(1173))
					{
						throw new qcunr(true, jrilm.btuvt, global::b.q(1176));
					}

					Log(LevelInfo, global::b.q(1211));
					authentication = CreateAuthentication();
					authentication.ydprn();
					ProcessReply(new slhcd(request.qcnpy), null);
					return true;

				case 6:
					if (authentication == null)
					{
						throw new qcunr(true, jrilm.wmgdt, global::b.q(1785));
					}
					authentication.bcepi(messageType, reader);
					return true;

				case 20:
					// A second client init before the running exchange completes is a protocol
					// error.
					if (clientKeyExchangeInit != null)
					{
						throw new qcunr(true, jrilm.wmgdt, global::b.q(1244));
					}
					clientKeyExchangeInit = new aevhw(reader);
					handler = ContinueKeyExchange();
					return true;
			}

			// gvfhn is handed to the key exchange and then finishes it.
			if (messageType == okcib.gvfhn)
			{
				if (keyExchange == null)
				{
					throw new qcunr(true, jrilm.wmgdt, global::b.q(1733));
				}
				keyExchange.ffuio(messageType, reader);
				OnKeyExchangeCompleted();
				return true;
			}

			// Any other transport number gets a cjxbe reply with the packet's sequence.
			ProcessReply(new cjxbe(sequence), null);
			return true;
		}

		/// <summary>
		/// Returns at once if an exchange is already running, so a timer re-key and a client init
		/// cannot start two. The lock is re-entered inside ProcessReply, which C# locks permit.
		/// keyExchange is assigned only after the init was sent, so a failed send records no
		/// exchange.
		/// </summary>
		public void StartKeyExchange()
		{
			lock (generalLock)
			{
				if (keyExchange != null) return;

				Log(LevelInfo, global::b.q(1275));
				status = qvdhd.fknks;
				aqrej exchange = CreateKeyExchange();
				serverKeyExchangeInit = exchange.ljdyb(clientVersion);
				ProcessReply(serverKeyExchangeInit, null);
				bytesSinceKeyExchange = 0;
				keyExchange = exchange;
			}
		}

		/// <summary>
		/// Sends the server init first if the client started the exchange, then passes both
		/// identifications and both inits to auplh.
		/// </summary>
		jhpgx ContinueKeyExchange()
		{
			StartKeyExchange();
			return keyExchange.auplh(serverIdentificationBytes, clientIdentificationBytes, serverKeyExchangeInit, clientKeyExchangeInit);
		}

		/// <summary>
		/// sessionId is kept from the first exchange. When a connection already exists this was a
		/// re-key, and only the status is restored. Otherwise KeysExchanged is raised, and
		/// KindDefault creates authentication right away.
		/// </summary>
		void OnKeyExchangeCompleted()
		{
			lock (generalLock)
			{
				if (sessionId == null)
				{
					sessionId = keyExchange.yjuys;
				}
				keyExchange = null;
				clientKeyExchangeInit = null;
				serverKeyExchangeInit = null;
				state = SessionState.Ready;
				lastKeyExchangeTime = Environment.TickCount;
				bytesSinceKeyExchange = 0;
			}

			Log(LevelInfo, global::b.q(1076));
			if (connection != null)
			{
				status = qvdhd.rtkui;
				return;
			}

			status = qvdhd.raaqz;
			try
			{
				EventHandler keysExchanged = KeysExchanged;
				if (keysExchanged != null)
				{
					keysExchanged(this, EventArgs.Empty);
				}
			}
			catch (Exception ex)
			{
				Log(LevelError, global::b.q(1069), ex);
			}

			if (kind == KindDefault && authentication == null)
			{
				authentication = CreateAuthentication();
				authentication.ydprn();
			}
		}

		/// <summary>
		/// The service name and connection are taken from authentication and authentication is
		/// cleared under the lock; then einno attaches the connection to this handler before
		/// Authenticated is raised.
		/// </summary>
		void OnAuthenticated()
		{
			string service;
			lock (generalLock)
			{
				service = authentication.lnqyo;
				connection = authentication.mbfsy();
				authentication = null;
			}

			if (kind == cwbwt.awbhp)
			{
				Log(LevelInfo, global::b.q(1136), service, connection.haxss);
			}
			else
			{
				Log(LevelInfo, global::b.q(15250), connection.haxss);
			}

			status = qvdhd.rtkui;
			connection.einno(this);

			try
			{
				EventHandler authenticated = Authenticated;
				if (authenticated != null)
				{
					authenticated(this, EventArgs.Empty);
				}
			}
			catch (Exception ex)
			{
				Log(LevelError, global::b.q(15294), ex);
			}
		}

		/// <summary>
		/// The checks run in priority order (identification, key exchange, authentication, idle,
		/// re-key, keep-alive), and each returns after acting; all exceptions are swallowed so the
		/// timer keeps running.
		/// </summary>
		void WatchingTimer_Callback(object timerState)
		{
			try
			{
				int now = Environment.TickCount;
				// For example, 40000 ms without activity gives 40 seconds, which exceeds the
				// 30-second identification limit.
				int inactive = (now - lastActivityTime) / 1000;

				if (state == SessionState.WaitingForIdentification)
				{
					if (inactive >= IdentificationTimeout)
					{
						Log(LevelWarning, global::b.q(15311), inactive);
						SendDisconnect(global::b.q(15113), jrilm.folgq);
					}
					return;
				}

				if (keyExchange != null)
				{
					if (inactive >= KeyExchangeTimeout)
					{
						Log(LevelWarning, global::b.q(15147), inactive);
						SendDisconnect(global::b.q(15203), jrilm.sckau);
					}
					return;
				}

				int sinceKeyExchange = (now - lastKeyExchangeTime) / 1000;
				if (connection == null)
				{
					// The authentication timeout counts from the last key exchange; with a value
					// of 60, 61 seconds since the exchange triggers the disconnect.
					if (authentication == null || authenticationTimeout < 10 || sinceKeyExchange < authenticationTimeout)
					{
						return;
					}

					Log(LevelWarning, global::b.q(15003), sinceKeyExchange);
					SendDisconnect(global::b.q(15043), jrilm.folgq);
					return;
				}

				if (idleTimeout >= 10)
				{
					int idle;
					if (idleTimeoutDataOnly)
					{
						idle = (now - lastDataTime) / 1000;
					}
					else
					{
						idle = inactive;
					}

					if (idle >= idleTimeout)
					{
						Log(LevelWarning, global::b.q(14873), inactive);
						SendDisconnect(global::b.q(14928), jrilm.folgq);
						return;
					}
				}

				if (!rekeyDisabled)
				{
					// && binds tighter than ||, so either a due interval or a reached byte limit
					// starts a re-key; with an interval of 3600, 3600 seconds since the exchange
					// is enough.
					if (rekeyInterval >= 10 && sinceKeyExchange >= rekeyInterval || rekeyByteLimit > 0 && bytesSinceKeyExchange >= rekeyByteLimit)
					{
						StartKeyExchange();
						return;
					}
				}

				// With an interval of 60 and 60 seconds of inactivity, a qxqlr with lqbok.pqabx(4)
				// is sent, and that send itself resets lastActivityTime.
				if (keepAliveInterval >= 10 && inactive >= keepAliveInterval)
				{
					Log(LevelInfo, global::b.q(14969));
					ProcessReply(new qxqlr(lqbok.pqabx(4)), null);
				}
			}
			catch
			{
			}
		}

		public void Disconnect()
		{
			lock (generalLock)
			{
				SendDisconnect(global::b.q(1849), jrilm.folgq);
			}
		}

		public void Dispose()
		{
			Close(null);
		}

		/// <summary>
		/// In None the text is written raw, and in the exchange, ready and disconnecting states it
		/// is sent as a yqdwv packet; in WaitingForIdentification nothing is sent. 10053 is logged
		/// as information, other socket errors are rethrown with their code, and Dispose always
		/// runs unless such an error is rethrown.
		/// </summary>
		void SendDisconnect(string message, jrilm reason)
		{
			if (state != SessionState.Closed)
			{
				try
				{
					if (state == SessionState.None)
					{
						byte[] data = Encoding.ASCII.GetBytes(message);
						control.rbizh(data, 0, data.Length);
					}
					else if (state == SessionState.ExchangingKeys || state == SessionState.Ready || state == SessionState.Disconnecting)
					{
						ProcessReply(new yqdwv(reason, message), null);
					}
				}
				catch (ObjectDisposedException)
				{
					Log(LevelInfo, global::b.q(14738));
				}
				catch (SocketException ex)
				{
					int errorCode = hnmou.agxjq(ex);
					if (errorCode != 10053)
					{
						throw new SocketException(errorCode);
					}
					Log(LevelInfo, global::b.q(14738));
				}
			}

			Dispose();
		}

		/// <summary>
		/// A disconnect is sent only when an error is given and it is not a SocketException; a
		/// qcunr with mjqpj uses its own message and reason. All failures are swallowed, and Close
		/// follows.
		/// </summary>
		void Abort(Exception error)
		{
			try
			{
				qcunr sessionError = error as qcunr;
				try
				{
					if (error != null)
					{
						if (sessionError != null && sessionError.mjqpj)
						{
							SendDisconnect(sessionError.Message, sessionError.jlwzc);
						}
						else if (!(error is SocketException))
						{
							SendDisconnect(global::b.q(6433), jrilm.folgq);
						}
					}
				}
				catch
				{
				}

				Close(error);
			}
			catch
			{
			}
		}

		void Close(Exception error)
		{
			try
			{
				// Status and state change under the lock, so ProcessReply sees Closed and drops
				// any later message; connection.paiwm and the Closed event run outside it.
				lock (generalLock)
				{
					status = qvdhd.mqngi;
					state = SessionState.Closed;
					control.jsfzw();
					watchingTimer.Dispose();
				}

				if (connection != null)
				{
					connection.paiwm();
				}
			}
			catch (Exception ex)
			{
				Log(LevelError, ex.Message);
			}

			try
			{
				EventHandler<zmvvi<Exception>> closed = Closed;
				if (closed != null)
				{
					closed(this, new zmvvi<Exception>(error));
				}
			}
			catch (Exception ex)
			{
				Log(LevelError, global::b.q(14761), ex);
			}
		}

		/// <summary>
		/// The states follow this order over a session, and Closed is final.
		/// </summary>
		internal enum SessionState : int
		{
			None = 0,
			WaitingForIdentification = 1,
			ExchangingKeys = 2,
			Ready = 3,
			Disconnecting = 4,
			Closed = 5,
		}
	}
}
