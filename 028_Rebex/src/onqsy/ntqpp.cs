/*
 * Runs one connection of a packet-based encrypted transport over an accepted socket: it swaps
 * version lines with the peer, then reads, decrypts and routes packets, and encrypts and writes
 * outgoing ones. Receiving is an asynchronous chain: BeginReceive asks the connection for bytes,
 * OnReceived waits until enough have arrived, ProcessReceived decodes one packet, and
 * DispatchPacket routes it by message number to transport handling, the key exchange object, the
 * authentication object or the session. The state field moves from pnxjb through errav, mgjer,
 * ghhcj and rcsvs to uwmgc, and ukbnr checks it under syncRoot before each send. A periodic timer
 * enforces timeouts, starts rekeys and sends keep-alive packets. emclt must be called once to
 * start, and Close ends everything and raises the closed event.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace onqsy
{
	/// <summary>
	/// Subclasses supply the key exchange object (epfmh) and the authentication object (weysk);
	/// everything else about the packet flow lives here.
	/// </summary>
	internal abstract class ntqpp : twger, System.IDisposable
	{
		/// <summary>
		/// Timer period in milliseconds. The timeouts below are in seconds and are only checked on
		/// each tick. For example, with no traffic the 20 s tick sees an idle time of 20 and the 40
		/// s tick sees 40 ≥ 30, so the banner timeout fires at about 40 s.
		/// </summary>
		private const int TimerPeriod = 20000;

		/// <summary>
		/// Seconds allowed in state errav, counted from lastActivityTicks, before OnTimer
		/// disconnects.
		/// </summary>
		private const int BannerTimeout = 30;

		/// <summary>
		/// Seconds of inactivity allowed while keyExchange is non-null.
		/// </summary>
		private const int KeyExchangeTimeout = 2 * 60;

		/// <summary>
		/// Guards state changes and the whole encrypt-and-write step in ukbnr, so two threads
		/// cannot interleave bytes of two packets on the socket. Monitor locks are re-entrant, so
		/// gpsou can call ukbnr while already holding it.
		/// </summary>
		private readonly object syncRoot;

		private readonly bbbld connection;

		private readonly System.Type logType;

		private readonly int logId;
		/// <summary>
		/// Only values 0 and 1 are accepted. odnzn.aitpg is the kind that accepts service requests,
		/// and the other kind prepares authentication itself after the first key exchange.
		/// </summary>
		private readonly odnzn kind;

		/// <summary>
		/// Created stopped, started by emclt, and disposed by Close or by a failed emclt.
		/// </summary>
		private readonly System.Threading.Timer timer;

		private readonly int id;

		/// <summary>
		/// Stays null until the peer's twhwp message completes a key exchange; gpjtq substitutes
		/// hkfoa.lqjpe meanwhile.
		/// </summary>
		private hkfoa keyExchangeResult;

		private readonly System.DateTime createdUtc;

		private readonly System.Net.EndPoint localEndPoint;

		private readonly System.Net.EndPoint remoteEndPoint;

		private System.Threading.Thread dispatchThread;

		/// <summary>
		/// Zero means the next packet's header has not been decoded yet. Nonzero is the full length
		/// of the packet being collected, so the header is decoded only once per packet.
		/// </summary>
		private int pendingPacketLength;

		/// <summary>
		/// Bytes between wdlvc (read position) and rfart (write end) have been received but not
		/// consumed yet.
		/// </summary>
		private readonly cbpzq receiveBuffer;
		private zgpfe receiveCipher;

		private readonly lwjcf emptyPacket;

		/// <summary>
		/// Holds the plaintext of one outgoing packet. sendData is the reusable output array and
		/// only ever grows.
		/// </summary>
		private readonly cbpzq sendBuffer;
		private byte[] sendData;
		private zgpfe sendCipher;

		private ntqpp.gxsmd state;

		private tippq sessionState;
		private string clientVersion;
		private string serverVersion;
		/// <summary>
		/// Set for certain peer software versions. While it is true and a key exchange is running
		/// in state ghhcj, ukbnr holds back message types 50 and above until the exchange ends.
		/// </summary>
		private bool waitForNewKeys;
		/// <summary>
		/// Set for other peer software versions; it stops only the rekeys that OnTimer starts.
		/// </summary>
		private bool rekeyDisabled;
		/// <summary>
		/// The peer's and our own version lines without line endings; both are passed to kpnpn when
		/// a key exchange completes.
		/// </summary>
		private byte[] clientVersionBytes;
		private byte[] serverVersionBytes;
		/// <summary>
		/// Taken from the first completed key exchange and kept unchanged through later rekeys,
		/// because of ??=.
		/// </summary>
		private byte[] sessionId;
		/// <summary>
		/// Held only during a key exchange and cleared by OnKeysExchanged. A non-null remoteKexInit
		/// makes a second twhwp in the same exchange an error.
		/// </summary>
		private izctd localKexInit;
		private izctd remoteKexInit;

		/// <summary>
		/// Non-null exactly while a key exchange is in progress. gpsou sets it and OnKeysExchanged
		/// clears it.
		/// </summary>
		private bgdjx keyExchange;

		/// <summary>
		/// authentication lives from the start of authentication until OnAuthenticated turns it
		/// into session; session stays null until then.
		/// </summary>
		private pyxwm authentication;
		private fnpdm session;
		/// <summary>
		/// Environment.TickCount stamps in milliseconds. Subtracting them still gives the right
		/// span after the counter wraps, as long as the span is under about 24.8 days.
		/// </summary>
		private int keysExchangedTicks;
		private int lastActivityTicks;
		private int lastDataTicks;
		/// <summary>
		/// Counts plaintext bytes sent and raw bytes received in state ghhcj. It is reset when a
		/// key exchange starts and when one finishes.
		/// </summary>
		private long bytesSinceRekey;

		private ivvpv logWriter;
		/// <summary>
		/// When true, the idle timeout is measured from lastDataTicks, which only message types 94
		/// and 95 refresh, instead of from any activity.
		/// </summary>
		private bool idleByDataOnly;
		/// <summary>
		/// The timeouts and intervals are in seconds, and values below 10 turn each check off. For
		/// rekeyBytes, zero or less turns the byte-based rekey off.
		/// </summary>
		private int idleTimeout;
		private int keepAliveInterval;
		private int authenticationTimeout;
		private int rekeyInterval;
		private long rekeyBytes;
		/// <summary>
		/// When true, our key exchange starts right after our version line is sent, without waiting
		/// for the peer's version line.
		/// </summary>
		private bool earlyKeyExchange;

		private System.EventHandler keysExchanged;

		private System.EventHandler authenticated;

		private System.EventHandler<ksuul<System.Exception>> closed;

		private object userState;
		private bool extraOption;

		/// <summary>
		/// Called by gpsou to create a fresh key exchange object for each exchange, including
		/// rekeys.
		/// </summary>
		internal abstract bgdjx epfmh();

		internal abstract vtbfi fkpae(string pzpxz, string althg);

		/// <summary>
		/// Creates the authentication object. It is called on an accepted service request (kind
		/// aitpg) or after the first key exchange (the other kind).
		/// </summary>
		internal abstract pyxwm weysk();

		/// <summary>
		/// Each accessor uses a lock-free loop: it builds a new delegate and swaps it in only if no
		/// other thread changed the field since it was read, retrying otherwise. The two events
		/// below use the same pattern.
		/// </summary>
		public event System.EventHandler wndyz
		{
			add
			{
				System.EventHandler current = keysExchanged, original;
				do
				{
					original = current;
					System.EventHandler updated = (System.EventHandler)System.Delegate.Combine(original, value);
					current = System.Threading.Interlocked.CompareExchange(ref keysExchanged, updated, original);
				} while (current != original);
			}

			remove
			{
				System.EventHandler current = keysExchanged, original;
				do
				{
					original = current;
					System.EventHandler updated = (System.EventHandler)System.Delegate.Remove(original, value);
					current = System.Threading.Interlocked.CompareExchange(ref keysExchanged, updated, original);
				} while (current != original);
			}
		}

		/// <summary>
		/// Raised by OnAuthenticated after the session object has been created and bound.
		/// </summary>
		public event System.EventHandler flxyd
		{
			add
			{
				System.EventHandler current = authenticated, original;
				do
				{
					original = current;
					System.EventHandler updated = (System.EventHandler)System.Delegate.Combine(original, value);
					current = System.Threading.Interlocked.CompareExchange(ref authenticated, updated, original);
				} while (current != original);
			}

			remove
			{
				System.EventHandler current = authenticated, original;
				do
				{
					original = current;
					System.EventHandler updated = (System.EventHandler)System.Delegate.Remove(original, value);
					current = System.Threading.Interlocked.CompareExchange(ref authenticated, updated, original);
				} while (current != original);
			}
		}

		/// <summary>
		/// Raised by Close with the exception that ended the connection, or null for an orderly
		/// close.
		/// </summary>
		public event System.EventHandler<ksuul<System.Exception>> byqtq
		{
			add
			{
				System.EventHandler<ksuul<System.Exception>> current = closed, original;
				do
				{
					original = current;
					System.EventHandler<ksuul<System.Exception>> updated = (System.EventHandler<ksuul<System.Exception>>)System.Delegate.Combine(original, value);
					current = System.Threading.Interlocked.CompareExchange(ref closed, updated, original);
				} while (current != original);
			}

			remove
			{
				System.EventHandler<ksuul<System.Exception>> current = closed, original;
				do
				{
					original = current;
					System.EventHandler<ksuul<System.Exception>> updated = (System.EventHandler<ksuul<System.Exception>>)System.Delegate.Remove(original, value);
					current = System.Threading.Interlocked.CompareExchange(ref closed, updated, original);
				} while (current != original);
			}
		}

		/// <summary>
		/// Used only for log text. Values with no case fall to the default, which appends the
		/// numeric value.
		/// </summary>
		private static string GetMessageName(ovjpf messageType)
		{
			switch (messageType)
			{
				case ovjpf.fbahr:
					return b.q(3136);

				case ovjpf.mbcux:
					return b.q(3184);

				case ovjpf.twhwp:
					return b.q(3152);

				case ovjpf.mturg:
					return b.q(3171);

				case ovjpf.ezdfg:
					return b.q(4043);

				case ovjpf.nasik:
					return b.q(4094);

				case ovjpf.jrzil:
					return b.q(4077);

				case ovjpf.ghomg:
					return b.q(3987);

				case ovjpf.fprjy:
					return b.q(3969);

				case ovjpf.kwaai:
					return b.q(4009);

				case ovjpf.jshrw:
					return b.q(3095);

				case ovjpf.ntdrj:
					return b.q(3120);

				case ovjpf.clwll:
					return b.q(3289);

				case ovjpf.cxfeq:
					return b.q(3266);

				case ovjpf.pwbpf:
					return b.q(3306);

				case ovjpf.dwoqm:
					return b.q(3209);

				case ovjpf.wpmuv:
					return b.q(3248);

				case ovjpf.yecmk:
					return b.q(3416);

				case ovjpf.vhqoz:
					return b.q(3392);

				case ovjpf.lwyig:
					return b.q(3445);

				case ovjpf.lchcv:
					return b.q(3351);

				case ovjpf.fwpzm:
					return b.q(3380);

				case ovjpf.paueg:
					return b.q(3538);

				case ovjpf.hqcjk:
					return b.q(3527);

				case ovjpf.yovfo:
					return b.q(3557);

				case ovjpf.igmqt:
					return b.q(3465);

				case ovjpf.hygja:
					return b.q(3519);

				case ovjpf.tijyp:
					return b.q(3495);

				case ovjpf.codau:
					return b.q(591);

				default:
					return b.q(631) + ((int)messageType).ToString();
			}
		}

		internal bbbld roxfs
		{
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1059:MembersShouldNotExposeCertainConcreteTypes")]
			get
			{
				return this.connection;
			}
		}


		public int xqshj
		{
			get
			{
				return this.id;
			}
		}


		/// <summary>
		/// Never returns null.
		/// </summary>
		public hkfoa gpjtq
		{
			get
			{
				return this.keyExchangeResult ?? hkfoa.lqjpe;
			}
		}


		public object gabin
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


		public string beoak
		{
			get
			{
				return this.clientVersion;
			}
		}


		public byte[] wtyex
		{
			get
			{
				return this.sessionId;
			}
		}

		System.Net.EndPoint twger.jmrhd => this.remoteEndPoint;

		/// <summary>
		/// Returns an empty array until authentication has produced a session.
		/// </summary>
		zeroa[] twger.xzyvz()
		{
			if (this.session == null)
			{
				return new zeroa[0];
			}
			return this.session.icuxq();
		}

		/// <summary>
		/// Null unless a session exists and it is an oxphk.
		/// </summary>
		object twger.cfsil => (this.session as oxphk)?.lvkvx();

		tippq twger.lzldu => this.sessionState;

		System.DateTime twger.vckxp => this.createdUtc;


		public ivvpv olxql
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


		public int pavki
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


		public bool dguvn
		{
			get
			{
				return this.idleByDataOnly;
			}
            set
            {
                this.idleByDataOnly = value;
            }
        }


		public int tpdey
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


		public int cqmzl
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


		public int ccyhj
		{
			get
			{
				return this.rekeyInterval;
			}
			set
			{
				this.rekeyInterval = value;
			}
		}


		public long yhuyh
		{
			get
			{
				return this.rekeyBytes;
			}
			set
			{
				this.rekeyBytes = value;
			}
		}


		public bool fqcfe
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


		public string vsncd
		{
			get
			{
				return this.serverVersion;
			}
			set
			{
				this.serverVersion = value;
			}
		}


		public bool bisxt
		{
			get
			{
				return this.extraOption;
			}
			set
			{
				this.extraOption = value;
			}
		}


		/// <summary>
		/// Writes nothing without a log writer or below its cnutg level. Each message is tagged
		/// with this connection's id.
		/// </summary>
		public void ruhfc
		(
			wrbhi level,
			string message
		)
		{
			if (this.logWriter == null)
			{
				return;
			}
			if (level < this.logWriter.cnutg)
			{
				return;
			}
			this.logWriter.vuygf(level, logType, logId, b.q(614), epbjr.caqln(b.q(538), new object[] { this.id, message }));
		}

		/// <summary>
		/// Checks the level before formatting, so filtered messages cost no formatting; ruhfc then
		/// checks it again.
		/// </summary>
		public void afajz
		(
			wrbhi level,
			string format,
			params object[] args
		)
		{
			if (this.logWriter == null)
			{
				return;
			}
			if (level < this.logWriter.cnutg)
			{
				return;
			}
			this.ruhfc(level, epbjr.yhoul(format, args));
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		internal ntqpp
		(
			System.Net.Sockets.Socket socket,
			System.Type loggingType,
			int loggingId,
			int id,
			odnzn kind
		)
		{
			// state keeps its default, pnxjb, which is the only state emclt accepts.
			if (socket == null)
			{
				throw new System.ArgumentNullException(b.q(523));
			}
			if ((int)kind != 0 && (int)kind != 1)
			{
				throw new System.ArgumentOutOfRangeException
				(
					b.q(514)
				);
			}
			this.syncRoot = new object();
			// Both activity stamps start here, and SendVersion writes without touching
			// lastActivityTicks, so the banner timeout counts from construction.
			this.createdUtc = System.DateTime.Now.ToUniversalTime();
			this.lastActivityTicks = this.lastDataTicks = System.Environment.TickCount;
			this.connection = new bbbld(socket);
			this.logType = loggingType;
			this.logId = loggingId;
			this.kind = kind;
			this.localEndPoint = this.connection.ixzgz;
			this.remoteEndPoint = this.connection.tjqyg;
			this.id = id;
			this.receiveBuffer = new cbpzq();
			this.receiveCipher = new dciis();
			this.sendBuffer = new cbpzq();
			this.sendData = new byte[0];
			this.sendCipher = new dciis();
			this.emptyPacket = new lwjcf(null);
			// Due time Infinite keeps the timer stopped until emclt.
			this.timer = new System.Threading.Timer
			(
				this.OnTimer,
				null,
				System.Threading.Timeout.Infinite,
				TimerPeriod
			);
			this.sessionState = tippq.gojao;
		}

		/// <summary>
		/// Later packets from ukbnr are encrypted with the new cipher; the one in use before is
		/// just replaced.
		/// </summary>
		internal void mbobk(zgpfe cipher)
		{
			this.sendCipher = cipher;
		}

		internal zgpfe wmwoi
		{
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
			get
			{
				return this.sendCipher;
			}
		}

		/// <summary>
		/// ProcessReceived uses the new cipher for the next packet header it decodes.
		/// </summary>
		internal void cmyzd(zgpfe cipher)
		{
			this.receiveCipher = cipher;
		}

		internal zgpfe kckvj
		{
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
			get
			{
				return this.receiveCipher;
			}
		}

		/// <summary>
		/// Encrypts and writes one packet under syncRoot, after checking that the current state
		/// allows this message type.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		internal void ukbnr
		(
			xadkp packet,
			System.Action onSent = null
		)
		{
			try
			{
				ovjpf messageType = packet.brtjy;
				int attempt = 0;
				// Retry loop. A continue inside the lock leaves it, so other threads can finish
				// the key exchange while this one sleeps.
				for (; ; )
				{
					// The first retry is logged. After 300 retries of 100 ms each, about 30 s, the
					// send fails.
					if (attempt > 0)
					{
						if (attempt == 1)
						{
							this.ruhfc(wrbhi.Info, b.q(519));
						}
						else if (attempt > 300)
						{
							throw new pcpvh(false, sbpgt.spyud, b.q(727));
						}
						System.Threading.Thread.Sleep(100);
					}
					int length;
					lock (this.syncRoot)
					{
						switch (this.state)
						{
							case ntqpp.gxsmd.ghhcj:
								// Message types 50 and above wait only when waitForNewKeys is set
								// and an exchange is running; lower types go through.
								if (this.waitForNewKeys && this.keyExchange != null && (int)messageType >= 50)
								{
									attempt++;
									continue;
								}
								break;

							// Before the first key exchange completes, only message types below 50
							// may be sent.
							case ntqpp.gxsmd.errav:
							case ntqpp.gxsmd.mgjer:
								if ((int)messageType >= 50)
								{
									throw new pcpvh(false, sbpgt.spyud, b.q(756));
								}
								break;

							// Once disconnecting, only another ezdfg message may go out; anything
							// else is logged and dropped without error.
							case ntqpp.gxsmd.rcsvs:
								if (messageType != ovjpf.ezdfg)
								{
									this.afajz(wrbhi.Info, b.q(690), ntqpp.GetMessageName(messageType));
									return;
								}
								break;

							case ntqpp.gxsmd.uwmgc:
								this.afajz(wrbhi.Info, b.q(690), ntqpp.GetMessageName(messageType));
								return;

							// This case covers pnxjb, meaning emclt has not been called yet.
							default:
								throw new pcpvh(false, sbpgt.spyud, b.q(848));
						}
						int started = System.Environment.TickCount;
						this.sendBuffer.vtdlp();
						((zakzb)packet).spniu(this.sendBuffer);
						length = this.sendBuffer.rfart;
						// Plaintext packets of 35000 bytes or more are refused.
						if (length >= 35000)
						{
							throw new pcpvh(false, sbpgt.spyud, b.q(866));
						}
						// Keeps 8192 bytes beyond the plaintext length so the output array has
						// room for what nlkpx writes. For example, a 1000-byte packet needs 9192
						// bytes, and a larger array is reused.
						if (this.sendData.Length < length + 8192)
						{
							this.sendData = new byte[length + 8192];
						}
						int encrypted = this.sendCipher.nlkpx(this.sendBuffer.mggot(), length, this.sendData);
						this.connection.fyhql
						(
							this.sendData,
							0,
							encrypted
						);
						// The time taken before encrypting becomes the new activity stamp, and the
						// plaintext length counts toward the byte rekey limit.
						this.bytesSinceRekey += length;
						this.lastActivityTicks = started;
						// After an ezdfg message the send direction is shut down, so nothing more
						// can be written.
						if (messageType == ovjpf.ezdfg)
						{
							this.connection.znehf
							(
								System.Net.Sockets.SocketShutdown.Send
							);
						}
						// onSent runs while the lock is still held, before any other packet can be
						// sent.
						onSent?.Invoke();
					}
					var log = this.logWriter;
					if (log != null && log.cnutg <= wrbhi.Debug)
					{
						this.afajz(wrbhi.Debug, b.q(783), ntqpp.GetMessageName(messageType), length);
					}
					return;
				}
			}
			catch (pcpvh error)
			{
				// On the dispatch thread, errors are not logged here because they surface through
				// DispatchPacket and HandleFailure.
				if (this.dispatchThread != System.Threading.Thread.CurrentThread)
				{
					this.afajz(wrbhi.Error, b.q(812), error);
				}
				throw new pcpvh(error);
			}
			catch (System.Net.Sockets.SocketException error)
			{
				if (this.dispatchThread != System.Threading.Thread.CurrentThread)
				{
					if (jfuur.mcecm(error) == (int)System.Net.Sockets.SocketError.ConnectionAborted)
					{
						this.ruhfc(wrbhi.Warning, error.Message);
					}
					else
					{
						this.afajz(wrbhi.Error, b.q(972), error);
					}
					// Off the dispatch thread, a packet whose wxfrw is false is dropped quietly
					// after logging. One whose wxfrw is true raises a pcpvh. On the dispatch
					// thread the socket error is rethrown unchanged.
					if (!packet.wxfrw)
					{
						return;
					}
					throw new pcpvh(false, sbpgt.mhvmq, b.q(993));
				}
				throw;
			}
			catch (System.Exception error)
			{
				if (this.dispatchThread != System.Threading.Thread.CurrentThread)
				{
					// A disposed connection is ignored for packets whose wxfrw is false.
					if (!packet.wxfrw && error is System.ObjectDisposedException)
					{
						return;
					}
					this.afajz(wrbhi.Error, b.q(812), error);
				}
				throw new pcpvh
				(
					false,
					sbpgt.spyud,
					b.q(898),
					error
				);
			}
		}

		/// <summary>
		/// Our version line is written raw, bypassing ukbnr and the cipher. serverVersionBytes
		/// keeps it without the line ending appended for sending.
		/// </summary>
		private void SendVersion()
		{
			string version = this.serverVersion ?? eexsz.broec();
			this.afajz(wrbhi.Info, b.q(942), version);
			this.serverVersionBytes = System.Text.Encoding.UTF8.GetBytes(version);
			var data = System.Text.Encoding.UTF8.GetBytes(version + b.q(5038));
			this.connection.fyhql(data, 0, data.Length);
			if (this.earlyKeyExchange)
			{
				this.gpsou();
			}
		}

		/// <summary>
		/// needed counts bytes from the read position. If enough are already buffered, processing
		/// is queued through ywwmd.fyzjx rather than calling ProcessReceived directly, so a burst
		/// of buffered packets does not deepen the call stack.
		/// </summary>
		private void BeginReceive(int needed)
		{
			int end = this.receiveBuffer.rfart;
			int start = this.receiveBuffer.wdlvc;
			if (end - start >= needed)
			{
				ywwmd.fyzjx(new System.Threading.WaitCallback(this.ProcessReceivedCallback));
				return;
			}
			// Compacts before reading: a fully consumed buffer is reset to 0. Otherwise more than
			// 36000 consumed bytes are dropped from the front; for example, start 40000 and end
			// 40100 become start 0 and end 100.
			if (start > 0)
			{
				if (end == start)
				{
					this.receiveBuffer.vtdlp();
					end = 0;
					start = 0;
				}
				else if (start > 36000)
				{
					this.receiveBuffer.kkglm(start);
					end = this.receiveBuffer.rfart;
					start = 0;
				}
			}
			// Makes room for at least start + needed bytes. The read may fill the rest of the
			// array, so it can return more than one packet.
			this.receiveBuffer.cnykf(start + needed);
			byte[] buffer = this.receiveBuffer.mggot();
			this.connection.cbcit
			(
				buffer,
				end,
				(buffer.Length - end),
				(error, count) => this.OnReceived(start, end, needed, count, error)
			);
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]

		private void OnReceived
		(
			int start,
			int end,
			int needed,
			int count,
			System.Net.Sockets.SocketException error
		)
		{
			try
			{
				// The listed socket errors count as an ordinary loss of the connection: they are
				// logged as a warning and closed with Fail(null). Any other error is thrown into
				// HandleFailure.
				if (error != null)
				{
					int code = jfuur.mcecm(error);
					string message;
					switch (code)
					{
						case (int)System.Net.Sockets.SocketError.OperationAborted:
						case (int)System.Net.Sockets.SocketError.ConnectionAborted:
							message = b.q(102);
							break;

						case (int)System.Net.Sockets.SocketError.Interrupted:
							message = b.q(52);
							break;

						case (int)System.Net.Sockets.SocketError.Shutdown:
							message = b.q(123);
							break;

						case (int)System.Net.Sockets.SocketError.ConnectionReset:
							message = b.q(10);
							break;

						case (int)System.Net.Sockets.SocketError.TimedOut:
							message = b.q(85);
							break;

						default:
							throw error;
					}
					this.ruhfc(wrbhi.Warning, message);
					this.Fail(null);
					return;
				}
				// A zero-byte read means the peer closed its side.
				if (count == 0)
				{
					this.ruhfc(wrbhi.Warning, b.q(219));
					this.Fail(null);
					return;
				}
				// Received bytes count toward the byte rekey limit only once keys are in place.
				if (this.state == ntqpp.gxsmd.ghhcj)
				{
					this.bytesSinceRekey += count;
				}
				end += count;
				// A partial read records the new end and asks again. For example, needed 16, start
				// 0 and 10 bytes received set rfart to 10, and the next read continues at offset
				// 10.
				if (end - start < needed)
				{
					this.receiveBuffer.rfart = end;
					this.BeginReceive(needed);
					return;
				}
				this.receiveBuffer.rfart = end;
				this.ProcessReceived();
			}
			catch (System.Exception failure)
			{
				this.HandleFailure(failure);
			}
		}

		/// <summary>
		/// Thread-pool entry used by BeginReceive when data is already buffered.
		/// </summary>
		private void ProcessReceivedCallback(object state)
		{
			try
			{
				this.ProcessReceived();
			}
			catch (System.Exception failure)
			{
				this.HandleFailure(failure);
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031")]
		private void HandleFailure(System.Exception failure)
		{
			try
			{
				pcpvh protocolError = failure as pcpvh;
				if (protocolError == null)
				{
					this.afajz(wrbhi.Error, b.q(241), failure);
				}
				else if (protocolError.eiupk)
				{
					this.ruhfc(wrbhi.Warning, failure.Message);
				}
				else
				{
					this.afajz(wrbhi.Error, b.q(148), failure.Message, failure);
				}
			}
			catch
			{
			}
			this.Fail(failure);
		}

        /// <summary>
        /// Runs in state errav. It looks for a line feed (byte 10), skips any lines that lack the
        /// expected prefix, then parses the peer's version line and starts our key exchange.
        /// </summary>
        private void ProcessVersionLine()
		{
			int i = 0;
			bool found = false;
			for (; i < this.receiveBuffer.rfart; i++)
			{
				if (this.receiveBuffer[i] == 10)
				{
					found = true;
					break;
				}
			}
			// With no line feed yet, more than 131072 buffered bytes is a protocol error.
			// Otherwise it waits for at least one more byte.
			if (!found)
			{
				if (this.receiveBuffer.rfart > 131072)
				{
					throw new pcpvh(true, sbpgt.vupyh, b.q(382));
				}
				this.BeginReceive(this.receiveBuffer.rfart + 1);
				return;
			}
			string line = null;
			byte[] lineBytes = null;
			found = false;
			// Lines of three bytes or fewer before the line feed are never taken as the version
			// line.
			if (i > 3)
			{
				int end = i;
				// A trailing carriage return is dropped. hpjcd(i + 1 - end) then skips the
				// terminator: LF at 20 after CR gives end 19 and skips 2 bytes, and a bare LF at
				// 20 gives end 20 and skips 1.
				if (this.receiveBuffer[end - 1] == 13)
				{
					end--;
				}
				lineBytes = this.receiveBuffer.vvwnp(end);
				line = tquct.mihzp
				(
					System.Text.Encoding.UTF8,
					lineBytes,
					0,
					end
				);
				if (line.StartsWith(b.q(131)))
				{
					this.receiveBuffer.hpjcd(i + 1 - end);
					found = true;
				}
			}
			if (!found)
			{
				// skip lines sent before the version line
				this.receiveBuffer.kkglm(i + 1);
				this.BeginReceive(this.receiveBuffer.rfart + 1);
				return;
			}
			this.clientVersionBytes = lineBytes;
			this.afajz(wrbhi.Info, b.q(184), line);
			// State moves to mgjer before the remaining checks, so a failure from here on makes
			// Disconnect send a proper disconnect packet.
			this.state = gxsmd.mgjer;
			if
			(
				!line.StartsWith(b.q(160)) &&
				!line.StartsWith(b.q(345))
			)
			{
				throw new pcpvh(true, sbpgt.wudyy, b.q(336));
			}
			// The software part starts after the first hyphen at or past index 4. For example,
			// "abc-1.0-tool" has its second hyphen at 7, giving start 8 and "tool". With no such
			// hyphen, -1 + 1 = 0 fails the check, as does a line ending in that hyphen.
			var softwareStart = line.IndexOf('-', 4) + 1;
			if (softwareStart < 4 || softwareStart >= line.Length)
			{
				throw new pcpvh(true, sbpgt.vupyh, b.q(382));
			}
			this.clientVersion = line.Substring(softwareStart);
			if (this.clientVersion.Length == 0)
			{
				throw new pcpvh(true, sbpgt.vupyh, b.q(382));
			}
			// Peer software prefixes choose special handling: one group holds back messages during
			// key exchange, another turns off timer-driven rekeys.
			if
			(
				this.clientVersion.StartsWith(b.q(359), System.StringComparison.Ordinal) ||
				this.clientVersion.StartsWith(b.q(273), System.StringComparison.Ordinal)
			)
			{
				this.ruhfc(wrbhi.Info, b.q(318));
				this.waitForNewKeys = true;
			}
			else if
			(
				this.clientVersion.StartsWith(b.q(453), System.StringComparison.Ordinal) ||
				this.clientVersion.StartsWith(b.q(496), System.StringComparison.Ordinal) ||
				this.clientVersion.StartsWith(b.q(491), System.StringComparison.Ordinal)
			)
			{
				this.rekeyDisabled = true;
			}
			// Does nothing if earlyKeyExchange already started the exchange.
			this.gpsou();

			// Waits for at least vmiye bytes, enough to decode the first packet header.
			this.BeginReceive(this.receiveCipher.vmiye);
		}

		/// <summary>
		/// Starts the connection, and is allowed only once, from state pnxjb. It sends our version
		/// line, starts the timer and waits for the first byte from the peer.
		/// </summary>
		public void emclt()
		{
			lock (this.syncRoot)
			{
				if (this.state != gxsmd.pnxjb)
				{
					throw new System.InvalidOperationException(b.q(486));
				}
			}
			try
			{
				this.state = gxsmd.errav;
				this.SendVersion();
				this.timer.Change(
					TimerPeriod,
					TimerPeriod
				);
				this.BeginReceive(1);
			}
			catch (System.Exception failure)
			{
				// On failure the connection and timer are closed. Socket errors are rethrown as
				// they are, and anything else is wrapped in a pcpvh.
				this.sessionState = tippq.iqnfg;
				this.state = gxsmd.uwmgc;
				this.connection.xieek();
				this.timer.Dispose();
				if (failure is System.Net.Sockets.SocketException)
				{
					throw;
				}
				throw new pcpvh(false, sbpgt.spyud, b.q(440), failure);
			}
		}

		/// <summary>
		/// In state errav input is still the version line. In uwmgc it is ignored. Otherwise one
		/// packet is decoded and dispatched.
		/// </summary>
		private void ProcessReceived()
		{
			switch (this.state)
			{
				case gxsmd.errav:
					this.ProcessVersionLine();
					return;

				case gxsmd.uwmgc:
					this.ruhfc(wrbhi.Warning, b.q(1624));
					return;

				default:
					var data = this.receiveBuffer.mggot();
					var offset = this.receiveBuffer.wdlvc;
					if (this.pendingPacketLength == 0)
					{
						// Decodes the first vmiye bytes to learn the total packet length. Lengths
						// above 131072, or shorter than one header, are protocol errors.
						int header = this.receiveCipher.uzkag(data, offset, this.receiveCipher.vmiye);
						this.pendingPacketLength = this.receiveCipher.spafz(data, offset, header);
						if (this.pendingPacketLength > 131072)
						{
							throw new pcpvh(true, sbpgt.vupyh, epbjr.caqln(b.q(1608), new object[] { this.pendingPacketLength }));
						}
						else if (this.pendingPacketLength < this.receiveCipher.vmiye)
						{
							throw new pcpvh(true, sbpgt.vupyh, epbjr.caqln(b.q(1640), new object[] { this.pendingPacketLength }));
						}
					}
					// Waits until the whole packet is buffered before decoding it.
					if (this.pendingPacketLength > this.receiveBuffer.rfart - this.receiveBuffer.wdlvc)
					{
						this.BeginReceive(this.pendingPacketLength);
						return;
					}
					int payloadLength = this.receiveCipher.feexh
					(
						new System.ArraySegment<byte>(data, offset, this.pendingPacketLength),
						out byte[] payload
					);
					// The sequence number is read after decoding and is passed on so handlers can
					// reply with gkxfj.
					int sequence = this.receiveCipher.ayodp;
					this.receiveBuffer.hpjcd(this.pendingPacketLength);
					bool keepGoing = this.DispatchPacket(payload, payloadLength, sequence);
					this.pendingPacketLength = 0;
					// A false result comes only from an ezdfg message and ends the connection.
					if (!keepGoing)
					{
						this.ruhfc(wrbhi.Warning, b.q(1545));
						this.Fail(null);
						return;
					}
					break;
			}
			this.BeginReceive(this.receiveCipher.vmiye);
		}

		private bool DispatchPacket
		(
			byte[] payload,
			int length,
			int sequence
		)
		{
			int now = System.Environment.TickCount;
			this.lastActivityTicks = now;
			cbpzq reader = new cbpzq(payload, length);
			ovjpf messageType = (ovjpf)reader.ftmgk();
			// Switching to rcsvs first means only ezdfg messages can be sent from here on.
			if (messageType == ovjpf.ezdfg)
			{
				this.sessionState = tippq.vekuz;
				this.state = gxsmd.rcsvs;
			}
			else if ((int)messageType == 94 || (int)messageType == 95)
			{
				this.lastDataTicks = now;
			}
			{
				var log = this.logWriter;
				if (log != null && log.cnutg <= wrbhi.Debug)
				{
					this.afajz(wrbhi.Debug, b.q(1589), ntqpp.GetMessageName(messageType), length);
					// Below Debug level, the raw payload is also dumped at Verbose.
					if (log.cnutg < wrbhi.Debug)
					{
						log.zbcjt(wrbhi.Verbose, this.logType, this.logId, b.q(614), b.q(1750), reader.mggot(), 0, reader.rfart);
					}
				}
			}
			// Routes by tens: types 0–29 are transport, 30–49 key exchange, 50–79 authentication,
			// and 80 and above go to the session.
			int group = (int)messageType / 10;
			// Marks this thread so ukbnr, when called from a handler, leaves error logging to this
			// method.
			this.dispatchThread = System.Threading.Thread.CurrentThread;
			try
			{
				switch (group)
				{
					case 0:
					case 1:
					case 2:
						return this.ProcessTransportMessage(messageType, reader, sequence);

					case 3:
					case 4:
						if (this.keyExchange == null)
						{
							throw new pcpvh(true, sbpgt.vupyh, b.q(1788));
						}
						this.keyExchange.dksbl(messageType, reader);
						return true;

					case 5:
					case 6:
					case 7:
						if (this.authentication == null)
						{
							throw new pcpvh(true, sbpgt.vupyh, b.q(1688));
						}
						// Authentication messages are rejected while a key exchange is running.
						if (this.keyExchange != null)
						{
							throw new pcpvh(true, sbpgt.vupyh, b.q(1671));
						}
						// fjapo returning false marks authentication as finished.
						if (!this.authentication.fjapo(messageType, reader))
						{
							this.OnAuthenticated();
						}
						return true;

					default:
						if (this.session == null)
						{
							// Before a session exists, undefined message numbers get a gkxfj
							// reply, while defined ones are a protocol error.
							if (!System.Enum.IsDefined(typeof(ovjpf), messageType))
							{
								this.ukbnr(new gkxfj(sequence));
								return true;
							}
							throw new pcpvh(true, sbpgt.vupyh, b.q(1906) + ((int)messageType).ToString() + b.q(1891));
						}
						this.session.dbqmj(messageType, reader, sequence);
						return true;
				}
			}
			catch (System.Exception failure)
			{
				string message = epbjr.caqln(b.q(1792), new object[] { ntqpp.GetMessageName(messageType) });
				pcpvh protocolError = failure as pcpvh;
				// Other exceptions, and a pcpvh without tzzxq, are wrapped with the message name;
				// the pcpvh keeps its wjjfj reason. A pcpvh with tzzxq passes through as a new
				// pcpvh.
				if (protocolError == null)
				{
					throw new pcpvh(false, sbpgt.vupyh, message, failure);
				}
				else if (protocolError.tzzxq)
				{
					throw new pcpvh(protocolError);
				}
				else
				{
					throw new pcpvh(false, protocolError.wjjfj, message + b.q(6857) + protocolError.Message, protocolError);
				}
			}
			finally
			{
				this.dispatchThread = null;
			}
		}

		/// <summary>
		/// Handles message types 0–29. It returns false only for ezdfg, which makes ProcessReceived
		/// close the connection.
		/// </summary>
		private bool ProcessTransportMessage
		(
			ovjpf messageType,
			cbpzq reader,
			int sequence
		)
		{
			switch (messageType)
			{
				case ovjpf.ezdfg:
					this.sessionState = tippq.Disconnected;
					this.state = gxsmd.rcsvs;
					var disconnectMessage = new cyier(reader);
					try
					{
						// Answers with our own disconnect; a socket error is ignored here.
						this.Disconnect
						(
							b.q(1827),
							sbpgt.spyud
						);
					}
					catch (System.Net.Sockets.SocketException)
					{
					}
					return false;

				case ovjpf.nasik:
					break;

				case ovjpf.jrzil:
					var unimplementedMessage = new gkxfj(reader);
					throw new pcpvh(false, sbpgt.spyud, b.q(2044));

				case ovjpf.ghomg:
					var debugMessage = new gmixc(reader);
					break;

				case ovjpf.fprjy:
					// A service request is valid only for kind aitpg, only after keys are in
					// place, and only once. Its name must match b.q(1036), and it is answered with
					// lqndu.
					if (this.kind != odnzn.aitpg)
					{
						throw new pcpvh(true, sbpgt.vupyh, b.q(1951));
					}
					if (this.state != gxsmd.ghhcj)
					{
						throw new pcpvh(true, sbpgt.spyud, b.q(1967));
					}
					if (this.authentication != null)
					{
						throw new pcpvh(true, sbpgt.vupyh, b.q(1141));
					}
					var request = new gdcql(reader);
					if (request.uvfiy != b.q(1036))
					{
						throw new pcpvh(true, sbpgt.jlvlt, b.q(1081));
					}
					this.ruhfc(wrbhi.Info, b.q(1242));
					this.authentication = this.weysk();
					this.authentication.jycvg();
					var accept = new lqndu(request.uvfiy);
					this.ukbnr(accept);
					break;

				case ovjpf.kwaai:
					if (this.authentication == null)
					{
						throw new pcpvh(true, sbpgt.vupyh, b.q(1688));
					}
					this.authentication.fjapo(messageType, reader);
					break;

				case ovjpf.twhwp:
					// The peer's key exchange init. CompleteKeyExchange sends ours first if we
					// have not already.
					if (this.remoteKexInit != null)
					{
						throw new pcpvh(true, sbpgt.vupyh, b.q(1221));
					}
					this.remoteKexInit = new izctd(reader);
					this.keyExchangeResult = this.CompleteKeyExchange();
					break;

				// This message ends the key exchange, so OnKeysExchanged runs right after it.
				case ovjpf.fbahr:
					if (this.keyExchange == null)
					{
						throw new pcpvh(true, sbpgt.vupyh, b.q(1788));
					}
					this.keyExchange.dksbl(messageType, reader);
					this.OnKeysExchanged();
					break;

				default:
					// Unknown transport message numbers get a gkxfj reply carrying the packet's
					// sequence number.
					this.ukbnr(new gkxfj(sequence));
					break;
			}
			return true;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public void gpsou()
		{
			lock (this.syncRoot)
			{
				if (this.keyExchange != null)
				{
					return; // key exchange already in progress
				}
				this.ruhfc(wrbhi.Info, b.q(1178));
				this.sessionState = tippq.dwllv;
				var exchange = this.epfmh();
				this.localKexInit = exchange.abpyr(this.clientVersion);
				this.ukbnr(this.localKexInit);
				this.bytesSinceRekey = 0;
				this.keyExchange = exchange;
			}
		}

		/// <summary>
		/// Needs remoteKexInit already set. It passes our version line, the peer's, and both init
		/// messages to kpnpn.
		/// </summary>
		private hkfoa CompleteKeyExchange()
		{
			this.gpsou();
			return this.keyExchange.kpnpn
			(
				this.serverVersionBytes, 
				this.clientVersionBytes,
				this.localKexInit,
				this.remoteKexInit
			);
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031")]
		private void OnKeysExchanged()
		{
			lock (this.syncRoot)
			{
				this.sessionId ??= this.keyExchange.tgfoi;
				this.keyExchange = null;
				this.remoteKexInit = null;
				this.localKexInit = null;
				this.state = gxsmd.ghhcj;
				this.keysExchangedTicks = System.Environment.TickCount;
				this.bytesSinceRekey = 0;
			}
			this.ruhfc(wrbhi.Info, b.q(1197));
			// A missing session means this was the initial exchange, so the event fires and
			// client-side authentication is prepared. After a rekey the session simply resumes.
			if (this.session == null)
			{
				this.sessionState = tippq.kuhrh;
				try
				{
					this.keysExchanged?.Invoke(this, System.EventArgs.Empty);
				}
				catch (System.Exception failure)
				{
					this.afajz(wrbhi.Error, b.q(1364), failure);
				}
				if (this.kind != odnzn.aitpg && this.authentication == null)
				{
					this.authentication = this.weysk();
					this.authentication.jycvg();
				}
			}
			else
			{
				this.sessionState = tippq.tglvw;
			}
		}

		/// <summary>
		/// Turns the finished authentication into the session and binds it to this connection with
		/// tllwb. Exceptions from event handlers are logged and do not end the connection.
		/// </summary>
		private void OnAuthenticated()
		{
			string userName;
			lock (this.syncRoot)
			{
				userName = this.authentication.gjpvp;
				this.session = this.authentication.wcfpr();
				this.authentication = null;
			}
			if (this.kind == odnzn.aitpg)
			{
				this.afajz(wrbhi.Info, b.q(1377), userName, this.session.cymny);
			}
			else
			{
				this.afajz(wrbhi.Info, b.q(1283), this.session.cymny);
			}
			this.sessionState = tippq.tglvw;

			this.session.tllwb(this);
			try
			{
				this.authenticated?.Invoke(this, System.EventArgs.Empty);
			}
			catch (System.Exception failure)
			{
				this.afajz(wrbhi.Error, b.q(1319), failure);
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031")]
		private void OnTimer(object timerState)
		{
			try
			{
				int now = System.Environment.TickCount;
				int idle = (now - this.lastActivityTicks) / 1000;
				if (this.state == gxsmd.errav)
				{
					if (idle >= BannerTimeout)
					{
						this.afajz(wrbhi.Warning, b.q(1526), idle);
						this.Disconnect
						(
							b.q(1448),
							sbpgt.spyud
						);
					}
					return;
				}
				if (this.keyExchange != null)
				{
					if (idle >= KeyExchangeTimeout)
					{
						this.afajz
						(
							wrbhi.Warning,
							b.q(14922),
							idle
						);
						this.Disconnect
						(
							b.q(14866),
							sbpgt.wgbom
						);
					}
					return;
				}
				int sinceKeyExchange = (now - this.keysExchangedTicks) / 1000;
				// Before a session exists, the authentication timeout counts from the last key
				// exchange and applies only once an authentication object exists.
				if (this.session == null)
				{
					if
					(
						this.authenticationTimeout >= 10
						&& sinceKeyExchange >= this.authenticationTimeout
						&& this.authentication != null
					)
					{
						this.afajz
						(
							wrbhi.Warning,
							b.q(14906),
							sinceKeyExchange
						);
						this.Disconnect
						(
							b.q(15090),
							sbpgt.spyud
						);
					}
					return;
				}
				int inactive;
				if (this.idleTimeout >= 10)
				{
					if (this.idleByDataOnly)
					{
						inactive = (now - this.lastDataTicks) / 1000;
					}
					else
					{
						inactive = idle;
					}
					// For example, idleTimeout 300 with the last activity 320 s ago disconnects on
					// this tick.
					if (inactive >= this.idleTimeout)
					{
						this.afajz
						(
							wrbhi.Warning,
							b.q(15032),
							idle
						);
						this.Disconnect
						(
							b.q(15169),
							sbpgt.spyud
						);
						return;
					}
				}
				// A rekey starts on elapsed time or on traffic. For example, rekeyBytes 1000000
				// with bytesSinceRekey 1000500 starts one.
				if
				(
					!this.rekeyDisabled
					&& (
						this.rekeyInterval >= 10 && sinceKeyExchange >= this.rekeyInterval
						|| this.rekeyBytes > 0 && this.bytesSinceRekey >= this.rekeyBytes
					)
				)
				{
					this.gpsou();
					return;
				}
				if
				(
					this.keepAliveInterval >= 10
					&& idle >= this.keepAliveInterval
				)
				{
					this.ruhfc
					(
						wrbhi.Info,
						b.q(15128)
					);
					// Sending updates lastActivityTicks, so the next keep-alive comes at least
					// keepAliveInterval seconds later.
					this.ukbnr(new lwjcf(vchea.kqsvo(4)));
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Public disconnect, run under syncRoot.
		/// </summary>
		public void dsbhc()
		{
			lock (this.syncRoot)
			{
				this.Disconnect
				(
					b.q(1624),
					sbpgt.spyud
				);
			}
		}


		public void Dispose()
		{
			this.Close(null);
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031")]
		private void Disconnect(string message, sbpgt reason)
		{
			if (this.state != gxsmd.uwmgc)
			{
				try
				{
					switch (this.state)
					{
						case gxsmd.pnxjb:
							byte[] text = System.Text.Encoding.ASCII.GetBytes(message);
							this.connection.fyhql(text, 0, text.Length);
							break;

						case gxsmd.mgjer:
						case gxsmd.ghhcj:
						case gxsmd.rcsvs:
							var disconnectMessage = new cyier(reason, message);
							this.ukbnr(disconnectMessage);
							break;
					}
				}
				catch (System.ObjectDisposedException)
				{
					this.ruhfc(wrbhi.Info, b.q(15107));
				}
				catch (System.Net.Sockets.SocketException error)
				{
					int code = jfuur.mcecm(error);
					// Socket errors other than ConnectionAborted are rethrown with the same error
					// code.
					if (code != (int)System.Net.Sockets.SocketError.ConnectionAborted)
					{
						throw new System.Net.Sockets.SocketException(code);
					}
					this.ruhfc(wrbhi.Info, b.q(15107));
				}
			}
			this.Dispose();
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
		private void Fail(System.Exception failure)
		{
			try
			{
				pcpvh protocolError = failure as pcpvh;
				try
				{
					if (failure != null)
					{
						if (protocolError != null && protocolError.tzzxq)
						{
							this.Disconnect(protocolError.Message, protocolError.wjjfj);
						}
						else if (!(failure is System.Net.Sockets.SocketException))
						{
							this.Disconnect
							(
								b.q(6198),
								sbpgt.spyud
							);
						}
					}
				}
				catch
				{
				}
				this.Close(failure);
			}
			catch
			{
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031")]
		private void Close(System.Exception failure)
		{
			try
			{
				lock (this.syncRoot)
				{
					this.sessionState = tippq.iqnfg;
					this.state = gxsmd.uwmgc;
					this.connection.xieek();
					this.timer.Dispose();
				}
				this.session?.vrdbs();
			}
			catch (System.Exception error)
			{
				this.ruhfc(wrbhi.Error, error.Message);
			}
			try
			{
				this.closed?.Invoke(this, new ksuul<System.Exception>(failure));
			}
			catch (System.Exception error)
			{
				this.afajz(wrbhi.Error, b.q(15304), error);
			}
		}

		/// <summary>
		/// Connection states: pnxjb before emclt, errav while waiting for the peer's version line,
		/// mgjer once it is read, ghhcj after a key exchange completes, rcsvs after a disconnect,
		/// and uwmgc once closed.
		/// </summary>
		internal enum gxsmd : int
		{
			pnxjb = 0,

			errav = 1,

			mgjer = 2,

			ghhcj = 3,

			rcsvs = 4,

			uwmgc = 5,
		}
	}
}
