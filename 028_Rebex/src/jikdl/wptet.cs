/*
 * Runs one side of an SSH transport session over an accepted socket: it exchanges identification
 * lines, runs key exchange through a negotiation object made by the subclass, then routes each
 * incoming packet by message number to the negotiation, authentication or service object. Input
 * flows Receive → OnReceived or ProcessQueued → ProcessInput → ProcessVersion or ProcessPacket,
 * and each step asks Receive for the next chunk. Outgoing packets built here go through gjuqk,
 * which serializes and transforms them under syncRoot. A 20-second timer enforces timeouts, starts
 * rekeying and sends keep-alives. ietez must be called once to start, and Close, Disconnect and
 * Dispose all finish in Shutdown, which raises the closed event.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace jikdl
{
	/// <summary>
	/// Abstract base whose subclasses supply the negotiation state (ahbdv), the authentication
	/// reader (qohdz) and the encryption flag (fvaoh); channelState decides which packets may be
	/// sent and how input bytes are parsed.
	/// </summary>
	internal abstract class wptet : zzdgq, IDisposable
	{

		/// <summary>
		/// gjuqk, ProcessInput, OnTimer and Disconnect each switch on the current value; the state
		/// only moves forward, from fgnde through to lprcz.
		/// </summary>
		internal enum ghaid
		{

			/// <summary>
			/// No identification string has been sent yet.
			/// </summary>
			fgnde,

			/// <summary>
			/// The identification string has been sent, waiting for the peer.
			/// </summary>
			bexvy,

			/// <summary>
			/// The peer has sent the identification string.
			/// </summary>
			hrdim,

			/// <summary>
			/// The channel is secure.
			/// </summary>
			kdoon,

			/// <summary>
			/// Disconnecting, only a disconnect packet can be sent.
			/// </summary>
			adsyy,

			/// <summary>
			/// Channel is closed.
			/// </summary>
			lprcz
		}

		#region Instance Variables

		/// <summary>
		/// Milliseconds between OnTimer runs. Timeouts are only checked on ticks, so
		/// InitializationTimeout of 30 s fires on the second tick, about 40 s after ietez, because
		/// the first tick sees only 20 s elapsed.
		/// </summary>
		private const int TimerPeriod = 20000;
		/// <summary>
		/// Seconds of inactivity allowed while waiting for the peer's identification line (state
		/// bexvy).
		/// </summary>
		private const int InitializationTimeout = 30;
		/// <summary>
		/// Seconds of inactivity allowed while a negotiation object exists, whether it is the first
		/// exchange or a rekey.
		/// </summary>
		private const int KeyExchangeTimeout = 120;

		/// <summary>
		/// Guards channelState changes, sendBuffer and sendData use, and the start and end of
		/// negotiation; Monitor locks are reentrant, so hlxuz can call gjuqk while holding it.
		/// </summary>
		private readonly object syncRoot;
		private readonly xiscp transport;
		private readonly Type logSourceType;
		private readonly int logSourceId;

		/// <summary>
		/// Only nrvav or pmion is accepted. The nrvav side accepts service requests (aerzt), and
		/// the pmion side creates its own authentication reader once the first key exchange
		/// finishes.
		/// </summary>
		private readonly qtmky channelKind;
		private readonly System.Threading.Timer timer;
		private readonly int channelId;
		/// <summary>
		/// Null until the first KEXINIT is processed; dqaup falls back to SshCipher.bdvam
		/// meanwhile.
		/// </summary>
		private SshCipher cipher;

		private readonly DateTime created;
		private readonly EndPoint localEndPoint;
		private readonly EndPoint remoteEndPoint;
		private Thread processingThread;
		/// <summary>
		/// Zero means the next packet's header has not been decoded yet; otherwise it is the full
		/// length of the packet being awaited.
		/// </summary>
		private int packetLength;

		/// <summary>
		/// Used as a window: hjdlb marks the end of received bytes and tsnzx the first unconsumed
		/// one; Receive compacts it and ProcessInput consumes from it.
		/// </summary>
		private readonly klvla receiveBuffer;
		/// <summary>
		/// Starts as a fresh nwpjt and is replaced through zpytd; it decodes packet headers and
		/// bodies in ProcessInput.
		/// </summary>
		private wtlzw inboundTransform;

		private readonly tuame keepAlivePacket;
		private readonly klvla sendBuffer;
		/// <summary>
		/// Output scratch array. It is grown to the serialized size plus 8192 bytes when too small
		/// and is never shrunk.
		/// </summary>
		private byte[] sendData;
		/// <summary>
		/// Starts as a fresh nwpjt and is replaced through anoeo; gjuqk writes every serialized
		/// packet through it.
		/// </summary>
		private wtlzw outboundTransform;

		private ghaid channelState;
		private lfuhs status;
		private string remoteVersion;
		private string localVersion;
		/// <summary>
		/// Set by ProcessVersion for certain peer versions; makes gjuqk hold back packets numbered
		/// neggl and above while a rekey is pending.
		/// </summary>
		private bool pauseDuringRenegotiation;
		/// <summary>
		/// Set by ProcessVersion for certain peer versions; OnTimer then never starts a rekey,
		/// though the peer can still start one.
		/// </summary>
		private bool renegotiationDisabled;
		private byte[] remoteVersionBytes;
		private byte[] localVersionBytes;
		/// <summary>
		/// Taken from the first completed key exchange only; later rekeys keep it.
		/// </summary>
		private byte[] sessionId;

		/// <summary>
		/// Local and remote KEXINIT packets are kept for the exchange computation and cleared in
		/// OnKeyExchangeFinished; a non-null remoteKexInit means an exchange is already under way.
		/// </summary>
		private mkdfd localKexInit;
		private mkdfd remoteKexInit;
		private gvcvl negotiation;
		private ozycf authentication;
		private amhjn service;

		/// <summary>
		/// Environment.TickCount values in milliseconds; OnTimer divides differences by 1000 to
		/// compare with settings given in seconds.
		/// </summary>
		private int keyExchangeTime;
		private int lastActivity;
		private int lastDataActivity;
		/// <summary>
		/// Counts every outgoing serialized byte and incoming bytes only once secure; reset when a
		/// KEXINIT is sent and when an exchange ends, and compared with rekeyBytes.
		/// </summary>
		private long bytesTransferred;
		/// <summary>
		/// Passed to ahbdv; set from fvaoh when the peer's first KEXINIT turns strict mode on.
		/// </summary>
		private bool initializingSession;
		/// <summary>
		/// While true, any packet outside the key-exchange set is fatal; cleared when the exchange
		/// finishes.
		/// </summary>
		private bool strictKeyExchange;
		/// <summary>
		/// Records whether any other packet arrived before the first KEXINIT, which strict mode
		/// forbids.
		/// </summary>
		private bool otherPacketReceived;
		private bool kexInitReceived;

		private ILogWriter logger;

		private bool dataInactivityOnly;
		private int inactivityTimeout;
		private int keepAliveInterval;
		private int authenticationTimeout;
		private int rekeyInterval;
		private long rekeyBytes;

		private bool laxKeyExchange;

		private EventHandler initialized;
		private EventHandler authenticated;
		private EventHandler<zskrk<Exception>> closed;
		private object tag;
		private bool waitForReception;

		#endregion

		#region Protected members

		/// <summary>
		/// Returns true if current channel is encrypted.
		/// </summary>
		internal abstract bool fvaoh { get; }

		/// <summary>
		/// Returns new state object.
		/// </summary>
		/// <param name="i_initializing_session">Whether state is for session initialization algorithm.</param>
		/// <returns>State object for current channel.</returns>
		internal abstract gvcvl ahbdv(bool i_initializing_session);

		/// <summary>
		/// Instantiates appropriate channel service.
		/// </summary>
		/// <param name="i_user">User name.</param>
		/// <param name="i_service">Requested service name.</param>
		internal abstract idiyr kyjtq(string i_user, string i_service);

		/// <summary>
		/// Creates packet reader suitable for this channel.
		/// </summary>
		internal abstract ozycf qohdz();

		#endregion

		#region Events

		/// <summary>
		/// Occurs when initial key exchange is performed.
		/// </summary>
		public event EventHandler yhwln
		{
			// Lock-free subscription: read the delegate, build the combined one, and swap it in
			// only if nobody changed the field meanwhile; otherwise retry with the value
			// CompareExchange returned.
			add
			{
				EventHandler obj = initialized;
				while (true)
				{
					EventHandler eventHandler = obj;
					EventHandler combined = (EventHandler)Delegate.Combine(eventHandler, value);
					obj = Interlocked.CompareExchange(ref initialized, combined, eventHandler);
					if (obj == eventHandler)
						break;
				}
			}
			// Same compare-and-swap retry as add, using Delegate.Remove; removing an absent
			// handler leaves the field as it was.
			remove
			{
				EventHandler obj = initialized;
				while (true)
				{
					EventHandler eventHandler = obj;
					EventHandler removed = (EventHandler)Delegate.Remove(eventHandler, value);
					obj = Interlocked.CompareExchange(ref initialized, removed, eventHandler);
					if (obj == eventHandler)
						break;
				}
			}
		}

		/// <summary>
		/// Occurs when user is authenticated.
		/// </summary>
		public event EventHandler xphmq
		{
			add
			{
				EventHandler obj = authenticated;
				while (true)
				{
					EventHandler eventHandler = obj;
					EventHandler combined = (EventHandler)Delegate.Combine(eventHandler, value);
					obj = Interlocked.CompareExchange(ref authenticated, combined, eventHandler);
					if (obj == eventHandler)
						break;
				}
			}
			remove
			{
				EventHandler obj = authenticated;
				while (true)
				{
					EventHandler eventHandler = obj;
					EventHandler removed = (EventHandler)Delegate.Remove(eventHandler, value);
					obj = Interlocked.CompareExchange(ref authenticated, removed, eventHandler);
					if (obj == eventHandler)
						break;
				}
			}
		}

		/// <summary>
		/// Occurs when session is closed.
		/// </summary>
		public event EventHandler<zskrk<Exception>> wdxki
		{
			add
			{
				EventHandler<zskrk<Exception>> obj = closed;
				while (true)
				{
					EventHandler<zskrk<Exception>> eventHandler = obj;
					EventHandler<zskrk<Exception>> combined = (EventHandler<zskrk<Exception>>)Delegate.Combine(eventHandler, value);
					obj = Interlocked.CompareExchange(ref closed, combined, eventHandler);
					if (obj == eventHandler)
						break;
				}
			}
			remove
			{
				EventHandler<zskrk<Exception>> obj = closed;
				while (true)
				{
					EventHandler<zskrk<Exception>> eventHandler = obj;
					EventHandler<zskrk<Exception>> removed = (EventHandler<zskrk<Exception>>)Delegate.Remove(eventHandler, value);
					obj = Interlocked.CompareExchange(ref closed, removed, eventHandler);
					if (obj == eventHandler)
						break;
				}
			}
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Returns channel transport.
		/// </summary>
		internal xiscp xjeag => transport;

		/// <summary>
		/// Returns channel id.
		/// </summary>
		public int efvoy => channelId;

		/// <summary>
		/// Current cipher class
		/// </summary>
		public SshCipher dqaup => cipher ?? SshCipher.bdvam;

		/// <summary>
		/// Reserved.
		/// </summary>
		public object ngvcl
		{
			get { return tag; }
			set { tag = value; }
		}

		/// <summary>
		/// Client's SSH version.
		/// </summary>
		public string gdcrd => remoteVersion;

		/// <summary>
		/// Session id.
		/// </summary>
		public byte[] kqqdt => sessionId;

		EndPoint zzdgq.lurrx => localEndPoint;

		EndPoint zzdgq.cxvnj => remoteEndPoint;

		qbagm[] zzdgq.nuhbg()
		{
			// No service exists before authentication succeeds, so an empty array is returned.
			if (service == null) return new qbagm[0];
			return service.zjzhw();
		}

		object zzdgq.sojyj
		{
			get
			{
				// Null unless a service exists and is a diase.
				var provider = service as diase;
				return provider?.yuenp();
			}
		}

		lfuhs zzdgq.gpask => status;

		DateTime zzdgq.lynei => created;

		#endregion

		#region Settings

		/// <summary>
		/// Gets or sets log writer.
		/// </summary>
		public ILogWriter wcmmu
		{
			get { return logger; }
			set { logger = value; }
		}

		/// <summary>
		/// Closes session after the specified duration of inactivity.
		/// </summary>
		public int zbolf
		{
			// Seconds. OnTimer ignores values below 10, so 0 disables the inactivity check.
			get { return inactivityTimeout; }
			set { inactivityTimeout = value; }
		}

		/// <summary>
		/// Gets or sets whether inactivity is measured from the last data packet instead of the last packet of any kind.
		/// </summary>
		public bool rruhg
		{
			// When true, only data packets (ymata, atokk) count as activity for the inactivity
			// check.
			get { return dataInactivityOnly; }
			set { dataInactivityOnly = value; }
		}

		/// <summary>
		/// Sends a keep-alive packet after the specified duration of inactivity.
		/// </summary>
		public int aswow
		{
			// Seconds since any activity before a keep-alive is sent; values below 10 disable it.
			get { return keepAliveInterval; }
			set { keepAliveInterval = value; }
		}

		/// <summary>
		/// Refuses session initialization after the specified duration.
		/// </summary>
		/// <remarks>
		/// Option has effect only before authentication is accepted.
		/// </remarks>
		public int fddbs
		{
			// Seconds after the first key exchange finishes; values below 10 disable it, and it
			// applies only while no service exists.
			get { return authenticationTimeout; }
			set { authenticationTimeout = value; }
		}

		/// <summary>
		/// Performs key re-exchange after the specified duration.
		/// </summary>
		public int ipewb
		{
			// Seconds since the last key exchange ended; values below 10 disable time-based
			// rekeying.
			get { return rekeyInterval; }
			set { rekeyInterval = value; }
		}

		/// <summary>
		/// Performs key re-exchange after the specified number of bytes were transfered.
		/// </summary>
		public long osfro
		{
			// Byte count compared with bytesTransferred; zero or less disables byte-based
			// rekeying.
			get { return rekeyBytes; }
			set { rekeyBytes = value; }
		}


		/// <summary>
		/// <para>
		/// Enables Lax Key Exchange mode, which starts the key exchange right after the local version is sent.
		/// Under normal circumstances, keep this option set to false.
		/// </para>
		/// <para>
		/// <em>(reserved)</em>
		/// </para>
		/// </summary>
		public bool lgmgr
		{
			// When true, SendVersion calls hlxuz right away, so the local KEXINIT goes out before
			// the peer's identification line is read.
			get { return laxKeyExchange; }
			set { laxKeyExchange = value; }
		}

		/// <summary>
		/// <para>
		/// Gets or sets local SSH version. Leave null to use default value.
		/// </para>
		/// <para>
		/// <em>(reserved)</em>
		/// </para>
		/// </summary>
		public string kxtjl
		{
			// When null, SendVersion uses SshParameters.xztke(); the same string is fed to the
			// exchange computation.
			get { return localVersion; }
			set { localVersion = value; }
		}

		/// <summary>
		/// Gets or sets whether the channel waits for the data reception to complete before disposing object.
		/// </summary>
		public bool hpfar
		{
			get { return waitForReception; }
			set { waitForReception = value; }
		}

		#endregion

		#region Logging and events

		/// <summary>
		/// Writes log message.
		/// </summary>
		/// <param name="i_level">Log message level.</param>
		/// <param name="i_text">Message text.</param>
		public void crgid(LogLevel i_level, string i_text)
		{
			if (logger == null) return;
			// Messages below the writer's level are dropped here, before any formatting.
			if (i_level < logger.Level) return;
			// Each line is prefixed with the session id, so messages from concurrent sessions can
			// be told apart.
			logger.Write(i_level, logSourceType, logSourceId, "SSH", wzqcp.bgyir("Session {0}: {1}", channelId, i_text));
		}

		/// <summary>
		/// Writes formatted log message.
		/// </summary>
		/// <param name="i_level">Log message level.</param>
		/// <param name="i_format">Message text.</param>
		/// <param name="i_args">Format arguments.</param>
		public void ggitb(LogLevel i_level, string i_format, params object[] i_args)
		{
			if (logger == null) return;
			// Level is checked before tobdc so filtered messages cost no formatting.
			if (i_level < logger.Level) return;
			crgid(i_level, wzqcp.tobdc(i_format, i_args));
		}

		#endregion

		/// <summary>
		/// Builds the session around a connected socket. Nothing is sent here; ietez starts the
		/// exchange.
		/// </summary>
		internal wptet(Socket socket, Type loggingType, int loggingId, int id, qtmky kind)
		{
			if (socket == null)
			{
				throw new ArgumentNullException(nameof(socket));
			}
			// Only the two kinds handled by the rest of the class are allowed.
			if (kind != qtmky.nrvav && kind != qtmky.pmion)
			{
				throw new ArgumentOutOfRangeException(nameof(kind));
			}

			syncRoot = new object();

			created = DateTime.Now.ToUniversalTime();
			// Both activity stamps start at construction, so the initialization timeout counts
			// from here.
			lastActivity = lastDataActivity = Environment.TickCount;

			transport = new xiscp(socket);
			logSourceType = loggingType;
			logSourceId = loggingId;
			channelKind = kind;
			localEndPoint = transport.wuyey;
			remoteEndPoint = transport.whvzm;


			channelId = id;

			receiveBuffer = new klvla();
			inboundTransform = new nwpjt();

			sendBuffer = new klvla();
			sendData = new byte[0];
			outboundTransform = new nwpjt();

			keepAlivePacket = new tuame(null);

			// Created disarmed (infinite due time); ietez arms it after the version line is sent.
			timer = new Timer(OnTimer, null, Timeout.Infinite, TimerPeriod);

			// The status stays htlok until ietez runs or fails.
			status = lfuhs.htlok;
		}

		internal void anoeo(wtlzw windowSize)
		{
			// Replaces the outbound transform without taking syncRoot; gjuqk reads the field under
			// the lock for every packet.
			outboundTransform = windowSize;
		}

		internal wtlzw xutal => outboundTransform;

		internal void zpytd(wtlzw i_window_size)
		{
			// Replaces the inbound transform used by ProcessInput for the next header read.
			inboundTransform = i_window_size;
		}

		internal wtlzw mlnke => inboundTransform;

		/// <summary>
		/// Serializes one packet into sendBuffer, runs it through outboundTransform and writes it
		/// to the transport, all under syncRoot so packets from different threads never interleave.
		/// i_on_sending runs inside the same lock right after the write.
		/// </summary>
		internal void gjuqk(biplf i_packet, Action i_on_sending = null)
		{
			bool ignored = false;

			npbov actual_type = 0;

			try
			{
				var logWriter = logger;

				actual_type = i_packet.vkbou;

				int bufsize;
				byte[] hex_dump = null;
				// Retries only when a packet must wait for a rekey; each retry sleeps 100 ms, the
				// first logs a pause, and retry 301 throws, so the wait is capped near 300 × 100
				// ms = 30 s.
				for (int i = 0; true; i++)
				{
					if (i > 0)
					{
						if (i == 1)
							crgid(LogLevel.Info, "Pausing data transmission due to renegotiation.");
						else if (i > 300)
							throw new iowsr(false, egtpw.phhtf, "Renegotiation took too long.");

						Thread.Sleep(100);
					}

					lock (syncRoot)
					{
						// need to renegotiate?
						switch (channelState)
						{
							case ghaid.kdoon:
								// continue restarts the for loop and releases the lock, letting
								// the processing thread finish the exchange.
								if (pauseDuringRenegotiation && negotiation != null && actual_type >= npbov.neggl)
									continue;
								break;

							// Before the channel is secure, only message numbers below neggl
							// (transport and key-exchange packets) may be sent.
							case ghaid.bexvy:
							case ghaid.hrdim:
								if (actual_type < npbov.neggl)
									break;
								throw new iowsr(false, egtpw.phhtf, "Cannot send high-level protocol packet over unsecure channel.");

							// While disconnecting only the disconnect packet goes out; anything
							// else is dropped and logged in finally.
							case ghaid.adsyy:
								if (actual_type == npbov.czbtm)
									break;
								ignored = true;
								return;

							case ghaid.lprcz:
								ignored = true;
								return;

							// Reached in state fgnde, before ietez.
							default:
								throw new iowsr(false, egtpw.phhtf, "Cannot send packet over channel in invalid state.");
						}

						int start = Environment.TickCount;

						sendBuffer.lrmcm();
						((guqdo)i_packet).uaelj(sendBuffer);
						bufsize = sendBuffer.hjdlb;

						// Packets of 35000 serialized bytes or more are rejected before
						// transformation.
						if (bufsize >= 35000) throw new iowsr(false, egtpw.phhtf, "Outgoing packet is too long.");

						if (sendData.Length < bufsize + 8192)
						{
							sendData = new byte[bufsize + 8192];
						}

						// The dump is taken inside the lock, while sendBuffer still holds this
						// packet, and written after the lock is released.
						if (logWriter != null && logWriter.Level < LogLevel.Debug)
						{
							hex_dump = sendBuffer.uvabi();
						}

						// spijr writes the transformed packet into sendData and returns the byte
						// count to send.
						int left = outboundTransform.spijr(sendBuffer.nrocc(), bufsize, sendData);
						transport.ngcfg(sendData, 0, left);

						// The plain serialized size counts toward byte-based rekeying.
						bytesTransferred += bufsize;

						this.lastActivity = start;

						if (actual_type == npbov.czbtm)
						{
							// After a disconnect packet the send direction is shut, so no later
							// write can follow it.
							transport.jpnsr(SocketShutdown.Send);
						}

						i_on_sending?.Invoke();
					}

					if (logWriter != null && logWriter.Level <= LogLevel.Debug)
					{
						ggitb(LogLevel.Debug, "Sent packet {0} ({1} bytes).", GetPacketName(actual_type), bufsize);
						if (hex_dump != null)
						{
							logWriter.Write(LogLevel.Verbose, logSourceType, logSourceId, "SSH", "Sent packet data:", hex_dump, 0, hex_dump.Length);
						}
					}

					break;
				}
			}
			catch (iowsr e)
			{
				// On the processing thread the error is not logged here, because ProcessPacket
				// wraps it and OnError logs it.
				if (processingThread != Thread.CurrentThread)
				{
					ggitb(LogLevel.Error, "Error while sending packet: {0}", e);
				}
				throw new iowsr(e); // cloning
			}
			catch (SocketException e)
			{
				if (processingThread != Thread.CurrentThread)
				{
					// Code 10053 is logged as a plain warning, other codes as errors with the full
					// exception.
					var code = mudhh.mvnro(e);
					if (code == 10053)
					{
						crgid(LogLevel.Warning, e.Message);
					}
					else
					{
						ggitb(LogLevel.Error, "Error while sending packet data: {0}", e);
					}

					// When dseky is false, a socket failure from another thread is logged and
					// swallowed instead of thrown.
					if (!i_packet.dseky) return;
					throw new iowsr(false, egtpw.sjryi, "Error while sending packet data.");
				}
				else
				{
					// On the processing thread the SocketException passes through unchanged to
					// ProcessPacket.
					throw;
				}
			}
			catch (Exception e)
			{
				if (processingThread != Thread.CurrentThread)
				{
					// A closed transport is ignored for packets whose dseky is false, such as
					// sends racing with Shutdown.
					if (!i_packet.dseky && e is ObjectDisposedException)
					{
						return;
					}

					ggitb(LogLevel.Error, "Error while sending packet: {0}", e);
				}

				throw new iowsr(false, egtpw.phhtf, "Error while sending packet.", e);
			}
			finally
			{
				// Runs even after the return inside the lock, so each dropped packet is logged
				// once.
				if (ignored)
					ggitb(LogLevel.Info, "Ignoring outgoing packet {0}.", GetPacketName(actual_type));
			}
		}

		private void SendVersion()
		{

			var version = localVersion ?? SshParameters.xztke();
			ggitb(LogLevel.Info, "Local SSH version: {0}", version);
			// The bytes without the line terminator are kept for ocnuc, which receives them
			// together with remoteVersionBytes.
			localVersionBytes = Encoding.UTF8.GetBytes(version);

			var channel_greetings = Encoding.UTF8.GetBytes(version + "\r\n");
			// Written straight to the transport because no packet framing exists before version
			// exchange.
			transport.ngcfg(channel_greetings, 0, channel_greetings.Length);

			if (laxKeyExchange)
				hlxuz();
		}

		public void ietez()
		{
			// Only the first call may proceed; a session that has left fgnde cannot be restarted.
			lock (syncRoot)
			{
				if (channelState != ghaid.fgnde)
				{
					throw new InvalidOperationException("Session has already been started.");
				}
			}

			try
			{
				channelState = ghaid.bexvy;
				SendVersion();
				timer.Change(TimerPeriod, TimerPeriod);
				// Asks for at least one byte; ProcessInput then routes the data to ProcessVersion
				// while the state is bexvy.
				Receive(1);
			}
			catch (Exception e)
			{
				// Any startup failure closes the transport and stops the timer; socket errors are
				// rethrown as they are, others are wrapped.
				status = lfuhs.vwhcf;
				channelState = ghaid.lprcz;
				transport.nzvez();
				timer.Dispose();

				if (e is SocketException)
					throw;

				throw new iowsr(false, egtpw.phhtf, "Session initialization failure.", e);
			}
		}

		private static string GetPacketName(npbov type)
		{
			switch (type)
			{
				// Unknown numbers are rendered generically, e.g. 200 becomes "SSH_MSG_PACKET200".
				default: return "SSH_MSG_PACKET" + (int)type;

				case npbov.czbtm: return "SSH_MSG_DISCONNECT";
				case npbov.axeci: return "SSH_MSG_IGNORE";
				case npbov.zlxzy: return "SSH_MSG_UNIMPLEMENTED";
				case npbov.aamht: return "SSH_MSG_DEBUG";
				case npbov.aerzt: return "SSH_MSG_SERVICE_REQUEST";
				case npbov.jpvwh: return "SSH_MSG_SERVICE_ACCEPT";
				case npbov.izevb: return "SSH_MSG_KEXINIT";
				case npbov.uygdt: return "SSH_MSG_NEWKEYS";

				case npbov.uwjmw: return "SSH_MSG_KEXDH_INIT";
				case npbov.znnaj: return "SSH_MSG_KEXDH_REPLY";

				case npbov.neggl: return "SSH_MSG_USERAUTH_REQUEST";
				case npbov.fpgre: return "SSH_MSG_USERAUTH_FAILURE";
				case npbov.fqlje: return "SSH_MSG_USERAUTH_SUCCESS";
				case npbov.gomjq: return "SSH_MSG_USERAUTH_BANNER";
				case npbov.ngizn: return "SSH_MSG_USERAUTH_INFO_RESPONSE";

				case npbov.zfjpv: return "SSH_MSG_GLOBAL_REQUEST";
				case npbov.uimkj: return "SSH_MSG_REQUEST_SUCCESS";
				case npbov.ncaka: return "SSH_MSG_REQUEST_FAILURE";

				case npbov.xphnk: return "SSH_MSG_CHANNEL_OPEN";
				case npbov.csmzy: return "SSH_MSG_CHANNEL_OPEN_CONFIRMATION";
				case npbov.oppqz: return "SSH_MSG_CHANNEL_OPEN_FAILURE";
				case npbov.ovyqg: return "SSH_MSG_CHANNEL_WINDOW_ADJUST";
				case npbov.ymata: return "SSH_MSG_CHANNEL_DATA";
				case npbov.atokk: return "SSH_MSG_CHANNEL_EXTENDED_DATA";
				case npbov.nphkx: return "SSH_MSG_CHANNEL_EOF";
				case npbov.kgvzc: return "SSH_MSG_CHANNEL_CLOSE";
				case npbov.jtoxc: return "SSH_MSG_CHANNEL_REQUEST";
				case npbov.bswhy: return "SSH_MSG_CHANNEL_SUCCESS";
				case npbov.zingl: return "SSH_MSG_CHANNEL_FAILURE";
			}
		}

		#region Packet processing

		/// <summary>
		/// Guarantees that at least i_size unconsumed bytes are in receiveBuffer before
		/// ProcessInput runs, reading from the transport when needed.
		/// </summary>
		private void Receive(int i_size)
		{
			int limit = receiveBuffer.hjdlb;
			int position = receiveBuffer.tsnzx;

			// Enough data is already buffered, so processing is queued through llsfb.ndkga instead
			// of called inline, which keeps the ProcessInput → Receive cycle from nesting on the
			// stack.
			if (limit - position >= i_size)
			{
				llsfb.ndkga(new WaitCallback(ProcessQueued));
				return;
			}

			if (position > 0)
			{
				// A fully consumed buffer is reset; otherwise consumed bytes are dropped with
				// bqdmi only once the read position passes 36000.
				if (limit == position)
				{
					receiveBuffer.lrmcm();
					limit = 0;
					position = 0;
				}
				else if (position > 36000) /* from RFC */
				{
					receiveBuffer.bqdmi(position);
					limit = receiveBuffer.hjdlb;
					position = 0;
				}
			}

			// Capacity must cover position + i_size; the read fills from limit to the end of the
			// array, and the callback gets the captured offsets.
			receiveBuffer.hebku(position + i_size);
			var buf = receiveBuffer.nrocc();
			transport.egsnu(buf, limit, buf.Length - limit, (error, bytes) => OnReceived(position, limit, i_size, bytes, error));
		}

		/// <summary>
		/// Completion of one transport read. It either closes the session, asks for more bytes, or
		/// hands the data to ProcessInput.
		/// </summary>
		private void OnReceived(int position, int limit, int i_size, int i_bytes, SocketException error)
		{
			try
			{
				if (error != null)
				{
					// The listed codes end the session quietly with Close(null); any other code is
					// rethrown and reaches OnError.
					switch (mudhh.mvnro(error))
					{
						case 10004: crgid(LogLevel.Warning, "Connection terminated."); break;
						case 10058: crgid(LogLevel.Warning, "Connection already closed."); break;
						case 10054: crgid(LogLevel.Warning, "Connection reset by peer."); break;
						case 10053: crgid(LogLevel.Warning, "Connection aborted."); break;
						case 10060: crgid(LogLevel.Warning, "Connection timed out."); break;
						case 995: crgid(LogLevel.Warning, "Connection aborted."); break;
						default: throw error;
					}
					Close(null);
					return;
				}

				// A zero-byte read means the peer closed the connection.
				if (i_bytes == 0)
				{
					crgid(LogLevel.Warning, "Connection closed by the remote host.");
					Close(null);
					return;
				}

				// Incoming bytes count toward rekeying only once the channel is secure.
				if (channelState == ghaid.kdoon)
					bytesTransferred += i_bytes;

				limit += i_bytes;
				// A short read stores the new end and reads again with the same target size.
				if (limit - position < i_size)
				{
					receiveBuffer.hjdlb = limit;
					Receive(i_size);
				}
				else
				{
					receiveBuffer.hjdlb = limit;
					ProcessInput();
				}
			}
			catch (Exception e)
			{
				OnError(e);
			}
		}

		private void ProcessQueued(object context)
		{
			try
			{
				ProcessInput();
			}
			catch (Exception e)
			{
				OnError(e);
			}
		}

		/// <summary>
		/// Logs the failure, then always closes the session with it. Logging errors are swallowed
		/// so Close still runs.
		/// </summary>
		private void OnError(Exception error)
		{
			try
			{
				if (error is iowsr known_sta)
				{
					// Errors flagged jjjkh are logged as warnings with just the message; others
					// get the full exception.
					if (known_sta.jjjkh)
						crgid(LogLevel.Warning, error.Message);
					else
						ggitb(LogLevel.Error, "{0} Error: {1}", error.Message, error);
				}
				else
				{
					ggitb(LogLevel.Error, "Error while processing packet: {0}", error);
				}
			}
			catch
			{
			}

			Close(error);
		}

		/// <summary>
		/// Finds the peer's identification line: lines before it that do not start with "SSH-" are
		/// discarded, and the buffer grows one byte at a time until a line feed arrives.
		/// </summary>
		private void ProcessVersion()
		{
			int i = 0;
			bool found = false;
			for (; i < receiveBuffer.hjdlb; i++)
			{
				if (receiveBuffer[i] == 0x0a)
				{
					found = true;
					break;
				}
			}

			if (!found)
			{
				// Without a line feed, more than 131072 buffered bytes is rejected; otherwise one
				// more byte than currently held is requested.
				if (receiveBuffer.hjdlb > 131072) throw new iowsr(true, egtpw.tqtqj, "Invalid welcome message.");
				Receive(receiveBuffer.hjdlb + 1);
				return;
			}

			string str = null;
			byte[] bs = null;
			found = false;
			// A line of three bytes or fewer cannot be a version line.
			if (i > 3)
			{
				var e = i;
				// A trailing carriage return is not part of the version string.
				if (receiveBuffer[e - 1] == 0x0d) e--;
				bs = receiveBuffer.vokbb(e);
				str = EncodingTools.rfdoj(Encoding.UTF8, bs, 0, e);
				if (str.StartsWith("SSH-"))
				{
					// Together with the e bytes taken by vokbb, this consumes the line through its
					// LF; for "SSH-2.0-X\r\n" the LF is at 10, e becomes 9, and 2 more bytes are
					// consumed.
					receiveBuffer.egfhj(i + 1 - e);
					found = true;
				}
			}

			if (!found)
			{
				// A non-version line is dropped up to and including its line feed before the
				// search resumes.
				receiveBuffer.bqdmi(i + 1);
				Receive(receiveBuffer.hjdlb + 1);
				return;
			}

			remoteVersionBytes = bs;
			var client_version = str;
			ggitb(LogLevel.Info, "Remote SSH version: {0}", client_version);
			channelState = ghaid.hrdim;

			// Only "SSH-1.99" and "SSH-2." prefixes are accepted.
			if (!client_version.StartsWith("SSH-1.99") && !client_version.StartsWith("SSH-2."))
			{
				throw new iowsr(true, egtpw.embqg, "Unsupported protocol version.");
			}

			// The software version follows the second hyphen: for "SSH-2.0-Foo_1.0", IndexOf gives
			// 7, so sep_index is 8 and remoteVersion is "Foo_1.0"; with no second hyphen IndexOf
			// returns -1 and sep_index 0 fails the check.
			var sep_index = client_version.IndexOf('-', 4) + 1;
			if (sep_index < 4 || sep_index >= client_version.Length)
			{
				throw new iowsr(true, egtpw.tqtqj, "Invalid welcome message.");
			}

			remoteVersion = client_version.Substring(sep_index);
			if (remoteVersion.Length == 0)
			{
				throw new iowsr(true, egtpw.tqtqj, "Invalid welcome message.");
			}

			// some clients may not understand the tunneling messages at all

			if (remoteVersion.StartsWith("JSCH-0.1.", StringComparison.Ordinal) ||
				remoteVersion.StartsWith("Renci.SshNet.SshClient.0.0.1", StringComparison.Ordinal))
			{
				// For these peer version prefixes, gjuqk pauses high-level packets while a rekey
				// is pending.
				crgid(LogLevel.Info, "Client is unable to receive data during renegotiation.");
				pauseDuringRenegotiation = true;
			}
			else if (remoteVersion.StartsWith("OpenSSH_4.", StringComparison.Ordinal) ||
				remoteVersion.StartsWith("OpenSSH_5.", StringComparison.Ordinal) ||
				remoteVersion.StartsWith("Sun_SSH_1.", StringComparison.Ordinal))
			{
				// For these prefixes, the timer never starts a rekey.
				renegotiationDisabled = true;
			}

			// Starts the local key exchange; this does nothing if lax mode already started it in
			// SendVersion.
			hlxuz();

			// The first binary packet is read by requesting one header block of rvkvn bytes.
			Receive(inboundTransform.rvkvn);
		}

		/// <summary>
		/// Parses buffered input according to channelState: the version line first, then
		/// length-framed packets, one per call, each call re-arming Receive.
		/// </summary>
		private void ProcessInput()
		{
			switch (channelState)
			{
				case ghaid.bexvy:
					ProcessVersion();
					return;
				case ghaid.lprcz:
					crgid(LogLevel.Warning, "Session closed.");
					return;
				default:
					{
						var buffer = receiveBuffer.nrocc();
						var position = receiveBuffer.tsnzx;
						var limit = receiveBuffer.hjdlb;

						// The header is decoded once per packet; ijhqa yields the total length,
						// which must lie between rvkvn and 131072 bytes.
						if (packetLength == 0)
						{
							var contin = inboundTransform.snoih(buffer, position, inboundTransform.rvkvn);
							packetLength = inboundTransform.ijhqa(buffer, position, contin);
							if (packetLength > 131072)
							{
								throw new iowsr(true, egtpw.tqtqj, wzqcp.bgyir("Packet is too long ({0} bytes).", packetLength));
							}
							if (packetLength < inboundTransform.rvkvn)
							{
								throw new iowsr(true, egtpw.tqtqj, wzqcp.bgyir("Packet is too short ({0} bytes).", packetLength));
							}
						}

						// Once the whole packet is buffered, dppdr decodes it into plain_buffer
						// starting at plain_offset.
						if (packetLength <= limit - position)
						{
							byte[] plain_buffer;
							var plain_offset = inboundTransform.dppdr(new ArraySegment<byte>(buffer, position, packetLength), out plain_buffer);
							var padding = inboundTransform.qisjz;

							// consume input buffer
							receiveBuffer.egfhj(packetLength);

							bool keep_connection = ProcessPacket(plain_buffer, plain_offset, padding);

							// Reset so the next call decodes a new header.
							packetLength = 0;

							// A false result from ProcessPacket breaks out of the switch and ends
							// in Close(null).
							if (!keep_connection)
							{
								crgid(LogLevel.Warning, "Connection close requested.");
								break;
							}
						}
						else
						{
							// Waits until the whole packet of packetLength bytes is buffered.
							Receive(packetLength);
							return;
						}

						Receive(inboundTransform.rvkvn);
					}
					return;
			}

			Close(null);
		}

		/// <summary>
		/// Dispatches one decoded packet and returns false only when the peer asked to disconnect.
		/// Any failure is rethrown as iowsr with the packet name added.
		/// </summary>
		private bool ProcessPacket(byte[] source, int i_index, int i_padding)
		{
			int time = Environment.TickCount;
			lastActivity = time;

			var rdr = new klvla(source, i_index);

			// The first payload byte is the message number.
			npbov type = (npbov)rdr.iqnkt();

			switch (type)
			{
				// The disconnect state is set before dispatch, so any reply goes out only as a
				// disconnect packet.
				case npbov.czbtm:
					status = lfuhs.jhypc;
					channelState = ghaid.adsyy;
					break;

				case npbov.ymata:
				case npbov.atokk:
					lastDataActivity = time;
					break;
			}

			var logWriter = logger;
			if (logWriter != null && logWriter.Level <= LogLevel.Debug)
			{
				ggitb(LogLevel.Debug, "Received packet {0} ({1} bytes).", GetPacketName(type), i_index);
				// The payload dump is skipped for neggl and ngizn packets even at verbose level.
				if (logWriter.Level < LogLevel.Debug && type != npbov.neggl && type != npbov.ngizn)
				{
					logWriter.Write(LogLevel.Verbose, logSourceType, logSourceId, "SSH", "Received packet data:", rdr.nrocc(), 0, rdr.hjdlb);
				}
			}

			// Any packet seen before the first KEXINIT is remembered for the strict-mode check in
			// ProcessTransportPacket.
			if (type != npbov.izevb && !kexInitReceived) otherPacketReceived = true;


			// Routing uses tens of the message number: 0–29 transport, 30–49 negotiation, 50–79
			// authentication, the rest service; e.g. 94 gives 9 and goes to the service.
			int seg_num = (int)type / 10;
			// Lets gjuqk know it is called from packet processing, so its own error logging is
			// skipped there.
			processingThread = Thread.CurrentThread;
			try
			{
				switch (seg_num)
				{
					case 0:
					case 1:
					case 2:
						return ProcessTransportPacket(type, rdr, i_padding);

					case 3:
					case 4:
						if (negotiation == null)
							throw new iowsr(true, egtpw.tqtqj, "No negotiation in progress.");
						negotiation.mxwyk(type, rdr);
						return true;

					case 5:
					case 6:
					case 7:
						if (authentication == null)
							throw new iowsr(true, egtpw.tqtqj, "No authentication in progress.");

						if (negotiation != null)
							throw new iowsr(true, egtpw.tqtqj, "Authentication protocol packet received while negotiation was in progress.");

						// mddfc returns false when authentication has completed, which hands
						// control to the service.
						if (!authentication.mddfc(type, rdr))
							OnAuthenticated();

						return true;

					default:
						if (strictKeyExchange)
						{
							throw new iowsr(true, egtpw.tqtqj, "Unexpected packet " + (int)type + ".");
						}

						if (service == null)
						{
							// Before a service exists, an undefined message number gets a ymruc
							// reply, while a known one is fatal.
							if (!System.Enum.IsDefined(typeof(npbov), type))
							{
								gjuqk(new ymruc(i_padding));
								return true;
							}
							else
							{
								throw new iowsr(true, egtpw.tqtqj, "Received packet " + (int)type + " but no service started yet.");
							}
						}
						service.sloim(type, rdr, i_padding);
						return true;
				}
			}
			catch (Exception e)
			{
				string text = wzqcp.bgyir("Error while processing packet {0}.", GetPacketName(type));
				var iow = e as iowsr;
				// Foreign exceptions are wrapped; iowsr errors with wxwjl are cloned unchanged;
				// others are rewrapped with the packet name while keeping their hztak reason.
				if (iow == null)
					throw new iowsr(false, egtpw.tqtqj, text, e);
				if (iow.wxwjl)
					throw new iowsr(iow); // cloning
				else
					throw new iowsr(false, iow.hztak, text + " " + iow.Message, iow);
			}
			finally
			{
				// Cleared on every exit, so sends from other threads keep their own logging.
				processingThread = null;
			}
		}

		private bool ProcessTransportPacket(npbov command, klvla rdr, int padding)
		{
			switch (command)
			{
				// respond with SSH_MSG_UNIMPLEMENTED
				default:
					// Unknown transport-range numbers get a ymruc reply unless strict key exchange
					// forbids anything extra.
					if (strictKeyExchange)
					{
						throw new iowsr(true, egtpw.tqtqj, "Unexpected packet " + (int)command + ".");
					}

					gjuqk(new ymruc(padding));
					return true;

				case npbov.czbtm:
					status = lfuhs.jhypc;
					channelState = ghaid.adsyy;
					// The disconnect payload is parsed, a disconnect is sent back, and false tells
					// ProcessInput to close.
					new jufcg(rdr);
					try
					{
						Disconnect("Disconnect requested by the remote side.", egtpw.phhtf);
					}
					catch (SocketException) // might be closed meanwhile
					{
						// just ignored
					}
					return false;

				case npbov.axeci:
					if (strictKeyExchange)
					{
						throw new iowsr(true, egtpw.tqtqj, "Unexpected packet " + (int)command + ".");
					}
					break;

				case npbov.zlxzy:
					if (strictKeyExchange)
					{
						throw new iowsr(true, egtpw.tqtqj, "Unexpected packet " + (int)command + ".");
					}

					new ymruc(rdr);
					throw new iowsr(false, egtpw.phhtf, "Not implemented by the remote end.");

				case npbov.aamht:
					if (strictKeyExchange)
					{
						throw new iowsr(true, egtpw.tqtqj, "Unexpected packet " + (int)command + ".");
					}
					new jsfea(rdr);
					break;

				case npbov.aerzt: // request
					if (strictKeyExchange)
					{
						throw new iowsr(true, egtpw.tqtqj, "Unexpected packet " + (int)command + ".");
					}

					// Service requests are accepted only on the nrvav side, over a secure channel,
					// with no authentication pending, and only for "ssh-userauth".
					if (channelKind != qtmky.nrvav)
					{
						throw new iowsr(true, egtpw.tqtqj, "Only the client can initiate an authentication.");
					}

					if (channelState != ghaid.kdoon)
					{
						throw new iowsr(true, egtpw.phhtf, "Authentication is only allowed over a secure channel.");
					}

					if (authentication != null)
					{
						throw new iowsr(true, egtpw.tqtqj, "Authentication is already in progress.");
					}

					var req = new fpqgk(rdr);
					if (req.tjyzi != "ssh-userauth")
					{
						throw new iowsr(true, egtpw.oxplu, "Requested service not supported.");
					}

					crgid(LogLevel.Info, "Performing authentication.");

					// The reader is created and started before the accept reply is sent.
					authentication = qohdz();
					authentication.srmko();

					var accept = new fulib(req.tjyzi);
					gjuqk(accept);
					break;

				case npbov.jpvwh: // accept
					if (strictKeyExchange)
					{
						throw new iowsr(true, egtpw.tqtqj, "Unexpected packet " + (int)command + ".");
					}

					if (authentication == null)
					{
						throw new iowsr(true, egtpw.tqtqj, "No authentication in progress.");
					}

					authentication.mddfc(command, rdr);
					break;

				case npbov.izevb: // start of key exchange
					if (remoteKexInit != null)
					{
						throw new iowsr(true, egtpw.tqtqj, "Key exchange is already in progress.");
					}

					remoteKexInit = new mkdfd(rdr);

					// The first KEXINIT decides strict mode: if btwkg reports it, no other packet
					// may have preceded it, and strictness lasts until the exchange ends.
					if (!kexInitReceived)
					{
						kexInitReceived = true;
						if (remoteKexInit.btwkg())
						{
							if (otherPacketReceived)
							{
								throw new iowsr(true, egtpw.tqtqj, "SSH_MSG_KEX_INIT was not the first packet.");
							}
							initializingSession = fvaoh;
							strictKeyExchange = true;
						}
					}

					// Sends the local KEXINIT first if it is not out yet, then computes the cipher
					// from both KEXINIT packets.
					cipher = Negotiate();
					break;

				case npbov.uygdt:
					if (negotiation == null)
						throw new iowsr(true, egtpw.tqtqj, "No negotiation in progress.");

					negotiation.mxwyk(command, rdr);
					// NEWKEYS goes to the negotiation first, and only then is the exchange marked
					// finished.
					OnKeyExchangeFinished();
					break;
			}

			return true;
		}

		#endregion

		#region State transitions

		/// <summary>
		/// Starts a key exchange unless one is pending: builds the local KEXINIT via ahbdv and
		/// nuuaz, sends it, and resets the byte counter. It is called at startup, by the timer for
		/// rekeying, and on a peer's KEXINIT.
		/// </summary>
		public void hlxuz()
		{
			gvcvl state;

			lock (syncRoot)
			{
				if (negotiation != null)
					return;

				crgid(LogLevel.Info, "Performing algorithm negotiation and key exchange.");
				status = lfuhs.eckha;

				state = ahbdv(initializingSession);

				localKexInit = state.nuuaz(remoteVersion);
				gjuqk(localKexInit);
				bytesTransferred = 0;
				// negotiation is assigned only after the send succeeds, so a failed send leaves no
				// half-started exchange.
				negotiation = state;
			}
		}

		private SshCipher Negotiate()
		{
			hlxuz();
			// ocnuc receives both version strings and both KEXINIT packets, local first.
			return negotiation.ocnuc(localVersionBytes, remoteVersionBytes, localKexInit, remoteKexInit);
		}

		private void OnKeyExchangeFinished()
		{
			lock (syncRoot)
			{
				// Only the first exchange sets the session id; rekeys keep it.
				if (sessionId == null)
				{
					sessionId = negotiation.eocyq;
				}

				negotiation = null;
				remoteKexInit = null;
				localKexInit = null;
				// Clearing the state re-arms all checks: rekey timing restarts from
				// keyExchangeTime and strict mode ends.
				channelState = ghaid.kdoon;
				keyExchangeTime = Environment.TickCount;
				bytesTransferred = 0;
				strictKeyExchange = false;
			}

			crgid(LogLevel.Info, "Key exchange finished.");

			// After a rekey the existing service continues and no events are raised.
			if (service != null)
			{
				status = lfuhs.qqtev;
				return;
			}

			status = lfuhs.wwgoz;
			try
			{
				var handler = initialized;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
			catch (Exception e)
			{
				ggitb(LogLevel.Error, "Error while raising 'Initialized' event: {0}", e);
			}

			// On the pmion side authentication starts right after the first exchange; the nrvav
			// side waits for the peer's service request.
			if (channelKind == qtmky.pmion && authentication == null)
			{
				authentication = qohdz();
				authentication.srmko();
			}
		}

		private void OnAuthenticated()
		{
			string user;

			lock (syncRoot)
			{
				// The user name is read before srrhu hands over the service and the reader is
				// dropped.
				user = authentication.paeqw;
				service = authentication.srrhu();
				authentication = null;
			}

			if (channelKind == qtmky.nrvav)
			{
				ggitb(LogLevel.Info, "Authenticated as '{0}' for '{1}'.", user, service.nadvt);
			}
			else
			{
				ggitb(LogLevel.Info, "Authentication for '{0}' succeeded.", service.nadvt);
			}

			status = lfuhs.qqtev;

			// The service is attached before the authenticated event, so handlers see a running
			// session.
			service.koxwf(this);

			try
			{
				var handler = authenticated;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
			catch (Exception e)
			{
				ggitb(LogLevel.Error, "Error while raising 'Authenticated' event: {0}", e);
			}
		}

		#endregion

		#region Background activity

		/// <summary>
		/// Checks, in order, initialization, key exchange, authentication and inactivity timeouts,
		/// then rekeying, then keep-alive; at most one action is taken per tick, and any exception
		/// from a tick is discarded.
		/// </summary>
		private void OnTimer(object context)
		{
			try
			{
				int time = Environment.TickCount;

				switch (channelState)
				{
					case ghaid.bexvy:
						{
							int elapsed = (time - lastActivity) / 1000;
							if (elapsed >= InitializationTimeout)
							{
								ggitb(LogLevel.Warning, "Session initialization timed out after {0} seconds of inactivity.", elapsed);
								Disconnect("Session initialization timed out.", egtpw.phhtf);
							}
						}
						return;
				}

				if (negotiation != null)
				{
					int elapsed = (time - lastActivity) / 1000;
					if (elapsed >= KeyExchangeTimeout)
					{
						ggitb(LogLevel.Warning, "Key exchange timed out after {0} seconds of inactivity.", elapsed);
						Disconnect("Key exchange timed out.", egtpw.cfxkh);
					}
					return;
				}

				// Seconds since the last key exchange finished; used for the authentication
				// timeout and time-based rekeying.
				int total = (time - keyExchangeTime) / 1000;

				if (service == null)
				{
					if (authentication != null && authenticationTimeout >= 10 && total >= authenticationTimeout)
					{
						ggitb(LogLevel.Warning, "Closing session because of incomplete authentication after {0} seconds.", total);
						Disconnect("Closing session because of incomplete authentication.", egtpw.phhtf);
					}
					return;
				}

				if (inactivityTimeout >= 10)
				{
					// dataInactivityOnly picks the data-packet stamp instead of the any-packet
					// stamp.
					int since = dataInactivityOnly ? (time - lastDataActivity) / 1000 : (time - lastActivity) / 1000;
					if (since >= inactivityTimeout)
					{
						ggitb(LogLevel.Warning, "Closing session because of inactivity after {0} seconds.", (time - lastActivity) / 1000);
						Disconnect("Closing session because of inactivity.", egtpw.phhtf);
						return;
					}
				}

				if (!renegotiationDisabled)
				{
					// Either limit triggers a rekey, e.g. rekeyInterval 3600 fires on the first
					// tick at least an hour after the last exchange.
					if ((rekeyInterval >= 10 && total >= rekeyInterval) || (rekeyBytes > 0 && bytesTransferred >= rekeyBytes))
					{
						hlxuz();
						return;
					}
				}

				if (keepAliveInterval >= 10 && (time - lastActivity) / 1000 >= keepAliveInterval)
				{
					crgid(LogLevel.Info, "Sending keep-alive packet.");
					// Each keep-alive carries 4 random bytes and updates lastActivity through
					// gjuqk, which resets this interval.
					gjuqk(new tuame(CryptoHelper.GetRandomBytes(4)));
				}
			}
			catch
			{

			}
		}

		/// <summary>
		/// Local close: sends a disconnect with the reason phhtf, then disposes.
		/// </summary>
		public void gfvdk()
		{
			lock (syncRoot)
			{
				Disconnect("Session closed.", egtpw.phhtf);
			}
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Shuts down without sending any disconnect message.
		/// </summary>
		public void Dispose()
		{
			Shutdown(null);
		}

		/// <summary>
		/// Notifies the peer in the form its state allows, then always disposes. In hrdim, kdoon
		/// and adsyy a disconnect packet is sent, in fgnde the raw ASCII text, and in bexvy
		/// nothing.
		/// </summary>
		private void Disconnect(string message, egtpw reason)
		{
			if (channelState != ghaid.lprcz)
			{
				try
				{
					switch (channelState)
					{
						case ghaid.hrdim:
						case ghaid.kdoon:
						case ghaid.adsyy:
							{
								var p = new jufcg(reason, message);
								gjuqk(p);
							}
							break;
						case ghaid.fgnde:
							{
								var data = Encoding.ASCII.GetBytes(message);
								transport.ngcfg(data, 0, data.Length);
							}
							break;
					}
				}
				catch (ObjectDisposedException)
				{
					// this is normal, when multiple conditions require disposing session
					crgid(LogLevel.Info, "Disconnect message not sent, session already closed.");
				}
				catch (SocketException e)
				{
					var so = mudhh.mvnro(e);
					// 10053 is treated as an already closed connection; other socket errors are
					// rethrown with the same code.
					if (so == 10053)
					{
						crgid(LogLevel.Info, "Disconnect message not sent, session already closed.");
					}
					else
					{
						throw new SocketException(so);
					}
				}
			}

			Dispose();
		}

		/// <summary>
		/// Ends the session after an error or a remote close. Only iowsr errors with wxwjl and
		/// socket errors send a disconnect first, and every failure here is swallowed.
		/// </summary>
		private void Close(Exception error)
		{
			try
			{
				var known = error as iowsr;

				try
				{
					if (error != null)
					{
						if (known != null && known.wxwjl)
						{
							Disconnect(known.Message, known.hztak);
						}
						else if (error is SocketException)
						{
							Disconnect("Internal server error.", egtpw.phhtf);
						}
					}
				}
				catch
				{
				}

				Shutdown(error);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Marks the session closed, closes the transport and timer under the lock, tells the
		/// service, then raises the closed event with the error, which is null for a normal end.
		/// </summary>
		private void Shutdown(Exception error)
		{
			try
			{
				lock (syncRoot)
				{
					status = lfuhs.vwhcf;
					channelState = ghaid.lprcz;
					transport.nzvez();
					timer.Dispose();
				}

				if (service != null)
				{
					// The service is told outside the lock, after the transport is closed.
					service.rhrez();
				}
			}
			catch (Exception ex)
			{
				crgid(LogLevel.Error, ex.Message);
			}

			try
			{
				var handler = closed;
				if (handler != null)
					handler(this, new zskrk<Exception>(error));
			}
			catch (Exception e)
			{
				ggitb(LogLevel.Error, "Error while raising 'Closed' event: {0}", e);
			}
		}

		#endregion
	}
}
