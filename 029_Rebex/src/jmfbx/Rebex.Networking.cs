using System;
using Rebex;

#pragma warning disable CS1591
#pragma warning disable CA1822
#pragma warning disable CA1825
#pragma warning disable CS0162
#pragma warning disable CS0168
#pragma warning disable CS0169
#pragma warning disable CS0219

namespace jmfbx
{
	/// <summary>
	/// Base class holding the state of a communication channel.
	/// </summary>
	internal abstract class ChannelState
	{
		public const string SendChannelInvalidMessage = "Could not send data. (Send) channel is invalid/disposed.";

		public const string ReceiveChannelInvalidMessage = "Could not receive data. (Receive) channel is invalid/disposed.";

		public const string NotStartedMessage = "The channel is not started. Call method Start first.";

		/// <summary>
		/// Each flag below is one-way: it is only ever claimed through its claim method and never
		/// reset in this class, so the methods that claim it return true only once.
		/// </summary>
		protected readonly wdbwa startCalledFlag;

		protected readonly wdbwa startedFlag;

		protected readonly wdbwa disposeRequestedFlag;

		protected readonly wdbwa shutdownFlag;

		protected readonly nfkra<object> disposeCompletion;

		protected readonly wdbwa shutdownRequestedFlag;

		/// <summary>
		/// Plain fields, with no locking or volatile reads. Callers that touch these from several
		/// threads must order the accesses themselves.
		/// </summary>
		private bool receiveAllowed;

		private bool sendAllowed;

		private bool isSendChannelBroken;

		private nfkra<int> shutdownCompletion;

		private afrvy<global::System.Exception> channelException;

		protected ChannelState()
		{
			startCalledFlag = new wdbwa();
			startedFlag = new wdbwa();
			disposeRequestedFlag = new wdbwa();
			shutdownFlag = new wdbwa();
			shutdownRequestedFlag = new wdbwa();
			disposeCompletion = new nfkra<object>();
			ShutdownCompletion = new nfkra<int>();
			// Both directions start disallowed; only a successful Start enables them.
			ReceiveAllowed = (SendAllowed = false);
			// The starting value is the empty one, which SetError tests to decide whether an
			// exception has already been stored.
			ChannelException = afrvy<global::System.Exception>.yrfac;
		}

		/// <summary>
		/// Determines whether the channel allows packets to be received from the channel.
		/// </summary>
		public bool ReceiveAllowed
		{
			get
			{
				return receiveAllowed;
			}
			set
			{
				receiveAllowed = value;
			}
		}

		/// <summary>
		/// Determines whether the channel allows packets to be sent to the channel.
		/// </summary>
		public bool SendAllowed
		{
			get
			{
				return sendAllowed;
			}
			set
			{
				sendAllowed = value;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the channel has any non-fatal or fatal exception(s).
		/// Read <see cref="P:jmfbx.ChannelState.ChannelException" /> for the exception object (async).
		/// </summary>
		/// <returns>
		/// <b>True</b> if the channel has any non-fatal or fatal exception(s);<br />
		/// <b>false</b> otherwise.
		/// </returns>
		public bool IsSendChannelBroken
		{
			get
			{
				return isSendChannelBroken;
			}
			private set
			{
				isSendChannelBroken = value;
			}
		}

		/// <summary>
		/// Completes when <see cref="M:jmfbx.ChannelState.SetDisposed" /> has been called.
		/// </summary>
		public global::System.Threading.Tasks.Task DisposeTask
		{
			get
			{
				return disposeCompletion.nxbeq;
			}
		}

		/// <summary>
		/// Determines if the channel has already started.
		/// </summary>
		public bool WasStartCalled
		{
			get
			{
				return startCalledFlag.swgsu;
			}
		}

		/// <summary>
		/// Completes when the shutdown of the channel is finished.
		/// </summary>
		public global::System.Threading.Tasks.Task ShutdownTask
		{
			get
			{
				return ShutdownCompletion.nxbeq;
			}
		}

		/// <summary>
		/// Gets the completion source of <see cref="P:jmfbx.ChannelState.ShutdownTask" />.
		/// </summary>
		public nfkra<int> ShutdownCompletion
		{
			get
			{
				return shutdownCompletion;
			}
			private set
			{
				shutdownCompletion = value;
			}
		}

		/// <summary>
		/// Represents async value of <see cref="P:jmfbx.ChannelState.IsSendChannelBroken" />.
		/// When <see cref="P:jmfbx.ChannelState.IsSendChannelBroken" /> is not <b>true</b>, this is <see langword="default" />.
		/// </summary>
		/// <returns>
		/// The channel exception.
		/// </returns>
		public afrvy<global::System.Exception> ChannelException
		{
			get
			{
				return channelException;
			}
			set
			{
				channelException = value;
			}
		}

		/// <summary>
		/// Determines if the channel is no longer active because the other party requested to close it.
		/// </summary>
		public bool IsShutdownRequested
		{
			get
			{
				return shutdownRequestedFlag.swgsu;
			}
		}

		/// <summary>
		/// Starts the channel.
		/// </summary>
		/// <returns>
		/// <b>True</b> if channel has just been started;
		/// <br />
		/// <b>false</b> if channel has already been started.
		/// </returns>
		public bool Start()
		{
			// Start is a two-step claim: the start-called flag is taken first, and the started
			// flag only if that claim succeeded, because && short-circuits. A repeated call
			// therefore returns false without touching either flag or re-enabling sending and
			// receiving after an error, cancel or shutdown has cleared them.
			bool started = startCalledFlag.ahuus() && startedFlag.ahuus();
			if (started)
			{
				// Sending and receiving become allowed only on the one call that actually started
				// the channel. Before that both stay false, as set in the constructor, so
				// CheckSendAllowed and CheckReceiveAllowed throw until Start succeeds.
				ReceiveAllowed = (SendAllowed = true);
			}
			return started;
		}

		/// <summary>
		/// Disallows sending; when an exception is given, the channel enters error state.
		/// </summary>
		/// <param name="exception">Error state exception.</param>
		public void SetError(global::System.Exception exception = null)
		{
			// A null exception only disallows sending and leaves IsSendChannelBroken and
			// ChannelException untouched. Cancel and SetShutdown rely on this to stop sending
			// without putting the channel into error state.
			if (exception != null)
			{
				// Only the first exception is kept; later errors still mark the send channel
				// broken but do not overwrite the stored exception, so ChannelException reports
				// the original cause.
				if (ChannelException.harko)
				{
					ChannelException = (afrvy<global::System.Exception>)exception;
				}
				// Once set, IsSendChannelBroken is never cleared by this class; the private setter
				// is only reached from here.
				IsSendChannelBroken = true;
			}
			SendAllowed = false;
		}

		/// <summary>
		/// Disallows further packets to be received from the channel.
		/// </summary>
		public void DisallowReceive()
		{
			ReceiveAllowed = false;
		}

		/// <summary>
		/// Start closing the communication channel (active shutdown).
		/// </summary>
		/// <returns>
		/// <b>True</b> if this <see cref="T:jmfbx.ChannelState" /> has just called this method;
		/// <br />
		/// <b>false</b> if <see cref="M:jmfbx.ChannelState.RequestShutdown" /> of this <see cref="T:jmfbx.ChannelState" /> has already been requested before.
		/// </returns>
		public bool RequestShutdown()
		{
			// Only the first caller gets true and disables both directions. A second request
			// changes nothing, so whatever state the first request produced is preserved.
			bool requested = shutdownFlag.ahuus();
			if (requested)
			{
				// Shutdown stops sending and receiving here, but ShutdownTask is not completed;
				// that happens only in SetShutdown, once the shutdown has actually finished.
				SendAllowed = (ReceiveAllowed = false);
			}
			return requested;
		}

		/// <summary>
		/// Marks that the other party requested to close the channel.
		/// </summary>
		/// <returns>
		/// <b>True</b> if the request has just been marked;<br />
		/// <b>false</b> if it has been marked before.
		/// </returns>
		public bool MarkShutdownRequested()
		{
			// This only records the remote side's request; unlike RequestShutdown it leaves
			// SendAllowed and ReceiveAllowed unchanged, so the caller decides when to stop
			// traffic.
			return shutdownRequestedFlag.ahuus();
		}

		/// <summary>
		/// Disallows both sending and receiving of packets.
		/// </summary>
		public void Cancel()
		{
			// Passing null keeps the channel out of error state: sending stops, but
			// IsSendChannelBroken and ChannelException stay as they were.
			SetError(null);
			DisallowReceive();
		}

		/// <summary>
		/// Requests disposing of the communication channel.
		/// </summary>
		/// <returns>
		/// <b>True</b> if disposing has just been requested;<br />
		/// <b>false</b> if it has been requested before.
		/// </returns>
		public bool RequestDispose()
		{
			// Requesting dispose does not complete DisposeTask and does not make ThrowIfDisposed
			// throw; both depend only on SetDisposed.
			return disposeRequestedFlag.ahuus();
		}

		/// <summary>
		/// Throws <see cref="T:System.ObjectDisposedException" /> if <see cref="M:jmfbx.ChannelState.SetDisposed" /> has been called.
		/// </summary>
		public void ThrowIfDisposed<TObject>()
		{
			// The check reads the completion of DisposeTask, not the dispose-requested flag, so a
			// channel that is still being disposed is not yet reported as disposed.
			if (disposeCompletion.nxbeq.IsCompleted)
			{
				throw new global::System.ObjectDisposedException(typeof(TObject).FullName);
			}
		}

		/// <summary>
		/// Throws <see cref="T:System.ObjectDisposedException" /> if <see cref="M:jmfbx.ChannelState.SetDisposed" /> has been called.
		/// </summary>
		/// <param name="message">Exception message.</param>
		public void ThrowIfDisposed<TObject>(string message)
		{
			if (disposeCompletion.nxbeq.IsCompleted)
			{
				throw new global::System.ObjectDisposedException(typeof(TObject).FullName, message);
			}
		}

		/// <summary>
		/// Throws if sending is not allowed.
		/// </summary>
		/// <param name="converter">Converter.</param>
		public void CheckSendAllowed(global::System.Func<global::System.Exception, global::System.Exception> converter)
		{
			if (SendAllowed)
			{
				return;
			}
			// The converter lets each caller turn the generic InvalidOperationException into its
			// own exception type. Whatever it returns is thrown, so it must not return null.
			throw converter(new global::System.InvalidOperationException("Could not send data. (Send) channel is invalid/disposed."));
		}

		/// <summary>
		/// Throws if receiving is not allowed.
		/// </summary>
		/// <param name="converter">Converter.</param>
		public void CheckReceiveAllowed(global::System.Func<global::System.Exception, global::System.Exception> converter)
		{
			if (ReceiveAllowed)
			{
				return;
			}
			throw converter(new global::System.InvalidOperationException("Could not receive data. (Receive) channel is invalid/disposed."));
		}

		/// <summary>
		/// Checks if this channel has been started.
		/// </summary>
		/// <param name="converter">Converter.</param>
		public void CheckStarted(global::System.Func<global::System.Exception, global::System.Exception> converter)
		{
			// This tests the started flag rather than SendAllowed or ReceiveAllowed, so a channel
			// that was started and later errored or shut down still passes this check.
			if (startedFlag.swgsu)
			{
				return;
			}
			throw converter(new global::System.InvalidOperationException("The channel is not started. Call method Start first."));
		}

		/// <summary>
		/// Completes <see cref="P:jmfbx.ChannelState.DisposeTask" />.
		/// </summary>
		public void SetDisposed()
		{
			// Called more than once, this depends on how the completion source handles a repeated
			// result; this class does not guard against a second call.
			disposeCompletion.vhcxb((object)null);
		}

		/// <summary>
		/// Disallows sending and completes <see cref="P:jmfbx.ChannelState.ShutdownTask" />.
		/// </summary>
		public void SetShutdown()
		{
			// Sending is disallowed before ShutdownTask completes, so code continuing after that
			// task cannot start new sends. Receiving is left as it was.
			SetError(null);
			ShutdownCompletion.vhcxb(0);
		}

		/// <summary>
		/// Retrieves a string representation of this object.
		/// </summary>
		/// <returns>A string representation.</returns>
		public override string ToString()
		{
			// Each placeholder index matches the position in the nine-item array below; adding a
			// field means updating both together.
			return gqicq.gryca("WasStartCalled: {0}, ReceiveAllowed: {1}, SendAllowed: {2}, IsSendChannelBroken: {3}, ChannelException: {4}, DisposeTask completed: {5}, IsDispose requested: {6}, ShutdownTask completed: {7}, IsShutdownRequested: {8}", new object[9] { WasStartCalled, ReceiveAllowed, SendAllowed, IsSendChannelBroken, ChannelException, DisposeTask.IsCompleted, disposeRequestedFlag.swgsu, ShutdownTask.IsCompleted, IsShutdownRequested });
		}
	}

	/// <summary>
	/// Represents a specialized client channel.
	/// </summary>
	internal interface IClientChannel : fzdhi
	{
		ipxcz ExitStatus { get; }

		nfkra<int> ExitCode { get; }

		/// <summary>
		/// Retrieves a <see cref="T:System.Threading.Tasks.Task" /> which gives a result when server sends exit code/status or when connection is closed.
		/// </summary>
		global::System.Threading.Tasks.Task WaitForExit();

		void SendExit();

		/// <summary>
		/// The returned value has the same type as the cancellation argument of
		/// IConnectionStream.AuthenticateAsync.
		/// </summary>
		ochxu AllowReceive();
	}

	/// <summary>
	/// Represents a channel that can be disposed asynchronously.
	/// </summary>
	internal interface IChannel : global::System.IAsyncDisposable
	{
		/// <summary>
		/// Gets the ID of this channel.
		/// </summary>
		/// <returns>
		/// The id.
		/// </returns>
		int Id { get; }

		/// <summary>
		/// Gets/sets a user-defined data object associated with this object.
		/// </summary>
		/// <returns>
		/// User-defined data object.
		/// </returns>
		object Tag { get; set; }

		/// <summary>
		/// Gets the channel-specific network stream/reader/writer - see derived types for details.
		/// </summary>
		/// <returns>
		/// Channel-specific network stream/reader/writer.
		/// </returns>
		object Stream { get; }

		/// <summary>
		/// Gets the remote endpoint where messages are sent to.
		/// </summary>
		/// <returns>
		/// The remote endpoint where messages are sent to.
		/// </returns>
		global::System.Net.EndPoint RemoteEndPoint { get; }

		/// <summary>
		/// Gets the transport protocol of a channel.
		/// </summary>
		/// <returns>
		/// The transport protocol of a channel.
		/// </returns>
		string TransportProtocol { get; }

		/// <summary>
		/// Gets the local endpoint from which messages are sent.
		/// </summary>
		/// <returns>
		/// The local endpoint from which messages are sent.
		/// </returns>
		global::System.Net.EndPoint LocalEndPoint { get; }

		/// <summary>
		/// Used for debug purposes, messages are written to this log writer.
		/// </summary>
		Rebex.ILogWriter LogWriter { get; set; }

		/// <summary>
		/// Receives all received remaining packets.
		/// </summary>
		/// <returns>
		/// An array of <see cref="T:jmfbx.nerzr" /> instances.
		/// </returns>
		nerzr[] ReceiveRemaining();

		/// <summary>
		/// The cleanup operations.
		/// </summary>
		/// <returns>
		/// Task less result.
		/// </returns>
		global::System.Threading.Tasks.Task CloseAsync();

		/// <summary>
		/// The cleanup operations: Wait to shutdown asynchronously to allow receiving of remote packets.
		/// </summary>
		/// <returns>
		/// Task less result.
		/// </returns>
		global::System.Threading.Tasks.Task WaitForShutdownAsync();

		/// <summary>
		/// This event occurs when the disposing of the <see cref="T:jmfbx.IChannel" /> completes.
		/// </summary>
		event global::System.EventHandler<aiiyf<global::System.Exception>> Disposed;

		/// <summary>
		/// The credentials of client.
		/// </summary>
		ikfyu Credentials { get; }

		/// <summary>
		/// DateTime - when channel was established/accepted.
		/// </summary>
		global::System.DateTime EstablishedAt { get; }

		/// <summary>
		/// DateTime - last received packet.
		/// </summary>
		global::System.DateTime LastReceivedAt { get; }

		/// <summary>
		/// Task - shutdown task.
		/// </summary>
		global::System.Threading.Tasks.Task ShutdownTask { get; }

		/// <summary>
		/// Underlying exception, which occurred when connection was closed.
		/// </summary>
		global::System.Exception CloseException { get; }
	}

	/// <summary>
	/// Sending side of one direction of a socket connection.
	/// </summary>
	internal interface IRecordSender : czifn, gwort, global::System.IDisposable
	{
		/// <summary>
		/// Encrypts/encodes the message and writes it to the port.
		/// </summary>
		/// <param name="message">The message.</param>
		void Send(opdoi message);
	}

	/// <summary>
	/// Connection network stream.
	/// </summary>
	internal interface IConnectionStream : global::System.IAsyncDisposable, global::System.IDisposable
	{
		/// <summary>
		/// Separate from ShutdownAsync: this is a property that can be awaited, not an operation
		/// that starts anything.
		/// </summary>
		global::System.Threading.Tasks.Task Completion { get; }

		global::System.Threading.Tasks.Task<jzqqx> ResolveSecurityAsync();

		global::System.Threading.Tasks.Task<vxhiw<Rebex.Net.TlsVersion>> GetTlsVersionAsync(wqtcv parameters);

		/// <summary>
		/// Initializes the secure communication channel.
		/// </summary>
		/// <param name="cipherProvider">Security characteristics of this network stream.</param>
		/// <param name="cancellation">Cancel token.</param>
		/// <returns>System.Threading.Tasks.Task</returns>
		global::System.Threading.Tasks.Task AuthenticateAsync(vxhiw<kgfun> cipherProvider, ochxu cancellation);

		/// <summary>
		/// Shutdown the protocol – close session.
		/// </summary>
		/// <returns>System.Threading.Tasks.Task</returns>
		global::System.Threading.Tasks.Task ShutdownAsync();
	}

	/// <summary>
	/// Computes and verifies message authentication codes.
	/// </summary>
	internal interface IMacProvider : global::System.IDisposable
	{
		/// <summary>
		/// Verifies the MAC of a message.
		/// </summary>
		/// <param name="key">Target key.</param>
		/// <param name="ticket">Target ticket.</param>
		/// <param name="mac">Existing MAC to check.</param>
		/// <param name="algorithm">Hash algorithm to use.</param>
		bool Verify(syjoi key, klixu ticket, ueuia<byte> mac, Rebex.Security.Cryptography.HashingAlgorithmId algorithm);

		/// <summary>
		/// Computes the MAC of a message.
		/// </summary>
		/// <param name="key">Target key.</param>
		/// <param name="ticket">Target ticket.</param>
		/// <param name="algorithm">Hash algorithm to use.</param>
		/// <returns>Returns mac covering message.</returns>
		ueuia<byte> Compute(syjoi key, klixu ticket, Rebex.Security.Cryptography.HashingAlgorithmId algorithm);
	}

	/// <summary>
	/// Interface for a HMAC.
	/// </summary>
	internal interface IHmac : global::System.IDisposable
	{
		klixu Ticket { get; }

		/// <summary>
		/// Hash algorithm which determines hash function used.
		/// </summary>
		Rebex.Security.Cryptography.HashingAlgorithmId HashAlgorithm { get; }

		/// <summary>
		/// Key size.
		/// </summary>
		hheua KeySize { get; }

		/// <summary>
		/// Initialize or reinitialize the hmac with a key.
		/// </summary>
		/// <param name="key">Target key.</param>
		void Initialize(ueuia<byte> key);

		klixu CurrentKey { get; }

		/// <summary>
		/// Clone HMAC.
		/// </summary>
		/// <returns>
		/// Copy of this hmac.
		/// </returns>
		IHmac Clone();
	}

	/// <summary>
	/// Provides methods to create basic Tls 1.3 cryptography constructs.
	/// </summary>
	internal interface ITls13CryptoFactory : gpzog, global::System.IDisposable
	{
		/// <param name="cipherSuite">Target cipher suite.</param>
		/// <param name="parameters">Key derivation parameters.</param>
		/// <param name="trafficSecret">Traffic Secret.</param>
		IRecordSender CreateServerSender(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, qdrzf parameters, wdwaw trafficSecret);

		/// <param name="cipherSuite">Target cipher suite.</param>
		/// <param name="parameters">Key derivation parameters.</param>
		IRecordSender CreateClientSender(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, qdrzf parameters);

		/// <param name="cipherSuite">Target cipher suite.</param>
		/// <param name="parameters">Key derivation parameters.</param>
		/// <param name="trafficSecret">Traffic Secret.</param>
		ybngo CreateServerReceiver(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, qdrzf parameters, wdwaw trafficSecret);

		/// <param name="cipherSuite">Target cipher suite.</param>
		/// <param name="parameters">Key derivation parameters.</param>
		ybngo CreateClientReceiver(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, qdrzf parameters);
	}

	internal enum EntryKind : int
	{
		Kind1 = 1,

		Kind2 = 2,

		Kind3 = 3,

		Kind4 = 4,

		Kind6 = 6,

		Kind7 = 7,

		Kind8 = 8,

		Kind9 = 9,

		Kind10 = 10,

		Kind11 = 11,

		Kind14 = 14,

		Kind15 = 15,

		Kind16 = 16
	}

	/// <summary>
	/// None is zero, so a default-initialized result reads as None.
	/// </summary>
	internal enum ReadResultKind : int
	{
		None = 0,

		Partial = 1,

		Complete = 2
	}

	/// <summary>
	/// The values start at 1, so a default of zero matches none of the named kinds.
	/// </summary>
	internal enum ShutdownKind : byte
	{
		Graceful = 1,

		Abortive = 2,

		Dispose = 3
	}

	/// <summary>
	/// Encodes and decodes packets.
	/// </summary>
	internal interface IPacketCodec : global::System.IDisposable
	{
		/// <summary>
		/// Encodes/encrypts the message and fills the packet with these information.
		/// </summary>
		/// <param name="packet">Packet to fill.</param>
		/// <param name="messageType">The message type.</param>
		/// <param name="message">Target message.</param>
		dimhd Encode(rrgnv packet, vgwkp messageType, lqxwn message);

		/// <summary>
		/// Reads a decoded/decrypted message from a packet or from network (read-only) memory.
		/// </summary>
		/// <param name="packet">Packet already received.</param>
		/// <param name="data">Network (read-only) memory.</param>
		/// <param name="result">Result of reading a packet.</param>
		lwgyx<amejz> Decode(lwgyx<dimhd> packet, ueuia<byte> data, dtpov result);
	}

	/// <summary>
	/// Represents key derivation process of some kind.
	/// </summary>
	internal interface IKeyDerivation : global::System.IDisposable
	{
		/// <summary>
		/// Derives value of some cryptographic key.
		/// </summary>
		/// <param name="secret">Input key material.</param>
		/// <param name="parameters">Set of parameters defining the derivation process.</param>
		/// <param name="key">Derived key.</param>
		syjoi Derive(ueuia<byte> secret, Rebex.Security.Cryptography.KeyDerivationParameters parameters, out ueuia<byte>? key);
	}
}
