/*
 * Implements the client side of an SSH connection: it connects a socket, swaps identification
 * lines, runs key exchange, authenticates a user, and opens channels and remote port forwards over
 * the one connection. After the first key exchange, a CommunicationWorker calls ProcessIncoming.
 * That reads and decrypts packets and sorts them into the transport queue, the authentication
 * queue, pending global requests, forwarding listeners or SshChannel objects. Caller threads block
 * in WaitFor, which re-runs a TryGetResult check each time the receive side sets the pooled
 * ManualResetEvents in waitingEvents. Outgoing messages go through Send, where one thread at a
 * time encrypts and writes while the others queue under syncRoot. The call order is Connect (or
 * Negotiate on a socket that is already connected), then an Authenticate overload, then channel or
 * forwarding calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

using Rebex.Security.Certificates;
using SshDisconnectReason = global::Rebex.Net.Internal.SshDisconnectReason;
using SshPrivateKey = global::Rebex.Net.SshPrivateKey;

namespace Rebex.Net
{
	#region SshSession

	/// <summary>
	/// Represents an SSH session.
	/// </summary>
	public class SshSession : UniversalCommunicatingObject, ICommunicatingObject, IDisposable
	{
		#region public properties

		/// <summary>
		/// The default SSH port number.
		/// </summary>
		public const int DefaultSshPort = 22;

		#endregion

		#region trace internal properties

		/// <summary>
		/// Tracing category
		/// </summary>
		internal const string TraceType = "SshSession";

		#endregion

		#region fields

		// basics
		private ISocket socket;
		/// <summary>
		/// First host name given to Connect. It is set only while still null, so later connects
		/// keep it, and Login falls back to it as the GSSAPI target host.
		/// </summary>
		private string originalHost;
		/// <summary>
		/// Set by ExchangeKeys after each key exchange. It stays null before the first one, and
		/// Fingerprint reads it without a check.
		/// </summary>
		private SshServerKey serverKey;
		/// <summary>
		/// Exchange hash of the first key exchange, cloned once and kept across later re-keys. It
		/// feeds key derivation, public-key signatures and the GSSAPI MIC.
		/// </summary>
		private byte[] sessionId;
		/// <summary>
		/// Server key-exchange init parsed by ProcessTransportMessage. Only the first one is
		/// stored, and while it is null any other incoming message sets receivedNonKexPacket.
		/// </summary>
		private SshKexInitMessage serverKexInit;
		private SshOptions options;

		private const int InitialBufferSize = 36864;
		/// <summary>
		/// ReceiveData refuses to grow receiveBuffer for any packet needing this many bytes or
		/// more, and treats such a packet as a protocol error.
		/// </summary>
		private const int MaxBufferSize = 1048576;
		private const int SendBufferSize = 36864;

		// communication
		private int receivedLength;
		/// <summary>
		/// Worker that drives ProcessIncoming. It is null before StartWorker and again after the
		/// receive loop stops, and IsActive treats null as not running.
		/// </summary>
		private CommunicationWorker worker;
		/// <summary>
		/// Managed thread id of the thread inside ProcessIncoming. WaitFor refuses to block on that
		/// thread, because only that thread could wake it.
		/// </summary>
		private int? receiverThreadId;
		/// <summary>
		/// Most recently removed channel. ProcessMessage uses it to drop late messages for channels
		/// that are already gone, instead of failing.
		/// </summary>
		private SshChannel lastClosedChannel;
		private SshSessionState state;
		private string closeReason;
		/// <summary>
		/// Set when a decryption step in ReceivePacket throws. From then on, ReceivePacket and
		/// IsActive raise ConnectionClosed instead of reading again.
		/// </summary>
		private bool receiveFailed;
		private bool authenticated;
		/// <summary>
		/// True while one thread owns the socket write loop in Send. Other senders queue their
		/// messages in sendQueue instead of writing.
		/// </summary>
		private bool sending;
		/// <summary>
		/// Guards against two logins at once. ProcessMessage also rejects authentication-range
		/// messages while this is false.
		/// </summary>
		private bool authenticating;
		private bool userAuthServiceRequested;
		/// <summary>
		/// Error from a failed send. Threads whose messages sit in sendQueue check it so they stop
		/// spinning and throw.
		/// </summary>
		private Exception sendException;
		/// <summary>
		/// Error that stopped the receive loop or a background key exchange. IsActive rethrows it
		/// to every waiting caller.
		/// </summary>
		private Exception receiveException;
		/// <summary>
		/// Client and server identification bytes without line endings. They are inputs to
		/// keyExchange.Perform for the exchange hash.
		/// </summary>
		private byte[] clientIdentification;
		private byte[] serverIdentification;
		private string serverIdentificationString;
		/// <summary>
		/// Derived from a substring of the server identification. It tolerates one unknown-channel
		/// message and makes StartRemoteForwarding choose ports itself.
		/// </summary>
		private bool legacyServer;
		private bool keyboardInteractiveFallback;
		/// <summary>
		/// Records that something other than a key-exchange init arrived before the first server
		/// init. A server offering strict key exchange then fails the session.
		/// </summary>
		private bool receivedNonKexPacket;
		/// <summary>
		/// True from receipt of the server's new-keys message until authentication success.
		/// Extension-info messages are parsed only while it is set.
		/// </summary>
		private bool expectExtInfo;
		/// <summary>
		/// useStrictKex is copied from settings when ExchangeKeys starts. strictKex is set when the
		/// server also offers strict mode. strictKexInProgress covers the time from the server init
		/// to its new-keys message, during which ignore, debug and non-transport messages are
		/// protocol errors.
		/// </summary>
		private bool strictKexInProgress;
		private bool useStrictKex;
		private bool strictKex;
		/// <summary>
		/// Backing fields for the four events. The custom accessors below update them with
		/// compare-and-swap.
		/// </summary>
		private EventHandler<SshAuthenticationBannerEventArgs> authenticationBannerEvent;
		private EventHandler<SshAuthenticatingEventArgs> authenticatingEvent;
		private EventHandler<SshTunnelRequestedEventArgs> tunnelRequestedEvent;
		private EventHandler<SshAuthenticationRequestEventArgs> authenticationRequestEvent;
		private SshServerInfo serverInfo;
		private string[] serverSignatureAlgorithms;
		/// <summary>
		/// Rolling offset used to pick candidate ports when a legacy server cannot choose one. It
		/// is seeded lazily from Environment.TickCount.
		/// </summary>
		private int nextForwardPort;
		/// <summary>
		/// Created on first call to ToSocketFactory and then reused.
		/// </summary>
		private SocketFactory socketFactory;

		#endregion

		#region events

		/// <summary>
		/// Occurs when the server sends an authentication banner.
		/// </summary>
		public event EventHandler<SshAuthenticationBannerEventArgs> AuthenticationBanner
		{
			add
			{
				// Lock-free add: combine with the delegate read from the field, and publish it
				// only if the field still holds that same delegate. If another thread changed it
				// in between, CompareExchange returns the newer value and the loop retries with
				// it.
				EventHandler<SshAuthenticationBannerEventArgs> original, located, combined;
				original = authenticationBannerEvent;
				do
				{
					located = original;
					combined = (EventHandler<SshAuthenticationBannerEventArgs>)Delegate.Combine(located, value);
					original = Interlocked.CompareExchange(ref authenticationBannerEvent, combined, located);
				} while (original != located);
			}
			remove
			{
				// Same compare-and-swap retry, using Delegate.Remove, so concurrent subscribe and
				// unsubscribe calls never lose each other's updates.
				EventHandler<SshAuthenticationBannerEventArgs> original, located, combined;
				original = authenticationBannerEvent;
				do
				{
					located = original;
					combined = (EventHandler<SshAuthenticationBannerEventArgs>)Delegate.Remove(located, value);
					original = Interlocked.CompareExchange(ref authenticationBannerEvent, combined, located);
				} while (original != located);
			}
		}

		/// <summary>
		/// Occurs when the server's host key is to be validated.
		/// </summary>
		public event EventHandler<SshAuthenticatingEventArgs> Authenticating
		{
			add
			{
				// Same compare-and-swap retry as AuthenticationBanner, for the host-key validation
				// handler.
				EventHandler<SshAuthenticatingEventArgs> original, located, combined;
				original = authenticatingEvent;
				do
				{
					located = original;
					combined = (EventHandler<SshAuthenticatingEventArgs>)Delegate.Combine(located, value);
					original = Interlocked.CompareExchange(ref authenticatingEvent, combined, located);
				} while (original != located);
			}
			remove
			{
				EventHandler<SshAuthenticatingEventArgs> original, located, combined;
				original = authenticatingEvent;
				do
				{
					located = original;
					combined = (EventHandler<SshAuthenticatingEventArgs>)Delegate.Remove(located, value);
					original = Interlocked.CompareExchange(ref authenticatingEvent, combined, located);
				} while (original != located);
			}
		}

		/// <summary>
		/// Gets a value indicating whether the <see cref="Authenticating" /> event has a handler.
		/// </summary>
		protected bool HasAuthenticatingHandler
		{
			get
			{
				// Only reports whether a handler is subscribed. OnAuthenticating accepts the host
				// key automatically when none is.
				return authenticatingEvent != null;
			}
		}

		/// <summary>
		/// Occurs when the server opens a forwarded tunnel.
		/// </summary>
		public event EventHandler<SshTunnelRequestedEventArgs> TunnelRequested
		{
			add
			{
				// Same compare-and-swap retry. Whether this field is set decides how
				// ProcessMessage delivers incoming forwarded channels.
				EventHandler<SshTunnelRequestedEventArgs> original, located, combined;
				original = tunnelRequestedEvent;
				do
				{
					located = original;
					combined = (EventHandler<SshTunnelRequestedEventArgs>)Delegate.Combine(located, value);
					original = Interlocked.CompareExchange(ref tunnelRequestedEvent, combined, located);
				} while (original != located);
			}
			remove
			{
				EventHandler<SshTunnelRequestedEventArgs> original, located, combined;
				original = tunnelRequestedEvent;
				do
				{
					located = original;
					combined = (EventHandler<SshTunnelRequestedEventArgs>)Delegate.Remove(located, value);
					original = Interlocked.CompareExchange(ref tunnelRequestedEvent, combined, located);
				} while (original != located);
			}
		}

		/// <summary>
		/// Gets a value indicating whether the <see cref="TunnelRequested" /> event has a handler.
		/// </summary>
		public bool HasTunnelRequestedHandler
		{
			get
			{
				// When true, incoming forwarded channels are raised to the handler on the thread
				// pool instead of being queued on the listener for AcceptTunnel.
				return tunnelRequestedEvent != null;
			}
		}

		/// <summary>
		/// Occurs when the server asks the user for input during authentication.
		/// </summary>
		public event EventHandler<SshAuthenticationRequestEventArgs> AuthenticationRequest
		{
			add
			{
				// Same compare-and-swap retry, for the handler that answers interactive prompts.
				EventHandler<SshAuthenticationRequestEventArgs> original, located, combined;
				original = authenticationRequestEvent;
				do
				{
					located = original;
					combined = (EventHandler<SshAuthenticationRequestEventArgs>)Delegate.Combine(located, value);
					original = Interlocked.CompareExchange(ref authenticationRequestEvent, combined, located);
				} while (original != located);
			}
			remove
			{
				EventHandler<SshAuthenticationRequestEventArgs> original, located, combined;
				original = authenticationRequestEvent;
				do
				{
					located = original;
					combined = (EventHandler<SshAuthenticationRequestEventArgs>)Delegate.Remove(located, value);
					original = Interlocked.CompareExchange(ref authenticationRequestEvent, combined, located);
				} while (original != located);
			}
		}

		/// <summary>
		/// Gets a value indicating whether the <see cref="AuthenticationRequest" /> event has a handler.
		/// </summary>
		protected bool HasAuthenticationRequestHandler
		{
			get
			{
				return authenticationRequestEvent != null;
			}
		}

		/// <summary>
		/// Login reads this after a partial public-key success to decide whether a second, prompted
		/// method can still be tried. Subclasses can widen it.
		/// </summary>
		internal virtual bool CanAuthenticateInteractively
		{
			get
			{
				return HasAuthenticationRequestHandler;
			}
		}

		/// <summary>
		/// Raises the <see cref="AuthenticationBanner" /> event.
		/// </summary>
		protected virtual void OnAuthenticationBannerEvent(SshAuthenticationBannerEventArgs e)
		{
			// Runs the handlers on whichever thread is reading authentication messages, which is
			// the thread that called Authenticate.
			if (authenticationBannerEvent != null)
				authenticationBannerEvent(this, e);
		}

		/// <summary>
		/// ReceiveAuthenticationMessage calls this for each banner before waiting for the next
		/// authentication reply.
		/// </summary>
		private void CallOnAuthenticationBannerEvent(string message)
		{
			// trace
			WriteTraceFormat(LogLevel.Info, StringTable.Get(17546), message);

			// call event
			OnAuthenticationBannerEvent(new SshAuthenticationBannerEventArgs(message));
		}

		/// <summary>
		/// Raises the <see cref="Authenticating" /> event.
		/// </summary>
		protected virtual void OnAuthenticating(SshAuthenticatingEventArgs e)
		{
			// With a handler, the handler decides Accept. Without one, the host key is accepted so
			// key exchange can go on.
			if (authenticatingEvent != null)
			{
				authenticatingEvent(this, e);
				return;
			}
			e.Accept = true;
		}

		/// <summary>
		/// ExchangeKeys calls this after the RSA size check and before session keys are derived. A
		/// handler that throws, or leaves Accept false, ends key exchange with HostKeyNotVerifiable
		/// before NEWKEYS is sent.
		/// </summary>
		private void CallOnAuthenticating(SshServerKey key)
		{
			SshAuthenticatingEventArgs e = new SshAuthenticatingEventArgs(key);
			try
			{
				OnAuthenticating(e);
			}
			catch (Exception ex)
			{
				WriteTraceFormat(LogLevel.Info, StringTable.Get(17761), ex);
				throw new SshException(SshDisconnectReason.HostKeyNotVerifiable, StringTable.Get(17738));
			}

			if (!e.Accept)
			{
				WriteTrace(LogLevel.Info, StringTable.Get(17685));
				throw new SshException(SshDisconnectReason.HostKeyNotVerifiable, StringTable.Get(17664));
			}
		}

		/// <summary>
		/// Raises the <see cref="AuthenticationRequest" /> event.
		/// </summary>
		protected virtual void OnAuthenticationRequest(SshAuthenticationRequestEventArgs e)
		{
			// Without a handler the request is marked ignored. RequestAuthentication then fails if
			// there were prompts to answer.
			if (authenticationRequestEvent != null)
			{
				authenticationRequestEvent(this, e);
				return;
			}
			e.Ignore();
		}

		/// <summary>
		/// Shared by the user-name prompt, the password prompt and keyboard-interactive rounds.
		/// Cancel aborts authentication. An ignored request is accepted only when it carries no
		/// prompts, so a prompt-free keyboard-interactive round can still be answered.
		/// </summary>
		private SshPromptCollection RequestAuthentication(string name, string instructions, string[] prompts, bool[] echo)
		{
			WriteTrace(LogLevel.Info, StringTable.Get(17877));

			SshAuthenticationRequestEventArgs e = new SshAuthenticationRequestEventArgs(name, instructions, prompts, echo);
			OnAuthenticationRequest(e);

			if (e.Cancel)
			{
				WriteTrace(LogLevel.Info, StringTable.Get(17869));
				throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, StringTable.Get(17869));
			}

			if (e.Ignored && prompts.Length != 0)
			{
				WriteTrace(LogLevel.Info, StringTable.Get(17828));
				throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, StringTable.Get(18020));
			}

			return e.Prompts;
		}

		#endregion

		#region properties

		/// <summary>
		/// Lock that guards state, the message queues, the sending flag and socket replacement.
		/// Code that also takes receiveLock takes this one first.
		/// </summary>
		internal object SyncRoot
		{
			get
			{
				return syncRoot;
			}
		}

		/// <summary>
		/// Gets or sets the timeout in milliseconds (-1 for infinite).
		/// </summary>
		public int Timeout
		{
			// int.MaxValue stands for infinite internally, so it is reported as -1.
			get
			{
				if (timeout == int.MaxValue)
					return -1;
				return timeout;
			}
			set
			{
				// Any value from -1 to 0 means infinite, and values from 1 to 999 are raised to
				// 1000. For example, 250 is stored as 1000, and 0 is stored as int.MaxValue and
				// read back as -1.
				if (value < -1)
					throw ExceptionFactory.ArgumentOutOfRange(StringTable.Get(4182), value, StringTable.Get(7198));

				if (value < 1)
				{
					timeout = int.MaxValue;
					return;
				}

				if (value < 1000)
					timeout = 1000;
				else
					timeout = value;
			}
		}

		public ISocket Socket
		{
			get
			{
				return socket;
			}
		}

		/// <summary>
		/// Used for identification lines and for message string fields. packetWriter always uses
		/// UTF-8 regardless.
		/// </summary>
		public Encoding Encoding
		{
			get
			{
				return encoding;
			}
			set
			{
				if (value == null)
					throw new ArgumentNullException(StringTable.Get(4182));

				// Returns early when the same Encoding instance is assigned again.
				if ((object)encoding == value)
					return;

				encoding = value;
			}
		}

		public EndPoint RemoteEndPoint
		{
			get
			{
				// Copied to a local because Shutdown may clear the field from another thread at
				// the same moment.
				ISocket current = socket;
				if (current == null)
					throw new InvalidOperationException(StringTable.Get(17961));
				return current.RemoteEndPoint;
			}
		}

		public EndPoint LocalEndPoint
		{
			get
			{
				ISocket current = socket;
				if (current == null)
					throw new InvalidOperationException(StringTable.Get(17961));
				return current.LocalEndPoint;
			}
		}

		public SshSocketInfo SocketInfo
		{
			get
			{
				ISocket current = socket;
				if (current == null)
					throw new InvalidOperationException(StringTable.Get(17961));
				return new SshSocketInfo(current);
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[Obsolete("This property has been deprecated. Please use IsConnected instead.", false)]
		[System.ComponentModel.Browsable(false)]
		public bool Connected
		{
			get
			{
				return IsConnected;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[Obsolete("This property has been deprecated. Please use IsAuthenticated instead.", false)]
		public bool Authenticated
		{
			get
			{
				return IsAuthenticated;
			}
		}

		public override bool IsConnected
		{
			get
			{
				// Shutdown sets socket to null, so a session that has shut down reports false
				// without touching the old socket.
				ISocket current = socket;
				if (current == null)
					return false;
				return current.Connected;
			}
		}

		public override bool IsAuthenticated
		{
			get
			{
				return authenticated;
			}
		}

		public SshSettings Settings
		{
			get
			{
				return settings;
			}
			set
			{
				// Once ExchangeIdentification has frozen the settings with AsReadOnly, they cannot
				// be replaced.
				if (settings.IsReadOnly)
					throw new InvalidOperationException(StringTable.Get(31966));

				// Null resets to defaults. A read-only instance is cloned, so the session always
				// holds settings it may later freeze itself.
				if (value == null)
					value = new SshSettings();

				if (value.IsReadOnly)
					settings = value.Clone();
				else
					settings = value;
			}
		}

		public SshOptions Options
		{
			get
			{
				return options;
			}
			set
			{
				options = value;
			}
		}

		public SshCipher Cipher
		{
			get
			{
				return cipher;
			}
		}

		public SshFingerprint Fingerprint
		{
			get
			{
				// serverKey stays null until the first key exchange completes.
				return serverKey.Fingerprint;
			}
		}

		public SshServerInfo ServerInfo
		{
			get
			{
				return serverInfo;
			}
			private set
			{
				serverInfo = value;
			}
		}

		/// <summary>
		/// Set from the server's extension-info message. While it is null, Login falls back to
		/// ServerInfo.SignatureAlgorithms.
		/// </summary>
		internal string[] ServerSignatureAlgorithms
		{
			get
			{
				return serverSignatureAlgorithms;
			}
			private set
			{
				serverSignatureAlgorithms = value;
			}
		}

		public SshServerKey ServerKey
		{
			get
			{
				return serverKey;
			}
		}

		public SshSessionState State
		{
			get
			{
				return state;
			}
		}

		public string ServerIdentification
		{
			get
			{
				return serverIdentificationString;
			}
		}

		internal bool ReceiveFailed
		{
			get
			{
				return receiveFailed;
			}
		}

		#endregion

		#region server quirks

		/// <summary>
		/// Substring match on the server identification. When true, Login sends signed public-key
		/// requests directly instead of querying first.
		/// </summary>
		private bool ServerRejectsPublicKeyQuery()
		{
			if (serverIdentificationString == null)
				return false;

			return serverIdentificationString.IndexOf(StringTable.Get(17932)) >= 0;
		}

		/// <summary>
		/// True only when the identification has both of two substrings and at least one of five
		/// more. ExchangeKeys then derives SHA-1 MAC keys of 16 bytes instead of the MAC's KeySize.
		/// </summary>
		private bool ServerUsesShortMacKeys()
		{
			if (serverIdentificationString == null)
				return false;

			if (serverIdentificationString.IndexOf(StringTable.Get(18167)) < 0)
				return false;

			if (serverIdentificationString.IndexOf(StringTable.Get(18163)) < 0)
				return false;

			if (serverIdentificationString.IndexOf(StringTable.Get(18170)) >= 0)
				return true;
			if (serverIdentificationString.IndexOf(StringTable.Get(18144)) >= 0)
				return true;
			if (serverIdentificationString.IndexOf(StringTable.Get(18158)) >= 0)
				return true;
			if (serverIdentificationString.IndexOf(StringTable.Get(18135)) >= 0)
				return true;
			if (serverIdentificationString.IndexOf(StringTable.Get(18140)) >= 0)
				return true;

			return false;
		}

		/// <summary>
		/// A further substring check on the server identification. It returns false before
		/// identification has been read.
		/// </summary>
		internal bool ServerNeedsWorkaround()
		{
			if (serverIdentificationString == null)
				return false;

			return serverIdentificationString.IndexOf(StringTable.Get(18117)) >= 0;
		}

		#endregion

		#region tracing

		/// <summary>
		/// All trace helpers write under the same category string from StringTable.
		/// </summary>
		internal void WriteTrace(LogLevel level, string message)
		{
			Logger.Write(level, StringTable.Get(18124), message);
		}

		internal void WriteTraceFormat(LogLevel level, string format, params object[] args)
		{
			LogWriterHelper.Write((ILogWriter)Logger, level, StringTable.Get(18124), format, args);
		}

		internal void WriteTraceData(LogLevel level, string message, byte[] buffer, int offset, int count)
		{
			Logger.WriteData(level, StringTable.Get(18124), message, buffer, offset, count);
		}

		/// <summary>
		/// The level check avoids building the exception text when errors are filtered out.
		/// </summary>
		internal void WriteTraceError(Exception error)
		{
			if (Logger.Level <= LogLevel.Error)
				WriteTrace(LogLevel.Error, error.ToString());
		}

		internal void WriteTraceException(LogLevel level, Exception error)
		{
			if (Logger.Level <= level)
				WriteTrace(level, error.ToString());
		}

		#endregion

		#region constructors

		/// <summary>
		/// Lets the Socket constructor check for null inside its constructor chain, before
		/// SocketWrapper is created.
		/// </summary>
		private static System.Net.Sockets.Socket ExtractSocket(System.Net.Sockets.Socket socket)
		{
			if (socket == null)
				throw new ArgumentNullException(StringTable.Get(5470));
			return socket;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SshSession" /> class.
		/// </summary>
		public SshSession() : this((ISocket)null) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="SshSession" /> class with the given communication socket.
		/// </summary>
		public SshSession(System.Net.Sockets.Socket socket) : this(new SocketWrapper(ExtractSocket(socket)))
		{
		}

		/// <summary>
		/// Default of 60000 ms. It is also applied to a ProxySocket that Connect creates.
		/// </summary>
		private int timeout = 60000;
		private Encoding encoding = System.Text.Encoding.UTF8;
		private SshSettings settings = new SshSettings();
		private SshCipher cipher = SshCipher.Empty;
		/// <summary>
		/// Serializes reading and decrypting packets with installing or removing the decryptor.
		/// </summary>
		private readonly object receiveLock = new object();
		/// <summary>
		/// Starts signalled. ProcessTransportMessage resets it when it removes the old decryptor on
		/// the server's new-keys message, and ExchangeKeys sets it after installing the new one.
		/// ProcessPacket waits on it while decryptor is null.
		/// </summary>
		private readonly ManualResetEvent decryptorReady = new ManualResetEvent(true);
		/// <summary>
		/// Plain packet ciphers are used until the first key exchange replaces them.
		/// </summary>
		private SshPacketCipher decryptor = new SshPlainPacketCipher();
		private SshPacketCipher encryptor = new SshPlainPacketCipher();
		/// <summary>
		/// Both buffers start at 36864 bytes. Send replaces sendBuffer with a larger one when
		/// needed, and ReceiveData doubles receiveBuffer.
		/// </summary>
		private byte[] sendBuffer = new byte[36864];
		private byte[] receiveBuffer = new byte[36864];
		/// <summary>
		/// Reused for every outgoing message. Only the thread holding the sending flag writes into
		/// it.
		/// </summary>
		private readonly SshPacketWriter packetWriter = new SshPacketWriter(System.Text.Encoding.UTF8);
		/// <summary>
		/// Keyed by the boxed uint local channel id.
		/// </summary>
		private readonly Hashtable channels = new Hashtable();
		private readonly object syncRoot = new object();
		/// <summary>
		/// Messages from other threads waiting for the current sender to write them.
		/// </summary>
		private readonly Queue sendQueue = new Queue();
		/// <summary>
		/// Hold copies of raw payloads for ReceiveMessage. They are accessed under syncRoot.
		/// </summary>
		private readonly Queue authMessages = new Queue();
		private readonly Queue transportMessages = new Queue();
		private readonly Queue globalRequests = new Queue();
		/// <summary>
		/// Keyed by remote port. It is filled by ProcessMessage when the server accepts a
		/// forwarding request.
		/// </summary>
		private readonly Dictionary<int, SshForwardingListener> forwardingListeners = new Dictionary<int, SshForwardingListener>();
		/// <summary>
		/// Serializes ProcessPacket between StartWorker's initial drain and the worker thread.
		/// </summary>
		private object processingLock = new object();
		/// <summary>
		/// Events of threads blocked in WaitFor, plus a pool of reset events for reuse. Both lists
		/// are guarded by locking waitingEvents itself.
		/// </summary>
		private List<ManualResetEvent> waitingEvents = new List<ManualResetEvent>();
		private List<ManualResetEvent> spareEvents = new List<ManualResetEvent>();

		/// <summary>
		/// Initializes a new instance of the <see cref="SshSession" /> class with the given communication socket.
		/// </summary>
		public SshSession(ISocket socket)
		{
			// A socket that is already connected puts the session in Connecting, so Negotiate must
			// run identification on it. Otherwise the session stays Initial and Connect must be
			// used.
			if (socket != null)
			{
				this.socket = socket;
				if (this.socket.Connected)
					state = SshSessionState.Connecting;
			}

			originalHost = null;
			try
			{
				InitializeComponent(ComponentInfo.GetCaller());
			}
			catch (ComponentException ex)
			{
				// Component initialization failures are surfaced as SshException so callers handle
				// a single exception type.
				throw new SshException(ex.Message);
			}
		}

		#endregion

		#region send and receive

		/// <summary>
		/// Returns true once receivedLength reaches required, false when the session is disposed or
		/// the connection is closed, and null when a timeout of 0 or more expires during Poll. A
		/// negative timeout skips polling and blocks in Receive.
		/// </summary>
		private bool? ReceiveData(int required, int timeout)
		{
			if (receivedLength >= required)
				return true;

			if (state == SshSessionState.Disposed)
				return false;

			// The buffer doubles until it can hold the packet, and buffered bytes are kept. For
			// example, a 36864-byte buffer and a required size of 100000 grow to 73728 and then
			// 147456.
			if (required > receiveBuffer.Length)
			{
				if (required >= MaxBufferSize)
					throw new SshException(SshDisconnectReason.ProtocolError, Text.Format(StringTable.Get(18120), (object)required));

				int size = receiveBuffer.Length;
				for (; size < required; size *= 2)
				{
				}

				byte[] biggerBuffer = new byte[size];
				Array.Copy(receiveBuffer, 0, biggerBuffer, 0, receivedLength);
				receiveBuffer = biggerBuffer;
			}

			ISocket current = socket;
			if (current == null)
				return false;

			try
			{
				do
				{
					// Poll takes microseconds, so the millisecond timeout is multiplied by 1000.
					if (timeout >= 0 && !current.Poll(timeout * 1000, SocketSelectMode.Read))
						return null;

					int count;
					if (current.Connected)
						count = current.Receive(receiveBuffer, receivedLength, receiveBuffer.Length - receivedLength, SocketFlags.None);
					else
						count = 0;

					// Zero bytes means the peer closed the connection. The session is marked
					// Closed and false is returned instead of throwing.
					if (count == 0)
					{
						lock (syncRoot)
						{
							state = SshSessionState.Closed;
							closeReason = StringTable.Get(18072);
							current.Close();
						}
						WriteTrace(LogLevel.Debug, StringTable.Get(18275));
						return false;
					}

					receivedLength += count;
				} while (receivedLength < required);

				return true;
			}
			catch (SocketException ex)
			{
				// One specific socket error code, arriving before any byte of a packet, is treated
				// as a quiet close like zero bytes. Any other socket error records a close reason
				// and throws ConnectionLost.
				if (receivedLength == 0 && SocketErrors.GetErrorCode(ex) == 10053)
				{
					lock (syncRoot)
					{
						state = SshSessionState.Closed;
						closeReason = StringTable.Get(18264);
						current.Close();
					}
					WriteTrace(LogLevel.Info, StringTable.Get(18236));
					return false;
				}

				closeReason = StringTable.Get(18202);
				throw CreateException(SshDisconnectReason.ConnectionLost, SocketErrors.GetMessage(ex), ex);
			}
		}

		/// <summary>
		/// Send works in two phases. Under syncRoot it decides whether this message may go, and
		/// then whether this thread becomes the writer or queues the message. The writer encrypts
		/// and writes its own message and then drains sendQueue, so messages leave in order and the
		/// encryptor is used by one thread at a time.
		/// </summary>
		internal void Send(SshMessage message, bool priority)
		{
			bool queued = false;
			bool canSend = false;

			while (!canSend)
			{
				lock (syncRoot)
				{
					switch (state)
					{
						case SshSessionState.Closed:
							throw new SshException(SshExceptionStatus.ConnectionClosed, closeReason ?? StringTable.Get(18429));

						default:
							throw new SshException(SshDisconnectReason.ProtocolError, StringTable.Get(18390));

						case SshSessionState.Negotiating:
						case SshSessionState.Ready:
							// In Ready everything passes. During Negotiating only priority
							// messages (key exchange, disconnect, keep-alive, replies from the
							// receive loop) may go, and others spin with Thread.Sleep(0) until key
							// exchange finishes.
							if (state != SshSessionState.Negotiating || priority)
							{
								if (!sending)
								{
									sending = true;
								}
								else
								{
									queued = true;
									sendQueue.Enqueue(message);
								}
								canSend = true;
							}
							break;
					}
				}

				if (!canSend)
					Thread.Sleep(0);
			}

			if (queued)
			{
				// wait until the sending thread sends the queued message
				while (!message.Sent)
				{
					if (sendException != null)
						throw CreateException(SshDisconnectReason.ProtocolError, StringTable.Get(18325), sendException);

					Thread.Sleep(0);
				}
				return;
			}

			try
			{
				while (true)
				{
					packetWriter.SetLength(0L);
					message.WriteTo(packetWriter);
					byte[] payload = packetWriter.GetBuffer();
					// The first payload byte is the message code, used for the trace name below.
					SshMessageCode code = (SshMessageCode)payload[0];
					int length = (int)packetWriter.Length;

					// trace
					if (Logger.Level <= LogLevel.Verbose)
					{
						// Authentication requests and info responses can carry passwords, so only
						// their name and length are traced unless sensitive data logging is
						// enabled.
						if ((code == SshMessageCode.UserAuthRequest || code == SshMessageCode.UserAuthInfoResponse) && !Logger.IncludeSensitiveData)
							WriteTrace(LogLevel.Verbose, Text.Format(StringTable.Get(18313), (object)GetMessageName(code), (object)length));
						else
							WriteTraceData(LogLevel.Verbose, Text.Format(StringTable.Get(18518), (object)GetMessageName(code), (object)length), payload, 0, length);
					}

					// The buffer is reallocated to leave 8192 spare bytes beyond the payload for
					// what EncryptPacket adds.
					if (sendBuffer.Length < length + 8192)
						sendBuffer = new byte[length + 8192];

					length = encryptor.EncryptPacket(payload, length, sendBuffer);
					socket.Send(sendBuffer, 0, length, SocketFlags.None);
					message.Sent = true;

					// The queue is checked and the sending flag released inside the same lock that
					// queueing uses. No message can be added after the last check and then left
					// unsent.
					lock (syncRoot)
					{
						if (sendQueue.Count == 0)
						{
							sending = false;
							return;
						}
						message = (SshMessage)sendQueue.Dequeue();
					}
				}
			}
			catch (Exception ex)
			{
				Exception error;
				// A disposed socket means the connection was closed underneath the send, so it is
				// reported as ConnectionClosed instead of a protocol error.
				if (ex is ObjectDisposedException)
				{
					SshException closed = new SshException(SshExceptionStatus.ConnectionClosed, StringTable.Get(18072));
					ex = closed;
					error = closed;
				}
				else
				{
					error = CreateException(SshDisconnectReason.ProtocolError, StringTable.Get(18325), ex);
				}

				// Recording sendException releases threads spinning on queued messages. Shutdown
				// then tries a disconnect and closes the socket.
				lock (syncRoot)
				{
					sending = false;
					sendException = ex;
				}

				Shutdown(error);
				throw error;
			}
		}

		/// <summary>
		/// Non-socket errors keep the given reason. Socket errors always become ConnectionLost, and
		/// three specific error codes get their own messages.
		/// </summary>
		private static SshException CreateException(SshDisconnectReason reason, string message, Exception inner)
		{
			SocketException socketError = inner as SocketException;
			if (socketError == null)
				return new SshException(reason, message, inner);

			switch (SocketErrors.GetErrorCode(socketError))
			{
				case 10038:
					message = StringTable.Get(18202);
					break;
				case 10053:
					message = StringTable.Get(18264);
					break;
				case 10054:
					message = StringTable.Get(18072);
					break;
			}

			return new SshException(SshDisconnectReason.ConnectionLost, message, inner);
		}

		internal void Send(SshMessage message)
		{
			Send(message, false);
		}

		/// <summary>
		/// Returns the payload length, 0 when no data was obtained, or -1 when the connection
		/// closed cleanly between packets. One cipher block is read first so the header can be
		/// decrypted to learn the packet length, and then the rest is read.
		/// </summary>
		private int ReceivePacket(out byte[] payload)
		{
			if (receiveFailed)
				throw new SshException(SshExceptionStatus.ConnectionClosed, StringTable.Get(18429));

			int blockSize = decryptor.BlockSize;
			bool? received = ReceiveData(blockSize, -1);

			if (!received.HasValue)
			{
				payload = null;
				return 0;
			}

			if (!received.Value)
			{
				// Buffered bytes with the socket still present mean the peer closed in the middle
				// of a packet, which is an error rather than a clean end.
				if (receivedLength > 0 && socket != null)
					throw new SshException(SshExceptionStatus.ConnectionClosed, StringTable.Get(18072));

				payload = null;
				return -1;
			}

			bool failed = false;
			bool headerDecrypted = false;
			bool packetDecrypted = false;
			int headerLength = 0;
			int packetLength = 0;

			// failed is true only while a decryptor call runs, so the finally block reacts to
			// decryption failures and not to timeouts or closes thrown between the calls.
			try
			{
				failed = true;
				headerLength = decryptor.DecryptHeader(receiveBuffer, 0, blockSize);
				headerDecrypted = true;
				packetLength = decryptor.GetPacketLength(receiveBuffer, 0, blockSize);
				failed = false;

				// Example: with a 16-byte block and a 64-byte packet, the first read gets 16 bytes
				// and this read waits, up to the session timeout, until all 64 are buffered.
				if (packetLength > receivedLength)
				{
					received = ReceiveData(packetLength, timeout);
					if (!received.HasValue)
						throw new SshException(SshExceptionStatus.Timeout, StringTable.Get(28560));

					if (!received.Value)
					{
						if (socket == null)
						{
							payload = null;
							return -1;
						}
						throw new SshException(SshExceptionStatus.ConnectionClosed, StringTable.Get(18072));
					}
				}

				failed = true;
				int payloadLength = decryptor.DecryptPacket(new ArraySegment<byte>(receiveBuffer, 0, packetLength), out payload);
				packetDecrypted = true;
				failed = false;

				// move remaining data in buffer to its beginning
				receivedLength -= packetLength;
				// Bytes of the next packet that were read along with this one are moved to the
				// front for the next call.
				Array.Copy(receiveBuffer, packetLength, receiveBuffer, 0, receivedLength);

				return payloadLength;
			}
			finally
			{
				// A decryption failure is fatal. The stage is traced, receiveFailed is set so
				// later reads throw, and the socket is closed under syncRoot.
				if (failed)
				{
					if (!headerDecrypted)
					{
						WriteTrace(LogLevel.Debug, StringTable.Get(18486));
					}
					else if (!packetDecrypted)
					{
						WriteTrace(LogLevel.Debug, StringTable.Get(18432));
						WriteTraceData(LogLevel.Verbose, StringTable.Get(18649), receiveBuffer, 0, headerLength);
					}
					else
					{
						WriteTrace(LogLevel.Debug, StringTable.Get(18637));
						WriteTraceData(LogLevel.Verbose, StringTable.Get(18589), receiveBuffer, 0, packetLength);
					}

					lock (syncRoot)
					{
						receiveFailed = true;
						state = SshSessionState.Closed;
						closeReason = StringTable.Get(18429);
						socket.Close();
					}
				}
			}
		}

		#endregion

		#region session management

		/// <summary>
		/// Sends a disconnect message when appropriate and always closes the socket. It does
		/// nothing in Initial or Closed state. A null error sends code 11 with a fixed description.
		/// An SshException supplies its own reason and message. Any other exception sends the
		/// default code 2.
		/// </summary>
		internal void Shutdown(Exception error)
		{
			SshSessionState current = state;
			if (current == SshSessionState.Initial || current == SshSessionState.Closed)
				return;

			try
			{
				bool fromServer = false;
				uint reasonCode = 2u;
				string description;

				if (error == null)
				{
					reasonCode = 11u;
					description = StringTable.Get(18801);
				}
				else
				{
					SshException sshError = error as SshException;
					if (sshError != null)
					{
						// An SshException that is not a disconnect sends nothing, but the finally
						// block still marks the session Closed and closes the socket.
						if (!sshError.IsDisconnect)
							return;

						// An error that came from the server's own disconnect is not answered with
						// another disconnect.
						fromServer = sshError.IsRemote;
						if ((int)sshError.DisconnectReason > 0)
							reasonCode = (uint)(int)sshError.DisconnectReason;
						description = sshError.Message;
					}
					else
					{
						description = StringTable.Get(18561);
					}
				}

				if (!fromServer)
				{
					try
					{
						SshDisconnectMessage message = new SshDisconnectMessage(reasonCode, description);
						// Priority lets the disconnect pass even during negotiation. A failure
						// here is ignored because the socket is closed next anyway.
						Send(message, true);
					}
					catch
					{
					}
				}
			}
			finally
			{
				// The socket field is cleared under syncRoot so other threads see no socket.
				// Shutdown and Close then run outside the lock, and their errors are ignored.
				ISocket closing;
				lock (syncRoot)
				{
					state = SshSessionState.Closed;
					closing = socket;
					socket = null;
				}

				try
				{
					if (closing != null)
					{
						closing.Shutdown(SocketShutdown.Both);
						closing.Close();
					}
				}
				catch
				{
				}
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Browsable(false)]
		[Obsolete("This method has been deprecated. Please use Disconnect or Dispose instead.", false)]
		public void Close()
		{
			Disconnect();
		}

		public void Disconnect()
		{
			try
			{
				// A null error makes Shutdown send the normal-disconnect code before closing.
				Shutdown(null);
			}
			catch (Exception ex)
			{
				WriteTraceError(ex);
				throw;
			}
		}

		public void Dispose()
		{
			// A Closed session returns at once. Otherwise the state becomes Disposed, which
			// ReceiveData and TryGetOpenedChannel treat as the end, and the socket and worker are
			// released.
			lock (syncRoot)
			{
				if (state == SshSessionState.Closed)
					return;

				state = SshSessionState.Disposed;

				if (socket != null)
				{
					try
					{
						socket.Shutdown(SocketShutdown.Both);
					}
					catch
					{
					}
					socket.Close();
				}

				if (worker != null)
					worker.Dispose();
			}
		}

		/// <summary>
		/// Names used only in traces. Unknown codes are shown as a prefix followed by the decimal
		/// value.
		/// </summary>
		private static string GetMessageName(SshMessageCode code)
		{
			switch (code)
			{
				case SshMessageCode.Disconnect: return StringTable.Get(18785);
				case SshMessageCode.Ignore: return StringTable.Get(18770);
				case SshMessageCode.Unimplemented: return StringTable.Get(18755);
				case SshMessageCode.Debug: return StringTable.Get(18745);
				case SshMessageCode.ServiceRequest: return StringTable.Get(18735);
				case SshMessageCode.ServiceAccept: return StringTable.Get(18695);
				case SshMessageCode.ExtInfo: return StringTable.Get(18940);
				case SshMessageCode.KexInit: return StringTable.Get(18927);
				case SshMessageCode.NewKeys: return StringTable.Get(18911);
				case SshMessageCode.KexDhInit: return StringTable.Get(18895);
				case SshMessageCode.KexDhReply: return StringTable.Get(18855);
				case SshMessageCode.KexDhGexInit: return StringTable.Get(18846);
				case SshMessageCode.KexDhGexReply: return StringTable.Get(19519);
				case SshMessageCode.KexDhGexRequest: return StringTable.Get(19500);
				case SshMessageCode.UserAuthRequest: return StringTable.Get(19059);
				case SshMessageCode.UserAuthFailure: return StringTable.Get(19050);
				case SshMessageCode.UserAuthSuccess: return StringTable.Get(19021);
				case SshMessageCode.UserAuthBanner: return StringTable.Get(18980);
				case SshMessageCode.UserAuthInfoRequest: return StringTable.Get(19485);
				case SshMessageCode.UserAuthInfoResponse: return StringTable.Get(19465);
				case SshMessageCode.GssapiExchangeComplete: return StringTable.Get(18972);
				case SshMessageCode.GssapiError: return StringTable.Get(19174);
				case SshMessageCode.GssapiErrorToken: return StringTable.Get(19140);
				case SshMessageCode.GssapiMic: return StringTable.Get(19109);
				case SshMessageCode.GlobalRequest: return StringTable.Get(19097);
				case SshMessageCode.RequestSuccess: return StringTable.Get(19318);
				case SshMessageCode.RequestFailure: return StringTable.Get(19310);
				case SshMessageCode.ChannelOpen: return StringTable.Get(19270);
				case SshMessageCode.ChannelOpenConfirmation: return StringTable.Get(19261);
				case SshMessageCode.ChannelOpenFailure: return StringTable.Get(19231);
				case SshMessageCode.ChannelWindowAdjust: return StringTable.Get(19442);
				case SshMessageCode.ChannelData: return StringTable.Get(19408);
				case SshMessageCode.ChannelExtendedData: return StringTable.Get(19407);
				case SshMessageCode.ChannelEof: return StringTable.Get(19373);
				case SshMessageCode.ChannelClose: return StringTable.Get(19353);
				case SshMessageCode.ChannelRequest: return StringTable.Get(19575);
				case SshMessageCode.ChannelSuccess: return StringTable.Get(19567);
				case SshMessageCode.ChannelFailure: return StringTable.Get(19527);
				default:
					int value = (byte)code;
					return StringTable.Get(19685) + value.ToString();
			}
		}

		/// <summary>
		/// Used by WaitFor on every wake-up. A stored receive error is rethrown as a new
		/// SshException keeping its reason and message, so each caller gets its own instance.
		/// Returns true only while the worker runs in Negotiating or Ready.
		/// </summary>
		private bool IsActive()
		{
			if (receiveException != null)
			{
				SshException sshError = receiveException as SshException;
				if (sshError == null)
					sshError = new SshException(SshExceptionStatus.ConnectionClosed, StringTable.Get(19669));
				else
					sshError = new SshException(sshError.DisconnectReason, sshError.Message, sshError);
				throw sshError;
			}

			// A missing worker in Closed state is a normal end. In any other state it is an error.
			if (worker == null)
			{
				if (state == SshSessionState.Closed)
					return false;
				throw new SshException(SshExceptionStatus.ConnectionClosed, StringTable.Get(18429));
			}

			switch (state)
			{
				case SshSessionState.Closed:
					if (receiveFailed)
						throw new SshException(SshExceptionStatus.ConnectionClosed, StringTable.Get(18429));
					return false;

				case SshSessionState.Negotiating:
				case SshSessionState.Ready:
					return true;

				default:
					throw new SshException(SshDisconnectReason.ProtocolError, StringTable.Get(18390));
			}
		}

		internal T WaitFor<T, S>(TryGetResult<T, S> tryGet, S state)
		{
			// Uses the session timeout and throws on both timeout and close.
			return WaitFor<T, S>(tryGet, timeout, WaitOptions.None, state, default(T), default(T));
		}

		/// <summary>
		/// Blocks until tryGet yields a result, the timeout runs out, or the session stops. The
		/// first check and the event registration happen inside lock(waitingEvents), the lock the
		/// receive side holds while processing and signalling. A message processed in between
		/// therefore either satisfies the check or wakes the registered event.
		/// </summary>
		internal T WaitFor<T, S>(TryGetResult<T, S> tryGet, int timeout, WaitOptions options, S state, T timeoutResult, T closedResult)
		{
			ManualResetEvent waitHandle = null;
			T result;

			try
			{
				lock (syncRoot)
				{
					// Blocking on the receive thread would deadlock, because that thread is the
					// one that processes messages and sets the events.
					if (receiverThreadId == Thread.CurrentThread.ManagedThreadId)
						throw new InvalidOperationException(StringTable.Get(19657));
				}

				lock (waitingEvents)
				{
					if (tryGet(out result, state))
						return result;

					// A timeout of 0 is a single non-blocking check.
					if (timeout == 0)
					{
						if ((options & WaitOptions.ReturnOnTimeout) == 0)
							throw new SshException(SshExceptionStatus.Timeout, StringTable.Get(28560));
						return timeoutResult;
					}

					// Events are reused from spareEvents to avoid allocating one per wait.
					if (spareEvents.Count > 0)
					{
						int last = spareEvents.Count - 1;
						waitHandle = spareEvents[last];
						spareEvents.RemoveAt(last);
					}
					else
					{
						waitHandle = new ManualResetEvent(false);
					}

					waitingEvents.Add(waitHandle);
				}

				// With timeout -1 the end value is never used, because timeout stays -1 and
				// WaitOne(-1) waits without limit.
				int end = Environment.TickCount + timeout;
				while (true)
				{
					if (!IsActive())
					{
						if ((options & WaitOptions.ReturnOnClose) == 0)
							throw new SshException(SshExceptionStatus.ConnectionClosed, closeReason ?? StringTable.Get(18072));
						return closedResult;
					}

					if (timeout != -1)
						timeout = Math.Max(0, end - Environment.TickCount);

					if (!waitHandle.WaitOne(timeout, false))
					{
						// On a WaitOne timeout the remaining time is recomputed, and the loop only
						// gives up once it is negative.
						timeout = end - Environment.TickCount;
						if (timeout >= 0)
							continue;

						if ((options & WaitOptions.ReturnOnTimeout) == 0)
							throw new SshException(SshExceptionStatus.Timeout, StringTable.Get(28560));
						return timeoutResult;
					}

					lock (waitingEvents)
					{
						// SignalWaiters cleared the list, so a wake-up that did not produce a
						// result resets the event and registers it again before waiting.
						if (tryGet(out result, state))
							break;

						waitHandle.Reset();
						waitingEvents.Add(waitHandle);
					}
				}

				return result;
			}
			finally
			{
				// The event leaves waitingEvents, is reset, and returns to the pool on every exit
				// path, including exceptions.
				if (waitHandle != null)
				{
					lock (waitingEvents)
					{
						waitingEvents.Remove(waitHandle);
						waitHandle.Reset();
						spareEvents.Add(waitHandle);
					}
				}
			}
		}

		/// <summary>
		/// Called once under syncRoot by the first ExchangeKeys. Bytes read together with the
		/// identification line are processed on the calling thread before the worker starts, so
		/// they are not stranded in the buffer.
		/// </summary>
		private void StartWorker()
		{
			lock (syncRoot)
			{
				if (worker != null)
					return;

				worker = new CommunicationWorker(this, StringTable.Get(19627));
			}

			lock (processingLock)
			{
				while (receivedLength > 0)
				{
					if (!ProcessPacket())
						break;
				}
			}

			worker.Start();
		}

		/// <summary>
		/// Called repeatedly by the worker. It processes packets while bytes remain buffered, and
		/// returning false stops the worker.
		/// </summary>
		bool ICommunicatingObject.ProcessIncoming()
		{
			bool keepRunning;
			try
			{
				receiverThreadId = Thread.CurrentThread.ManagedThreadId;
				do
				{
					keepRunning = ProcessPacket();
				} while (keepRunning && receivedLength > 0);
			}
			catch (Exception ex)
			{
				// A receive error shuts the session down and is stored so WaitFor callers rethrow
				// it through IsActive.
				keepRunning = false;
				Shutdown(ex);
				receiveException = ex;
				WriteTraceFormat(LogLevel.Error, StringTable.Get(19611), ex);
			}
			finally
			{
				receiverThreadId = null;
			}

			// On stop, the worker is cleared and every waiter is woken so each one sees through
			// IsActive that the session ended.
			if (!keepRunning)
			{
				lock (syncRoot)
				{
					worker = null;
				}

				lock (waitingEvents)
				{
					SignalWaiters();
				}
			}

			return keepRunning;
		}

		/// <summary>
		/// The caller must hold lock(waitingEvents). The list is cleared so each registration is
		/// woken only once.
		/// </summary>
		private void SignalWaiters()
		{
			foreach (ManualResetEvent waitHandle in waitingEvents)
			{
				waitHandle.Set();
			}
			waitingEvents.Clear();
		}

		/// <summary>
		/// Reads one packet and dispatches it. It returns false to stop the receive loop and true
		/// to keep going.
		/// </summary>
		private bool ProcessPacket()
		{
			byte[] serverKexInitData = null;

			lock (processingLock)
			{
				byte[] payload;
				int length;
				bool noDecryptor;

				lock (receiveLock)
				{
					// A null decryptor means the server's new-keys message has arrived but
					// ExchangeKeys has not installed the new keys. Bytes read now could not be
					// decrypted, so the loop waits on decryptorReady for up to the session
					// timeout.
					if (decryptor == null)
					{
						noDecryptor = true;
						length = 0;
						payload = null;
					}
					else
					{
						noDecryptor = false;
						length = ReceivePacket(out payload);
					}
				}

				if (noDecryptor)
				{
					// wait for the key exchange to provide a new decryptor
					if (!decryptorReady.WaitOne(timeout, false))
					{
						receiveException = new SshException(SshExceptionStatus.OperationFailure, StringTable.Get(19817));
						return false;
					}
					return true;
				}

				if (length < 0)
					return false;

				if (length == 0)
					return true;

				if (Logger.Level <= LogLevel.Verbose)
					WriteTraceData(LogLevel.Verbose, Text.Format(StringTable.Get(19781), (object)GetMessageName((SshMessageCode)payload[0]), (object)length), payload, 0, length);

				// A key-exchange init outside negotiation is a server-started re-key. ExchangeKeys
				// must run elsewhere because it waits for messages, which the receive thread may
				// not do, so it is queued to the thread pool after processingLock is released.
				if (payload[0] == 20 && state != SshSessionState.Negotiating)
				{
					// server-initiated key exchange
					state = SshSessionState.Negotiating;
					serverKexInitData = new byte[length];
					Array.Copy(payload, 0, serverKexInitData, 0, length);
				}
				else
				{
					// Processing and signalling under the waiters' lock pairs with WaitFor's
					// check-then-register step.
					lock (waitingEvents)
					{
						bool result = ProcessMessage(payload, 0, length);
						SignalWaiters();
						return result;
					}
				}
			}

			if (serverKexInitData != null)
			{
				WaitCallback exchange = delegate (object unused)
				{
					try
					{
						ExchangeKeys(serverKexInitData);
					}
					catch (Exception ex)
					{
						receiveException = ex;
						WriteTraceFormat(LogLevel.Error, StringTable.Get(23744), ex);
					}
				};

				if (!ThreadPoolHelper.QueueWorkItem(exchange))
					throw new SshException(SshExceptionStatus.OperationFailure, StringTable.Get(19748));
			}

			return true;
		}

		/// <summary>
		/// Routes by code range: below 50 transport, 50 to 79 authentication, 80 to 89 global
		/// requests, 90 to 127 channels, and anything higher is a protocol error. Returns false
		/// only when the session ends.
		/// </summary>
		private bool ProcessMessage(byte[] buffer, int offset, int length)
		{
			int code = buffer[offset];

			if (serverKexInit == null && code != 20)
				receivedNonKexPacket = true;

			if (code < 50)
				return ProcessTransportMessage(buffer, offset, length);

			// While strict key exchange is in progress only transport messages are allowed.
			if (strictKexInProgress)
				throw new SshException(SshDisconnectReason.ProtocolError, Text.Format(StringTable.Get(27728), (object)code));

			if (code < 80)
			{
				// user authentication messages
				if (!authenticating)
					throw new SshException(SshDisconnectReason.ProtocolError, Text.Format(StringTable.Get(27728), (object)code));

				// Code 52, which Login treats as success, turns on the decryptor's delayed
				// compression here on the receive thread. Later packets may be compressed.
				// Extension info is no longer expected from then on.
				if (code == 52)
				{
					expectExtInfo = false;
					decryptor.StartCompression();
				}
				else if (code == 50)
				{
					Send(new SshUnimplementedMessage(decryptor.SequenceNumber), true);
					return true;
				}

				// Copied because receiveBuffer is reused for the next packet.
				byte[] message = new byte[length];
				Array.Copy(buffer, offset, message, 0, length);
				lock (syncRoot)
				{
					authMessages.Enqueue(message);
				}
				return true;
			}

			if (code < 90)
			{
				// global requests
				SshMessageCode messageCode = (SshMessageCode)(byte)code;
				// Server global requests are always declined when the server asks for a reply.
				if (messageCode == SshMessageCode.GlobalRequest)
				{
					SshGlobalRequestMessage request = new SshGlobalRequestMessage(buffer, offset, length, encoding);
					if (request.WantReply)
					{
						SshRequestFailureMessage failure = new SshRequestFailureMessage();
						Send(failure, true);
					}
				}
				else if (messageCode == SshMessageCode.RequestSuccess || messageCode == SshMessageCode.RequestFailure)
				{
					// Replies carry no id, so they are matched to requests in send order.
					// SendGlobalRequest queues and sends under the same lock to keep that order.
					SshPendingRequest pending;
					lock (globalRequests.SyncRoot)
					{
						if (globalRequests.Count == 0)
							throw new SshException(SshExceptionStatus.UnexpectedMessage, Text.Format(StringTable.Get(19713), (object)StringTable.Get(19310)));

						pending = (SshPendingRequest)globalRequests.Dequeue();
					}

					try
					{
						if (code == 81)
						{
							SshRequestSuccessMessage success = new SshRequestSuccessMessage(buffer, offset, length, encoding, pending.Kind);
							pending.SetResponse(success);

							// The forwarded port comes from the reply for a dynamic request (port
							// 0) or from the request's second argument for a fixed one. Other
							// request kinds register no listener.
							int port;
							switch (pending.Kind)
							{
								case SshGlobalRequestKind.ForwardDynamicPort:
									port = (int)(uint)pending.Result[0];
									break;
								case SshGlobalRequestKind.ForwardPort:
									port = (int)(uint)pending.Request.Arguments[1];
									break;
								default:
									port = 0;
									break;
							}

							if (port != 0)
							{
								lock (forwardingListeners)
								{
									if (forwardingListeners.ContainsKey(port))
										throw new SshException(SshExceptionStatus.UnexpectedMessage, Text.Format(StringTable.Get(19713), (object)StringTable.Get(19318)));

									// The listener is created on the receive thread, so an
									// incoming forwarded channel that arrives right after the
									// reply already finds it.
									forwardingListeners.Add(port, new SshForwardingListener());
								}
							}
						}
						else
						{
							new SshRequestFailureMessage(buffer, offset, length, encoding);
						}
					}
					finally
					{
						// Complete runs even if parsing or registration throws, so the thread
						// waiting in SendGlobalRequest wakes up.
						pending.Complete();
					}
				}
				else
				{
					Send(new SshUnimplementedMessage(decryptor.SequenceNumber), true);
				}

				return true;
			}

			if (code >= 128)
				throw new SshException(SshDisconnectReason.ProtocolError, Text.Format(StringTable.Get(28330), (object)code));

			// Incoming channel opens are accepted only for one channel type and a port with a
			// registered listener. Everything else is rejected.
			if (code == 90)
			{
				// channel open request from the server
				SshChannelOpenMessage open = new SshChannelOpenMessage(buffer, offset, length, encoding);
				if (open.ChannelType == StringTable.Get(27802))
				{
					int port = (int)(uint)open.Arguments[1];
					SshForwardingListener listener;
					lock (forwardingListeners)
					{
						forwardingListeners.TryGetValue(port, out listener);
					}

					if (listener != null)
					{
						EventHandler<SshTunnelRequestedEventArgs> handler = tunnelRequestedEvent;
						if (handler != null)
						{
							SshTunnelRequestedEventArgs args = new SshTunnelRequestedEventArgs(this, listener, open);
							// The handler runs on the thread pool so it can accept the channel and
							// send without blocking this receive thread.
							WaitCallback raise = delegate (object unused)
							{
								try
								{
									handler(this, args);
								}
								catch (Exception ex)
								{
									receiveException = ex;
									WriteTraceFormat(LogLevel.Error, StringTable.Get(23908), ex);
								}
							};

							if (ThreadPool.QueueUserWorkItem(raise))
								return true;

							// If the pool refuses the work item, the failure is traced and the
							// open is rejected below.
							WriteTrace(LogLevel.Error, StringTable.Get(19936));
						}
						else
						{
							listener.Enqueue(open);
							return true;
						}
					}
				}

				RejectChannel(open);
				return true;
			}

			// Channel messages need at least a code byte and a 4-byte recipient channel id.
			if (length < 5)
				throw new SshException(SshDisconnectReason.ProtocolError, Text.Format(StringTable.Get(28330), (object)code));

			uint channelId = ByteUtil.ReadUInt32(buffer, offset + 1);
			SshChannel channel = channels[channelId] as SshChannel;
			if (channel == null)
			{
				// Three cases for an unknown channel id are tolerated and dropped: code 101 from a
				// legacy server, code 95 for the id of the last closed channel, and code 98 once
				// any channel has closed.
				if (code == 101 && legacyServer)
				{
					WriteTrace(LogLevel.Debug, StringTable.Get(19914));
					return true;
				}

				if (lastClosedChannel != null && lastClosedChannel.LocalId == channelId && code == 95)
				{
					WriteTrace(LogLevel.Debug, StringTable.Get(19866));
					return true;
				}

				if (lastClosedChannel != null && code == 98)
				{
					WriteTrace(LogLevel.Debug, StringTable.Get(20006));
					return true;
				}

				throw new SshException(SshDisconnectReason.ProtocolError, StringTable.Get(20175));
			}

			// With ProcessChannelCloseAsync, code 97 is handed to Platform.RunAsync with a copy of
			// the payload. That thread signals waiters after the channel processes it. All other
			// channel messages are processed synchronously.
			if ((options & SshOptions.ProcessChannelCloseAsync) == 0 || code != 97)
			{
				channel.ProcessMessage(buffer, offset, length);
				return true;
			}

			byte[] data = new byte[length];
			Array.Copy(buffer, offset, data, 0, length);

			Platform.RunAsync(
				new Action(delegate
				{
					lock (waitingEvents)
					{
						channel.ProcessMessage(data, 0, length);
						SignalWaiters();
					}
				}),
				new Action<Exception>(delegate (Exception ex)
				{
					WriteTraceFormat(LogLevel.Error, StringTable.Get(23702), ex);
				}),
				200);

			return true;
		}

		/// <summary>
		/// Returns false only for a server disconnect. Most accepted messages are queued for
		/// ExchangeKeys, keyExchange.Perform or RequestUserAuthService.
		/// </summary>
		private bool ProcessTransportMessage(byte[] buffer, int offset, int length)
		{
			byte code = buffer[offset];

			switch (code)
			{
				case 1:
					{
						// disconnect
						SshDisconnectMessage disconnect = new SshDisconnectMessage(buffer, offset, length, encoding);
						string description = disconnect.Description;
						// The description is normalized. For example "bye." becomes "Bye" before
						// it is wrapped into closeReason.
						if (description.Length > 0)
						{
							char first = description[0];
							description = first.ToString().ToUpper(CultureInfo.InvariantCulture) + description.Substring(1);
							description = description.TrimEnd('.');
						}

						closeReason = StringTable.Get(20113) + description + StringTable.Get(20343);
						WriteTrace(LogLevel.Info, closeReason);
						// Shutdown with null closes the socket after sending a disconnect, and
						// false stops the receive loop.
						Shutdown(null);
						return false;
					}

				case 2:
					// ignore
					if (strictKexInProgress)
						throw new SshException(SshDisconnectReason.ProtocolError, Text.Format(StringTable.Get(27728), (object)code));
					return true;

				case 3:
					// unimplemented
					if (strictKexInProgress)
						throw new SshException(SshDisconnectReason.ProtocolError, Text.Format(StringTable.Get(27728), (object)code));
					// An unimplemented reply from the server fails the receive loop, which then
					// fails every waiting caller.
					throw new SshException(SshExceptionStatus.OperationFailure, StringTable.Get(20284));

				case 4:
					{
						// debug
						if (strictKexInProgress)
							throw new SshException(SshDisconnectReason.ProtocolError, Text.Format(StringTable.Get(27728), (object)code));

						SshDebugMessage debug = new SshDebugMessage(buffer, offset, length, encoding);
						WriteTraceFormat(LogLevel.Debug, StringTable.Get(20312), debug.Message);
						return true;
					}

				case 6:
					// service accept
					if (strictKexInProgress)
						throw new SshException(SshDisconnectReason.ProtocolError, Text.Format(StringTable.Get(27728), (object)code));
					break;

				case 7:
					// extension info
					if (strictKexInProgress)
						throw new SshException(SshDisconnectReason.ProtocolError, Text.Format(StringTable.Get(27728), (object)code));

					// Extension info is used only between new keys and authentication success.
					// Otherwise it is dropped.
					if (expectExtInfo)
					{
						WriteTrace(LogLevel.Debug, StringTable.Get(20339));
						SshExtInfoMessage extInfo = new SshExtInfoMessage(buffer, offset, length, encoding);
						ServerSignatureAlgorithms = extInfo.GetServerSignatureAlgorithms();
					}
					return true;

				case 20:
					// key exchange init
					if (serverKexInit == null)
					{
						SshKexInitMessage kexInit = new SshKexInitMessage(buffer, offset, length, encoding);
						// A server offering strict key exchange must send its init first. Strict
						// mode is used only if the settings allow it.
						if (kexInit.SupportsStrictKex())
						{
							if (receivedNonKexPacket)
								throw new SshException(SshDisconnectReason.ProtocolError, StringTable.Get(20250));

							if (useStrictKex)
							{
								strictKex = true;
								strictKexInProgress = true;
							}
						}
						serverKexInit = kexInit;
					}
					// Both the stored and the later init messages are queued, so ExchangeKeys can
					// read the raw bytes from the transport queue.
					break;

				case 21:
					// new keys
					if (serverKexInit == null)
						throw new SshException(SshDisconnectReason.ProtocolError, Text.Format(StringTable.Get(27728), (object)code));

					if (state != SshSessionState.Negotiating)
						throw new SshException(SshExceptionStatus.UnexpectedMessage, Text.Format(StringTable.Get(19713), (object)StringTable.Get(18911)));

					// The old decryptor is finished and removed, and decryptorReady is reset. The
					// receive loop pauses until ExchangeKeys installs the new decryptor. The
					// message is still queued so ExchangeKeys knows it arrived.
					lock (receiveLock)
					{
						if (decryptor == null)
							throw new SshException(SshDisconnectReason.ProtocolError, StringTable.Get(20463));

						decryptor.Complete();
						decryptor = null;
						decryptorReady.Reset();
					}

					expectExtInfo = true;
					strictKexInProgress = false;
					break;

				default:
					// Other codes below 30 are errors. Codes 30 to 49 belong to the key-exchange
					// method and are queued for it.
					if (code < 30)
						throw new SshException(SshDisconnectReason.ProtocolError, Text.Format(StringTable.Get(27728), (object)code));
					break;
			}

			byte[] message = new byte[length];
			Array.Copy(buffer, offset, message, 0, length);

			lock (syncRoot)
			{
				transportMessages.Enqueue(message);
			}
			return true;
		}

		/// <summary>
		/// TryGetResult adapter for WaitFor. The state argument is the queue to take from.
		/// </summary>
		private bool TryDequeue(out byte[] message, object queueObject)
		{
			Queue queue = (Queue)queueObject;

			lock (syncRoot)
			{
				if (queue.Count > 0)
					message = (byte[])queue.Dequeue();
				else
					message = null;
			}

			if (message != null)
				return true;
			return false;
		}

		/// <summary>
		/// Blocks up to the session timeout for the next message of the given kind. WaitFor itself
		/// throws on timeout or close.
		/// </summary>
		internal byte[] ReceiveMessage(SshMessageQueue queueType)
		{
			Queue queue;
			if (queueType == SshMessageQueue.Authentication)
				queue = authMessages;
			else
				queue = transportMessages;

			byte[] message = WaitFor<byte[], Queue>(new TryGetResult<byte[], Queue>(TryDequeue), queue);
			if (message == null)
				throw new SshException(SshExceptionStatus.Timeout, StringTable.Get(28560));

			return message;
		}

		#endregion

		#region connecting

		/// <summary>
		/// Connects to a remote host.
		/// </summary>
		public void Connect(string hostName)
		{
			Connect(hostName, DefaultSshPort);
		}

		/// <summary>
		/// Connects to a remote host.
		/// </summary>
		public void Connect(string hostName, int port)
		{
			// Validates the host and port, moves the session from Initial to Connecting, connects,
			// and exchanges identification under syncRoot. Key exchange runs outside the lock
			// because it blocks on the worker thread.
			if (hostName == null)
				throw new ArgumentNullException(StringTable.Get(25182), StringTable.Get(7605));

			if (hostName.Trim().Length == 0)
				throw new ArgumentException(StringTable.Get(1298), StringTable.Get(25182));

			if (port < 1 || port > 65535)
				throw ExceptionFactory.ArgumentOutOfRange(StringTable.Get(25155), port, StringTable.Get(1534));

			try
			{
				lock (syncRoot)
				{
					if (state != SshSessionState.Initial)
						throw new SshException(SshExceptionStatus.OperationFailure, StringTable.Get(20427));

					state = SshSessionState.Connecting;

					if (socket == null)
					{
						// A new ProxySocket is created only when none was supplied to the
						// constructor, and it inherits the session timeout.
						socket = new ProxySocket();
						socket.Timeout = timeout;
					}

					WriteTraceFormat(LogLevel.Info, StringTable.Get(20371), hostName, port, StringTable.Get(20594));
					CheckComponent(ComponentInfo.GetCaller());

					socket.Connect(hostName, port);

					ExchangeIdentification();

					serverName = hostName;
					serverPort = port;

					// Only the first host name is remembered, for use as the GSSAPI target.
					if (originalHost == null)
						originalHost = hostName;
				}
			}
			catch (Exception ex)
			{
				WriteTraceError(ex);
				throw;
			}

			ExchangeKeys(null);
		}

		/// <summary>
		/// Connects to a remote host.
		/// </summary>
		public void Connect(EndPoint remoteEndPoint)
		{
			// Same sequence as the host-name overload. A non-IP endpoint leaves no server name or
			// port.
			try
			{
				lock (syncRoot)
				{
					if (state != SshSessionState.Initial)
						throw new SshException(SshExceptionStatus.OperationFailure, StringTable.Get(20427));

					state = SshSessionState.Connecting;

					if (socket == null)
					{
						socket = new ProxySocket();
						socket.Timeout = timeout;
					}

					WriteTraceFormat(LogLevel.Info, StringTable.Get(20583), remoteEndPoint, StringTable.Get(20594));
					CheckComponent(ComponentInfo.GetCaller());

					socket.Connect(remoteEndPoint);

					ExchangeIdentification();

					IPEndPoint ipEndPoint = remoteEndPoint as IPEndPoint;
					if (ipEndPoint != null)
					{
						serverName = ipEndPoint.Address.ToString();
						serverPort = ipEndPoint.Port;
					}
					else
					{
						serverName = null;
						serverPort = 0;
					}
				}
			}
			catch (Exception ex)
			{
				WriteTraceError(ex);
				throw;
			}

			ExchangeKeys(null);
		}

		/// <summary>
		/// Freezes the settings, sends the client line ending in CR LF, and reads lines until one
		/// carries a supported server identification. ReceiveIdentificationFirst delays sending
		/// until after the server line. Bytes after that line stay in receiveBuffer for
		/// StartWorker.
		/// </summary>
		private void ExchangeIdentification()
		{
			settings = settings.AsReadOnly();
			string clientVersion = settings.GetClientIdentification();
			clientIdentification = encoding.GetBytes(clientVersion);

			byte[] line = new byte[clientIdentification.Length + 2];
			clientIdentification.CopyTo(line, 0);
			line[line.Length - 2] = 13;
			line[line.Length - 1] = 10;

			bool sendFirst = (options & SshOptions.ReceiveIdentificationFirst) == 0;
			if (sendFirst)
			{
				WriteTraceData(LogLevel.Verbose, StringTable.Get(7486), line, 0, line.Length);
				socket.Send(line, 0, line.Length, SocketFlags.None);
			}

			bool identified = false;
			receivedLength = 0;
			int start = Environment.TickCount;
			int lineCount = 0;

			while (!identified)
			{
				// Polls one second at a time and measures the overall wait against the session
				// timeout.
				if (!socket.Poll(1000000, SocketSelectMode.Read))
				{
					if (Environment.TickCount - start > timeout)
						throw new SshException(SshExceptionStatus.Timeout, StringTable.Get(20570));
					continue;
				}

				int count;
				try
				{
					count = socket.Receive(receiveBuffer, receivedLength, receiveBuffer.Length - receivedLength, SocketFlags.None);
					WriteTraceData(LogLevel.Verbose, StringTable.Get(4887), receiveBuffer, receivedLength, count);
				}
				catch (SocketException ex)
				{
					// Socket errors close the session and are reported as ConnectionClosed for two
					// specific codes, or as SocketError otherwise.
					lock (syncRoot)
					{
						state = SshSessionState.Closed;
						socket.Close();
					}

					int errorCode = SocketErrors.GetErrorCode(ex);
					if (errorCode == 10053)
						throw new SshException(SshExceptionStatus.ConnectionClosed, StringTable.Get(18264));
					if (errorCode == 10054)
						throw new SshException(SshExceptionStatus.ConnectionClosed, StringTable.Get(20719));

					throw new SshException(StringTable.Get(19669), ex, SshExceptionStatus.SocketError);
				}

				if (count == 0)
				{
					lock (syncRoot)
					{
						state = SshSessionState.Closed;
						socket.Close();
					}

					throw new SshException(SshExceptionStatus.ConnectionClosed, StringTable.Get(20719));
				}

				// Scans only the new bytes for LF. Earlier partial data is at the buffer start, so
				// lineLength adds receivedLength. After a line is cut out, the rest moves to the
				// front and i restarts at -1, so scanning goes on from index 0 of what remains.
				for (int i = 0; i < count; i++)
				{
					if (receiveBuffer[receivedLength + i] != 10)
						continue;

					// remove \r\n or \n from the end of the line
					int lineLength;
					if (i > 0 && receiveBuffer[receivedLength + i - 1] == 13)
						lineLength = i - 1;
					else
						lineLength = i;

					lineLength += receivedLength;
					byte[] data = new byte[lineLength];
					Array.Copy(receiveBuffer, 0, data, 0, lineLength);
					string text = encoding.GetString(data, 0, data.Length);

					// remove the line from the buffer
					count -= i + 1;
					Array.Copy(receiveBuffer, receivedLength + (i + 1), receiveBuffer, 0, count);
					receivedLength = 0;
					i = -1;

					lineCount++;
					// A first line starting with three digits followed by a space or dash is a
					// different protocol's greeting. It is reported as service not available, with
					// one of two messages depending on its text.
					if (lineCount == 1 && text.Length >= 4 && char.IsNumber(text[0]) && char.IsNumber(text[1]) && char.IsNumber(text[2]))
					{
						if (text[3] == ' ' || text[3] == '-')
						{
							if (text.IndexOf(StringTable.Get(20623), StringComparison.OrdinalIgnoreCase) >= 0 ||
								text.IndexOf(StringTable.Get(20618), StringComparison.OrdinalIgnoreCase) >= 0)
								throw new SshException(SshDisconnectReason.ServiceNotAvailable, StringTable.Get(20849));

							throw new SshException(SshDisconnectReason.ServiceNotAvailable, StringTable.Get(20777));
						}
					}

					// Lines without the identification prefix are skipped. For a line that has it,
					// characters 4 and 5 are checked: a digit from 2 to 9 followed by '.' passes.
					// '1.' passes only with a second prefix from StringTable. Two digits, the
					// first from 1 to 9, also pass.
					if (text.StartsWith(StringTable.Get(20943)) && text.Length >= 6)
					{
						bool versionOk = false;

						if (text[5] == '.')
						{
							if (text.StartsWith(StringTable.Get(20938)) || (text[4] >= '2' && text[4] <= '9'))
								versionOk = true;
						}
						else if (text[4] >= '1' && text[4] <= '9' && text[5] >= '0' && text[5] <= '9')
						{
							versionOk = true;
						}

						if (!versionOk)
							throw new SshException(SshDisconnectReason.ProtocolVersionNotSupported, StringTable.Get(20925));

						WriteTraceFormat(LogLevel.Debug, StringTable.Get(20883), text);
						serverIdentificationString = text;
						// Substring tests on the identification set the legacy-server and
						// keyboard-interactive-fallback quirks.
						legacyServer = serverIdentificationString.IndexOf(StringTable.Get(20866)) >= 0;
						keyboardInteractiveFallback = serverIdentificationString.IndexOf(StringTable.Get(21108)) >= 0 || serverIdentificationString.IndexOf(StringTable.Get(21118)) >= 0;
						identified = true;
						serverIdentification = data;
						break;
					}
				}

				receivedLength += count;

				// If the buffer fills without an identification line, the exchange fails.
				if (receivedLength >= receiveBuffer.Length)
					throw new SshException(SshDisconnectReason.ProtocolError, StringTable.Get(21091));
			}

			if (!sendFirst)
			{
				WriteTraceData(LogLevel.Verbose, StringTable.Get(7486), line, 0, line.Length);
				socket.Send(line, 0, line.Length, SocketFlags.None);
			}

			lock (syncRoot)
			{
				state = SshSessionState.Negotiating;
			}
		}

		#region key exchange

		/// <summary>
		/// serverKexInitData is non-null when the server started a re-key (ProcessPacket) and null
		/// when Connect or Negotiate starts one. It sends the client init, negotiates algorithms,
		/// runs the method exchange, checks the host key, derives keys, and switches encryptor and
		/// decryptor around the new-keys messages.
		/// </summary>
		private void ExchangeKeys(byte[] serverKexInitData)
		{
			bool kexInitReceived;
			SshSettings currentSettings;
			SshServerInfo info;

			lock (syncRoot)
			{
				SshSessionState current = state;
				if (current != SshSessionState.Negotiating)
				{
					// A client-started re-key from Ready moves to Negotiating here. For a
					// server-started one, ProcessPacket already set Negotiating, so Ready with
					// server data is an error.
					if (current == SshSessionState.Ready)
					{
						if (serverKexInitData != null)
							throw new SshException(SshExceptionStatus.OperationFailure, StringTable.Get(18390));

						state = SshSessionState.Negotiating;
					}
					else
					{
						throw new SshException(SshExceptionStatus.OperationFailure, StringTable.Get(18390));
					}
				}

				kexInitReceived = serverKexInit != null;
				currentSettings = settings;
				useStrictKex = currentSettings.StrictKeyExchange;
				// The first exchange starts the worker here, so the server's replies can be
				// received and queued.
				StartWorker();
			}

			WriteTrace(LogLevel.Info, StringTable.Get(21062));
			info = null;

			try
			{
				SshKexInitMessage clientKexInit = new SshKexInitMessage(currentSettings, serverIdentificationString);
				Send(clientKexInit, true);
				byte[] clientKexInitData = clientKexInit.ToArray(encoding);

				if (serverKexInitData == null)
					serverKexInitData = ReceiveMessage(SshMessageQueue.Transport);

				// When the receive loop already parsed and stored a server init, that instance is
				// used. Otherwise the queued bytes are parsed.
				SshKexInitMessage serverKexInitMessage = kexInitReceived ? serverKexInit : new SshKexInitMessage(serverKexInitData, 0, serverKexInitData.Length, encoding);
				ServerInfo = info = new SshServerInfo(serverKexInitMessage);

				if (strictKex)
					WriteTrace(LogLevel.Debug, StringTable.Get(21053));

				SshKeyExchangeAlgorithm keyExchangeAlgorithm;
				string keyExchangeName;
				SshHostKeyAlgorithm hostKeyAlgorithm;
				string hostKeyName;

				SshCipherAlgorithm encryptionC2S = serverKexInitMessage.NegotiateCipherClientToServer(clientKexInit, currentSettings);
				SshCipherAlgorithm encryptionS2C = serverKexInitMessage.NegotiateCipherServerToClient(clientKexInit, currentSettings);
				// AEAD ciphers authenticate by themselves, so no separate MAC is negotiated for
				// them.
				SshMac macC2S = encryptionC2S != null && encryptionC2S.IsAead ? null : serverKexInitMessage.NegotiateMacClientToServer(clientKexInit);
				SshMac macS2C = encryptionS2C != null && encryptionS2C.IsAead ? null : serverKexInitMessage.NegotiateMacServerToClient(clientKexInit);
				string compressionC2S = serverKexInitMessage.NegotiateCompressionClientToServer(clientKexInit);
				string compressionS2C = serverKexInitMessage.NegotiateCompressionServerToClient(clientKexInit);
				SshKeyExchange keyExchange = serverKexInitMessage.NegotiateKeyExchange(clientKexInit, out keyExchangeAlgorithm, out keyExchangeName, out hostKeyAlgorithm, out hostKeyName);
				AlgorithmValidator.Validate(serverKexInitMessage, keyExchangeAlgorithm, hostKeyAlgorithm, encryptionC2S, encryptionS2C, macC2S, macS2C);

				// discard a wrongly guessed key exchange packet
				if (serverKexInitMessage.FirstKexPacketFollows && !serverKexInitMessage.IsGuessCorrect(clientKexInit))
				{
					byte[] guess = ReceiveMessage(SshMessageQueue.Transport);
					if (guess[0] < 30)
						throw new SshException(SshDisconnectReason.ProtocolError, Text.Format(StringTable.Get(27728), (object)guess[0]));
				}

				// The old decryptor is kept so the new one can be built from it once the server's
				// new-keys message arrives.
				SshPacketCipher previousDecryptor = decryptor;
				SshKeyExchangeContext exchangeContext;
				byte[] exchangeHash;
				SshServerKey key;
				keyExchange.Perform(this, clientIdentification, serverIdentification, clientKexInitData, serverKexInitData, out exchangeContext, out exchangeHash, out key);
				serverKey = key;

				// reject RSA keys with insufficient key length
				if (serverKey.KeyAlgorithm == SshHostKeyAlgorithm.RSA)
				{
					int keySize = serverKey.KeySize;
					int minimumKeySize = currentSettings.MinimumRsaKeySize;
					WriteTraceFormat(LogLevel.Debug, StringTable.Get(21014), keySize, minimumKeySize);
					if (keySize < minimumKeySize)
						throw new SshException(SshDisconnectReason.HostKeyNotVerifiable, Text.Format(StringTable.Get(21202), (object)StringTable.Get(21125), (object)keySize, (object)minimumKeySize));
				}

				CallOnAuthenticating(serverKey);

				// The first exchange hash becomes the session id for the life of the session.
				if (sessionId == null)
					sessionId = (byte[])exchangeHash.Clone();

				SshSessionKeys keys = exchangeContext.DeriveKeys(exchangeHash, sessionId);
				// Letters A to F select initial IVs, encryption keys and MAC keys for each
				// direction, as the SSH key derivation defines.
				encryptionC2S.SetIV(keys.GetKey('A', encryptionC2S.IVSize));
				encryptionS2C.SetIV(keys.GetKey('B', encryptionS2C.IVSize));
				encryptionC2S.SetKey(keys.GetKey('C', encryptionC2S.KeySize));
				encryptionS2C.SetKey(keys.GetKey('D', encryptionS2C.KeySize));

				bool shortMacKeys = ServerUsesShortMacKeys();
				if (macC2S != null)
				{
					if (shortMacKeys && macC2S.Algorithm == SshMacAlgorithm.SHA1)
						macC2S.Key = keys.GetKey('E', 16);
					else
						macC2S.Key = keys.GetKey('E', macC2S.KeySize);
				}

				if (macS2C != null)
				{
					if (shortMacKeys && macS2C.Algorithm == SshMacAlgorithm.SHA1)
						macS2C.Key = keys.GetKey('F', 16);
					else
						macS2C.Key = keys.GetKey('F', macS2C.KeySize);
				}

				// Clearing the exchange context once every key has been derived.
				exchangeContext.Clear();

				SshNewKeysMessage newKeys = new SshNewKeysMessage();
				// After NEWKEYS is sent, outgoing packets use the new encryptor. It is built from
				// the old one, and its sequence number is reset under strict key exchange.
				Send(newKeys, true);
				encryptor.Complete();

				int? compressionLevel;
				if (compressionC2S != null)
					compressionLevel = settings.CompressionLevel;
				else
					compressionLevel = null;

				encryptor = encryptionC2S.CreateEncryptor(encryptor, macC2S, compressionLevel);
				if (strictKex)
					encryptor.ResetSequenceNumber();
				// One compression name starts at once. Any other negotiated compression waits for
				// authentication success, when ReceiveAuthenticationMessage and ProcessMessage
				// start it.
				if (compressionC2S == StringTable.Get(27658))
					encryptor.StartCompression();

				// By the time this returns, the receive loop has removed the old decryptor and is
				// paused on decryptorReady.
				byte[] newKeysData = ReceiveMessage(SshMessageQueue.Transport);
				new SshNewKeysMessage(newKeysData, 0, newKeysData.Length, encoding);

				lock (syncRoot)
				{
					// Both locks are held so no thread sees the new decryptor without Ready, or
					// Ready without the decryptor. Setting decryptorReady then resumes the receive
					// loop.
					lock (receiveLock)
					{
						if (kexInitReceived)
							expectExtInfo = serverKexInitMessage.NegotiateExtInfo(clientKexInit);

						decryptor = encryptionS2C.CreateDecryptor(previousDecryptor, macS2C, compressionS2C != null);
						if (strictKex)
							decryptor.ResetSequenceNumber();
						if (compressionS2C == StringTable.Get(27658))
							decryptor.StartCompression();

						cipher = new SshCipher(macC2S, macS2C, encryptionC2S, encryptionS2C, keyExchangeAlgorithm, keyExchangeName, hostKeyAlgorithm, hostKeyName, compressionC2S != null, compressionS2C != null);
						state = SshSessionState.Ready;
						decryptorReady.Set();
					}
				}

				WriteTrace(LogLevel.Info, StringTable.Get(21122));
			}
			catch (Exception ex)
			{
				// Key exchange errors get server info and a detail prefix, then shut the session
				// down. Errors of one category are traced at Debug instead of Error. Other
				// exceptions are wrapped as HostKeyNotVerifiable.
				SshException sshError = ex as SshException;
				if (sshError != null)
				{
					sshError.SetServerInfo(info);
					sshError.Details = StringTable.Get(21368) + (sshError.Details ?? StringTable.Get(21335));
					WriteTrace(sshError.Category == StringTable.Get(31970) ? LogLevel.Debug : LogLevel.Error, sshError.GetFullMessage());
					Shutdown(ex);
					throw;
				}

				string message = StringTable.Get(21368) + ex.Message;
				WriteTrace(LogLevel.Error, message);
				Shutdown(ex);

				sshError = new SshException(SshDisconnectReason.HostKeyNotVerifiable, StringTable.Get(21331), ex);
				sshError.SetServerInfo(info);
				throw sshError;
			}
		}

		/// <summary>
		/// Negotiates the session on an already connected socket or renegotiates the keys.
		/// </summary>
		public void Negotiate()
		{
			// On a session built from an already-connected socket this also runs identification.
			// In Ready it performs a client-started re-key.
			try
			{
				lock (syncRoot)
				{
					if (state == SshSessionState.Connecting)
						ExchangeIdentification();
				}
			}
			catch (Exception ex)
			{
				WriteTraceError(ex);
				throw;
			}

			ExchangeKeys(null);
		}

		#endregion

		#endregion

		#region authentication

		/// <summary>
		/// Takes the next authentication reply. Banners are raised as events and skipped. Code 52
		/// turns on delayed compression for outgoing packets before it is returned.
		/// </summary>
		private byte[] ReceiveAuthenticationMessage()
		{
			while (true)
			{
				byte[] message = ReceiveMessage(SshMessageQueue.Authentication);

				switch (message[0])
				{
					case 52:
						WriteTrace(LogLevel.Debug, StringTable.Get(21327));
						encryptor.StartCompression();
						return message;

					case 53:
						SshBannerMessage banner = new SshBannerMessage(message, 0, message.Length, encoding);
						CallOnAuthenticationBannerEvent(banner.Message);
						break;

					default:
						return message;
				}
			}
		}

		/// <summary>
		/// Uses the same busy and authenticated guards as Login. Code 52 both changes the password
		/// and authenticates the session. Code 60 means the server wants yet another change, and
		/// code 51 yields partial success or failure.
		/// </summary>
		public SshPasswordChangeResult ChangePassword(string userName, string oldPassword, string newPassword)
		{
			if (userName == null)
				throw new ArgumentNullException(StringTable.Get(21280));
			if (oldPassword == null)
				throw new ArgumentNullException(StringTable.Get(21291));
			if (newPassword == null)
				throw new ArgumentNullException(StringTable.Get(21279));

			try
			{
				lock (syncRoot)
				{
					if (authenticating)
						throw new SshException(SshExceptionStatus.OperationFailure, StringTable.Get(21251));
					if (authenticated)
						throw new SshException(SshExceptionStatus.OperationFailure, StringTable.Get(21480));
					if (state != SshSessionState.Ready && state != SshSessionState.Negotiating)
						throw new SshException(SshExceptionStatus.OperationFailure, StringTable.Get(18390));

					authenticating = true;
				}

				try
				{
					RequestUserAuthService();
					Send(new SshUserAuthRequestMessage(StringTable.Get(21441), userName, oldPassword, newPassword, encoding));
					byte[] response = ReceiveAuthenticationMessage();

					switch (response[0])
					{
						case 52:
							authenticated = true;
							return SshPasswordChangeResult.Changed;

						case 60:
							throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, StringTable.Get(21430));

						case 51:
							SshUserAuthFailureMessage failure = new SshUserAuthFailureMessage(response, 0, response.Length, encoding);
							if (failure.PartialSuccess)
								return SshPasswordChangeResult.PartialSuccess;
							return SshPasswordChangeResult.Failed;

						default:
							throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, Text.Format(StringTable.Get(28330), (object)response[0]));
					}
				}
				finally
				{
					lock (syncRoot)
					{
						authenticating = false;
					}
				}
			}
			catch (Exception ex)
			{
				WriteTraceError(ex);
				throw;
			}
		}

		public void Authenticate(string userName)
		{
			// No credentials, interactive mode: a missing user name and the answers come from
			// AuthenticationRequest.
			Login(userName, null, ItemList.Empty<SshKeySigner>(), null, true);
		}

		public void Authenticate(string userName, SshPrivateKey privateKey)
		{
			if (userName == null)
				throw new ArgumentNullException(StringTable.Get(21280));
			if (privateKey == null)
				throw new ArgumentNullException(StringTable.Get(21624));

			Login(userName, null, (SshKeySigner)privateKey, null, false);
		}

		public void Authenticate(string userName, ISshKeyProvider keyProvider)
		{
			if (userName == null)
				throw new ArgumentNullException(StringTable.Get(21280));
			if (userName.Length == 0)
				throw new ArgumentException(StringTable.Get(21280));
			if (keyProvider == null)
				throw new ArgumentNullException(StringTable.Get(21613));

			ItemList<SshKeySigner> signers = keyProvider.GetSigners();
			// A provider with no signers is rejected before any network traffic.
			if (signers.IsEmpty)
				throw new ArgumentNullException(StringTable.Get(21594));

			Login(userName, null, signers, null, false);
		}

		public void Authenticate(string userName, string password)
		{
			if (userName == null)
				throw new ArgumentNullException(StringTable.Get(21280));
			if (password == null)
				throw new ArgumentNullException(StringTable.Get(7104));

			Login(userName, password, ItemList.Empty<SshKeySigner>(), null, false);
		}

		public void Authenticate(string userName, string password, SshPrivateKey privateKey)
		{
			if (userName == null)
				throw new ArgumentNullException(StringTable.Get(21280));
			if (password == null && privateKey == null)
				throw new ArgumentException(StringTable.Get(21594));

			Login(userName, password, (SshKeySigner)privateKey, null, false);
		}

		public void Authenticate(string userName, string password, ISshKeyProvider keyProvider)
		{
			if (userName == null)
				throw new ArgumentNullException(StringTable.Get(21280));
			if (userName.Length == 0)
				throw new ArgumentException(StringTable.Get(21280));
			if (password == null && keyProvider == null)
				throw new ArgumentException(StringTable.Get(21594));

			ItemList<SshKeySigner> signers = keyProvider != null ? keyProvider.GetSigners() : ItemList.Empty<SshKeySigner>();
			if (password == null && signers.IsEmpty)
				throw new ArgumentException(StringTable.Get(21594));

			Login(userName, password, signers, null, false);
		}

		public void Authenticate(SshGssapiCredentials credentials)
		{
			if (credentials == null)
				throw new ArgumentNullException(StringTable.Get(21524));

			// The empty user name is replaced in Login by the credentials' account or user name.
			Login("", null, ItemList.Empty<SshKeySigner>(), credentials, false);
		}

		internal void AuthenticateInternal(string userName, string password, ItemList<SshKeySigner> signers)
		{
			if (userName == null)
				throw new ArgumentNullException(StringTable.Get(21280));
			if (password == null && signers.IsEmpty)
				throw new ArgumentException(StringTable.Get(21594));

			Login(userName, password, signers, null, false);
		}

		/// <summary>
		/// Requests the user-authentication service once per session. The reply is read from the
		/// transport queue and parsed as a service-accept message.
		/// </summary>
		private void RequestUserAuthService()
		{
			if (userAuthServiceRequested)
				return;

			Send(new SshServiceRequestMessage(StringTable.Get(21528)), false);
			byte[] response = ReceiveMessage(SshMessageQueue.Transport);
			new SshServiceAcceptMessage(response, 0, response.Length, encoding);
			userAuthServiceRequested = true;
		}

		/// <summary>
		/// Returns true for the two GSSAPI error messages, after tracing them, so callers loop past
		/// them. Returns false for any other code.
		/// </summary>
		private bool ProcessGssapiErrorMessage(byte[] message)
		{
			switch (message[0])
			{
				case 64:
					SshGssapiErrorMessage error = new SshGssapiErrorMessage(message, 0, message.Length, encoding);
					WriteTraceFormat(LogLevel.Debug, StringTable.Get(21519), error.Message);
					return true;

				case 65:
					SshGssapiErrorTokenMessage errorToken = new SshGssapiErrorTokenMessage(message, 0, message.Length);
					byte[] token = errorToken.Token;
					WriteTraceData(LogLevel.Debug, StringTable.Get(21713), token, 0, token.Length);
					return true;

				default:
					return false;
			}
		}

		/// <summary>
		/// Asks for GSSAPI with the supplied mechanisms, and the server's code-60 reply picks one.
		/// Tokens are then exchanged until the context completes. A MIC over the session id,
		/// request code, user name, service and method proves the identity, and code 52 ends it.
		/// </summary>
		private void AuthenticateGssapi(string targetHost, string userName, SshGssapiCredentials credentials)
		{
			if (Platform.IsGssapiUnsupported)
				throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, StringTable.Get(21693));

			string[] mechanisms = credentials.GetMechanisms();
			if (mechanisms.Length == 0)
				throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, StringTable.Get(21872));

			WriteTraceFormat(LogLevel.Debug, StringTable.Get(21838), string.Join(StringTable.Get(4188), mechanisms));
			Send(SshUserAuthRequestMessage.CreateGssapi(StringTable.Get(21441), userName, mechanisms), false);

			byte[] response;
			do
			{
				response = ReceiveAuthenticationMessage();
			} while (ProcessGssapiErrorMessage(response));

			string mechanism;
			switch (response[0])
			{
				case 60:
					mechanism = new SshGssapiResponseMessage(response, 0, response.Length, encoding).Mechanism.Value;
					break;

				case 51:
					new SshUserAuthFailureMessage(response, 0, response.Length, encoding);
					throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, StringTable.Get(21775));

				default:
					throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, Text.Format(StringTable.Get(28330), (object)response[0]));
			}

			WriteTraceFormat(LogLevel.Debug, StringTable.Get(21802), mechanism);

			GssapiContext context = null;
			try
			{
				GssapiFlags flags = GssapiFlags.Default;
				// Only two mechanisms are supported. The second also asks for mutual
				// authentication, allows delegation when the credentials permit it, and prefixes
				// the target host with a service name.
				if (mechanism == StringTable.Get(30960))
				{
					context = new GssapiContext(StringTable.Get(1357), GssapiCredentialUse.Outbound, targetHost, flags, credentials.UserName, credentials.Password, credentials.Domain);
				}
				else if (mechanism == StringTable.Get(30953))
				{
					flags |= GssapiFlags.MutualAuthentication;
					if (credentials.AllowDelegation)
						flags |= GssapiFlags.Delegation;

					context = new GssapiContext(StringTable.Get(1330), GssapiCredentialUse.Outbound, string.Concat(StringTable.Get(21970), targetHost), flags, credentials.UserName, credentials.Password, credentials.Domain);
				}
				else
				{
					throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, StringTable.Get(30916));
				}

				byte[] token = null;
				while (true)
				{
					bool complete = false;
					byte[] output = context.ProcessToken(token, out complete);
					if (output.Length != 0)
						Send(new SshGssapiTokenMessage(output));

					if (complete)
					{
						// The MIC input is built in a fresh writer so the shared packetWriter in
						// Send is not touched.
						SshPacketWriter writer = new SshPacketWriter(encoding);
						SshMessage.WriteBytes(writer, sessionId, false);
						SshMessage.WriteByte(writer, 50);
						SshMessage.WriteString(writer, userName);
						SshMessage.WriteString(writer, StringTable.Get(21441));
						SshMessage.WriteString(writer, StringTable.Get(27872));
						output = context.GetMic(writer.ToArray());
						Send(new SshGssapiMicMessage(output));
					}

					try
					{
						do
						{
							response = ReceiveAuthenticationMessage();
						} while (ProcessGssapiErrorMessage(response));
					}
					catch (SshException ex)
					{
						// A failure right after the MIC was sent is reported as the server
						// rejecting the GSSAPI result.
						if (complete && ex.Status == SshExceptionStatus.OperationFailure)
							throw new SshException(SshDisconnectReason.ServiceNotAvailable, StringTable.Get(21976));
						throw;
					}

					switch (response[0])
					{
						case 51:
							new SshUserAuthFailureMessage(response, 0, response.Length, encoding);
							throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, StringTable.Get(21976));

						case 52:
							if (complete)
								return;
							throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, Text.Format(StringTable.Get(27728), (object)response[0]));

						// A server token after completion is unexpected. Before completion it is
						// fed back into ProcessToken on the next round.
						case 61:
							if (complete)
								throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, Text.Format(StringTable.Get(27728), (object)response[0]));
							token = new SshGssapiTokenMessage(response, 0, response.Length, encoding).Token;
							break;

						default:
							throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, Text.Format(StringTable.Get(28330), (object)response[0]));
					}
				}
			}
			catch (GssapiException ex)
			{
				throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, ex.Message, ex);
			}
			finally
			{
				// The context is disposed on success and on every failure path.
				if (context != null)
					context.Dispose();
			}
		}

		/// <summary>
		/// A null password is asked for through AuthenticationRequest with one non-echoed prompt.
		/// Returns true on success. Returns false when the caller may go on: with beforePublicKey,
		/// when partial success still lists public key; otherwise, when password is still listed.
		/// Every other outcome throws.
		/// </summary>
		private bool AuthenticatePassword(string userName, string password, bool beforePublicKey)
		{
			if (password == null)
				password = RequestAuthentication(serverName, StringTable.Get(21950), new string[] { StringTable.Get(21930) }, new bool[1])[0].Response;

			WriteTraceFormat(LogLevel.Debug, StringTable.Get(21916), userName);
			Send(new SshUserAuthRequestMessage(StringTable.Get(21441), userName, password, encoding), false);
			byte[] response = ReceiveAuthenticationMessage();

			switch (response[0])
			{
				case 52:
					authenticated = true;
					authenticatedUser = userName;
					return true;

				case 51:
					SshUserAuthFailureMessage failure = new SshUserAuthFailureMessage(response, 0, response.Length, encoding);
					if (failure.PartialSuccess)
						WriteTraceFormat(LogLevel.Debug, StringTable.Get(22118), string.Join(StringTable.Get(5291), failure.Methods));

					if (beforePublicKey)
					{
						if (!failure.PartialSuccess)
							throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, StringTable.Get(22074));

						if (Array.IndexOf<string>(failure.Methods, StringTable.Get(27855), 0, failure.Methods.Length) >= 0)
							return false;

						throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, Text.Format(StringTable.Get(22027), (object)string.Join(StringTable.Get(5291), failure.Methods)));
					}

					if (failure.PartialSuccess)
						throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, Text.Format(StringTable.Get(22027), (object)string.Join(StringTable.Get(5291), failure.Methods)));

					if (Array.IndexOf<string>(failure.Methods, StringTable.Get(7104), 0, failure.Methods.Length) >= 0)
						return false;

					if (failure.Methods.Length == 0)
						throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, StringTable.Get(22167));

					throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, StringTable.Get(22167) + Text.Format(StringTable.Get(22372), (object)string.Join(StringTable.Get(5291), failure.Methods)));

				// Code 60 here means the server requires a password change, which ChangePassword
				// handles.
				case 60:
					throw new SshException(SshExceptionStatus.PasswordChangeRequired, StringTable.Get(22360));

				default:
					throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, Text.Format(StringTable.Get(28330), (object)response[0]));
			}
		}

		/// <summary>
		/// Answers info-request rounds until success or failure. A supplied password answers one
		/// single-prompt round that looks like a password prompt. Other rounds go to
		/// AuthenticationRequest. Returns false only with beforePublicKey when partial success
		/// still lists public key, so with beforePublicKey false it either succeeds or throws.
		/// </summary>
		private bool AuthenticateKeyboardInteractive(string userName, string password, bool beforePublicKey)
		{
			WriteTraceFormat(LogLevel.Debug, StringTable.Get(22307), userName);
			Send(new SshUserAuthRequestMessage(StringTable.Get(21441), userName, new string[0]), false);

			int rounds = 0;
			bool prompted = false;
			bool passwordUsed = false;
			byte[] response;

			while (true)
			{
				response = ReceiveAuthenticationMessage();
				byte code = response[0];

				if (code == 51)
					break;

				if (code == 52)
				{
					authenticated = true;
					authenticatedUser = userName;
					return true;
				}

				if (code != 60)
					throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, Text.Format(StringTable.Get(27728), (object)response[0]));

				rounds++;
				SshInfoRequestMessage request = new SshInfoRequestMessage(response, 0, response.Length, encoding);
				SshInfoResponseMessage reply = null;

				bool passwordPrompt = false;
				if (request.Prompts.Length != 0)
				{
					string prompt = request.Prompts[0];
					// A prompt counts as asking for the password when it contains one table
					// string, ignoring case, or starts with another table string followed by the
					// user name.
					passwordPrompt = prompt.IndexOf(StringTable.Get(22518), StringComparison.OrdinalIgnoreCase) >= 0;
					if (!passwordPrompt)
						passwordPrompt = prompt.StartsWith(StringTable.Get(22521) + userName, StringComparison.Ordinal);
				}

				if (password != null && !passwordUsed && request.Prompts.Length == 1 && passwordPrompt)
				{
					passwordUsed = true;
					reply = new SshInfoResponseMessage(new string[] { password });
				}

				if (reply == null)
				{
					SshPromptCollection prompts = RequestAuthentication(request.Name, request.Instruction, request.Prompts, request.Echo);
					if (prompts.Count > 0)
					{
						prompted = true;
						reply = new SshInfoResponseMessage(prompts.GetResponses());
					}
				}

				// A round with no prompts is answered with an empty response, even when no handler
				// replied.
				if (reply == null && request.Prompts.Length == 0)
					reply = new SshInfoResponseMessage(Array.Empty<string>());

				if (reply == null)
					throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, Text.Format(StringTable.Get(22511), (object)string.Join(StringTable.Get(5291), request.Prompts), (object)rounds));

				Send(reply, false);
			}

			SshUserAuthFailureMessage failure = new SshUserAuthFailureMessage(response, 0, response.Length, encoding);
			if (failure.PartialSuccess)
				WriteTraceFormat(LogLevel.Debug, StringTable.Get(22118), string.Join(StringTable.Get(5291), failure.Methods));

			bool keyboardInteractive = Array.IndexOf<string>(failure.Methods, StringTable.Get(27856), 0, failure.Methods.Length) >= 0;

			// After at least one round, keyboard-interactive still being offered means the answers
			// were wrong. The message depends on whether a user answered prompts or the supplied
			// password was never used.
			if (rounds > 0)
			{
				if (keyboardInteractive)
				{
					if (prompted || !passwordUsed)
						throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, StringTable.Get(22650));
					throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, StringTable.Get(22074));
				}

				if (failure.PartialSuccess)
				{
					if (beforePublicKey && Array.IndexOf<string>(failure.Methods, StringTable.Get(27855), 0, failure.Methods.Length) >= 0)
						return false;

					throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, Text.Format(StringTable.Get(22027), (object)string.Join(StringTable.Get(5291), failure.Methods)));
				}

				throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, StringTable.Get(22581));
			}

			if (failure.PartialSuccess)
				throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, Text.Format(StringTable.Get(22027), (object)string.Join(StringTable.Get(5291), failure.Methods)));

			if (keyboardInteractive)
				throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, StringTable.Get(22534));

			if (failure.Methods.Length == 0)
				throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, StringTable.Get(22167));

			throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, StringTable.Get(22167) + Text.Format(StringTable.Get(22372), (object)string.Join(StringTable.Get(5291), failure.Methods)));
		}

		/// <summary>
		/// Login checks preconditions, then sends a request with no method so the server lists the
		/// allowed methods or accepts at once. It then tries GSSAPI, public keys and finally
		/// password or keyboard-interactive. A method is used only if the server lists it and
		/// settings.AuthenticationMethods allows it.
		/// </summary>
		private void Login(string userName, string password, ItemList<SshKeySigner> signers, SshGssapiCredentials credentials, bool interactive)
		{
			try
			{
				string targetHost = null;
				// Selecting the first usable key before any traffic means a list of only unusable
				// keys fails at once.
				SignerSelection selection = SelectSigner(signers, -1);

				lock (syncRoot)
				{
					if (authenticating)
						throw new SshException(SshExceptionStatus.OperationFailure, StringTable.Get(21251));
					if (authenticated)
						throw new SshException(SshExceptionStatus.OperationFailure, StringTable.Get(21480));
					if (state != SshSessionState.Ready && state != SshSessionState.Negotiating)
						throw new SshException(SshExceptionStatus.OperationFailure, StringTable.Get(18390));

					if (credentials != null)
					{
						targetHost = credentials.TargetHost;
						if (targetHost == null)
							targetHost = originalHost;
						if (targetHost == null)
							throw new InvalidOperationException(StringTable.Get(22737));

						// For GSSAPI the user name is the account name, otherwise the credentials'
						// user name, otherwise the local Environment.UserName. A password is never
						// sent alongside it.
						if (string.IsNullOrEmpty(credentials.AccountName))
							userName = credentials.UserName;
						else
							userName = credentials.AccountName;

						if (userName == null || userName.Length == 0)
							userName = Environment.UserName;

						password = null;
					}

					authenticating = true;
				}

				if (userName == null && interactive)
					userName = RequestAuthentication(serverName, StringTable.Get(22714), new string[] { StringTable.Get(22673) }, new bool[] { true })[0].Response;

				try
				{
					RequestUserAuthService();

					// query the allowed methods
					string[] methods = null;
					Send(new SshUserAuthRequestMessage(StringTable.Get(21441), userName), false);
					while (methods == null)
					{
						byte[] reply = ReceiveAuthenticationMessage();
						switch (reply[0])
						{
							case 51:
								SshUserAuthFailureMessage initialFailure = new SshUserAuthFailureMessage(reply, 0, reply.Length, encoding);
								methods = initialFailure.Methods;
								if (methods.Length != 0)
									WriteTraceFormat(LogLevel.Debug, StringTable.Get(22683), userName, string.Join(StringTable.Get(4188), methods));
								else
									WriteTraceFormat(LogLevel.Debug, StringTable.Get(22888), userName);
								break;

							// The server may accept the user without credentials, and then no
							// method is tried.
							case 52:
								authenticated = true;
								authenticatedUser = userName;
								return;

							default:
								throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, Text.Format(StringTable.Get(28330), (object)reply[0]));
						}
					}

					SshAuthenticationMethods allowed = settings.AuthenticationMethods;
					bool publicKey = Array.IndexOf<string>(methods, StringTable.Get(27855), 0, methods.Length) >= 0 && (allowed & SshAuthenticationMethods.PublicKey) != 0;
					bool passwordMethod = Array.IndexOf<string>(methods, StringTable.Get(7104), 0, methods.Length) >= 0 && (allowed & SshAuthenticationMethods.Password) != 0;
					bool keyboardInteractive = Array.IndexOf<string>(methods, StringTable.Get(27856), 0, methods.Length) >= 0 && (allowed & SshAuthenticationMethods.KeyboardInteractive) != 0;
					bool gssapi = Array.IndexOf<string>(methods, StringTable.Get(27872), 0, methods.Length) >= 0 && (allowed & SshAuthenticationMethods.Gssapi) != 0;

					if (credentials != null && gssapi)
					{
						AuthenticateGssapi(targetHost, userName, credentials);
						authenticated = true;
						authenticatedUser = userName;
						return;
					}

					if (selection.HasSigner && publicKey)
					{
						// PreferPasswordOverPublicKey tries a prompted method first, with
						// beforePublicKey true. A false result, meaning a partial success that
						// wants a key, falls through to the keys.
						if ((password != null || interactive) && (options & SshOptions.PreferPasswordOverPublicKey) != 0)
						{
							bool keyboardInteractiveTried = false;
							if (keyboardInteractive && ((options & SshOptions.PreferKeyboardInteractive) != 0 || !passwordMethod))
							{
								keyboardInteractiveTried = true;
								if (AuthenticateKeyboardInteractive(userName, password, true))
								{
									authenticated = true;
									authenticatedUser = userName;
									return;
								}
							}

							if (!keyboardInteractiveTried && passwordMethod && AuthenticatePassword(userName, password, true))
							{
								authenticated = true;
								authenticatedUser = userName;
								return;
							}
						}

						do
						{
							SshKeySigner signer = selection.Signer;

							bool query;
							// The query round trip is skipped when the signer, a server quirk or
							// SkipPublicKeyQuery says so.
							if (signer.SkipQuery)
								query = false;
							else if (ServerRejectsPublicKeyQuery())
								query = false;
							else if ((options & SshOptions.SkipPublicKeyQuery) != 0)
								query = false;
							else
								query = true;

							bool useRsaSha1 = signer.KeyAlgorithm == SshHostKeyAlgorithm.RSA && (options & SshOptions.UseRsaSha1Signature) != 0;

							string[] signatureAlgorithms = ServerSignatureAlgorithms;
							if (signatureAlgorithms == null)
							{
								// Without extension info, an RSA key sent to a server whose
								// identification has either of two table strings at exactly index
								// 8 is offered only one table-named signature algorithm.
								if (serverIdentificationString != null &&
									(serverIdentificationString.IndexOf(StringTable.Get(22838), StringComparison.Ordinal) == 8 || serverIdentificationString.IndexOf(StringTable.Get(22843), StringComparison.Ordinal) == 8) &&
									signer.KeyAlgorithm == SshHostKeyAlgorithm.RSA)
									signatureAlgorithms = new string[] { StringTable.Get(27498) };
								else
									signatureAlgorithms = ServerInfo.SignatureAlgorithms;
							}

							string signatureAlgorithm = settings.GetSignatureAlgorithm(signer, signatureAlgorithms);
							string fingerprint = signer.PublicKey.GetFingerprint(SignatureHashAlgorithm.SHA256, true);
							WriteTraceFormat(LogLevel.Debug, StringTable.Get(22827), userName, signatureAlgorithm, fingerprint);

							Send(new SshUserAuthRequestMessage(StringTable.Get(21441), userName, sessionId, signer, signatureAlgorithm, query, useRsaSha1), false);
							byte[] response = ReceiveAuthenticationMessage();

							bool unexpectedOk = false;
							// Code 60 accepts the key in a query. Getting it when no query was
							// sent is noted and answered with the signed request anyway.
							if (response[0] == 60)
							{
								if (query)
									WriteTrace(LogLevel.Debug, StringTable.Get(22999));
								else
									unexpectedOk = true;

								Send(new SshUserAuthRequestMessage(StringTable.Get(21441), userName, sessionId, signer, signatureAlgorithm, true, useRsaSha1), false);
								response = ReceiveAuthenticationMessage();
							}

							byte code = response[0];
							if (code == 52)
							{
								authenticated = true;
								authenticatedUser = userName;
								return;
							}

							if (code != 51)
								throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, Text.Format(StringTable.Get(28330), (object)response[0]));

							SshUserAuthFailureMessage failure = new SshUserAuthFailureMessage(response, 0, response.Length, encoding);
							if (!failure.PartialSuccess)
							{
								if (unexpectedOk)
									WriteTrace(LogLevel.Debug, StringTable.Get(22947));

								// On plain failure the next usable key is tried, but only while
								// the server still lists public key. A default SignerSelection
								// ends the loop.
								if (selection.HasNext)
								{
									publicKey = Array.IndexOf<string>(failure.Methods, StringTable.Get(27855), 0, failure.Methods.Length) >= 0;
									if (!publicKey)
									{
										WriteTrace(LogLevel.Debug, StringTable.Get(23161));
										throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, StringTable.Get(23093));
									}
									selection = SelectSigner(signers, selection.Index);
								}
								else
								{
									selection = default(SignerSelection);
								}

								if (selection.HasSigner)
									continue;

								throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, StringTable.Get(23093));
							}

							// Partial success means another method must follow. The allowed
							// methods are refreshed from the reply, and the loop is left for the
							// password or keyboard-interactive stage.
							WriteTraceFormat(LogLevel.Debug, StringTable.Get(22118), string.Join(StringTable.Get(5291), failure.Methods));
							passwordMethod = Array.IndexOf<string>(failure.Methods, StringTable.Get(7104), 0, failure.Methods.Length) >= 0;
							keyboardInteractive = Array.IndexOf<string>(failure.Methods, StringTable.Get(27856), 0, failure.Methods.Length) >= 0;
							interactive |= CanAuthenticateInteractively;

							if ((password == null && !interactive) || (!passwordMethod && !keyboardInteractive))
								throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, Text.Format(StringTable.Get(22027), (object)string.Join(StringTable.Get(5291), failure.Methods)));

							selection = default(SignerSelection);
						} while (selection.HasSigner);
					}

					if (password != null || interactive)
					{
						// PreferKeyboardInteractive goes straight to keyboard-interactive, which
						// with beforePublicKey false either succeeds or throws.
						if (keyboardInteractive && (options & SshOptions.PreferKeyboardInteractive) != 0)
						{
							AuthenticateKeyboardInteractive(userName, password, false);
							return;
						}

						if (passwordMethod)
						{
							if (AuthenticatePassword(userName, password, false))
								return;

							// If password is refused while password is still listed, servers
							// flagged at identification time get a keyboard-interactive retry. All
							// others fail.
							if (keyboardInteractive && keyboardInteractiveFallback)
								WriteTrace(LogLevel.Info, StringTable.Get(23232));
							else
								throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, StringTable.Get(22074));
						}

						if (keyboardInteractive && (options & SshOptions.PreferKeyboardInteractive) == 0)
						{
							AuthenticateKeyboardInteractive(userName, password, false);
							return;
						}
					}

					if (methods.Length == 0)
						throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, StringTable.Get(22167));

					throw new SshException(SshDisconnectReason.NoMoreAuthMethodsAvailable, Text.Format(StringTable.Get(23195), (object)string.Join(StringTable.Get(5291), methods)));
				}
				finally
				{
					// authenticating is cleared on every exit, so a failed login can be retried.
					lock (syncRoot)
					{
						authenticating = false;
					}
				}
			}
			catch (Exception ex)
			{
				WriteTraceError(ex);
				throw;
			}
		}

		/// <summary>
		/// Returns the first signer after previousIndex with a supported signature algorithm and,
		/// for RSA, at least MinimumRsaKeySize. Skipped signers chain their errors as inner
		/// exceptions. The last one is thrown only if none remain usable. An empty list returns no
		/// signer and no error. Example: with three signers where index 0 is an RSA key that is too
		/// short, the result is index 1 with HasNext true.
		/// </summary>
		private SignerSelection SelectSigner(ItemList<SshKeySigner> signers, int previousIndex = -1)
		{
			Exception error = null;

			while (true)
			{
				int index;
				if (signers.IsEmpty || previousIndex + 1 >= signers.Count)
					index = -1;
				else
					index = previousIndex + 1;

				if (index == -1)
				{
					if (error != null)
						throw error;
					return new SignerSelection(-1, null, false);
				}

				SshKeySigner signer = signers[index];
				if (settings.GetSignatureAlgorithm(signer, null) == null)
				{
					error = new InvalidOperationException(StringTable.Get(23799), error);
					previousIndex = index;
					continue;
				}

				if (signer.KeyAlgorithm == SshHostKeyAlgorithm.RSA)
				{
					int keySize = signer.KeySize;
					int minimumKeySize = settings.MinimumRsaKeySize;
					if (keySize < minimumKeySize)
					{
						error = new InvalidOperationException(Text.Format(StringTable.Get(21202), (object)StringTable.Get(23771), (object)keySize, (object)minimumKeySize), error);
						previousIndex = index;
						continue;
					}
				}

				bool hasNext = signers.Count > index + 1;
				return new SignerSelection(index, signer, hasNext);
			}
		}

		#endregion

		#region channels

		/// <summary>
		/// Remembered as lastClosedChannel so late messages for it are dropped.
		/// </summary>
		internal void RemoveChannel(SshChannel channel)
		{
			lock (channels.SyncRoot)
			{
				channels.Remove(channel.LocalId);
				lastClosedChannel = channel;
			}
		}

		/// <summary>
		/// The first channel gets id 0. Later ids are random, with the top bit cleared to stay
		/// within 31 bits, and retried until unused. Window and packet sizes may depend on the
		/// server identification.
		/// </summary>
		private SshChannel CreateChannel(SshChannelType type, int windowSize)
		{
			lock (channels.SyncRoot)
			{
				uint id = 0u;
				if (channels.Count != 0)
				{
					byte[] random = new byte[4];
					while (true)
					{
						ByteUtil.FillRandom(random, 0, random.Length);
						id = BitConverter.ToUInt32(random, 0);
						id &= 2147483647u;
						if (!channels.ContainsKey(id))
							break;
					}
				}

				SshChannel channel = new SshChannel(this, id, type, settings.GetWindowSize(windowSize, serverIdentificationString), settings.GetMaxPacketSize(serverIdentificationString), encoding);
				channels.Add(id, channel);
				return channel;
			}
		}

		/// <summary>
		/// A Disposed session ends the wait with a null channel. Otherwise the wait ends once the
		/// channel leaves Opening.
		/// </summary>
		private bool TryGetOpenedChannel(out SshChannel channel, SshChannel pending)
		{
			if (state == SshSessionState.Disposed)
			{
				channel = null;
				return true;
			}

			if (pending.State != SshChannelState.Opening)
			{
				channel = pending;
				return true;
			}

			channel = null;
			return false;
		}

		/// <summary>
		/// Creates and registers the channel, sends the open request, and waits until the receive
		/// side updates it. Example: for a 131072-byte window the packet size is 129024, and for an
		/// 8192-byte window it is raised to 16384.
		/// </summary>
		private SshChannel OpenChannelCore(SshChannelType type, int windowSize, params object[] arguments)
		{
			try
			{
				lock (syncRoot)
				{
					if (!IsActive())
						throw new SshException(SshExceptionStatus.OperationFailure, StringTable.Get(18390));
				}

				SshChannel channel = CreateChannel(type, windowSize);
				int packetSize = Math.Max(16384, windowSize - 2048);
				SshChannelOpenMessage open = new SshChannelOpenMessage(channel, packetSize, arguments);
				WriteTraceFormat(LogLevel.Debug, StringTable.Get(23373), open.ChannelType, open.WindowSize, open.MaxPacketSize);
				Send(open);

				channel = WaitFor<SshChannel, SshChannel>(new TryGetResult<SshChannel, SshChannel>(TryGetOpenedChannel), channel);
				if (channel == null)
					throw new SshException(SshExceptionStatus.OperationFailure, StringTable.Get(23541));

				// A refused open is reported through the channel's Exception.
				if (channel.Exception != null)
					throw channel.Exception;

				return channel;
			}
			catch (Exception ex)
			{
				WriteTraceError(ex);
				throw;
			}
		}

		public SshChannel OpenChannel(SshChannelType type, int windowSize)
		{
			// Only session channels may be opened through this overload.
			if (type != SshChannelType.Session)
				throw new SshException(SshExceptionStatus.OperationFailure, StringTable.Get(23533));

			return OpenChannelCore(type, windowSize, Array.Empty<object>());
		}

		public SshChannel OpenSession()
		{
			return OpenChannelCore(SshChannelType.Session, 131072, Array.Empty<object>());
		}

		public SshChannel OpenTcpipTunnel(IPEndPoint remoteEndPoint)
		{
			return OpenChannelCore(SshChannelType.DirectTcpip, 131072, new object[] { remoteEndPoint.Address.ToString(), remoteEndPoint.Port });
		}

		public SshChannel OpenTcpipTunnel(string host, int port)
		{
			return OpenTcpipTunnel(host, port, 131072);
		}

		internal SshChannel OpenTcpipTunnel(string host, int port, int windowSize)
		{
			return OpenChannelCore(SshChannelType.DirectTcpip, windowSize, new object[] { host, port });
		}

		public void KeepAlive()
		{
			// Sent with priority so the keep-alive also works during a re-key.
			SshIgnoreMessage message = new SshIgnoreMessage((byte[])null);
			Send(message, true);
		}

		#endregion

		#region port forwarding

		/// <summary>
		/// Ready once the receive side has completed the pending request.
		/// </summary>
		private bool TryGetRequestResult(out object[] result, SshPendingRequest request)
		{
			result = null;
			if (!request.IsCompleted)
				return false;

			result = request.Result;
			return true;
		}

		private object[] SendGlobalRequest(SshGlobalRequestMessage request, SshGlobalRequestKind kind)
		{
			SshPendingRequest pending = new SshPendingRequest(request, kind);

			// Queueing and sending under one lock keeps the queue in the same order as the
			// requests on the wire, which replies are matched against.
			lock (globalRequests.SyncRoot)
			{
				globalRequests.Enqueue(pending);
				Send(request);
			}

			return WaitFor<object[], SshPendingRequest>(new TryGetResult<object[], SshPendingRequest>(TryGetRequestResult), pending);
		}

		/// <summary>
		/// Port 0 asks the server to choose one. ProcessMessage registers the listener when the
		/// success reply arrives, and it is looked up here and filled in with the address and port.
		/// </summary>
		public SshForwardingListener StartRemoteForwarding(string address, int port)
		{
			if (address == null)
				throw new ArgumentNullException(StringTable.Get(23473));

			if (port < 0 || port > 65535)
				throw ExceptionFactory.ArgumentOutOfRange(StringTable.Get(1523), port, StringTable.Get(1534));

			try
			{
				if (port != 0)
				{
					lock (forwardingListeners)
					{
						if (forwardingListeners.ContainsKey(port))
							throw new SshException(SshExceptionStatus.OperationFailure, StringTable.Get(23481));
					}
				}

				if (nextForwardPort == 0)
					nextForwardPort = Environment.TickCount % 3000;

				// A legacy server cannot choose the port, so candidates from 50000 upward are
				// requested in turn. Example: an offset of 100 tries port 50100 and leaves 107 for
				// the next try. Up to 16 requests are sent, and ports already used locally are
				// skipped up to 1024 times.
				if (port == 0 && legacyServer)
				{
					// the server cannot choose the port, pick one ourselves
					int collisions = 0;
					for (int i = 0; i < 16; i++)
					{
						if (collisions >= 1024)
							break;

						int candidate = nextForwardPort + 50000;
						nextForwardPort = (nextForwardPort + 7) % 9997;

						bool used;
						lock (forwardingListeners)
						{
							used = forwardingListeners.ContainsKey(candidate);
						}

						if (used)
						{
							i--;
							collisions++;
							continue;
						}

						SshGlobalRequestMessage request = new SshGlobalRequestMessage(StringTable.Get(27825), true, new object[] { address, candidate });
						if (SendGlobalRequest(request, SshGlobalRequestKind.ForwardPort) != null)
						{
							port = candidate;
							break;
						}
					}

					if (port == 0)
						throw new SshException(SshExceptionStatus.OperationFailure, StringTable.Get(23424));
				}
				else
				{
					SshGlobalRequestMessage request = new SshGlobalRequestMessage(StringTable.Get(27825), true, new object[] { address, port });

					SshGlobalRequestKind kind;
					if (port == 0)
						kind = SshGlobalRequestKind.ForwardDynamicPort;
					else
						kind = SshGlobalRequestKind.ForwardPort;

					object[] result = SendGlobalRequest(request, kind);
					if (result == null)
						throw new SshException(SshExceptionStatus.OperationFailure, StringTable.Get(23424));

					if (port == 0)
						port = (int)(uint)result[0];
				}

				lock (forwardingListeners)
				{
					SshForwardingListener listener;
					forwardingListeners.TryGetValue(port, out listener);
					if (listener == null)
						throw new SshException(SshExceptionStatus.OperationFailure, StringTable.Get(23424));

					listener.Address = address;
					listener.Port = port;
					return listener;
				}
			}
			catch (Exception ex)
			{
				WriteTraceError(ex);
				throw;
			}
		}

		/// <summary>
		/// The listener must be the same object registered for its port.
		/// </summary>
		private void CheckListener(SshForwardingListener listener)
		{
			lock (forwardingListeners)
			{
				SshForwardingListener current;
				forwardingListeners.TryGetValue(listener.Port, out current);
				if (listener != current)
					throw new SshException(SshExceptionStatus.OperationFailure, StringTable.Get(23651));
			}
		}

		public void StopRemoteForwarding(SshForwardingListener listener)
		{
			if (listener == null)
				throw new ArgumentNullException(StringTable.Get(23615));

			try
			{
				CheckListener(listener);
				// Removing the listener first makes new opens for this port rejected. Queued opens
				// are refused with reason 0 before the server is asked to cancel.
				forwardingListeners.Remove(listener.Port);

				// reject pending tunnel requests
				while (true)
				{
					SshChannelOpenMessage pending = listener.Dequeue();
					if (pending == null)
						break;

					SshChannelOpenFailureMessage failure = new SshChannelOpenFailureMessage(pending.SenderChannel, 0u, "");
					Send(failure);
				}

				SshGlobalRequestMessage request = new SshGlobalRequestMessage(StringTable.Get(27815), true, new object[] { listener.Address, listener.Port });
				if (SendGlobalRequest(request, SshGlobalRequestKind.CancelForward) == null)
					throw new SshException(SshExceptionStatus.OperationFailure, StringTable.Get(23588));
			}
			catch (Exception ex)
			{
				WriteTraceError(ex);
				throw;
			}
		}

		internal void RejectChannel(SshChannelOpenMessage open)
		{
			// Refused with reason code 1 and a fixed description.
			SshChannelOpenFailureMessage failure = new SshChannelOpenFailureMessage(open.SenderChannel, 1u, StringTable.Get(23556));
			Send(failure, true);
		}

		/// <summary>
		/// Creates a ForwardedTcpip channel, confirms the server's open, and returns the channel.
		/// </summary>
		internal SshChannel AcceptChannel(SshChannelOpenMessage open, int windowSize)
		{
			SshChannel channel = CreateChannel(SshChannelType.ForwardedTcpip, windowSize);
			SshChannelOpenConfirmationMessage confirmation = channel.Accept(open);
			Send(confirmation);
			return channel;
		}

		private static bool TryGetChannelRequest(out SshChannelOpenMessage open, SshForwardingListener listener)
		{
			open = listener.Dequeue();
			return open != null;
		}

		/// <summary>
		/// Waits for a queued open on the listener. Returns null on timeout, and -1 waits without
		/// limit. A session that closes while waiting still throws.
		/// </summary>
		public SshChannel AcceptTunnel(SshForwardingListener listener, int timeout)
		{
			if (listener == null)
				throw new ArgumentNullException(StringTable.Get(23615));

			try
			{
				CheckListener(listener);
				SshChannelOpenMessage open = WaitFor<SshChannelOpenMessage, SshForwardingListener>(new TryGetResult<SshChannelOpenMessage, SshForwardingListener>(TryGetChannelRequest), timeout, WaitOptions.ReturnOnTimeout, listener, null, null);
				if (open == null)
					return null;

				return AcceptChannel(open, 131072);
			}
			catch (Exception ex)
			{
				WriteTraceError(ex);
				throw;
			}
		}

		public SshChannel AcceptTunnel(SshForwardingListener listener)
		{
			return AcceptTunnel(listener, -1);
		}

		/// <summary>
		/// One factory per session. Every socket it creates tunnels through this session.
		/// </summary>
		public ISocketFactory ToSocketFactory()
		{
			lock (syncRoot)
			{
				if (socketFactory == null)
					socketFactory = new SocketFactory(this);

				return socketFactory;
			}
		}

		#endregion

		#region nested types

		/// <summary>
		/// Each socket it creates is an SshTunnelSocket over the session. ToString returns the
		/// trace category.
		/// </summary>
		private class SocketFactory : ISocketFactory
		{
			private readonly SshSession session;

			public SocketFactory(SshSession session)
			{
				this.session = session;
			}

			public ISocket CreateSocket()
			{
				return new SshTunnelSocket(session);
			}

			public override string ToString()
			{
				return StringTable.Get(18124);
			}
		}

		/// <summary>
		/// Cursor over the signer list. The default value has HasSigner false, which ends the
		/// public-key loop in Login.
		/// </summary>
		private struct SignerSelection
		{
			public int Index;
			public SshKeySigner Signer;
			public bool HasSigner;
			public bool HasNext;

			public SignerSelection(int signerIndexInCollection, SshKeySigner signer, bool isNextSignerAvailable)
			{
				Index = signerIndexInCollection;
				Signer = signer;
				HasSigner = signer != null;
				HasNext = isNextSignerAvailable;
			}
		}

		/// <summary>
		/// Flags for WaitFor: return the given value instead of throwing on close or timeout.
		/// </summary>
		[Flags]
		internal enum WaitOptions : int
		{
			None = 0,
			ReturnOnClose = 1,
			ReturnOnTimeout = 2,
		}

		/// <summary>
		/// Returns true when result is ready. The state argument passes the object to check without
		/// a closure.
		/// </summary>
		internal delegate bool TryGetResult<T0, T1>(out T0 result, T1 state);

		#endregion
	}

	#endregion
}
