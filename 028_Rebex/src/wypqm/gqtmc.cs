/*
 * Runs the server side of one session over a single accepted socket, moving it from the
 * identification exchange through key exchange, authentication and an established service until it
 * is closed. Receiving is asynchronous: BeginReceive asks the connection for more bytes in
 * receiveBuffer, then OnReceived or ProcessQueued calls ProcessReceived, which handles the
 * identification line or decrypts one packet at a time for ProcessPacket to route by message type.
 * Outgoing messages go through xwlps, which serializes, encrypts with sendCipher and writes under
 * syncRoot. A timer enforces the timeouts and starts rekeys and keep-alives. irupz must be called
 * once to start the session, and Close releases the connection and raises iuuvg.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace wypqm {
	/// <summary>
	/// Server-side session on a single client connection.
	/// </summary>
	internal abstract class gqtmc : ynqxo, IDisposable {

		#region Internal Types

		/// <summary>
		/// Stage advances as follows: Created until irupz, Identification until the client's line
		/// is parsed, Negotiating until the first keys are exchanged, Established from then on
		/// (rekeys keep it), Closing once a disconnect message arrives, and Closed after Close.
		/// </summary>
		internal enum Stage {
			Created,
			Identification,
			Negotiating,
			Established,
			Closing,
			Closed,
		}
		#endregion
		#region Constants

		/// <summary>
		/// The timer period is in milliseconds, while the timeouts below are in seconds and are
		/// compared with tick-count differences divided by 1000.
		/// </summary>
		const int IdleCheckInterval = 20000; // idle check interval
		const int IdentificationTimeout = 30;
		const int KeyExchangeTimeout = 120;
		/// <summary>
		/// Configurable timeouts and intervals below this many seconds switch off their check in
		/// OnTimer.
		/// </summary>
		const int MinimumLimit = 10;

		/// <summary>
		/// An outgoing message that serializes to this many bytes or more is rejected in xwlps;
		/// SendBufferReserve is the extra room kept in sendBytes for what the cipher adds, so a
		/// 1000-byte message needs an array of at least 9192 bytes.
		/// </summary>
		const int MaxSendLength = 35000;
		const int SendBufferReserve = 8192;
		/// <summary>
		/// MaxPacketLength bounds the packet length decoded from the first cipher block;
		/// CompactThreshold is the number of consumed bytes at the front of receiveBuffer beyond
		/// which BeginReceive drops them.
		/// </summary>
		const int MaxPacketLength = 131072;
		const int CompactThreshold = 36000;
		#endregion
		#region Private Fields

		/// <summary>
		/// Guards stage changes, key exchange state and sending. A whole send happens under it, so
		/// messages are written one at a time and in order.
		/// </summary>
		readonly object syncRoot;

		readonly xxogg connection; // control connection (socket wrapper)

		readonly Type logType; // logging source Type (derived)
		readonly int logId; // logging source id

		readonly ufxbu kind;

		readonly Timer idleTimer;

		readonly int id;
		tgqoi keyExchangeInfo;
		readonly DateTime createdUtc;

		readonly EndPoint localEndPoint;
		readonly EndPoint remoteEndPoint;

		Thread processingThread;

		/// <summary>
		/// The value is kept between receive callbacks so the first block of a packet is decoded
		/// only once, even when the rest of the packet arrives later.
		/// </summary>
		int packetLength; // zero until the length of the next packet is known

		readonly izeiy receiveBuffer;
		/// <summary>
		/// Both ciphers start as vsxks and are replaced through nqavd and lrtdl; khywf is the block
		/// size requested before each new packet.
		/// </summary>
		exxyc receiveCipher;

		readonly ovrge emptyMessage;

		readonly izeiy sendBuffer;

		/// <summary>
		/// Reused across sends and reallocated only when too small.
		/// </summary>
		byte[] sendBytes;
		exxyc sendCipher;

		Stage stage; // main session stage
		lgpey sessionState;
		string clientVersion;
		string serverVersion;

		/// <summary>
		/// Set from the client version string: the first makes xwlps hold messages of type ldoon
		/// and above while a key exchange runs, and the second stops OnTimer from starting rekeys.
		/// </summary>
		bool holdDuringKeyExchange;
		bool noAutomaticRekey;

		byte[] clientVersionBytes;
		byte[] serverVersionBytes;
		/// <summary>
		/// Taken from the first completed key exchange only; later exchanges leave it unchanged.
		/// </summary>
		byte[] sessionId;

		/// <summary>
		/// Both kex-init messages are kept until OnKeysExchanged clears them, and a non-null
		/// clientKexInit makes a second client kex-init an error.
		/// </summary>
		nkpqo serverKexInit;
		nkpqo clientKexInit;

		/// <summary>
		/// keyExchange is non-null while an exchange runs, authentication while the user is being
		/// authenticated, and service once authentication has produced one.
		/// </summary>
		xttxn keyExchange;
		vktcd authentication;

		ubfnv service;

		/// <summary>
		/// These are tick counts in milliseconds: keysExchangedTime is the base for the
		/// authentication timeout and rekey interval, lastActivityTime changes on every send and
		/// received packet, and lastDataTime changes only on received ortrt or cxbkc messages.
		/// </summary>
		int keysExchangedTime;
		int lastActivityTime;

		int lastDataTime;

		/// <summary>
		/// Counts sent plaintext lengths, plus raw received bytes once Established; reset when a
		/// key exchange starts and again when it finishes, and compared with rekeyBytes.
		/// </summary>
		long bytesTransferred;

		wumqz logWriter;

		bool idleCountsDataOnly;
		int idleTimeout;
		int keepAliveInterval;
		int authenticationTimeout;
		int rekeyInterval;
		long rekeyBytes;
		bool sendKexInitEarly;
		#endregion
		#region Abstract Methods

		internal abstract xttxn gbqsv();

		internal abstract ljkit ifycn(string p0, string p1);

		internal abstract vktcd xxknw();
		#endregion
		#region Public Events

		public event EventHandler tooga;

		public event EventHandler ptuuy;

		public event EventHandler<npzhv<Exception>> iuuvg;
		#endregion

		#region Methods - Private Static

		/// <summary>
		/// Gives a readable name for logging; types not listed get a fixed prefix followed by their
		/// numeric value.
		/// </summary>
		static string GetMessageName(wrduv type) {
			switch (type) {
				case wrduv.ouwiy: return b.q(4093);
				case wrduv.gzjnt: return b.q(4077);
				case wrduv.xtmti: return b.q(4061);
				case wrduv.lxzvg: return b.q(4032);
				case wrduv.ipahp: return b.q(4020);
				case wrduv.ahtub: return b.q(3997);
				case wrduv.ohbpo: return b.q(3974);
				case wrduv.nurla: return b.q(3951);
				case wrduv.phlvz: return b.q(3927);
				case wrduv.nyzel: return b.q(3894);
				case wrduv.bcbvb: return b.q(3869);
				case wrduv.rdshc: return b.q(3845);
				case wrduv.rgksy: return b.q(3821);
				case wrduv.mlgmv: return b.q(3794);
				case wrduv.ofhhy: return b.q(3764);
				case wrduv.givln: return b.q(3729);
				case wrduv.lrfen: return b.q(3711);
				case wrduv.onzlq: return b.q(3684);
				case wrduv.churp: return b.q(3650);
				case wrduv.jwtxm: return b.q(3638);
				case wrduv.brmjw: return b.q(3612);
				case wrduv.wvtxu: return b.q(3588);
				case wrduv.ihgtq: return b.q(492);
				case wrduv.enhie: return b.q(3176);
				case wrduv.Ignore: return b.q(3163);
				case wrduv.Unimplemented: return b.q(3146);
				case wrduv.Debug: return b.q(3120);
				case wrduv.ServiceRequest: return b.q(3118);
				case wrduv.ServiceAccept: return b.q(3094);
			}
			return b.q(468) + ((int)type).ToString();
		}
		#endregion

		#region Properties - Internal

		internal xxogg susne { get { return connection; } }
		#endregion

		#region Properties - Public

		public int fzlvk { get { return id; } }
		/// <summary>
		/// Falls back to tgqoi.ovock until the first exchange has filled keyExchangeInfo.
		/// </summary>
		public tgqoi wnwca { get { return keyExchangeInfo ?? tgqoi.ovock; } }
		public object urvsa { get { return userState; } set { userState = value; } }
		object userState; // User custom state

		public string llund { get { return clientVersion; } }

		public byte[] hieeu { get { return sessionId; } }
		EndPoint ynqxo.uuqwh { get { return remoteEndPoint; } }

		kmdrm[] ynqxo.tzgjk() {
			// An empty array is returned until a service exists.
			return service == null ? new kmdrm[0] : service.fbvxv();
		}

		/// <summary>
		/// Yields null unless the service is an xpscf.
		/// </summary>
		object ynqxo.rgvpv { get { var current = service as xpscf; return current?.snzhv(); } }

		lgpey ynqxo.lipoj { get { return sessionState; } }
		DateTime ynqxo.chkeg { get { return createdUtc; } }

		public wumqz brkkn {
			get { return logWriter; }
			set { logWriter = value; }
		}

		public int ujwbg {
			get { return idleTimeout; }
			set { idleTimeout = value; }
		}

		public bool ptgsz {
			get { return idleCountsDataOnly; }
			set { idleCountsDataOnly = value; }
		}

		public int mxtpw {
			get { return keepAliveInterval; }
			set { keepAliveInterval = value; }
		}

		public int vkesw {
			get { return authenticationTimeout; }
			set { authenticationTimeout = value; }
		}

		public int gircx {
			get { return rekeyInterval; }
			set { rekeyInterval = value; }
		}

		public long usmyi {
			get { return rekeyBytes; }
			set { rekeyBytes = value; }
		}

		public bool ozhst {
			get { return sendKexInitEarly; }
			set { sendKexInitEarly = value; }
		}

		public string tahhf {
			get { return serverVersion; }
			set { serverVersion = value; }
		}

		public bool pjlfn { get { return extraOption; } set { extraOption = value; } }
		bool extraOption;
		#endregion

		#region Methods - Public

		public void fsavk(ivwvq p0, string p1) {
			// Entries below the writer's level vsreg are dropped; the rest are formatted together
			// with the session id.
			if (logWriter == null || p0 < logWriter.vsreg)
				return;
			logWriter.snuem(p0, logType, logId, b.q(451), psggr.qfgze(b.q(455), id, p1));
		}

		public void bekrs(ivwvq p0, string p1, params object[] p2) {
			// The level is checked before the arguments are formatted, so dropped entries cost no
			// formatting.
			if (logWriter == null || p0 < logWriter.vsreg)
				return;
			fsavk(p0, psggr.ctlwf(p1, p2));
		}
		#endregion

		#region Constructors - Internal

		/// <summary>
		/// kind must be zpydg or vbabp: zpydg sessions start authentication when the client
		/// requests a service, and vbabp sessions start it right after key exchange.
		/// </summary>
		internal gqtmc(Socket socket, Type loggingType, int loggingId, int id, ufxbu kind) {

			if (socket == null)
				throw new ArgumentNullException(b.q(424));
			if (kind != ufxbu.zpydg && kind != ufxbu.vbabp)
				throw new ArgumentOutOfRangeException(b.q(431));

			syncRoot = new object();
			createdUtc = DateTime.Now.ToUniversalTime();
			// Both stamps start at construction, but no timeout is checked until irupz starts the
			// timer.
			lastActivityTime = lastDataTime = Environment.TickCount;

			connection = new xxogg(socket);

			logType = loggingType;
			logId = loggingId;
			this.kind = kind;

			localEndPoint = connection.odnse;
			remoteEndPoint = connection.kufcc;

			this.id = id;

			receiveBuffer = new izeiy();
			receiveCipher = new vsxks();

			sendBuffer = new izeiy();
			sendBytes = new byte[0];
			sendCipher = new vsxks();
			emptyMessage = new ovrge(null);

			// A due time of -1 keeps the timer stopped until irupz calls Change.
			idleTimer = new Timer(OnTimer, null, -1, IdleCheckInterval);

			sessionState = lgpey.pbvhz;
		}
		#endregion
		#region Methods - Internal

		internal void lrtdl(exxyc p0) {
			sendCipher = p0;
		}

		internal exxyc whikl { get { return sendCipher; } }

		internal void nqavd(exxyc p0) {
			receiveCipher = p0;
		}

		internal exxyc vcxng { get { return receiveCipher; } }

		/// <summary>
		/// Each attempt takes the lock and checks the stage. If the message must wait for a running
		/// key exchange, the loop releases the lock, sleeps 100 ms and tries again. Otherwise the
		/// message is serialized, encrypted, written, counted, and p1 runs while the lock is still
		/// held.
		/// </summary>
		internal void xwlps(zwimu p0, Action p1 = null) {
			try {
				wrduv type = p0.dtquv;
				int length;

				for (int attempt = 0; ; attempt++) {

					// wait until the message may be sent

					if (attempt > 0) {
						if (attempt == 1)
							fsavk(ivwvq.ptnic, b.q(420));
						else if (attempt > 300)
							throw new bnxvw(false, aclqj.tjhiw, b.q(372));

						Thread.Sleep(100);
					}

					lock (syncRoot) {

						switch (stage) {
							case Stage.Established:
								// Types below ldoon still pass, so the key exchange itself can
								// complete while later messages wait.
								if (holdDuringKeyExchange && keyExchange != null && type >= wrduv.ldoon)
									continue;
								break;
							case Stage.Identification:
							case Stage.Negotiating:
								if (type >= wrduv.ldoon)
									throw new bnxvw(false, aclqj.tjhiw, b.q(337));
								break;
							case Stage.Closing:
							case Stage.Closed:
								// While Closing, only enhie may still go out; any other message,
								// and anything in Closed, is logged and dropped without error.
								if (stage == Stage.Closing && type == wrduv.enhie)
									break;
								bekrs(ivwvq.ptnic, b.q(287), GetMessageName(type));
								return;
							default:
								throw new bnxvw(false, aclqj.tjhiw, b.q(253));
						}

						// The time is taken before the write and becomes lastActivityTime.
						int starttime = Environment.TickCount;

						// prepare sender buffer

						sendBuffer.zqybr();

						((oelva)p0).lyfgh(sendBuffer);

						length = sendBuffer.elamf;

						if (length >= MaxSendLength) {
							throw new bnxvw(false, aclqj.tjhiw, b.q(207));
						}

						if (sendBytes.Length < length + SendBufferReserve) {
							sendBytes = new byte[length + SendBufferReserve];
						}

						// urqfh encrypts the plaintext into sendBytes and returns the output size,
						// which is what is written.
						int outLength = sendCipher.urqfh(sendBuffer.uwqyj(), length, sendBytes);

						connection.xcdtj(sendBytes, 0, outLength);

						bytesTransferred += length;

						lastActivityTime = starttime;

						// After an enhie message the send side of the socket is shut down.
						if (type == wrduv.enhie)
							connection.reomm(SocketShutdown.Send);

						// notify caller

						p1?.Invoke();

						break;
					}
				}

				wumqz log = logWriter;

				if (log != null && log.vsreg <= ivwvq.rnart) {
					bekrs(ivwvq.rnart, b.q(172), GetMessageName(type), length);
				}
			} catch (bnxvw error) {
				// Errors on threads other than the one handling a received packet are logged here;
				// on that thread ProcessPacket reports them.
				if (processingThread != Thread.CurrentThread)
					bekrs(ivwvq.ozpyn, b.q(137), error);
				throw new bnxvw(error);
			} catch (SocketException error) {
				if (processingThread != Thread.CurrentThread) {
					if (uzeib.wgsae(error) == 10053)
						fsavk(ivwvq.fbjet, error.Message);
					else
						bekrs(ivwvq.ozpyn, b.q(105), error);

					// On other threads a socket failure is swallowed for messages whose vtmfw is
					// false and converted to bnxvw otherwise; on the processing thread it is
					// rethrown unchanged.
					if (!p0.vtmfw)
						return;
					throw new bnxvw(false, aclqj.lgbik, b.q(78));
				}
				throw;
			} catch (Exception error) {
				if (processingThread != Thread.CurrentThread) {
					// An ObjectDisposedException, which comes from a connection that is already
					// closed, is ignored for messages whose vtmfw is false.
					if (!p0.vtmfw && error is ObjectDisposedException)
						return;
					bekrs(ivwvq.ozpyn, b.q(137), error);
				}

				throw new bnxvw(false, aclqj.tjhiw, b.q(47), error);
			}
		}

		/// <summary>
		/// Send server identification.
		/// </summary>
		private void SendIdentification() {
			string version = serverVersion;
			if (version == null)
				version = szwta.zbbmd();
			bekrs(ivwvq.ptnic, b.q(11), version);
			// serverVersionBytes holds the line without the terminator appended below; it is later
			// passed to the key exchange in StartKeyExchange.
			serverVersionBytes = Encoding.UTF8.GetBytes(version);
			byte[] bytes = Encoding.UTF8.GetBytes(version + b.q(4107));
			connection.xcdtj(bytes, 0, bytes.Length);
			// With sendKexInitEarly the server's kex-init follows at once instead of waiting for
			// the client's identification line.
			if (sendKexInitEarly)
				oybey();
		}

		/// <summary>
		/// Start waiting for incoming data.
		/// </summary>
		private void BeginReceive(int required) {
			ReceiveRequest request = new ReceiveRequest {
				Session = this
			};

			// Start is the read position and End the filled length, and Required is counted from
			// Start.
			request.Required = required;
			request.End = receiveBuffer.elamf;
			request.Start = receiveBuffer.zrrca;

			// enough data is already buffered - process it
			if (request.End - request.Start >= request.Required) {
				mfias.qcyii(new WaitCallback(ProcessQueued));
				return;
			}

			// If everything has been consumed, the buffer is reset. If more than 36000 bytes have
			// been consumed, crwem drops them: with Start 40000 and End 40100, the remaining 100
			// bytes leave End at 100 and Start at 0.
			if (request.Start > 0) {
				if (request.End == request.Start) {
					receiveBuffer.zqybr();
					request.End = 0;
					request.Start = 0;
				} else if (request.Start > CompactThreshold) {
					receiveBuffer.crwem(request.Start);
					request.End = receiveBuffer.elamf;
					request.Start = 0;
				}
			}

			// Capacity is ensured for Start + Required, and the read fills all free space from End
			// to the end of the array.
			receiveBuffer.ziisj(request.Start + request.Required);

			byte[] buffer = receiveBuffer.uwqyj();

			connection.uxwnr(buffer, request.End, buffer.Length - request.End, request.Complete);
		}

		/// <summary>
		/// Receive callback.
		/// </summary>
		private void OnReceived(int start, int end, int required, int received, SocketException error) {
			try {
				// The listed socket error codes are logged as the connection ending, and the
				// session closes without an error; any other code is rethrown and handled by
				// OnReceiveError.
				if (error != null) {
					string message;
					switch (uzeib.wgsae(error)) {
						case 995:
						case 10053:
							message = b.q(963);
							break;
						case 10004:
							message = b.q(913);
							break;
						case 10058:
							message = b.q(984);
							break;
						case 10054:
							message = b.q(951);
							break;
						case 10060:
							message = b.q(1010);
							break;
						default:
							throw error;
					}
					fsavk(ivwvq.fbjet, message);
					CloseOnError(null);
					return;
				}

				// Zero bytes means the peer closed its side.
				if (received == 0) {
					fsavk(ivwvq.fbjet, b.q(888));
					CloseOnError(null);
					return;
				}
				// Only traffic after the first key exchange counts toward rekeyBytes.
				if (stage == Stage.Established)
					bytesTransferred += received;

				end += received;

				// With start 0, end 3, required 5 and 1 byte received, end becomes 4, which is
				// less than 5, so another read is started; elamf records end in both branches.
				if (end - start < required) {
					receiveBuffer.elamf = end;
					BeginReceive(required);
				} else {
					receiveBuffer.elamf = end;
					ProcessReceived();
				}
			} catch (Exception ex) {
				OnReceiveError(ex);
			}
		}

		/// <summary>
		/// Processes already buffered data on a pool thread.
		/// </summary>
		private void ProcessQueued(object state) {
			try {
				ProcessReceived();
			} catch (Exception error) {
				OnReceiveError(error);
			}
		}

		/// <summary>
		/// Process errors from any receive operation above.
		/// </summary>
		private void OnReceiveError(Exception error) {
			// Plain exceptions are logged with details, bnxvw errors with gbfbr set are logged as
			// informational messages, and other bnxvw errors as errors. A failure while logging is
			// ignored so the session still closes.
			try {
				bnxvw sessionError = error as bnxvw;
				if (sessionError == null)
					bekrs(ivwvq.ozpyn, b.q(862), error);
				else if (sessionError.gbfbr)
					fsavk(ivwvq.fbjet, error.Message);
				else
					bekrs(ivwvq.ozpyn, b.q(817), error.Message, error);
			} catch {
			}
			CloseOnError(error);
		}

		/// <summary>
		/// Processes the client identification line.
		/// </summary>
		private void ProcessIdentification() {
			int i;
			bool found = false;

			// Scans the buffered bytes for a byte 10 (line feed).
			for (i = 0; i < receiveBuffer.elamf; i++) {
				// check if LF is there
				if (receiveBuffer[i] == 10) {
					found = true;
					break;
				}
			}

			// With no line feed yet, one more byte than is held is requested.
			if (!found) {
				BeginReceive(receiveBuffer.elamf + 1);
				return;
			}

			string line = null;
			byte[] lineBytes = null;

			found = false;
			// Lines of 3 bytes or fewer, or lines without the b.q(800) prefix, are dropped with
			// crwem(i + 1) and scanning starts again, so earlier lines are skipped. A trailing 13
			// is excluded: with the line feed at 20 and byte 19 equal to 13, length is 19 and
			// ecwzl skips 2 terminator bytes.
			if (i > 3) {
				int length = i;
				if (receiveBuffer[length - 1] == 13)
					length--;

				lineBytes = receiveBuffer.mtulu(length);
				line = rnwif.nuqrc(Encoding.UTF8, lineBytes, 0, length);

				if (line.StartsWith(b.q(800))) {
					receiveBuffer.ecwzl(i + 1 - length);
					found = true;
				}
			}
			if (!found) {
				receiveBuffer.crwem(i + 1);
				BeginReceive(receiveBuffer.elamf + 1);
				return;
			}

			clientVersionBytes = lineBytes;

			bekrs(ivwvq.ptnic, b.q(805), line);

			// Setting Negotiating before validating means a failure below makes Disconnect send a
			// disconnect message.
			stage = Stage.Negotiating;

			if (!line.StartsWith(b.q(781)) && !line.StartsWith(b.q(774))) {
				throw new bnxvw(true, aclqj.iponn, b.q(765));
			}

			// The version is the text after the first '-' at or after position 4: for
			// "abcd-efg-hij" the '-' is at 4, so clientVersion is "efg-hij". If no '-' is found,
			// index becomes 0 and the line is rejected.
			int index = line.IndexOf('-', 4) + 1;
			if (index < 4 || index >= line.Length) {
				throw new bnxvw(true, aclqj.zlvws, b.q(731));
			}
			clientVersion = line.Substring(index);
			if (clientVersion.Length == 0) {
				throw new bnxvw(true, aclqj.zlvws, b.q(731));
			}

			if (clientVersion.StartsWith(b.q(708), StringComparison.Ordinal) || clientVersion.StartsWith(b.q(702), StringComparison.Ordinal)) {
				fsavk(ivwvq.ptnic, b.q(667));
				holdDuringKeyExchange = true;
			} else if (clientVersion.StartsWith(b.q(610), StringComparison.Ordinal) || clientVersion.StartsWith(b.q(605), StringComparison.Ordinal)) {
				noAutomaticRekey = true;
			} else if (clientVersion.StartsWith(b.q(584), StringComparison.Ordinal)) {
				noAutomaticRekey = true;
			}

			// oybey does nothing if a kex-init was already sent early; after it, the first block
			// of the first packet is awaited.
			oybey();

			BeginReceive(receiveCipher.khywf);
		}

		public void irupz() {
			lock (syncRoot) {
				// Only a session in Created may start.
				if (stage != Stage.Created)
					throw new InvalidOperationException(b.q(579));
			}

			try {
				stage = Stage.Identification;
				SendIdentification();
				idleTimer.Change(IdleCheckInterval, IdleCheckInterval);
				BeginReceive(1);
			} catch (Exception error) {
				sessionState = lgpey.lamfc;
				stage = Stage.Closed;

				connection.npgae();
				idleTimer.Dispose();

				if (error is SocketException)
					throw;
				throw new bnxvw(false, aclqj.tjhiw, b.q(549), error);
			}
		}

		/// <summary>
		/// Processes received data according to the session stage.
		/// </summary>
		private void ProcessReceived() {
			switch (stage) {
				case Stage.Identification:
					ProcessIdentification();
					return;
				case Stage.Closed:
					fsavk(ivwvq.fbjet, b.q(517));
					return;
				default:
					// decrypt and process a packet

					byte[] buffer = receiveBuffer.uwqyj();
					int offset = receiveBuffer.zrrca;

					// The first block is decrypted once to learn the full packet length, which
					// must lie between one block and MaxPacketLength; 200000, for example, is
					// rejected.
					if (packetLength == 0) {
						// get packet length

						int blockLength = receiveCipher.odmwa(buffer, offset, receiveCipher.khywf);

						packetLength = receiveCipher.shwfs(buffer, offset, blockLength);

						if (packetLength > MaxPacketLength)
							throw new bnxvw(true, aclqj.zlvws, psggr.qfgze(b.q(1525), packetLength));

						if (packetLength < receiveCipher.khywf)
							throw new bnxvw(true, aclqj.zlvws, psggr.qfgze(b.q(1493), packetLength));
					}

					// ensure that the whole packet has been received
					if (packetLength > receiveBuffer.elamf - receiveBuffer.zrrca) {
						BeginReceive(packetLength);
						return;
					}

					// uwhtx decrypts the complete packet, and zsgms is read afterwards to get the
					// sequence number for the reply to unknown messages.
					int length = receiveCipher.uwhtx(new ArraySegment<byte>(buffer, offset, packetLength), out byte[] packet);
					int sequence = receiveCipher.zsgms;

					// The packet is consumed before it is handled, and packetLength is cleared
					// afterwards so the next block starts a new packet.
					receiveBuffer.ecwzl(packetLength);

					bool keepOpen = ProcessPacket(packet, length, sequence);
					packetLength = 0;

					if (!keepOpen) {
						fsavk(ivwvq.fbjet, b.q(1462));
						CloseOnError(null);
						return;
					}

					BeginReceive(receiveCipher.khywf);
					break;
			}
		}

		/// <summary>
		/// Dispatches a decrypted packet.
		/// </summary>
		private bool ProcessPacket(byte[] data, int length, int sequence) {
			int starttime = Environment.TickCount;

			lastActivityTime = starttime;

			izeiy reader = new izeiy(data, length);
			wrduv type = (wrduv)reader.kirns();

			// A received enhie moves the session to Closing at once, so xwlps only lets a
			// disconnect out.
			if (type == wrduv.enhie) {
				sessionState = lgpey.hdqau;
				stage = Stage.Closing;
			} else if (type == wrduv.ortrt || type == wrduv.cxbkc) {
				lastDataTime = starttime;
			}

			wumqz log = logWriter;

			if (log != null && log.vsreg <= ivwvq.rnart) {
				bekrs(ivwvq.rnart, b.q(1426), GetMessageName(type), length);
				// Below the rnart level the raw packet bytes are also written to the log.
				if (log.vsreg < ivwvq.rnart)
					log.gpajb(ivwvq.whoxq, logType, logId, b.q(451), b.q(1395), reader.uwqyj(), 0, reader.elamf);
			}

			// The type is grouped by tens: type 21 gives group 2 (transport), 30 to 49 go to key
			// exchange, 50 to 79 to authentication, and 80 and above to the service.
			int group = ((int)type) / 10;

			// Marks this thread so xwlps leaves reporting of its own errors to the handler below.
			processingThread = Thread.CurrentThread;

			try {
				switch (group) {
					case 0:
					case 1:
					case 2:
						return ProcessTransportMessage(type, reader, sequence);
					case 3:
					case 4: // key exchange
						if (keyExchange == null)
							throw new bnxvw(true, aclqj.zlvws, b.q(1369));
						keyExchange.hmbjf(type, reader);
						return true;
					case 5:
					case 6:
					case 7: // authentication
						if (authentication == null)
							throw new bnxvw(true, aclqj.zlvws, b.q(1349));
						// Authentication messages are rejected while a key exchange is running.
						if (keyExchange != null)
							throw new bnxvw(true, aclqj.zlvws, b.q(1316));
						// pqqks returning false means authentication has finished.
						if (!authentication.pqqks(type, reader))
							OnAuthenticated();
						return true;
					default:
						// Before a service exists, undefined types get an unimplemented reply
						// carrying the sequence number, and defined types are errors.
						if (service == null) {
							if (!Enum.IsDefined(typeof(wrduv), type)) {
								xwlps(new foaug(sequence));
								return true;
							}

							throw new bnxvw(true, aclqj.zlvws, b.q(1247) + ((int)type).ToString() + b.q(1216));
						}
						service.vyofu(type, reader, sequence);
						return true;
				}
			} catch (Exception error) {
				// Plain exceptions are wrapped with the message type's name. A bnxvw with oeqtt
				// set is rethrown as is, and other bnxvw errors keep their reason uwaqb with the
				// type name put before their message.
				string message = psggr.qfgze(b.q(1197), GetMessageName(type));

				var sessionError = error as bnxvw;
				if (sessionError == null)
					throw new bnxvw(false, aclqj.zlvws, message, error);
				if (sessionError.oeqtt)
					throw new bnxvw(sessionError);
				throw new bnxvw(false, sessionError.uwaqb, message + b.q(6518) + sessionError.Message, sessionError);
			} finally {
				processingThread = null;
			}
		}

		/// <summary>
		/// Transport layer messages.
		/// Returns false when the session is to be closed.
		/// </summary>
		private bool ProcessTransportMessage(wrduv type, izeiy reader, int sequence) {
			switch (type) {
				case wrduv.enhie:
					sessionState = lgpey.hdqau;
					stage = Stage.Closing;

					// The client's disconnect is parsed and answered; a socket failure is ignored
					// because the session ends anyway when false is returned.
					new lzohw(reader);
					try {
						Disconnect(b.q(1152), aclqj.tjhiw);
					} catch (SocketException) {
					}

					return false;

				case wrduv.Ignore:
					break;

				case wrduv.Unimplemented:
					new foaug(reader);
					throw new bnxvw(false, aclqj.tjhiw, b.q(1113));

				case wrduv.Debug:
					new dnvxo(reader);
					break;

				case wrduv.ServiceRequest:
					// A service request is accepted only for zpydg sessions, after keys are
					// established, and only while no authentication exists.
					if (kind != ufxbu.zpydg)
						throw new bnxvw(true, aclqj.zlvws, b.q(1084));

					if (stage != Stage.Established)
						throw new bnxvw(true, aclqj.tjhiw, b.q(1036));

					if (authentication != null)
						throw new bnxvw(true, aclqj.zlvws, b.q(2002));

					unofm request = new unofm(reader);

					// Only one service name is accepted.
					if (request.imihd != b.q(1961))
						throw new bnxvw(true, aclqj.vbabp, b.q(1958));

					fsavk(ivwvq.ptnic, b.q(1927));

					// The accept is sent only after the new authentication has been started.
					authentication = xxknw();

					authentication.tctid();

					sygud accept = new sygud(request.imihd);

					xwlps(accept);

					break;

				case wrduv.ServiceAccept:
					if (authentication == null)
						throw new bnxvw(true, aclqj.zlvws, b.q(1349));
					authentication.pqqks(type, reader);
					break;

				case wrduv.ouwiy:
					// A second kex-init within one exchange is an error; OnKeysExchanged clears
					// the first.
					if (clientKexInit != null)
						throw new bnxvw(true, aclqj.zlvws, b.q(1890));
					clientKexInit = new nkpqo(reader);
					keyExchangeInfo = StartKeyExchange();
					break;

				case wrduv.gzjnt:
					if (keyExchange == null)
						throw new bnxvw(true, aclqj.zlvws, b.q(1369));

					keyExchange.hmbjf(type, reader);

					// Once keyExchange has handled the finishing message, its state is cleared and
					// the session continues.
					OnKeysExchanged();
					break;

				default:
					// Any other transport type gets an unimplemented reply.
					xwlps(new foaug(sequence));
					break;
			}

			return true;
		}

		/// <summary>
		/// Starts a key exchange unless one is already running.
		/// </summary>
		public void oybey() {
			lock (syncRoot) {

				// Only one exchange runs at a time, so calls from the timer, the identification
				// handler and a client kex-init send at most one server kex-init per exchange.
				if (keyExchange != null)
					return;

				fsavk(ivwvq.ptnic, b.q(1863));
				sessionState = lgpey.pghjr;

				xttxn exchange = gbqsv();

				serverKexInit = exchange.cszct(clientVersion);

				xwlps(serverKexInit);

				bytesTransferred = 0;

				keyExchange = exchange;
			}
		}

		/// <summary>
		/// Continues the key exchange requested by the client.
		/// </summary>
		private tgqoi StartKeyExchange() {
			// If the client started the exchange, the server's kex-init is sent now. Both
			// identification lines and both kex-inits are then given to the exchange.
			oybey();

			return keyExchange.ppjem(serverVersionBytes, clientVersionBytes, serverKexInit, clientKexInit);
		}

		/// <summary>
		/// Key exchange finished - clear its state and continue.
		/// </summary>
		private void OnKeysExchanged() {
			lock (syncRoot) {
				if (sessionId == null) sessionId = keyExchange.jztqa;

				keyExchange = null;
				clientKexInit = null;
				serverKexInit = null;

				stage = Stage.Established;

				keysExchangedTime = Environment.TickCount;

				bytesTransferred = 0;
			}

			fsavk(ivwvq.ptnic, b.q(1802));

			// If a service already exists (a rekey), only the state is restored. Otherwise tooga
			// fires, and vbabp sessions start authentication if none exists yet.
			if (service != null) {
				sessionState = lgpey.futrp;
				return;
			}

			sessionState = lgpey.zfxdl;

			try {
				EventHandler handler = tooga;
				if (handler != null)
					handler(this, EventArgs.Empty);
			} catch (Exception error) {
				bekrs(ivwvq.ozpyn, b.q(1777), error);
			}

			if (kind == ufxbu.vbabp && authentication == null) {
				authentication = xxknw();

				authentication.tctid();
			}
		}

		/// <summary>
		/// Takes the user name and service from the finished authentication and discards it; the
		/// service is then attached with ghtjt before ptuuy fires.
		/// </summary>
		private void OnAuthenticated() {
			string userName;
			lock (syncRoot) {
				userName = authentication.pefgv;
				service = authentication.yodkp();

				authentication = null;
			}

			if (kind == ufxbu.zpydg) {
				bekrs(ivwvq.ptnic, b.q(1742), userName, service.fnpxk);
			} else
				bekrs(ivwvq.ptnic, b.q(1696), service.fnpxk);

			sessionState = lgpey.futrp;

			service.ghtjt(this);

			try {
				EventHandler handler = ptuuy;
				if (handler != null)
					handler(this, EventArgs.Empty);
			} catch (Exception error) {
				bekrs(ivwvq.ozpyn, b.q(1668), error);
			}
		}

		/// <summary>
		/// Checks run in order, and the first that applies returns. For example, with
		/// authenticationTimeout 60 and keys exchanged 75 seconds ago while authentication is still
		/// pending, the session is disconnected. All exceptions are swallowed inside this timer
		/// callback.
		/// </summary>
		private void OnTimer(object state) {
			try {
				int now = Environment.TickCount;

				int idle = (now - lastActivityTime) / 1000;

				if (stage == Stage.Identification) {
					if (idle >= IdentificationTimeout) {
						bekrs(ivwvq.fbjet, b.q(1619), idle);
						Disconnect(b.q(1557), aclqj.tjhiw);
					}
					return;
				}

				if (keyExchange != null) {
					if (idle >= KeyExchangeTimeout) {
						bekrs(ivwvq.fbjet, b.q(14839), idle);
						Disconnect(b.q(14783), aclqj.hkpsp);
					}
					return;
				}

				int age = (now - keysExchangedTime) / 1000;
				if (service == null) {
					if (authentication != null && authenticationTimeout >= MinimumLimit && age >= authenticationTimeout) {
						bekrs(ivwvq.fbjet, b.q(14759), age);
						Disconnect(b.q(14687), aclqj.tjhiw);
					}
					return;
				}

				if (idleTimeout >= MinimumLimit) {
					int elapsed;

					// With idleCountsDataOnly, only received ortrt or cxbkc messages reset the
					// idle clock.
					if (idleCountsDataOnly)
						elapsed = (now - lastDataTime) / 1000;
					else
						elapsed = idle;

					if (elapsed >= idleTimeout) {
						bekrs(ivwvq.fbjet, b.q(14629), idle);
						Disconnect(b.q(14574), aclqj.tjhiw);
						return;
					}
				}

				// A rekey starts when the interval since the last exchange has passed or enough
				// bytes have moved, for example rekeyBytes 1000000 and bytesTransferred 1000500.
				if (!noAutomaticRekey
					&& (rekeyInterval >= MinimumLimit && age >= rekeyInterval
						|| rekeyBytes > 0 && bytesTransferred >= rekeyBytes)) {
					oybey();
					return;
				}

				if (keepAliveInterval >= MinimumLimit && idle >= keepAliveInterval) {
					fsavk(ivwvq.ptnic, b.q(14533));
					// The keep-alive message is built from jrjuj.huhpp(4).
					xwlps(new ovrge(jrjuj.huhpp(4)));
				}
			} catch {
			}
		}

		public void datqv() {
			lock (syncRoot) {
				Disconnect(b.q(517), aclqj.tjhiw);
			}
		}

		public void Dispose() {
			Close(null);
		}

		/// <summary>
		/// In Created the message is written as plain ASCII bytes; in Negotiating, Established or
		/// Closing a disconnect message is sent; in Closed nothing is sent. ObjectDisposedException
		/// and the listed socket code are only logged, and other socket codes are rethrown as a new
		/// SocketException with the same code.
		/// </summary>
		private void Disconnect(string message, aclqj reason) {

			if (stage != Stage.Closed) {
				try {

					lzohw disconnect;
					byte[] bytes;

					switch (stage) {
						case Stage.Created:
							bytes = Encoding.ASCII.GetBytes(message);
							connection.xcdtj(bytes, 0, bytes.Length);
							break;
						case Stage.Negotiating:
						case Stage.Established:
						case Stage.Closing:
							disconnect = new lzohw(reason, message);
							xwlps(disconnect);
							break;
					}

				} catch (ObjectDisposedException) {
					fsavk(ivwvq.ptnic, b.q(14496));
				} catch (SocketException error) {
					int code = uzeib.wgsae(error);
					if (code != 10053)
						throw new SocketException(code);
					fsavk(ivwvq.ptnic, b.q(14496));
				}
			}

			Dispose();
		}
		/// <summary>
		/// Process errors and close connection.
		/// </summary>
		private void CloseOnError(Exception error) {
			// A disconnect is sent only when there is an error: a bnxvw with oeqtt set supplies
			// its own message and reason, socket errors send nothing, and failures while sending
			// are ignored before Close runs.
			try {
				// if error occured - send disconnect message

				bnxvw sessionError = error as bnxvw;
				try {
					if (error != null) {
						if (sessionError != null && sessionError.oeqtt)
							Disconnect(sessionError.Message, sessionError.uwaqb);
						else if (!(error is SocketException))
							Disconnect(b.q(7059), aclqj.tjhiw);
					}
				} catch {
				}

				// close connection
				Close(error);
			} catch {
			}
		}

		/// <summary>
		/// Close connection.
		/// </summary>
		private void Close(Exception error) {
			// close connection
			try {
				// The state change and release happen under the lock, so a concurrent xwlps sees
				// Closed. The service is closed after the lock is released, and iuuvg then
				// receives the error, which is null on a normal close.
				lock (syncRoot) {

					sessionState = lgpey.lamfc;
					stage = Stage.Closed;

					connection.npgae();
					idleTimer.Dispose();
				}

				if (service != null)
					service.hnapq();

			} catch (Exception closeError) {
				fsavk(ivwvq.ozpyn, closeError.Message);
			}

			// notify caller

			try {
				EventHandler<npzhv<Exception>> handler = iuuvg;
				if (handler != null)
					handler(this, new npzhv<Exception>(error));
			} catch (Exception notifyError) {
				bekrs(ivwvq.ozpyn, b.q(14453), notifyError);
			}
		}
		#endregion

		#region NestedTypes - Private

		/// <summary>
		/// Carries the buffer positions from when the read was requested, so Complete can hand them
		/// to OnReceived with the received count.
		/// </summary>
		private sealed class ReceiveRequest { // state of a pending receive
			public gqtmc Session;
			public int Start;
			public int End;
			public int Required;
			internal void Complete(SocketException p0, int p1) {
				Session.OnReceived(Start, End, Required, p1, p0);
			}
		}
		#endregion
	}
}
