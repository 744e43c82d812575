/*
 * Runs one SSH-style connection over a socket. It sends the local identification line, reads the
 * remote one, then runs key exchange, authentication and a session, decrypting packets and routing
 * each by message number. Receiving is an asynchronous loop: BeginReceive asks the transport for
 * bytes, ReceiveState.Complete feeds them to OnDataReceived, and ProcessReceived either parses the
 * identification or decrypts one packet for ProcessPacket, which re-arms BeginReceive when it
 * returns true. Send serializes outgoing packets under syncRoot and gates them by State. A
 * periodic timer enforces timeouts, rekeying and keep-alives, and every shutdown path ends in
 * Close.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Rebex.Net.Protocols.Ssh;

namespace grcdc
{
	/// <summary>
	/// Abstract base: subclasses decide whether strict key exchange is supported and create the key
	/// exchange and authentication objects that this class drives. Start may only be called once,
	/// while the state is still Created.
	/// </summary>
	internal abstract class SshConnectionBase : gspca, IDisposable
	{
		/// <summary>
		/// Timer period in milliseconds; all timeout checks in OnTimer run at this granularity, so
		/// a timeout can fire up to 20 seconds late.
		/// </summary>
		private const int TimerPeriod = 20000;

		/// <summary>
		/// Seconds of inactivity allowed while the remote identification line has not yet arrived.
		/// </summary>
		private const int IdentificationTimeout = 30;

		/// <summary>
		/// Seconds of inactivity allowed while a key exchange object exists.
		/// </summary>
		private const int KeyExchangeTimeout = 120;

		/// <summary>
		/// Message numbers at or above this value are refused before the first key exchange
		/// completes, and are held back in Send while waitForKeyExchange applies.
		/// </summary>
		private const int FirstServiceMessage = 50;

		/// <summary>
		/// This and ChannelExtendedDataMessage are the only message numbers that refresh
		/// lastDataTicks, which the data-only idle timeout measures.
		/// </summary>
		private const int ChannelDataMessage = 94;

		private const int ChannelExtendedDataMessage = 95;

		/// <summary>
		/// Guards state changes, packet sending (so cipher output stays in order), key exchange
		/// start and completion, and the one-time Close.
		/// </summary>
		private readonly object syncRoot;

		private readonly frxmx transport;

		private readonly Type logSourceType;

		private readonly int logSourceId;

		/// <summary>
		/// Only oxnfg or the default value is accepted; oxnfg handles incoming service requests,
		/// while the default side starts authentication itself after the first key exchange.
		/// </summary>
		private readonly vpoqk side;

		private readonly Timer timer;

		private readonly int connectionId;

		private lexrr keyExchangeResult;

		/// <summary>
		/// Tick count at construction; together with startTime it converts tick stamps into
		/// DateTime values.
		/// </summary>
		private readonly int startTicks;

		private readonly DateTime startTime;

		private readonly EndPoint localEndPoint;

		private readonly EndPoint remoteEndPoint;

		private Thread receivingThread;

		/// <summary>
		/// Zero means the next packet header has not been decoded yet; otherwise the length of the
		/// packet whose bytes are still being collected, kept across reads.
		/// </summary>
		private int pendingPacketLength;

		/// <summary>
		/// Incoming bytes: bbdql is the read position and revbf the end of the valid data.
		/// </summary>
		private readonly zrlhz receiveBuffer;

		private faypn receiveCipher;

		private readonly zrlhz sendBuffer;

		/// <summary>
		/// Reusable output array for encrypted packets, grown to the packet length plus 8192 bytes
		/// whenever it is too small.
		/// </summary>
		private byte[] sendData;

		private faypn sendCipher;

		private State state;

		private ofsph status;

		private string remoteVersion;

		private readonly string localIdentification;

		private int maxPacketLength;

		/// <summary>
		/// Set for certain remote versions; makes Send hold service messages back while a key
		/// exchange is running.
		/// </summary>
		private bool waitForKeyExchange;

		/// <summary>
		/// Set for certain remote versions; stops OnTimer from starting time- or byte-based rekeys.
		/// </summary>
		private bool disableRekey;

		private byte[] remoteIdentificationBytes;

		private byte[] localIdentificationBytes;

		/// <summary>
		/// Taken from the first completed key exchange only and kept unchanged across later rekeys.
		/// </summary>
		private byte[] sessionId;

		private kzeft localKexInit;

		/// <summary>
		/// Non-null from the remote KEXINIT until the exchange completes; a second KEXINIT in that
		/// window is a protocol error.
		/// </summary>
		private kzeft remoteKexInit;

		/// <summary>
		/// Keeps the remote algorithm lists after the exchange clears remoteKexInit, for
		/// GetKexAlgorithmsAndOrder.
		/// </summary>
		private kzeft remoteAlgorithms;

		/// <summary>
		/// Non-null exactly while a key exchange is in progress; several checks use it as the
		/// "exchanging keys" flag.
		/// </summary>
		private gyprx keyExchange;

		private gokye authentication;

		private absit session;

		private bool closed;

		private int keyExchangeTicks;

		private int lastActivityTicks;

		private int lastDataTicks;

		private long bytesSinceKeyExchange;

		private bool strictKeyExchange;

		/// <summary>
		/// True from a remote KEXINIT that requests strict mode until that exchange completes;
		/// during this window unexpected transport and session messages are rejected instead of
		/// ignored.
		/// </summary>
		private bool strictKexPending;

		/// <summary>
		/// Records that some message other than KEXINIT arrived first, which makes a later
		/// strict-mode KEXINIT fail.
		/// </summary>
		private bool receivedBeforeKexInit;

		private bool kexInitReceived;

		private fwzzs logWriter;

		private bool idleTimeoutCountsDataOnly;

		private int idleTimeout;

		private int keepAliveInterval;

		private int authenticationTimeout;

		private int rekeyInterval;

		private long rekeyByteLimit;

		private bool eagerKeyExchange;

		private object tag;

		private bool marked;

		internal abstract bool SupportsStrictKeyExchange { get; }

		internal abstract gyprx CreateKeyExchange(string remoteVersion, bool strict);

		internal abstract pteaj ResolveService(string first, string second);

		internal abstract gokye CreateAuthentication();

		public event EventHandler Connected;

		public event EventHandler Authenticated;

		public event EventHandler<wsztv<Exception>> Terminated;

		/// <summary>
		/// Requires that a remote KEXINIT has already been received, because remoteAlgorithms is
		/// null before that. Joins four of its algorithm lists with the same separator, each
		/// preceded by its own label.
		/// </summary>
		internal string GetKexAlgorithmsAndOrder()
		{
			var algorithms = new StringBuilder();
			algorithms.Append(global::cf.cu(25851));
			algorithms.Append(string.Join(global::cf.cu(24870), remoteAlgorithms.txpfq));
			algorithms.Append(global::cf.cu(25733));
			algorithms.Append(string.Join(global::cf.cu(24870), remoteAlgorithms.clwqb));
			algorithms.Append(global::cf.cu(25738));
			algorithms.Append(string.Join(global::cf.cu(24870), remoteAlgorithms.mbdff));
			algorithms.Append(global::cf.cu(25747));
			algorithms.Append(string.Join(global::cf.cu(24870), remoteAlgorithms.nungj));
			return algorithms.ToString();
		}

		/// <summary>
		/// Values without a case fall through to a generic prefix followed by the numeric message
		/// value, so logging never fails on unknown numbers.
		/// </summary>
		private static string GetMessageName(pxzqr message)
		{
			switch (message)
			{
				case pxzqr.awkrg:
					return global::cf.cu(25756);
				case pxzqr.tgdmr:
					return global::cf.cu(25769);
				case pxzqr.aguzx:
					return global::cf.cu(25786);
				case pxzqr.neznw:
					return global::cf.cu(25684);
				case pxzqr.yhsng:
					return global::cf.cu(25702);
				case pxzqr.ufaqh:
					return global::cf.cu(25726);
				case pxzqr.xhtqz:
					return global::cf.cu(25623);
				case pxzqr.sykyl:
					return global::cf.cu(25639);
				case pxzqr.yjjwe:
					return global::cf.cu(25655);
				case pxzqr.zmfbm:
					return global::cf.cu(26052);
				case pxzqr.gpyha:
					return global::cf.cu(26064);
				case pxzqr.kordk:
					return global::cf.cu(26103);
				case pxzqr.pluid:
					return global::cf.cu(25998);
				case pxzqr.iaqti:
					return global::cf.cu(26021);
				case pxzqr.ngoky:
					return global::cf.cu(26045);
				case pxzqr.ldzos:
					return global::cf.cu(25950);
				case pxzqr.hhxeg:
					return global::cf.cu(25975);
				case pxzqr.cjabw:
					return global::cf.cu(25871);
				case pxzqr.mtnig:
					return global::cf.cu(25895);
				case pxzqr.icvtc:
					return global::cf.cu(25906);
				case pxzqr.rlmjh:
					return global::cf.cu(26320);
				case pxzqr.ykioo:
					return global::cf.cu(26355);
				case pxzqr.qrwyo:
					return global::cf.cu(26261);
				case pxzqr.tpinx:
					return global::cf.cu(26272);
				case pxzqr.ppuvp:
					return global::cf.cu(26178);
				case pxzqr.jakan:
					return global::cf.cu(26206);
				case pxzqr.jfqtd:
					return global::cf.cu(26216);
				case pxzqr.imfuy:
					return global::cf.cu(26112);
				case pxzqr.hljiv:
					return global::cf.cu(26136);
			}

			return global::cf.cu(26160) + ((int)message).ToString();
		}

		private static SshException CreateUnexpectedMessageException(pxzqr message)
		{
			return new SshException(true, hkrjb.oijno, global::cf.cu(23747) + ((int)message).ToString() + global::cf.cu(31155));
		}

		internal frxmx Transport
		{
			get
			{
				return transport;
			}
		}

		public int ConnectionId
		{
			get
			{
				return connectionId;
			}
		}

		/// <summary>
		/// Falls back to lexrr.ygrvx until the first ContinueKeyExchange has returned a result.
		/// </summary>
		public lexrr KeyExchangeResult
		{
			get
			{
				return keyExchangeResult ?? lexrr.ygrvx;
			}
		}

		public object Tag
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

		public string RemoteVersion
		{
			get
			{
				return remoteVersion;
			}
		}

		public byte[] RemoteSessionId
		{
			get
			{
				return sessionId;
			}
		}

		EndPoint gspca.wpxjd
		{
			get
			{
				return localEndPoint;
			}
		}

		EndPoint gspca.ymmei
		{
			get
			{
				return remoteEndPoint;
			}
		}

		sxnpx[] gspca.tvrpe()
		{
			if (session == null)
				return new sxnpx[0];
			return session.pbces();
		}

		object gspca.ldghm
		{
			get
			{
				object current = session;
				jkpis channels = current as jkpis;
				if (channels == null)
					return null;
				return channels.dzlex();
			}
		}

		ofsph gspca.ilrbi
		{
			get
			{
				return status;
			}
		}

		DateTime gspca.mwidg
		{
			get
			{
				return startTime;
			}
		}

		/// <summary>
		/// Adds the elapsed ticks since construction to startTime. Example: startTicks 1000 and
		/// lastActivityTicks 61000 give startTime plus 60 seconds. Unchecked int subtraction keeps
		/// this correct across a TickCount wrap.
		/// </summary>
		DateTime gspca.ljwjd
		{
			get
			{
				return startTime.AddMilliseconds(lastActivityTicks - startTicks);
			}
		}

		public fwzzs LogWriter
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

		/// <summary>
		/// In seconds; values below 10 turn the idle check in OnTimer off.
		/// </summary>
		public int IdleTimeout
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

		public bool IdleTimeoutCountsDataOnly
		{
			get
			{
				return idleTimeoutCountsDataOnly;
			}
			set
			{
				idleTimeoutCountsDataOnly = value;
			}
		}

		/// <summary>
		/// In seconds; values below 10 disable keep-alives. A keep-alive is sent once the
		/// connection has been idle this long.
		/// </summary>
		public int KeepAliveInterval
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

		/// <summary>
		/// In seconds, counted from the last key exchange while no session exists; values below 10
		/// disable it.
		/// </summary>
		public int AuthenticationTimeout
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

		/// <summary>
		/// In seconds since the last key exchange; values below 10 disable time-based rekeying.
		/// </summary>
		public int RekeyInterval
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

		/// <summary>
		/// Zero or less disables byte-based rekeying. The counter adds sent packet lengths and,
		/// only in the Ready state, received byte counts.
		/// </summary>
		public long RekeyByteLimit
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

		public bool EagerKeyExchange
		{
			get
			{
				return eagerKeyExchange;
			}
			set
			{
				eagerKeyExchange = value;
			}
		}

		/// <summary>
		/// Upper bound on a decoded incoming packet length; larger lengths end the connection.
		/// Defaults to 131072.
		/// </summary>
		public int MaxPacketLength
		{
			get
			{
				return maxPacketLength;
			}
			set
			{
				maxPacketLength = value;
			}
		}

		public bool Marked
		{
			get
			{
				return marked;
			}
			set
			{
				marked = value;
			}
		}

		/// <summary>
		/// Does nothing without a writer or when the level is below the writer's threshold. Every
		/// line is tagged with the connection id.
		/// </summary>
		public void Log(scnxi level, string message)
		{
			if (logWriter is null)
				return;
			if (level < logWriter.aqndm)
				return;
			logWriter.xrvtw(level, logSourceType, logSourceId, global::cf.cu(26561), xtexa.jtszp(global::cf.cu(26573), connectionId, message));
		}

		/// <summary>
		/// Checks the threshold itself so that formatting is skipped entirely when the message
		/// would be dropped.
		/// </summary>
		public void LogFormat(scnxi level, string format, params object[] args)
		{
			if (logWriter is null)
				return;
			if (level < logWriter.aqndm)
				return;
			Log(level, xtexa.czhqf(format, args));
		}

		/// <summary>
		/// All tick stamps start at the same value, so every timeout counts from construction. The
		/// timer is created stopped and only armed in Start. Both ciphers start as pjhna until a
		/// key exchange installs others.
		/// </summary>
		internal SshConnectionBase(Socket socket, Type logSourceType, int logSourceId, int connectionId, vpoqk side, drwak settings)
		{
			if (socket == null)
				throw new ArgumentNullException(global::cf.cu(26588));
			if (side != vpoqk.oxnfg && side != default(vpoqk))
				throw new ArgumentOutOfRangeException(global::cf.cu(26597));
			syncRoot = new object();
			startTime = DateTime.UtcNow;
			startTicks = lastActivityTicks = lastDataTicks = keyExchangeTicks = Environment.TickCount;
			transport = new frxmx(socket);
			this.logSourceType = logSourceType;
			this.logSourceId = logSourceId;
			this.side = side;
			localIdentification = settings.fqvmw();
			localEndPoint = transport.sugkn;
			remoteEndPoint = transport.otbvr;
			this.connectionId = connectionId;
			receiveBuffer = new zrlhz();
			receiveCipher = new pjhna();
			sendBuffer = new zrlhz();
			sendData = new byte[0];
			sendCipher = new pjhna();
			timer = new Timer(OnTimer, null, Timeout.Infinite, TimerPeriod);
			status = ofsph.jyesg;
			maxPacketLength = 131072;
		}

		internal void SetSendCipher(faypn cipher)
		{
			sendCipher = cipher;
		}

		internal faypn SendCipher
		{
			get
			{
				return sendCipher;
			}
		}

		internal void SetReceiveCipher(faypn cipher)
		{
			receiveCipher = cipher;
		}

		internal faypn ReceiveCipher
		{
			get
			{
				return receiveCipher;
			}
		}

		/// <summary>
		/// The loop only repeats in the Ready state while service messages (50 and up) are held
		/// back during a key exchange. Each retry sleeps 100 ms, and after 300 retries (about 30
		/// seconds) the send fails. The continue leaves the lock first, so the key exchange can
		/// finish meanwhile.
		/// </summary>
		internal void Send(aczgz message, Action onSent = null)
		{
			bool skipped = false;
			pxzqr messageType = default(pxzqr);

			try
			{
				fwzzs writer = logWriter;
				messageType = message.cbphu;
				int length;
				byte[] packetCopy = null;
				int attempts = 0;
				while (true)
				{
					if (attempts > 0)
					{
						if (attempts == 1)
							Log(scnxi.Info, global::cf.cu(26592));
						else if (attempts > 300)
							throw new SshException(false, hkrjb.bgmgw, global::cf.cu(26512));
						Thread.Sleep(100);
					}

					lock (syncRoot)
					{
						switch (state)
						{
							case State.Ready:
								if (waitForKeyExchange && keyExchange != null && (int)messageType >= FirstServiceMessage)
								{
									attempts++;
									continue;
								}
								break;
							// Before the first key exchange completes, only transport and key
							// exchange messages may be sent.
							case State.WaitingForIdentification:
							case State.Negotiating:
								if ((int)messageType >= FirstServiceMessage)
									throw new SshException(false, hkrjb.bgmgw, global::cf.cu(26547));
								break;
							// Once disconnecting, only the disconnect message itself goes out;
							// anything else is dropped and logged as skipped in the finally block.
							case State.Disconnecting:
								if (messageType != pxzqr.awkrg)
								{
									skipped = true;
									return;
								}
								break;
							case State.Closed:
								skipped = true;
								return;
							default:
								throw new SshException(false, hkrjb.bgmgw, global::cf.cu(26485));
						}

						int now = Environment.TickCount;
						sendBuffer.jjwfo();
						((jrbzz)message).evflg(sendBuffer);
						length = sendBuffer.revbf;

						// Outgoing payloads of 35000 bytes or more are refused before encryption.
						if (length >= 35000)
							throw new SshException(false, hkrjb.bgmgw, global::cf.cu(26403));

						if (sendData.Length < length + 8192)
							sendData = new byte[length + 8192];

						// The plaintext copy is taken only when the writer logs below Debug,
						// because only then is the packet dump written.
						if (!(writer is null) && writer.aqndm < scnxi.Debug)
							packetCopy = sendBuffer.bvbbj();

						int encryptedLength = sendCipher.uphgv(sendBuffer.tuijn(), length, sendData);
						transport.zhqws(sendData, 0, encryptedLength);
						bytesSinceKeyExchange += length;
						lastActivityTicks = now;

						// After the disconnect message the send side of the socket is shut down,
						// so nothing can follow it.
						if (messageType == pxzqr.awkrg)
							transport.sbpde(SocketShutdown.Send);

						if (onSent != null)
							onSent();
						break;
					}
				}

				// Logging happens after the lock is released, using the writer captured at the
				// start.
				if (writer is null || writer.aqndm > scnxi.Debug)
					return;

				LogFormat(scnxi.Debug, global::cf.cu(22726), GetMessageName(messageType), length);

				if (packetCopy != null)
					writer.mhavx(scnxi.Verbose, logSourceType, logSourceId, global::cf.cu(26561), global::cf.cu(22745), packetCopy, 0, packetCopy.Length);
			}
			catch (SshException exc)
			{
				// When the failure happens on the thread that is processing a received packet,
				// logging is left to the receive error path so it is not reported twice.
				if (receivingThread != Thread.CurrentThread)
					LogFormat(scnxi.Error, global::cf.cu(22775), exc);
				throw new SshException(exc);
			}
			catch (SocketException exc)
			{
				if (receivingThread != Thread.CurrentThread)
				{
					int code = wekme.fldwx(exc);
					if (code == 10053 || code == 10058)
						Log(scnxi.Warning, exc.Message);
					else
						LogFormat(scnxi.Error, global::cf.cu(22679), exc);
					// A socket failure on another thread is swallowed for messages whose qmroq
					// flag is false; otherwise it becomes an SshException.
					if (!message.qmroq)
						return;
					throw new SshException(false, hkrjb.zgdmw, global::cf.cu(22706));
				}
				throw;
			}
			catch (Exception exc)
			{
				if (receivingThread != Thread.CurrentThread)
				{
					if (!message.qmroq && exc is ObjectDisposedException)
						return;
					LogFormat(scnxi.Error, global::cf.cu(22775), exc);
				}
				throw new SshException(false, hkrjb.bgmgw, global::cf.cu(22609), exc);
			}
			finally
			{
				if (skipped)
					LogFormat(scnxi.Info, global::cf.cu(22645), GetMessageName(messageType));
			}
		}

		/// <summary>
		/// The bytes without the line terminator are stored for the key exchange; only the wire
		/// copy gets the terminator. With eagerKeyExchange the local KEXINIT follows immediately
		/// instead of waiting for the remote identification.
		/// </summary>
		private void SendIdentification()
		{
			string identification = localIdentification;
			LogFormat(scnxi.Info, global::cf.cu(22551), identification);
			localIdentificationBytes = Encoding.UTF8.GetBytes(identification);
			byte[] data = Encoding.UTF8.GetBytes(identification + global::cf.cu(29400));
			transport.zhqws(data, 0, data.Length);
			if (eagerKeyExchange)
				StartKeyExchange();
		}

		/// <summary>
		/// Ensures at least count unread bytes. If enough are already buffered, processing is
		/// queued through vgorl.gualv instead of reading. Otherwise the buffer is compacted and a
		/// read into its free tail is started.
		/// </summary>
		private void BeginReceive(int count)
		{
			ReceiveState receive = new ReceiveState();
			receive.Owner = this;
			receive.Required = count;
			receive.End = receiveBuffer.revbf;
			receive.Start = receiveBuffer.bbdql;
			if (receive.End - receive.Start >= receive.Required)
			{
				vgorl.gualv(new WaitCallback(ProcessReceivedCallback));
				return;
			}

			// Compaction: a fully consumed buffer is reset; if the read position is past 36000,
			// consumed bytes are removed. Example: Start 40000 and End 40100 leave 100 bytes at
			// offset 0.
			if (receive.Start > 0)
			{
				if (receive.End == receive.Start)
				{
					receiveBuffer.jjwfo();
					receive.End = 0;
					receive.Start = 0;
				}
				else if (receive.Start > 36000)
				{
					receiveBuffer.nbqma(receive.Start);
					receive.End = receiveBuffer.revbf;
					receive.Start = 0;
				}
			}

			// Capacity must cover the read position plus the required count so the read has room
			// for the missing bytes.
			receiveBuffer.qovyp(receive.Start + receive.Required);
			byte[] buffer = receiveBuffer.tuijn();
			transport.xwrbx(buffer, receive.End, buffer.Length - receive.End, receive.Complete);
		}

		/// <summary>
		/// start, end and required come from the ReceiveState snapshot taken when the read began;
		/// count is the number of bytes that read delivered.
		/// </summary>
		private void OnDataReceived(int start, int end, int required, int count, SocketException error)
		{
			try
			{
				// The listed socket error codes are logged as warnings and end the connection
				// without an error; any other code is rethrown and reaches HandleReceiveError.
				if (error != null)
				{
					string message;
					switch (wekme.fldwx(error))
					{
						case 995:
						case 10053:
							message = global::cf.cu(23007);
							break;
						case 10004:
							message = global::cf.cu(22913);
							break;
						case 10058:
							message = global::cf.cu(22586);
							break;
						case 10054:
							message = global::cf.cu(23019);
							break;
						case 10060:
							message = global::cf.cu(22560);
							break;
						default:
							throw error;
					}

					Log(scnxi.Warning, message);
					Terminate(null);
					return;
				}

				// Zero bytes means the peer closed its side, which ends the connection.
				if (count == 0)
				{
					Log(scnxi.Warning, global::cf.cu(22938));
					Terminate(null);
					return;
				}

				if (state == State.Ready)
					bytesSinceKeyExchange += count;
				end += count;
				// Still short of the requirement: record the new end and read again for the same
				// amount.
				if (end - start < required)
				{
					receiveBuffer.revbf = end;
					BeginReceive(required);
					return;
				}

				receiveBuffer.revbf = end;
				ProcessReceived();
			}
			catch (Exception exc)
			{
				HandleReceiveError(exc);
			}
		}

		private void ProcessReceivedCallback(object state)
		{
			try
			{
				ProcessReceived();
			}
			catch (Exception exc)
			{
				HandleReceiveError(exc);
			}
		}

		/// <summary>
		/// Logging failures are swallowed so that Terminate always runs. SshExceptions marked
		/// IsSafe are logged only as warnings.
		/// </summary>
		private void HandleReceiveError(Exception error)
		{
			try
			{
				SshException sshError = error as SshException;
				if (sshError == null)
				{
					LogFormat(scnxi.Error, global::cf.cu(22852), error);
				}
				else if (sshError.IsSafe)
				{
					Log(scnxi.Warning, error.Message);
				}
				else
				{
					LogFormat(scnxi.Error, global::cf.cu(22881), error.Message, error);
				}
			}
			catch
			{
			}

			Terminate(error);
		}

		/// <summary>
		/// Scans the buffered bytes for a line feed. Without one, it waits for one more byte than
		/// is currently buffered and scans again.
		/// </summary>
		private void ReadIdentification()
		{
			int index = 0;
			bool found = false;
			while (index < receiveBuffer.revbf)
			{
				if (receiveBuffer[index] == 10)
				{
					found = true;
					break;
				}
				index++;
			}

			if (!found)
			{
				BeginReceive(receiveBuffer.revbf + 1);
				return;
			}

			string line = null;
			byte[] lineBytes = null;
			found = false;
			// Lines of three bytes or fewer, or without the expected prefix, are discarded, so
			// text lines sent before the identification are skipped. A trailing carriage return is
			// dropped.
			if (index > 3)
			{
				int length = index;
				if (receiveBuffer[length - 1] == 13)
					length--;

				lineBytes = receiveBuffer.khtfd(length);
				line = blluf.egnbt(Encoding.UTF8, lineBytes, 0, length);

				if (line.StartsWith(global::cf.cu(22898)))
				{
					// Skips the terminator bytes left after the line. Example: a 9-character line
					// ending in CR LF has index 10 and length 9, so 2 bytes are skipped.
					receiveBuffer.nimed(index + 1 - length);
					found = true;
				}
			}

			if (!found)
			{
				receiveBuffer.nbqma(index + 1);
				BeginReceive(receiveBuffer.revbf + 1);
				return;
			}

			remoteIdentificationBytes = lineBytes;
			string info = line;
			LogFormat(scnxi.Info, global::cf.cu(22909), info);
			state = State.Negotiating;

			if (!info.StartsWith(global::cf.cu(22805)) && !info.StartsWith(global::cf.cu(22812)))
				throw new SshException(true, hkrjb.jbybe, global::cf.cu(22821));

			// The version starts after the first hyphen found at position 4 or later. If there is
			// none, IndexOf returns -1, versionStart becomes 0, and the check below rejects the
			// line.
			int versionStart = info.IndexOf('-', 4) + 1;
			if (versionStart < 4 || versionStart >= info.Length)
				throw new SshException(true, hkrjb.oijno, global::cf.cu(23239));

			remoteVersion = info.Substring(versionStart);
			if (remoteVersion.Length == 0)
				throw new SshException(true, hkrjb.oijno, global::cf.cu(23239));

			// Certain remote version prefixes switch on held-back service messages or turn off
			// rekeying.
			if (remoteVersion.StartsWith(global::cf.cu(23262), StringComparison.Ordinal))
			{
				Log(scnxi.Info, global::cf.cu(23281));
				waitForKeyExchange = true;
			}
			else if (remoteVersion.StartsWith(global::cf.cu(23210), StringComparison.Ordinal) || remoteVersion.StartsWith(global::cf.cu(23231), StringComparison.Ordinal) || remoteVersion.StartsWith(global::cf.cu(23108), StringComparison.Ordinal))
			{
				disableRekey = true;
			}
			else if (remoteVersion.StartsWith(global::cf.cu(23113), StringComparison.Ordinal))
			{
				disableRekey = true;
			}

			// A no-op when eagerKeyExchange already sent the local KEXINIT. Afterwards the loop
			// reads one cipher block, enough to decode the first packet header.
			StartKeyExchange();
			BeginReceive(receiveCipher.rkibj);
		}

		/// <summary>
		/// The state check runs under the lock, so a second call throws. On failure the transport
		/// and timer are shut down; socket errors propagate unchanged and others are wrapped.
		/// </summary>
		public void Start()
		{
			lock (syncRoot)
			{
				if (state != State.Created)
					throw new InvalidOperationException(global::cf.cu(23135));
			}

			try
			{
				state = State.WaitingForIdentification;
				SendIdentification();
				timer.Change(TimerPeriod, TimerPeriod);
				BeginReceive(1);
			}
			catch (Exception exc)
			{
				status = ofsph.hhbop;
				state = State.Closed;
				transport.rxpij();
				timer.Dispose();
				if (exc is SocketException)
					throw;
				throw new SshException(false, hkrjb.bgmgw, global::cf.cu(23165), exc);
			}
		}

		/// <summary>
		/// With a cipher in use, the packet header is decoded once per packet and
		/// pendingPacketLength keeps it while more bytes arrive. A length above MaxPacketLength or
		/// below the block size is rejected before any further reading.
		/// </summary>
		private void ProcessReceived()
		{
			switch (state)
			{
				case State.WaitingForIdentification:
					ReadIdentification();
					return;
				case State.Closed:
					Log(scnxi.Warning, global::cf.cu(23069));
					return;
				default:
				{
					byte[] buffer = receiveBuffer.tuijn();
					int offset = receiveBuffer.bbdql;
					if (pendingPacketLength == 0)
					{
						int headerLength = receiveCipher.wgwha(buffer, offset, receiveCipher.rkibj);
						pendingPacketLength = receiveCipher.oczlr(buffer, offset, headerLength);
						if (pendingPacketLength > MaxPacketLength)
							throw new SshException(true, hkrjb.oijno, xtexa.pygjj(global::cf.cu(23085), pendingPacketLength));
						if (pendingPacketLength < receiveCipher.rkibj)
							throw new SshException(true, hkrjb.oijno, xtexa.pygjj(global::cf.cu(23501), pendingPacketLength));
					}

					if (pendingPacketLength > receiveBuffer.revbf - receiveBuffer.bbdql)
					{
						BeginReceive(pendingPacketLength);
						return;
					}

					// The sequence number is read from the cipher after decryption and passed on,
					// so unimplemented replies can name the offending packet.
					int length = receiveCipher.tdcin(new ArraySegment<byte>(buffer, offset, pendingPacketLength), out byte[] packet);
					int sequenceNumber = receiveCipher.ovnsu;
					receiveBuffer.nimed(pendingPacketLength);
					bool keepReceiving = ProcessPacket(packet, length, sequenceNumber);
					pendingPacketLength = 0;
					if (keepReceiving)
					{
						BeginReceive(receiveCipher.rkibj);
						return;
					}

					Log(scnxi.Warning, global::cf.cu(23532));
					break;
				}
			}

			// Reached after a Closed state or a false return from ProcessPacket; Terminate with no
			// error ends the connection without sending a disconnect.
			Terminate(null);
		}

		/// <summary>
		/// The first payload byte is the message number. Tens digits 0–2 go to transport handling,
		/// 3–4 to the key exchange, 5–7 to authentication, and all higher numbers to the session.
		/// </summary>
		private bool ProcessPacket(byte[] data, int length, int sequenceNumber)
		{
			int now = Environment.TickCount;
			lastActivityTicks = now;
			zrlhz packet = new zrlhz(data, length);
			pxzqr message = (pxzqr)packet.hgicj();

			// A remote disconnect flips the state before dispatch, so Send will only let a
			// disconnect reply out.
			if (message == pxzqr.awkrg)
			{
				status = ofsph.npwil;
				state = State.Disconnecting;
			}
			else
			{
				int code = (int)message;
				if (code == ChannelDataMessage || code == ChannelExtendedDataMessage)
					lastDataTicks = now;
			}

			fwzzs writer = logWriter;
			if (!(writer is null) && writer.aqndm <= scnxi.Debug)
			{
				LogFormat(scnxi.Debug, global::cf.cu(23424), GetMessageName(message), length);
				if (writer.aqndm < scnxi.Debug)
					writer.mhavx(scnxi.Verbose, logSourceType, logSourceId, global::cf.cu(26561), global::cf.cu(23471), packet.tuijn(), 0, packet.revbf);
			}

			if (message != pxzqr.xhtqz && !kexInitReceived)
				receivedBeforeKexInit = true;

			int category = (int)message / 10;
			// Marks this thread for Send, which skips its own error logging when called while a
			// received packet is being handled.
			receivingThread = Thread.CurrentThread;
			try
			{
				switch (category)
				{
					case 0:
					case 1:
					case 2:
						return ProcessTransportMessage(message, packet, sequenceNumber);
					case 3:
					case 4:
						if (keyExchange == null)
							throw new SshException(true, hkrjb.oijno, global::cf.cu(23481));
						keyExchange.qavly(message, packet);
						return true;
					case 5:
					case 6:
					case 7:
						if (authentication == null)
							throw new SshException(true, hkrjb.oijno, global::cf.cu(23389));
						// Authentication messages are refused while a rekey is in progress. A
						// false return from xdvsq means authentication has finished.
						if (keyExchange != null)
							throw new SshException(true, hkrjb.oijno, global::cf.cu(23422));
						if (!authentication.xdvsq(message, packet))
							CompleteAuthentication();
						return true;
					default:
						if (strictKexPending)
							throw CreateUnexpectedMessageException(message);

						// Before a session exists, undefined message numbers get an mfckx reply
						// carrying the sequence number; defined but misplaced ones end the
						// connection.
						if (session == null)
						{
							if (!Enum.IsDefined(typeof(pxzqr), message))
							{
								Send(new mfckx(sequenceNumber), null);
								return true;
							}

							throw new SshException(true, hkrjb.oijno, global::cf.cu(23760) + ((int)message).ToString() + global::cf.cu(23791));
						}

						session.tyden(message, packet, sequenceNumber);
						return true;
				}
			}
			catch (Exception exc)
			{
				// Non-SSH errors are wrapped with the message name. Public SshExceptions are
				// rethrown as copies; others get the description prefixed to their message.
				string description = xtexa.pygjj(global::cf.cu(23682), GetMessageName(message));
				SshException sshError = exc as SshException;
				if (sshError == null)
					throw new SshException(false, hkrjb.oijno, description, exc);

				if (sshError.IsPublic)
					throw new SshException(sshError);

				Exception inner = sshError;
				throw new SshException(false, sshError.Reason, description + global::cf.cu(30814) + sshError.Message, inner);
			}
			finally
			{
				receivingThread = null;
			}
		}

		/// <summary>
		/// Returns false only for a remote disconnect, which stops the receive loop. Unhandled
		/// numbers get an mfckx reply unless the number is zero or a strict key exchange is
		/// pending.
		/// </summary>
		private bool ProcessTransportMessage(pxzqr message, zrlhz packet, int sequenceNumber)
		{
			switch (message)
			{
				// The remote disconnect is parsed and answered with our own disconnect. Socket
				// errors during that reply are ignored, since the connection is ending anyway.
				case pxzqr.awkrg:
					status = ofsph.hhbop;
					state = State.Disconnecting;
					new jfadw(packet);
					try
					{
						SendDisconnect(global::cf.cu(23727), hkrjb.bgmgw);
					}
					catch (SocketException)
					{
					}
					return false;

				case pxzqr.tgdmr:
					if (strictKexPending)
						throw CreateUnexpectedMessageException(message);
					return true;

				case pxzqr.aguzx:
					if (strictKexPending)
						throw CreateUnexpectedMessageException(message);
					new mfckx(packet);
					throw new SshException(false, hkrjb.bgmgw, global::cf.cu(23638));

				case pxzqr.neznw:
					if (strictKexPending)
						throw CreateUnexpectedMessageException(message);
					new srrgd(packet);
					return true;

				// Service requests are accepted only on the oxnfg side, in Ready state, with no
				// authentication running, and only for one specific service name.
				case pxzqr.yhsng:
				{
					if (strictKexPending)
						throw CreateUnexpectedMessageException(message);
					if (side != vpoqk.oxnfg)
						throw new SshException(true, hkrjb.oijno, global::cf.cu(23667));
					if (state != State.Ready)
						throw new SshException(true, hkrjb.bgmgw, global::cf.cu(23587));
					if (authentication != null)
						throw new SshException(true, hkrjb.oijno, global::cf.cu(24029));

					gplur request = new gplur(packet);
					if (request.cxuxm != global::cf.cu(23942))
						throw new SshException(true, hkrjb.zcntr, global::cf.cu(23945));

					Log(scnxi.Info, global::cf.cu(23976));
					authentication = CreateAuthentication();
					authentication.chijd();
					iootm accept = new iootm(request.cxuxm);
					Send(accept, null);
					return true;
				}

				case pxzqr.ufaqh:
					if (strictKexPending)
						throw CreateUnexpectedMessageException(message);
					if (authentication == null)
						throw new SshException(true, hkrjb.oijno, global::cf.cu(23389));
					authentication.xdvsq(message, packet);
					return true;

				// Accepted only after the first key exchange and before authentication starts;
				// otherwise it falls through to the generic handling.
				case pxzqr.bmdoc:
					if (status == ofsph.oxppr && authentication == null)
					{
						new kozfr(packet);
						Log(scnxi.Info, global::cf.cu(23837));
						return true;
					}
					break;

				// Only the first KEXINIT of the connection can turn on strict mode, and only when
				// no other message came before it. Strict mode is used only if the subclass
				// supports it.
				case pxzqr.xhtqz:
					if (remoteKexInit != null)
						throw new SshException(true, hkrjb.oijno, global::cf.cu(23885));

					remoteKexInit = new kzeft(packet);
					remoteAlgorithms = remoteKexInit;
					if (!kexInitReceived)
					{
						kexInitReceived = true;
						if (remoteKexInit.gpscy())
						{
							if (receivedBeforeKexInit)
								throw new SshException(true, hkrjb.oijno, global::cf.cu(23912));
							strictKeyExchange = SupportsStrictKeyExchange;
							strictKexPending = true;
						}
					}

					keyExchangeResult = ContinueKeyExchange();
					return true;

				case pxzqr.sykyl:
					if (keyExchange == null)
						throw new SshException(true, hkrjb.oijno, global::cf.cu(23481));
					keyExchange.qavly(message, packet);
					CompleteKeyExchange();
					return true;
			}

			if (message == default(pxzqr) || strictKexPending)
				throw CreateUnexpectedMessageException(message);

			Send(new mfckx(sequenceNumber), null);
			return true;
		}

		/// <summary>
		/// Idempotent while an exchange is running. keyExchange is assigned only after the KEXINIT
		/// was sent, so if Send throws, a later call can try again.
		/// </summary>
		public void StartKeyExchange()
		{
			lock (syncRoot)
			{
				if (keyExchange != null)
					return;

				Log(scnxi.Info, global::cf.cu(23860));
				status = ofsph.spdup;
				gyprx exchange = CreateKeyExchange(remoteVersion, strictKeyExchange);
				localKexInit = exchange.lgyrk();
				Send(localKexInit, null);
				bytesSinceKeyExchange = 0L;
				keyExchange = exchange;
			}
		}

		/// <summary>
		/// A KEXINIT started by the remote side first triggers our own KEXINIT, then both
		/// identification lines and both KEXINITs go to the exchange.
		/// </summary>
		private lexrr ContinueKeyExchange()
		{
			StartKeyExchange();
			return keyExchange.rasjk(localIdentificationBytes, remoteIdentificationBytes, localKexInit, remoteKexInit);
		}

		/// <summary>
		/// Clears all per-exchange state, returns to Ready, and restarts the rekey clock and byte
		/// counter. If a session already exists this was a rekey: only the status changes and no
		/// events are raised.
		/// </summary>
		private void CompleteKeyExchange()
		{
			lock (syncRoot)
			{
				if (sessionId == null)
					sessionId = keyExchange.bzmey;
				keyExchange = null;
				remoteKexInit = null;
				localKexInit = null;
				state = State.Ready;
				keyExchangeTicks = Environment.TickCount;
				bytesSinceKeyExchange = 0L;
				strictKexPending = false;
			}

			Log(scnxi.Info, global::cf.cu(24289));
			if (session != null)
			{
				status = ofsph.szhuc;
				return;
			}

			// First exchange: Connected is raised, and handler exceptions are logged so they
			// cannot break the receive loop. The default side then starts authentication on its
			// own.
			status = ofsph.oxppr;
			try
			{
				EventHandler handler = Connected;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
			catch (Exception exc)
			{
				LogFormat(scnxi.Error, global::cf.cu(24314), exc);
			}

			if (side == default(vpoqk) && authentication == null)
			{
				authentication = CreateAuthentication();
				authentication.chijd();
			}
		}

		/// <summary>
		/// The session is taken from the authentication object under the lock, and authentication
		/// is cleared so later authentication messages are rejected. The session is attached before
		/// Authenticated is raised.
		/// </summary>
		private void CompleteAuthentication()
		{
			string service;
			lock (syncRoot)
			{
				service = authentication.mrxqv;
				session = authentication.sjfjo();
				authentication = null;
			}

			if (side == vpoqk.oxnfg)
				LogFormat(scnxi.Info, global::cf.cu(24237), service, session.ezwoe);
			else
				LogFormat(scnxi.Info, global::cf.cu(24139), session.ezwoe);

			status = ofsph.szhuc;
			session.vlpay(this);

			try
			{
				EventHandler handler = Authenticated;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
			catch (Exception exc)
			{
				LogFormat(scnxi.Error, global::cf.cu(24183), exc);
			}
		}

		/// <summary>
		/// Checks run in priority order and each stage returns early: identification timeout, key
		/// exchange timeout, authentication timeout, then idle timeout, rekey, keep-alive. Example:
		/// lastActivityTicks 10000 and now 45000 give idle 35, which disconnects while waiting for
		/// identification. All exceptions are swallowed on this timer thread.
		/// </summary>
		private void OnTimer(object state)
		{
			try
			{
				int now = Environment.TickCount;
				int idle = (now - lastActivityTicks) / 1000;

				if (this.state == State.WaitingForIdentification)
				{
					if (idle >= IdentificationTimeout)
					{
						LogFormat(scnxi.Warning, global::cf.cu(24088), idle);
						SendDisconnect(global::cf.cu(24550), hkrjb.bgmgw);
					}
					return;
				}

				if (keyExchange != null)
				{
					if (idle >= KeyExchangeTimeout)
					{
						LogFormat(scnxi.Warning, global::cf.cu(24452), idle);
						SendDisconnect(global::cf.cu(24508), hkrjb.ukdkw);
					}
					return;
				}

				if (session == null)
				{
					int sinceKeyExchange = (now - keyExchangeTicks) / 1000;
					if (authenticationTimeout >= 10 && sinceKeyExchange >= authenticationTimeout)
					{
						LogFormat(scnxi.Warning, global::cf.cu(24404), sinceKeyExchange);
						SendDisconnect(global::cf.cu(24348), hkrjb.bgmgw);
					}
					return;
				}

				// With idleTimeoutCountsDataOnly, only channel data refreshes the idle clock, so
				// keep-alives and other control traffic do not keep the connection open.
				if (idleTimeout >= 10)
				{
					int idleTime;
					if (idleTimeoutCountsDataOnly)
						idleTime = (now - lastDataTicks) / 1000;
					else
						idleTime = idle;

					if (idleTime >= idleTimeout)
					{
						LogFormat(scnxi.Warning, global::cf.cu(20694), idle);
						SendDisconnect(global::cf.cu(20621), hkrjb.bgmgw);
						return;
					}
				}

				if (!disableRekey)
				{
					int sinceKeyExchange = (now - keyExchangeTicks) / 1000;
					if ((rekeyInterval >= 10 && sinceKeyExchange >= rekeyInterval) || (rekeyByteLimit > 0L && bytesSinceKeyExchange >= rekeyByteLimit))
					{
						Log(scnxi.Info, global::cf.cu(20662));
						StartKeyExchange();
						return;
					}
				}

				if (keepAliveInterval >= 10 && idle >= keepAliveInterval)
				{
					Log(scnxi.Info, global::cf.cu(20556));
					Send(new fvfng(ammsg.hrzle(4)), null);
				}
			}
			catch
			{
			}
		}

		public void Disconnect()
		{
			SendDisconnect(global::cf.cu(23069), hkrjb.bgmgw);
		}

		public void Dispose()
		{
			Close(null);
		}

		/// <summary>
		/// In Created state, before the protocol starts, the reason is written as raw text. While
		/// waiting for identification nothing is sent. Other states send a disconnect message.
		/// Dispose then closes the connection.
		/// </summary>
		private void SendDisconnect(string reason, hkrjb code)
		{
			if (state != State.Closed)
			{
				try
				{
					State current = state;
					if (current == State.Created)
					{
						byte[] data = Encoding.ASCII.GetBytes(reason);
						transport.zhqws(data, 0, data.Length);
					}
					else if (current == State.Negotiating || current == State.Ready || current == State.Disconnecting)
					{
						jfadw disconnect = new jfadw(code, reason);
						Send(disconnect, null);
					}
				}
				catch (ObjectDisposedException)
				{
					Log(scnxi.Info, global::cf.cu(20577));
				}
				catch (SocketException exc)
				{
					// An aborted connection (10053) counts as already disconnected; any other
					// socket error is rethrown with the same code.
					int errorCode = wekme.fldwx(exc);
					if (errorCode != 10053)
						throw new SocketException(errorCode);
					Log(scnxi.Info, global::cf.cu(20577));
				}
			}

			Dispose();
		}

		/// <summary>
		/// Only public SshExceptions send their own reason to the peer. Socket errors send nothing,
		/// and other errors send a generic disconnect. Every failure here is swallowed so that
		/// Close still runs.
		/// </summary>
		private void Terminate(Exception error)
		{
			try
			{
				SshException sshError = error as SshException;
				try
				{
					if (error != null)
					{
						if (sshError != null && sshError.IsPublic)
							SendDisconnect(sshError.Message, sshError.Reason);
						else if (!(error is SocketException))
							SendDisconnect(global::cf.cu(31312), hkrjb.bgmgw);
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

		/// <summary>
		/// The closed flag makes this run once. The early return leaves the whole method, so
		/// Terminated is raised only on the first call. The session is notified outside the lock.
		/// </summary>
		private void Close(Exception error)
		{
			try
			{
				lock (syncRoot)
				{
					if (closed)
						return;
					status = ofsph.hhbop;
					state = State.Closed;
					transport.rxpij();
					timer.Dispose();
					closed = true;
				}

				if (session != null)
					session.zqcgp();
			}
			catch (Exception exc)
			{
				Log(scnxi.Error, exc.Message);
			}

			try
			{
				EventHandler<wsztv<Exception>> handler = Terminated;
				if (handler != null)
					handler(this, new wsztv<Exception>(error));
			}
			catch (Exception exc)
			{
				LogFormat(scnxi.Error, global::cf.cu(20508), exc);
			}
		}

		/// <summary>
		/// Snapshot of the buffer positions and required count taken when a read starts. Complete
		/// is the transport callback that hands them back to OnDataReceived.
		/// </summary>
		private sealed class ReceiveState
		{
			public SshConnectionBase Owner;

			public int Start;

			public int End;

			public int Required;

			internal void Complete(SocketException error, int count)
			{
				Owner.OnDataReceived(Start, End, Required, count, error);
			}
		}

		internal enum State
		{
			Created = 0,
			WaitingForIdentification = 1,
			Negotiating = 2,
			Ready = 3,
			Disconnecting = 4,
			Closed = 5,
		}
	}
}
