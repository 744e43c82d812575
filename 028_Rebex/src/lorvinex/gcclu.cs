/*
 * Runs one protocol connection over a socket. rdgaz sends the local identification line, starts
 * the timer and begins reading. Received bytes collect in receiveBuffer and are handled on
 * callbacks: first as the peer's identification line, then as cipher-framed packets that
 * ProcessPacket routes by message number in tens. The key exchange comes from the abstract nleki,
 * authentication from qocop, and the connection service from the finished authentication; state
 * and syncRoot decide what ukevo may send. A 20-second timer enforces timeouts, rekeys and sends
 * keep-alives, and each close path ends in ReleaseConnection, which raises the closed event.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace lorvinex
{
	/// <summary>
	/// Abstract: a derived class supplies the key exchange through nleki and the authentication
	/// handler through qocop.
	/// </summary>
	internal abstract class gcclu : rakhf, IDisposable
	{
		/// <summary>
		/// In milliseconds, so OnTimer runs every 20 s and every timeout below is checked only that
		/// often.
		/// </summary>
		private const int TimerInterval = 20000;

		/// <summary>
		/// In seconds, counted from lastActivityTick while the state is still
		/// ReceivingIdentification.
		/// </summary>
		private const int IdentificationTimeout = 30;

		/// <summary>
		/// 120 seconds without activity while a key exchange is in progress leads to a disconnect.
		/// </summary>
		private const int KeyExchangeTimeout = 2 * 60;

		/// <summary>
		/// Guards state changes, each outgoing packet and the start and end of a key exchange.
		/// </summary>
		private readonly object syncRoot;

		internal qlbsr iccic
		{
			get { return this.connection; }
		}
		private readonly qlbsr connection;

		private readonly Type loggingType;

		private readonly int loggingId;

		private readonly usrde kind;

		public int foivo
		{
			get { return this.id; }
		}
		private readonly Timer timer;

		private readonly int id;

		public aaraw nuxvs
		{
			// Until ProcessKeyExchangeInit has stored a result, callers get the fallback
			// aaraw.lgtlz rather than null.
			get { return this.keyExchangeInfo ?? aaraw.lgtlz; }
		}
		private aaraw keyExchangeInfo;

		public object gwcfd
		{
			get { return this.tag; }
			set { this.tag = value; }
		}
		private object tag;

		public string prtaj
		{
			get { return this.clientVersion; }
		}

		public byte[] ygkgl
		{
			get { return this.sessionId; }
		}

		EndPoint rakhf.fynlg
		{
			get { return this.localEndPoint; }
		}
		private readonly DateTime connectedOn;

		private readonly EndPoint localEndPoint;

		EndPoint rakhf.jocjn
		{
			get { return this.remoteEndPoint; }
		}
		private readonly EndPoint remoteEndPoint;

		/// <summary>
		/// Returns an empty array until authentication has produced a connection service.
		/// </summary>
		ektvt[] rakhf.efsov()
		{
			if (this.connectionService == null)
			{
				return new ektvt[0];
			}

			return this.connectionService.kxykr();
		}

		object rakhf.tfglm
		{
			get
			{
				uyrcl provider = this.connectionService as uyrcl;
				if (provider != null)
				{
					return provider.unrrg();
				}

				return null;
			}
		}
		lrhha rakhf.rttst
		{
			get { return this.status; }
		}
		DateTime rakhf.vbjri
		{
			get { return this.connectedOn; }
		}

		/// <summary>
		/// Set only while ProcessPacket runs, so ukevo can tell whether a send failure arose on the
		/// packet-processing thread.
		/// </summary>
		private Thread processingThread;

		/// <summary>
		/// Zero means the next packet's length has not been decoded yet; otherwise it is the full
		/// size of the packet being awaited.
		/// </summary>
		private int packetLength;

		/// <summary>
		/// dxjxa marks the start of unprocessed bytes and bwfsj the end of received data.
		/// </summary>
		private readonly pjlwv receiveBuffer;

		private jzdjo receiveCipher;

		private readonly atgqe ignoreMessage;

		private string clientVersion;

		private string serverVersion;

		/// <summary>
		/// Set for some peer versions; ukevo then holds back messages numbered 50 and above while a
		/// key exchange is running.
		/// </summary>
		private bool deferDuringKeyExchange;

		/// <summary>
		/// Set for other peer versions; when true, the timer never starts a rekey.
		/// </summary>
		private bool rekeyDisabled;

		private readonly pjlwv sendBuffer;

		/// <summary>
		/// Reused for each encrypted packet and grown to payload length plus 8192 when too small.
		/// </summary>
		private byte[] sendPacketBuffer;

		private jzdjo sendCipher;

		private ConnectionState state;

		private lrhha status;

		private byte[] clientIdentification;

		private byte[] serverIdentification;

		private byte[] sessionId;

		private fruiy serverKexInit;

		private fruiy clientKexInit;

		private uckxa keyExchange;

		private garnn authentication;

		private mguxl connectionService;

		private Exception closeError;

		/// <summary>
		/// Makes the teardown in ReleaseConnection run once, however many close paths reach it.
		/// </summary>
		private bool released;

		/// <summary>
		/// Set when keys are exchanged; the authentication timeout and rekey interval count from
		/// it.
		/// </summary>
		private int keyExchangeTick;

		/// <summary>
		/// Updated by every packet sent or received; drives the identification, key-exchange, idle
		/// and keep-alive checks.
		/// </summary>
		private int lastActivityTick;

		/// <summary>
		/// Updated only by message types 94 and 95; used for idle timing when idleByDataOnly is
		/// set.
		/// </summary>
		private int lastDataTick;

		/// <summary>
		/// Counts payload bytes sent and raw bytes received while Established; cctso and
		/// OnKeysExchanged reset it, and it is compared with rekeyByteLimit.
		/// </summary>
		private long bytesSinceKeyExchange;

		public cgoql kxdwt
		{
			get { return this.logWriter; }
			set { this.logWriter = value; }
		}
		private cgoql logWriter;

		public int jdwdj
		{
			get { return this.idleTimeout; }
			set { this.idleTimeout = value; }
		}
		/// <summary>
		/// In seconds; values below 10 turn the idle check off.
		/// </summary>
		private int idleTimeout;

		public bool wlsdf
		{
			get { return this.idleByDataOnly; }
			set { this.idleByDataOnly = value; }
		}
		/// <summary>
		/// When true, idle time is measured from lastDataTick instead of from any activity.
		/// </summary>
		private bool idleByDataOnly;

		public int yzixh
		{
			get { return this.keepAliveInterval; }
			set { this.keepAliveInterval = value; }
		}
		/// <summary>
		/// In seconds since the last activity; values below 10 disable keep-alives.
		/// </summary>
		private int keepAliveInterval;

		public int bktij
		{
			get { return this.authenticationTimeout; }
			set { this.authenticationTimeout = value; }
		}
		/// <summary>
		/// In seconds since keys were exchanged; values below 10 disable the limit.
		/// </summary>
		private int authenticationTimeout;

		public int auroa
		{
			get { return this.rekeyInterval; }
			set { this.rekeyInterval = value; }
		}
		/// <summary>
		/// In seconds; values below 10 disable time-based rekeying.
		/// </summary>
		private int rekeyInterval;

		public long wfjoz
		{
			get { return this.rekeyByteLimit; }
			set { this.rekeyByteLimit = value; }
		}
		/// <summary>
		/// Zero or negative disables rekeying by volume.
		/// </summary>
		private long rekeyByteLimit;

		public bool cncmb
		{
			get { return this.initiateKeyExchange; }
			set { this.initiateKeyExchange = value; }
		}
		/// <summary>
		/// When true, SendIdentification starts the key exchange at once instead of waiting for the
		/// peer's identification.
		/// </summary>
		private bool initiateKeyExchange;

		/// <summary>
		/// Left null, kklwk.zpwdd() supplies the identification text.
		/// </summary>
		public string rqftq
		{
			get { return this.serverVersion; }
			set { this.serverVersion = value; }
		}

		public bool yfjnt
		{
			get { return this.customFlag; }
			set { this.customFlag = value; }
		}
		private bool customFlag;

		private EventHandler keysExchanged;

		private EventHandler authenticated;

		private EventHandler<whtfs<Exception>> closed;

		/// <summary>
		/// Turns a message type into a log name: first the named enum members, then raw numbers 1
		/// to 6, and otherwise a prefix plus the decimal number, so 99 logs as that prefix followed
		/// by 99.
		/// </summary>
		private static string GetMessageName(eaewe messageType)
		{
			switch (messageType)
			{
				case eaewe.kvshh:
					return b.q(3083);
				case eaewe.saegr:
					return b.q(3099);
				case eaewe.kegec:
					return b.q(3115);
				case eaewe.uqznn:
					return b.q(3128);
				case eaewe.octzy:
					return b.q(3524);
				case eaewe.egpoq:
					return b.q(3563);
				case eaewe.ctaku:
					return b.q(3570);
				case eaewe.ngdgz:
					return b.q(3481);
				case eaewe.haguz:
					return b.q(3489);
				case eaewe.kbgiu:
					return b.q(3394);
				case eaewe.zzltc:
					return b.q(3435);
				case eaewe.jniph:
					return b.q(3443);
				case eaewe.mtnxe:
					return b.q(3355);
				case eaewe.xiwpl:
					return b.q(3366);
				case eaewe.miqjn:
					return b.q(708);
				case eaewe.najgp:
					return b.q(743);
				case eaewe.dvalc:
					return b.q(649);
				case eaewe.vverp:
					return b.q(660);
				case eaewe.rhvco:
					return b.q(694);
				case eaewe.nmiqc:
					return b.q(578);
				case eaewe.cfrwh:
					return b.q(620);
				case eaewe.ricfo:
					return b.q(628);
				case eaewe.jecze:
					return b.q(540);
			}

			switch ((int) messageType)
			{
				case 1:
					return b.q(3200);
				case 2:
					return b.q(3245);
				case 3:
					return b.q(3262);
				case 4:
					return b.q(3144);
				case 5:
					return b.q(3162);
				case 6:
					return b.q(3170);
			}

			return b.q(548) + ((int) messageType).ToString();
		}

		internal abstract uckxa nleki();

		internal abstract vywnn acstf(string name, string value);

		internal abstract garnn qocop();

		/// <summary>
		/// The compare-exchange loop retries until the field still holds the delegate it combined
		/// from, so concurrent subscribers are not lost.
		/// </summary>
		public event EventHandler yozpy
		{
			add
			{
				EventHandler eventHandler = this.keysExchanged;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler) Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.keysExchanged, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler eventHandler = this.keysExchanged;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler) Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.keysExchanged, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		public event EventHandler grxlg
		{
			add
			{
				EventHandler eventHandler = this.authenticated;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler) Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.authenticated, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler eventHandler = this.authenticated;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler) Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.authenticated, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		public event EventHandler<whtfs<Exception>> ifxbo
		{
			add
			{
				EventHandler<whtfs<Exception>> eventHandler = this.closed;
				EventHandler<whtfs<Exception>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<whtfs<Exception>> value2 = (EventHandler<whtfs<Exception>>) Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<whtfs<Exception>>>(ref this.closed, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler<whtfs<Exception>> eventHandler = this.closed;
				EventHandler<whtfs<Exception>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<whtfs<Exception>> value2 = (EventHandler<whtfs<Exception>>) Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<whtfs<Exception>>>(ref this.closed, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Drops messages below the writer's level and tags each one with the connection id through
		/// the format.
		/// </summary>
		public void lazau(otssy level, string message)
		{
			if (this.logWriter == null)
			{
				return;
			}

			if (level < this.logWriter.gzniy)
			{
				return;
			}

			this.logWriter.wtpdf(level, this.loggingType, this.loggingId, b.q(565), oeoxk.fbnuy(b.q(561), new object[]
			{
				this.id,
				message
			}));
		}

		/// <summary>
		/// Checks the level before formatting so that discarded messages cost no formatting work.
		/// </summary>
		public void ulorh(otssy level, string format, params object[] args)
		{
			if (this.logWriter == null)
			{
				return;
			}

			if (level < this.logWriter.gzniy)
			{
				return;
			}

			this.lazau(level, oeoxk.sdovc(format, args));
		}

		/// <summary>
		/// Leaves the connection in Initial state with pass-through ovcmi ciphers both ways and the
		/// timer created but not running.
		/// </summary>
		internal gcclu(Socket socket, Type loggingType, int loggingId, int id, usrde kind)
		{
			if (socket == null)
			{
				throw new ArgumentNullException(b.q(960));
			}

			// Only lboxb or the kind with numeric value 1 is accepted.
			if (kind != usrde.lboxb && (int) kind != 1)
			{
				throw new ArgumentOutOfRangeException(b.q(985));
			}

			this.syncRoot = new object();

			this.connectedOn = DateTime.Now.ToUniversalTime();
			// Timeouts count from construction until the first real activity.
			this.lastActivityTick = this.lastDataTick = Environment.TickCount;

			this.connection = new qlbsr(socket);
			this.loggingType = loggingType;
			this.loggingId = loggingId;
			this.kind = kind;

			this.localEndPoint = this.connection.ayawf;
			this.remoteEndPoint = this.connection.dyrem;

			this.id = id;

			this.receiveBuffer = new pjlwv();

			// initialize inbound connection crypto
			this.receiveCipher = new ovcmi();

			this.sendBuffer = new pjlwv();
			this.sendPacketBuffer = new byte[0];

			// initialize outbound connection crypto
			this.sendCipher = new ovcmi();

			this.ignoreMessage = new atgqe(null);

			// A due time of -1 keeps the timer from firing until rdgaz calls Change.
			this.timer = new Timer(this.OnTimer, null, -1, TimerInterval);
			this.status = lrhha.tmrnt;
		}

		/// <summary>
		/// Every later outgoing packet in ukevo is encrypted with this cipher.
		/// </summary>
		internal void plhdm(jzdjo cipher)
		{
			this.sendCipher = cipher;
		}

		internal jzdjo rbdec
		{
			get { return this.sendCipher; }
		}
		/// <summary>
		/// ProcessReceived uses this cipher for each packet decoded after the call.
		/// </summary>
		internal void kwvvq(jzdjo cipher)
		{
			this.receiveCipher = cipher;
		}

		internal jzdjo kfarl
		{
			get { return this.receiveCipher; }
		}
		/// <summary>
		/// Serializes, encrypts and writes one message under syncRoot, retrying while key-exchange
		/// deferral holds it back; sent runs after the write and still inside the lock.
		/// </summary>
		internal void ukevo(noznn message, System.Action sent = null)
		{
			try
			{
				eaewe messageType = message.hvutp;
				int length;
				for (int attempt = 0; ; attempt++)
				{
					if (attempt > 0)
					{
						if (attempt == 1)
						{
							this.lazau(otssy.wdbmr, b.q(980));
						}
						else if (attempt > 300)
						{
							throw new lgobs(false, szoyc.nozkv, b.q(900));
						}

						Thread.Sleep(100);
					}

					// One lock covers serialization, encryption and the socket write, so the
					// cipher's packet order matches the order on the wire.
					lock (this.syncRoot)
					{
						switch (this.state)
						{
							case ConnectionState.Established:
								// continue releases the lock and sleeps; messages below 50 still
								// go out, so the key exchange itself can finish.
								if (this.deferDuringKeyExchange && this.keyExchange != null && (int) messageType >= 50)
								{
									continue;
								}

								break;

							// Until keys are first established, only messages numbered below 50
							// may be sent.
							case ConnectionState.ReceivingIdentification:
							case ConnectionState.Negotiating:
								if ((int) messageType >= 50)
								{
									throw new lgobs(false, szoyc.nozkv, b.q(935));
								}

								break;

							// While disconnecting only mazsv is still sent; anything else is
							// logged and dropped.
							case ConnectionState.Disconnecting:
								if (messageType != eaewe.mazsv)
								{
									this.ulorh(otssy.wdbmr, b.q(873), new object[]
									{
										GetMessageName(messageType)
									});

									return;
								}

								break;

							case ConnectionState.Closed:
								this.ulorh(otssy.wdbmr, b.q(873), new object[]
								{
									GetMessageName(messageType)
								});

								return;

							// Sending in Initial state, before rdgaz, is an error.
							default:
								throw new lgobs(false, szoyc.nozkv, b.q(779));
						}

						int tickCount = Environment.TickCount;
						// sendBuffer is cleared before the message serializes into it.
						this.sendBuffer.ygajh();
						((ysgxm) message).pvszb(this.sendBuffer);
						length = this.sendBuffer.bwfsj;
						// Payloads of 35000 bytes or more are refused before encryption.
						if (length >= 35000)
						{
							throw new lgobs(false, szoyc.nozkv, b.q(825));
						}

						// For example, a 1000-byte payload with a 5000-byte buffer needs 9192
						// bytes, so a new 9192-byte buffer replaces it.
						if (this.sendPacketBuffer.Length < length + 8192)
						{
							this.sendPacketBuffer = new byte[length + 8192];
						}

						// oiyzv writes the wire form into sendPacketBuffer and returns how many
						// bytes of it to send.
						int packetSize = this.sendCipher.oiyzv(this.sendBuffer.vpfmp(), length, this.sendPacketBuffer);
						this.connection.xdboo(this.sendPacketBuffer, 0, packetSize);
						this.bytesSinceKeyExchange += (long) length;
						this.lastActivityTick = tickCount;
						// After mazsv, the send direction of the socket is shut so nothing follows
						// it.
						if (messageType == eaewe.mazsv)
						{
							this.connection.dbtcu(SocketShutdown.Send);
						}

						if (sent != null)
						{
							sent();
						}
					}

					break;
				}

				// Logging happens after the lock is released.
				cgoql writer = this.logWriter;
				if (writer != null && writer.gzniy <= otssy.vaeic)
				{
					this.ulorh(otssy.vaeic, b.q(220), new object[]
					{
						GetMessageName(messageType),
						length
					});
				}
			}
			catch (lgobs ex)
			{
				// On the processing thread HandleError logs the failure later, so only other
				// callers log it here.
				if (this.processingThread != Thread.CurrentThread)
				{
					this.ulorh(otssy.jbird, b.q(255), new object[]
					{
						ex
					});
				}

				throw new lgobs(ex);
			}
			catch (SocketException ex2)
			{
				// On the processing thread the socket error propagates unchanged to HandleError.
				if (this.processingThread == Thread.CurrentThread)
				{
					throw;
				}

				// Error code 10053 is logged at the lower hzhxf level; others are logged as
				// errors.
				if (jzxpi.zgmrj(ex2) == 10053)
				{
					this.lazau(otssy.hzhxf, ex2.Message);
				}
				else
				{
					this.ulorh(otssy.jbird, b.q(159), new object[]
					{
						ex2
					});
				}

				// A socket failure is swallowed unless the message has ipfip set, in which case it
				// becomes a protocol error.
				if (message.ipfip)
				{
					throw new lgobs(false, szoyc.slymg, b.q(186));
				}
			}
			catch (Exception ex3)
			{
				if (this.processingThread != Thread.CurrentThread)
				{
					// Off the processing thread, an ObjectDisposedException is ignored for
					// messages without ipfip.
					if (!message.ipfip && ex3 is ObjectDisposedException)
					{
						return;
					}

					this.ulorh(otssy.jbird, b.q(255), new object[]
					{
						ex3
					});
				}

				throw new lgobs(false, szoyc.nozkv, b.q(89), ex3);
			}
		}

		/// <summary>
		/// serverIdentification keeps the text without the appended suffix; those bytes later feed
		/// wctbj in ProcessKeyExchangeInit.
		/// </summary>
		private void SendIdentification()
		{
			string text = this.serverVersion;
			if (text == null)
			{
				text = kklwk.zpwdd();
			}

			this.ulorh(otssy.wdbmr, b.q(125), new object[]
			{
				text
			});

			this.serverIdentification = Encoding.UTF8.GetBytes(text);
			byte[] bytes = Encoding.UTF8.GetBytes(text + b.q(4304));
			this.connection.xdboo(bytes, 0, bytes.Length);
			if (this.initiateKeyExchange)
			{
				this.cctso();
			}
		}

		/// <summary>
		/// Schedules processing once at least required bytes lie beyond the read position;
		/// otherwise compacts the buffer and starts an asynchronous read whose callback carries
		/// this call's start, end and required.
		/// </summary>
		private void Receive(int required)
		{
			int end = this.receiveBuffer.bwfsj;
			int start = this.receiveBuffer.dxjxa;
			if (end - start >= required)
			{
				// Enough data is already buffered, so processing is queued through yfyvv.qnsue
				// instead of recursing on this stack.
				yfyvv.qnsue(new WaitCallback(this.ProcessCallback));
				return;
			}

			if (start > 0)
			{
				// A fully consumed buffer is reset to zero; otherwise it is only compacted once
				// more than 36000 bytes have been consumed.
				if (end == start)
				{
					this.receiveBuffer.ygajh();
					end = 0;
					start = 0;
				}
				else if (start > 36000)
				{
					// For example, start 40000 and end 40100: ojnjf drops the consumed 40000
					// bytes, end is read back as 100 and start becomes 0.
					this.receiveBuffer.ojnjf(start);
					end = this.receiveBuffer.bwfsj;
					start = 0;
				}
			}

			this.receiveBuffer.wggjt(start + required);
			byte[] buffer = this.receiveBuffer.vpfmp();
			// The read may fill the whole free tail, so it can return more than required.
			this.connection.hvdwg(buffer, end, buffer.Length - end, (SocketException error, int received) => this.OnReceived(start, end, required, received, error));
		}

		/// <summary>
		/// Handles one completed read. The listed socket error codes and a zero-byte read are
		/// logged as an ordinary close and end in Shutdown(null); other errors go to HandleError.
		/// </summary>
		private void OnReceived(int start, int end, int required, int received, SocketException error)
		{
			try
			{
				if (error != null)
				{
					string message;
					switch (jzxpi.zgmrj(error))
					{
						case 995:
						case 10053:
							message = b.q(53);
							break;
						case 10004:
							message = b.q(487);
							break;
						case 10058:
							message = b.q(16);
							break;
						case 10054:
							message = b.q(449);
							break;
						case 10060:
							message = b.q(6);
							break;
						default:
							// Unlisted error codes are rethrown to the catch below and reach
							// HandleError.
							throw error;
					}

					this.lazau(otssy.hzhxf, message);
					this.Shutdown(null);
					return;
				}

				if (received == 0)
				{
					this.lazau(otssy.hzhxf, b.q(496));
					this.Shutdown(null);
					return;
				}

				// Only bytes received after keys are established count toward the rekey byte
				// limit.
				if (this.state == ConnectionState.Established)
				{
					this.bytesSinceKeyExchange += received;
				}

				end += received;
				this.receiveBuffer.bwfsj = end;
				// Still short of required, so another read is issued with the same target.
				if (end - start < required)
				{
					this.Receive(required);
					return;
				}

				this.ProcessReceived();
			}
			catch (Exception ex)
			{
				this.HandleError(ex);
			}
		}

		private void ProcessCallback(object callbackState)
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
		/// Chooses how to log by error kind: non-protocol errors with their stack, protocol errors
		/// with sayvd set as a plain message, others as errors. Logging failures are ignored so
		/// that Shutdown still runs.
		/// </summary>
		private void HandleError(Exception error)
		{
			try
			{
				lgobs protocolError = error as lgobs;
				if (protocolError == null)
				{
					this.ulorh(otssy.jbird, b.q(426), new object[]
					{
						error
					});

				}
				else if (protocolError.sayvd)
				{
					this.lazau(otssy.hzhxf, error.Message);
				}
				else
				{
					this.ulorh(otssy.jbird, b.q(327), new object[]
					{
						error.Message,
						error
					});

				}
			}
			catch
			{
			}

			this.Shutdown(error);
		}

		/// <summary>
		/// Scans for a line feed; lines too short or without the expected prefix are discarded. The
		/// first matching line becomes the peer identification, its version decides compatibility
		/// flags, and the key exchange starts.
		/// </summary>
		private void ProcessIdentification()
		{
			for (int i = 0; i < this.receiveBuffer.bwfsj; i++)
			{
				byte value = this.receiveBuffer[i];
				if (value == 10)
				{
					string text = null;
					byte[] array = null;
					bool flag = false;
					// A line of three bytes or fewer before the line feed is never taken as the
					// identification.
					if (i > 3)
					{
						int num = i;
						if (this.receiveBuffer[num - 1] == 13)
						{
							num--;
						}

						// For example, a carriage return at 19 and line feed at 20 give num 19:
						// malsf takes 19 bytes and bgnyj then skips 20 + 1 - 19 = 2 terminator
						// bytes.
						array = this.receiveBuffer.malsf(num);
						text = abuih.ydqpx(Encoding.UTF8, array, 0, num);
						if (text.StartsWith(b.q(344)))
						{
							this.receiveBuffer.bgnyj(i + 1 - num);
							flag = true;
						}
					}

					// Discards the line and asks for one byte more than is buffered, so a new read
					// waits for more data.
					if (!flag)
					{
						this.receiveBuffer.ojnjf(i + 1);
						this.Receive(this.receiveBuffer.bwfsj + 1);
						return;
					}

					this.clientIdentification = array;
					string text2 = text;
					this.ulorh(otssy.wdbmr, b.q(339), new object[]
					{
						text2
					});

					// Negotiating is set before validation, so a rejected line is answered through
					// the Negotiating path.
					this.state = ConnectionState.Negotiating;
					if (!text2.StartsWith(b.q(379)) && !text2.StartsWith(b.q(370)))
					{
						throw new lgobs(true, szoyc.xasbc, b.q(267));
					}

					// The version follows the first '-' found from index 4: for "abcd-ef-gh" num2
					// is 5 and clientVersion is "ef-gh"; with no '-' num2 is 0 and the line is
					// rejected.
					int num2 = text2.IndexOf('-', 4) + 1;
					if (num2 < 4 || num2 >= text2.Length)
					{
						throw new lgobs(true, szoyc.beezu, b.q(301));
					}

					this.clientVersion = text2.Substring(num2);
					if (this.clientVersion.Length == 0)
					{
						throw new lgobs(true, szoyc.beezu, b.q(301));
					}

					if (!this.clientVersion.StartsWith(b.q(308), StringComparison.Ordinal) && !this.clientVersion.StartsWith(b.q(1738), StringComparison.Ordinal))
					{
						if (this.clientVersion.StartsWith(b.q(1686), StringComparison.Ordinal) || this.clientVersion.StartsWith(b.q(1707), StringComparison.Ordinal) || this.clientVersion.StartsWith(b.q(1696), StringComparison.Ordinal))
						{
							this.rekeyDisabled = true;
						}
					}
					else
					{
						this.lazau(otssy.wdbmr, b.q(1773));
						this.deferDuringKeyExchange = true;
					}

					// cctso does nothing if SendIdentification already started the exchange; the
					// next read waits for one cipher block.
					this.cctso();
					this.Receive(this.receiveCipher.xzxxj);
					return;
				}
			}

			// No line feed yet, so reading continues for at least one more byte.
			this.Receive(this.receiveBuffer.bwfsj + 1);
		}

		/// <summary>
		/// Starts the connection; allowed once, from Initial only. A failure here closes the socket
		/// and timer at once; socket errors propagate unwrapped and others are wrapped.
		/// </summary>
		public void rdgaz()
		{
			lock (this.syncRoot)
			{
				if (this.state != ConnectionState.Initial)
				{
					throw new InvalidOperationException(b.q(1717));
				}
			}

			try
			{
				this.state = ConnectionState.ReceivingIdentification;
				this.SendIdentification();
				this.timer.Change(TimerInterval, TimerInterval);
				this.Receive(1);
			}
			catch (Exception ex)
			{
				this.status = lrhha.tfvjf;
				this.state = ConnectionState.Closed;
				this.connection.ykzjq();
				this.timer.Dispose();
				if (ex is SocketException)
				{
					throw;
				}

				throw new lgobs(false, szoyc.nozkv, b.q(1619), ex);
			}
		}

		/// <summary>
		/// Dispatches on state. In packet mode it decodes the length from the first cipher block,
		/// waits until the whole packet is buffered, decrypts it and hands it to ProcessPacket. A
		/// false result ends in Shutdown.
		/// </summary>
		private void ProcessReceived()
		{
			switch (this.state)
			{
				case ConnectionState.ReceivingIdentification:
					this.ProcessIdentification();
					return;
				case ConnectionState.Closed:
					this.lazau(otssy.hzhxf, b.q(1651));
					return;
				default:
				{
					byte[] array = this.receiveBuffer.vpfmp();
					int offset = this.receiveBuffer.dxjxa;
					if (this.packetLength == 0)
					{
						// Only the first xzxxj bytes are decoded at first, to learn the total
						// packet length.
						int num = this.receiveCipher.vnhaj(array, offset, this.receiveCipher.xzxxj);
						this.packetLength = this.receiveCipher.bafpn(array, offset, num);
						// Packets over 131072 bytes or shorter than one cipher block are rejected
						// as protocol errors.
						if (this.packetLength > 131072)
						{
							throw new lgobs(true, szoyc.beezu, oeoxk.fbnuy(b.q(1539), new object[]
							{
								this.packetLength
							}));
						}

						if (this.packetLength < this.receiveCipher.xzxxj)
						{
							throw new lgobs(true, szoyc.beezu, oeoxk.fbnuy(b.q(1571), new object[]
							{
								this.packetLength
							}));
						}
					}

					// Short of the whole packet, packetLength is kept so that the length is not
					// decoded a second time.
					if (this.packetLength > this.receiveBuffer.bwfsj - this.receiveBuffer.dxjxa)
					{
						this.Receive(this.packetLength);
						return;
					}

					byte[] payload;
					int payloadLength = this.receiveCipher.brvdk(new ArraySegment<byte>(array, offset, this.packetLength), out payload);
					int sequence = this.receiveCipher.tqprd;
					// The packet is consumed before dispatch, so the next one starts at the read
					// position.
					this.receiveBuffer.bgnyj(this.packetLength);
					bool handled = this.ProcessPacket(payload, payloadLength, sequence);
					// Reset so that the next call decodes a fresh length.
					this.packetLength = 0;
					if (handled)
					{
						this.Receive(this.receiveCipher.xzxxj);
						return;
					}

					this.lazau(otssy.hzhxf, b.q(1986));

					break;
				}
			}

			this.Shutdown(null);
		}

		/// <summary>
		/// Records activity, marks data traffic for types 94 and 95, and routes by tens: 21 has
		/// group 2 and goes to transport, 31 to the key exchange, 52 to authentication, 94 to the
		/// connection service. Errors are rewrapped with the message name, and a protocol error's
		/// reason code is kept.
		/// </summary>
		private bool ProcessPacket(byte[] payload, int length, int sequence)
		{
			int tickCount = Environment.TickCount;
			this.lastActivityTick = tickCount;
			pjlwv packet = new pjlwv(payload, length);
			eaewe messageType = (eaewe) packet.rsgkq();
			if (messageType != eaewe.mazsv)
			{
				int typeValue = (int) messageType;
				if (typeValue == 94 || typeValue == 95)
				{
					this.lastDataTick = tickCount;
				}
			}
			else
			{
				// A received mazsv moves the state to Disconnecting, so ukevo sends only mazsv
				// from then on.
				this.status = lrhha.soodb;
				this.state = ConnectionState.Disconnecting;
			}

			cgoql writer = this.logWriter;
			if (writer != null && writer.gzniy <= otssy.vaeic)
			{
				this.ulorh(otssy.vaeic, b.q(2022), new object[]
				{
					GetMessageName(messageType),
					length
				});

				// The hex dump of the payload is written only when the writer's level is below
				// vaeic.
				if (writer.gzniy < otssy.vaeic)
				{
					writer.dinbn(otssy.tfidr, this.loggingType, this.loggingId, b.q(565), b.q(1925), packet.vpfmp(), 0, packet.bwfsj);
				}
			}

			this.processingThread = Thread.CurrentThread;
			bool result;
			try
			{
				int group = (int) messageType / 10;
				if (group == 0 || group == 1 || group == 2)
				{
					result = this.ProcessTransportMessage(messageType, packet, sequence);
				}
				else if (group == 3 || group == 4)
				{
					if (this.keyExchange == null)
					{
						throw new lgobs(true, szoyc.beezu, b.q(1967));
					}

					this.keyExchange.dibqi(messageType, packet);
					result = true;
				}
				else if (group == 5 || group == 6 || group == 7)
				{
					if (this.authentication == null)
					{
						throw new lgobs(true, szoyc.beezu, b.q(1971));
					}

					// Authentication messages are refused while a key exchange is in progress.
					if (this.keyExchange != null)
					{
						throw new lgobs(true, szoyc.beezu, b.q(1876));
					}

					// A false return from ffrxm is taken as finished authentication.
					if (!this.authentication.ffrxm(messageType, packet))
					{
						this.OnAuthenticated();
					}

					result = true;
				}
				else
				{
					if (this.connectionService == null)
					{
						// Before a connection service exists, known higher-numbered types are
						// protocol errors, and unknown numbers get a ufgos reply with their
						// sequence.
						if (Enum.IsDefined(typeof (eaewe), messageType))
						{
							throw new lgobs(true, szoyc.beezu, b.q(1833) + ((int) messageType).ToString() + b.q(1848));
						}

						this.ukevo(new ufgos(sequence), null);
						result = true;
					}
					else
					{
						this.connectionService.nrlix(messageType, packet, sequence);
						result = true;
					}
				}
			}
			catch (Exception ex)
			{
				string param = oeoxk.fbnuy(b.q(1243), new object[]
				{
					GetMessageName(messageType)
				});

				lgobs protocolError = ex as lgobs;
				if (protocolError == null)
				{
					throw new lgobs(false, szoyc.beezu, param, ex);
				}

				if (protocolError.jgbzd)
				{
					throw new lgobs(protocolError);
				}

				throw new lgobs(false, protocolError.qjsdf, param + b.q(6837) + protocolError.Message, protocolError);
			}
			finally
			{
				this.processingThread = null;
			}

			return result;
		}

		/// <summary>
		/// Returns false only for message 1, which stops packet processing; every other handled
		/// case returns true or throws.
		/// </summary>
		private bool ProcessTransportMessage(eaewe messageType, pjlwv packet, int sequence)
		{
			switch ((int) messageType)
			{
				case 1:
				{
					this.status = lrhha.soodb;
					this.state = ConnectionState.Disconnecting;
					// Parsing the packet checks its format even though the result is not kept.
					new lfiqr(packet);
					try
					{
						// State is already Disconnecting, so Disconnect sends lfiqr and then
						// releases the connection; ProcessReceived's later Shutdown finds it
						// already released.
						this.Disconnect(b.q(1272), szoyc.nozkv);
					}
					catch (SocketException)
					{
					}

					return false;
				}
				case 2:
					break;
				case 3:
					new ufgos(packet);
					throw new lgobs(false, szoyc.nozkv, b.q(1199));
				case 4:
					new mknfa(packet);
					break;
				case 5:
				{
					// Service requests are honoured only for the lboxb kind, after keys are
					// established, and only once.
					if (this.kind != usrde.lboxb)
					{
						throw new lgobs(true, szoyc.beezu, b.q(1100));
					}

					if (this.state != ConnectionState.Established)
					{
						throw new lgobs(true, szoyc.nozkv, b.q(1148));
					}

					if (this.authentication != null)
					{
						throw new lgobs(true, szoyc.beezu, b.q(1062));
					}

					dfesc request = new dfesc(packet);
					// Only one service name is accepted, and the acceptance echoes that same name
					// back.
					if (request.ozttz != b.q(1503))
					{
						throw new lgobs(true, szoyc.tjnha, b.q(1490));
					}

					this.lazau(otssy.wdbmr, b.q(1521));
					this.authentication = this.qocop();
					this.authentication.ppsbl();
					czesr accept = new czesr(request.ozttz);
					this.ukevo(accept, null);
					break;
				}
				case 6:
					if (this.authentication == null)
					{
						throw new lgobs(true, szoyc.beezu, b.q(1971));
					}

					this.authentication.ffrxm(messageType, packet);
					break;
				case 20:
					// clientKexInit is cleared in OnKeysExchanged, so a second init during one
					// exchange is refused.
					if (this.clientKexInit != null)
					{
						throw new lgobs(true, szoyc.beezu, b.q(1430));
					}

					this.clientKexInit = new fruiy(packet);
					this.keyExchangeInfo = this.ProcessKeyExchangeInit();
					break;
				case (int) eaewe.saegr:
					if (this.keyExchange == null)
					{
						throw new lgobs(true, szoyc.beezu, b.q(1967));
					}

					this.keyExchange.dibqi(messageType, packet);
					// saegr finishes the exchange: the key exchange handles it first, then the
					// exchange state is cleared.
					this.OnKeysExchanged();
					break;
				default:
					this.ukevo(new ufgos(sequence), null);
					break;
			}

			return true;
		}

		/// <summary>
		/// Starts a key exchange unless one is in progress, so repeated calls from identification,
		/// peer init, or timer rekey are harmless. ukevo locks syncRoot again inside this lock,
		/// which Monitor allows on the same thread.
		/// </summary>
		public void cctso()
		{
			lock (this.syncRoot)
			{
				if (this.keyExchange == null)
				{
					this.lazau(otssy.wdbmr, b.q(1457));
					this.status = lrhha.wdyte;
					uckxa exchange = this.nleki();
					this.serverKexInit = exchange.zknik(this.clientVersion);
					this.ukevo(this.serverKexInit, null);
					this.bytesSinceKeyExchange = 0L;
					// Assigned after the init is sent, and the byte counter restarts with the new
					// exchange.
					this.keyExchange = exchange;
				}
			}
		}

		/// <summary>
		/// Makes sure the local init exists, then passes both identifications and both inits to
		/// wctbj; the result becomes keyExchangeInfo.
		/// </summary>
		private aaraw ProcessKeyExchangeInit()
		{
			this.cctso();
			return this.keyExchange.wctbj(this.serverIdentification, this.clientIdentification, this.serverKexInit, this.clientKexInit);
		}

		private void OnKeysExchanged()
		{
			lock (this.syncRoot)
			{
				// Only the first exchange sets sessionId; rekeys keep it.
				if (this.sessionId == null)
				{
					this.sessionId = this.keyExchange.fqqfw;
				}

				this.keyExchange = null;
				this.clientKexInit = null;
				this.serverKexInit = null;
				this.state = ConnectionState.Established;
				this.keyExchangeTick = Environment.TickCount;
				this.bytesSinceKeyExchange = 0L;
			}

			this.lazau(otssy.wdbmr, b.q(1406));
			// A rekey after authentication just restores the yazpy status without raising the
			// event.
			if (this.connectionService != null)
			{
				this.status = lrhha.yazpy;
				return;
			}

			this.status = lrhha.bfels;
			try
			{
				EventHandler eventHandler = this.keysExchanged;
				if (eventHandler != null)
				{
					eventHandler(this, EventArgs.Empty);
				}
			}
			catch (Exception ex)
			{
				this.ulorh(otssy.jbird, b.q(1287), new object[]
				{
					ex
				});
			}

			// For kinds other than lboxb, authentication starts here; lboxb waits for a service
			// request (message 5).
			if (this.kind != usrde.lboxb && this.authentication == null)
			{
				this.authentication = this.qocop();
				this.authentication.ppsbl();
			}
		}

		/// <summary>
		/// Swaps the finished authentication for the connection service it produced, logs the
		/// result, attaches the service with ygkef and raises the authenticated event.
		/// </summary>
		private void OnAuthenticated()
		{
			string userName;
			lock (this.syncRoot)
			{
				userName = this.authentication.rbxtm;
				this.connectionService = this.authentication.qlsqr();
				this.authentication = null;
			}

			if (this.kind == usrde.lboxb)
			{
				this.ulorh(otssy.wdbmr, b.q(1338), new object[]
				{
					userName,
					this.connectionService.dymyo
				});
			}
			else
			{
				this.ulorh(otssy.wdbmr, b.q(15064), new object[]
				{
					this.connectionService.dymyo
				});
			}

			this.status = lrhha.yazpy;
			this.connectionService.ygkef(this);
			try
			{
				EventHandler eventHandler = this.authenticated;
				if (eventHandler != null)
				{
					eventHandler(this, EventArgs.Empty);
				}
			}
			catch (Exception ex)
			{
				this.ulorh(otssy.jbird, b.q(15092), new object[]
				{
					ex
				});
			}
		}

		/// <summary>
		/// Works out seconds since the last activity, then checks in order: identification timeout,
		/// key-exchange timeout, authentication timeout, idle timeout, rekey, keep-alive. At most
		/// one action runs per tick, and every exception is swallowed so the timer callback never
		/// throws.
		/// </summary>
		private void OnTimer(object timerState)
		{
			try
			{
				int tickCount = Environment.TickCount;
				// Unchecked int subtraction gives the right difference even when
				// Environment.TickCount wraps.
				int num = (tickCount - this.lastActivityTick) / 1000;
				if (this.state == ConnectionState.ReceivingIdentification)
				{
					if (num >= IdentificationTimeout)
					{
						this.ulorh(otssy.hzhxf, b.q(15013), new object[]
						{
							num
						});

						this.Disconnect(b.q(14947), szoyc.nozkv);
					}

					return;
				}

				if (this.keyExchange != null)
				{
					if (num >= KeyExchangeTimeout)
					{
						this.ulorh(otssy.hzhxf, b.q(14849), new object[]
						{
							num
						});

						this.Disconnect(b.q(15305), szoyc.brsdn);
					}

					return;
				}

				int num2 = (tickCount - this.keyExchangeTick) / 1000;
				if (this.connectionService == null)
				{
					// Only an authentication still in progress is timed, from keyExchangeTick
					// against authenticationTimeout.
					if (this.authentication == null || this.authenticationTimeout < 10 || num2 < this.authenticationTimeout)
					{
						return;
					}

					this.ulorh(otssy.hzhxf, b.q(15313), new object[]
					{
						num2
					});

					this.Disconnect(b.q(15273), szoyc.nozkv);
				}
				else
				{
					if (this.idleTimeout >= 10)
					{
						int num3;
						if (this.idleByDataOnly)
						{
							num3 = (tickCount - this.lastDataTick) / 1000;
						}
						else
						{
							num3 = num;
						}

						// For example, with idleTimeout 300 and 310 seconds since the measured
						// tick, the connection is disconnected.
						if (num3 >= this.idleTimeout)
						{
							this.ulorh(otssy.hzhxf, b.q(15187), new object[]
							{
								num
							});

							this.Disconnect(b.q(15130), szoyc.nozkv);
							return;
						}
					}

					// Rekeys when either the interval has passed or the byte limit is reached,
					// unless rekeyDisabled is set for this peer.
					if (!this.rekeyDisabled && ((this.rekeyInterval >= 10 && num2 >= this.rekeyInterval) || (this.rekeyByteLimit > 0L && this.bytesSinceKeyExchange >= this.rekeyByteLimit)))
					{
						this.cctso();
					}
					else
					{
						if (this.keepAliveInterval < 10 || num < this.keepAliveInterval)
						{
							return;
						}

						this.lazau(otssy.wdbmr, b.q(15155));
						// Sending updates lastActivityTick, so the next keep-alive waits another
						// full keepAliveInterval.
						this.ukevo(new atgqe(ffhhc.fzsfp(4)), null);
					}
				}
			}
			catch
			{
			}
		}

		public void plfpw()
		{
			lock (this.syncRoot)
			{
				this.Disconnect(b.q(1651), szoyc.nozkv);
			}
		}

		public void Dispose()
		{
			this.ReleaseConnection(this.closeError);
		}

		/// <summary>
		/// Tells the peer why the connection ends, as raw ASCII text in Initial state or as an
		/// lfiqr message once negotiating, and sends nothing while the identification is still
		/// being received. Then Dispose releases the connection.
		/// </summary>
		private void Disconnect(string message, szoyc reason)
		{
			if (this.state != ConnectionState.Closed)
			{
				try
				{
					switch (this.state)
					{
						case ConnectionState.Initial:
						{
							byte[] bytes = Encoding.ASCII.GetBytes(message);
							this.connection.xdboo(bytes, 0, bytes.Length);
							break;
						}
						case ConnectionState.Negotiating:
						case ConnectionState.Established:
						case ConnectionState.Disconnecting:
						{
							lfiqr disconnectMessage = new lfiqr(reason, message);
							this.ukevo(disconnectMessage, null);
							break;
						}
					}
				}
				catch (ObjectDisposedException)
				{
					// The socket is already gone, so this is only logged.
					this.lazau(otssy.wdbmr, b.q(14552));
				}
				catch (SocketException ex3)
				{
					int errorCode = jzxpi.zgmrj(ex3);
					if (errorCode != 10053)
					{
						throw new SocketException(errorCode);
					}

					this.lazau(otssy.wdbmr, b.q(14552));
				}
			}

			this.Dispose();
		}

		/// <summary>
		/// Records the error for the closed event. Protocol errors with jgbzd send their own
		/// message and reason, other non-socket errors send a generic disconnect, and socket errors
		/// or null send nothing. Then it releases, swallowing every exception.
		/// </summary>
		private void Shutdown(Exception error)
		{
			try
			{
				lgobs protocolError = error as lgobs;
				this.closeError = error;

				try
				{
					if (error != null)
					{
						if (protocolError != null && protocolError.jgbzd)
						{
							this.Disconnect(protocolError.Message, protocolError.qjsdf);
						}
						else if (!(error is SocketException))
						{
							this.Disconnect(b.q(6232), szoyc.nozkv);
						}
					}
				}
				catch
				{
				}

				this.ReleaseConnection(error);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Teardown runs once under syncRoot. The early return also skips the event, so closed is
		/// raised once. vilug is called on the connection service outside the lock, and handler
		/// exceptions are logged.
		/// </summary>
		private void ReleaseConnection(Exception error)
		{
			try
			{
				lock (this.syncRoot)
				{
					if (this.released)
					{
						return;
					}

					this.released = true;
					this.status = lrhha.tfvjf;
					this.state = ConnectionState.Closed;
					this.connection.ykzjq();
					this.timer.Dispose();
				}

				if (this.connectionService != null)
				{
					this.connectionService.vilug();
				}
			}
			catch (Exception ex)
			{
				this.lazau(otssy.jbird, ex.Message);
			}

			try
			{
				EventHandler<whtfs<Exception>> eventHandler = this.closed;
				if (eventHandler != null)
				{
					eventHandler(this, new whtfs<Exception>(error));
				}
			}
			catch (Exception ex2)
			{
				this.ulorh(otssy.jbird, b.q(14467), new object[]
				{
					ex2
				});
			}
		}

		/// <summary>
		/// Normal order is Initial, then ReceivingIdentification (rdgaz), Negotiating
		/// (identification parsed), Established (keys exchanged), Disconnecting and Closed. The
		/// code only tests these for equality.
		/// </summary>
		internal enum ConnectionState
		{
			Initial,
			ReceivingIdentification,
			Negotiating,
			Established,
			Disconnecting,
			Closed
		}
	}
}
