using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using ExtensionType = global::ollck.ExtensionType;
using StringHelper = global::Rebex.StringUtil;

namespace Rebex.Net.Tls13.Internal.Handshake
{
	/// <summary>
	/// Provides state-machine for handshake connections.
	/// </summary>
	internal abstract class HandshakeConnectionState : IConnectionState, IDisposable, IEquatable<HandshakeConnectionState>
	{
		#region Private variables

		private const string UnexpectedExtensionsFormat = @"Unexpected number of extensions {0}. Expected 1 instance.";

		public const int ExpectedClientHelloNumber = 1;

		/// <summary>
		/// Number of finished messages after which the transcript is complete.
		/// </summary>
		private const int ExpectedFinishedNumber = 2;

		/// <summary>
		/// Store unique identification of protocol role (server, client ...)
		/// </summary>
		private readonly EndPointRole _endPointRole;

		/// <summary>
		/// Store handshake connection state variant creation factory.
		/// </summary>
		private readonly HandshakeConnectionStateFactory _handshakeConnectionStateFactory;

		/// <summary>
		/// Store handshake connection state message serializer.
		/// </summary>
		private readonly MessageSerializer _messageSerializer;

		/// <summary>
		/// Store unique identification of state.
		/// </summary>
		private readonly StateString _stateId;

		/// <summary>
		/// Indicates whether the instance has been disposed.
		/// </summary>
		private bool _disposed;

		/// <summary>
		/// Number of finished messages added to the transcript.
		/// </summary>
		private int _finishedMessageCounter;

		private Maybe<TranscriptHashService> _hashService;
		private Stack<IConnectionState> _states;
		private Maybe<KeyScheduleState> _currentKeySchedule;
		private ILogger _logger;
		private Queue<HandshakeMessage> _serializedMessageBuffer;
		private Maybe<IConnectionState> _stateChangeInitiator;
		private long _tlsConnectionId;

		#region Transit or copy from prev state

		private IDictionary<KeyScheduleType, KeyScheduleState> _keyScheduleStates;
		private VoidableValue<Identification> _identification;
		private Maybe<RemoteFingerprint> _remoteFingerprint;
		private Maybe<CertificateChain> _remoteCertificateChain;
		private Maybe<CertificateChain> _localCertificateChain;
		private bool _collectMessages;
		private NegotiationResult _negotiationResult;
		private IConnectionContext _connectionContext;

		#endregion Transit or copy from prev state
		#endregion Private variables
		#region Constructors

		/// <summary>
		/// Create derived state.
		/// </summary>
		/// <param name="previousState">Current state identification.</param>
		/// <param name="handshakeConnectionStateFactory">Factory for creation succeeding state variation.</param>
		/// <param name="messageSerializer">Reference on object which is able to serialize messages.</param>
		/// <param name="currentStateId">Current state identification</param>
		protected HandshakeConnectionState(HandshakeConnectionStateFactory handshakeConnectionStateFactory, MessageSerializer messageSerializer, HandshakeConnectionState previousState, StateString currentStateId) : this(handshakeConnectionStateFactory, messageSerializer, previousState.EndPointRole, currentStateId, previousState.HashService, previousState.TlsConnectionId, previousState)
		{
		}

		private HandshakeConnectionState(HandshakeConnectionStateFactory handshakeConnectionStateFactory, MessageSerializer messageSerializer, EndPointRole endPointRole, StateString stateId, Maybe<TranscriptHashService> hashService, long tlsConnectionId, Maybe<HandshakeConnectionState> previousState)
		{
			if ((handshakeConnectionStateFactory == null))
				throw new ArgumentNullException("handshakeConnectionStateFactory");

			if ((messageSerializer == null))
				throw new ArgumentNullException("messageSerializer");

			if ((endPointRole == EndPointRole.None))
				throw new ArgumentException("endPointRole");

			if ((stateId == StateString.Undefined))
				throw new ArgumentException("state");

			_handshakeConnectionStateFactory = handshakeConnectionStateFactory;
			_messageSerializer = messageSerializer;
			_endPointRole = endPointRole;
			_stateId = stateId;
			_hashService = hashService;

			// A derived state shares the previous state's queue, stack and key schedule dictionary
			// by reference rather than creating new ones. A change made through one state is
			// therefore visible to every state in the chain.
			previousState.Do(CopyPreviousState, InitializeState);

			// This is assigned directly after the copy, so the protected setter's check that the
			// id is -1 is bypassed here.
			_tlsConnectionId = tlsConnectionId;
		}

		/// <summary>
		/// Create initial state.
		/// </summary>
		protected HandshakeConnectionState(HandshakeConnectionStateFactory handshakeConnectionStateFactory, MessageSerializer messageSerializer, EndPointRole endPointRole, StateString stateId, long tlsConnectionId, Maybe<TranscriptHashService> hashService) : this(handshakeConnectionStateFactory, messageSerializer, endPointRole, stateId, hashService, tlsConnectionId, Maybe<HandshakeConnectionState>.Nothing)
		{
		}

		#endregion Constructors
		#region Public Properties

		/// <summary>
		/// Gets the hash service.
		/// </summary>
		public Maybe<TranscriptHashService> HashService
		{
			get
			{
				CheckDisposed();
				return _hashService;
			}
			protected set
			{
				CheckDisposed();
				// Assigning a hash service replays every collected message into it first.
				// Assigning one after collecting has stopped replays nothing, because the buffer
				// is empty by then.
				_hashService = value.Map(AppendTranscript);
			}
		}

		/// <summary>
		/// Gets the logger that can be attached to the connection for tracing the TLS processing.
		/// </summary>
		public ILogger Logger
		{
			get
			{
				CheckDisposed();
				var result = _logger;
				return result ?? NullLogger.Instance;
			}
			internal set
			{
				CheckDisposed();
				_logger = value;
			}
		}

		/// <summary>
		/// Gets the identification (meant as "identity proof" for the remote peer).
		/// </summary>
		public VoidableValue<Identification> Identification
		{
			get
			{
				CheckDisposed();
				return _identification;
			}
		}

		/// <summary>
		/// Gets or sets the context shared by the states of the connection.
		/// </summary>
		public IConnectionContext ConnectionContext
		{
			get
			{
				CheckDisposed();
				return _connectionContext;
			}
			set
			{
				CheckDisposed();
				_connectionContext = value;
			}
		}

		/// <summary>
		/// Gets the factory creating succeeding states.
		/// </summary>
		protected HandshakeConnectionStateFactory StateFactory
		{
			get
			{
				CheckDisposed();
				return _handshakeConnectionStateFactory;
			}
		}

		/// <summary>
		/// Gets value indicating whether or not to carry on with the handshake.
		/// </summary>
		protected bool IsWaitingForMoreMessages
		{
			get
			{
				CheckDisposed();
				return _connectionContext.ContinueHandshake;
			}
		}

		/// <summary>
		/// Initiate change of the state.
		/// </summary>
		/// <param name="message">Alert message that occured</param>
		/// <returns>Next state-machine nominated state</returns>
		public Deferred<TransitValue> ProcessAlert(AlertMessage message)
		{
			CheckDisposed();

			if ((message == null))
				throw new ArgumentNullException("message");

			// Any exception thrown by the handler is turned into a fatal handshake error instead
			// of escaping to the caller.
			return ExceptionHandling.Try<Deferred<TransitValue>>(() => ProcessHandshakeMessageAlert(message), exception => HandshakeErrors.Fatal(exception));
		}

		/// <summary>
		/// Initiate change of the state.
		/// </summary>
		/// <param name="message">Application data message that occured</param>
		/// <returns>Next state-machine nominated state</returns>
		public Deferred<TransitValue> ProcessApplicationData(ApplicationDataMessage message)
		{
			CheckDisposed();

			if ((message == null))
				throw new ArgumentNullException("message");

			return ExceptionHandling.Try<Deferred<TransitValue>>(() => ProcessHandshakeMessageApplicationData(message), exception => HandshakeErrors.Fatal(exception));
		}

		/// <summary>
		/// Initiate change of the state.
		/// </summary>
		/// <param name="message">Key update message that occured</param>
		/// <returns>Next state-machine nominated state</returns>
		public Deferred<TransitValue> ProcessKeyUpdate(KeyUpdateMessage message)
		{
			CheckDisposed();

			if ((message == null))
				throw new ArgumentNullException("message");

			return ExceptionHandling.Try<Deferred<TransitValue>>(() => ProcessHandshakeMessageKeyUpdate(message), exception => HandshakeErrors.Fatal(exception));
		}

		/// <summary>
		/// Initiate change of the state.
		/// </summary>
		/// <param name="message">Server hello message that occured</param>
		/// <returns>Next state-machine nominated state</returns>
		public Deferred<TransitValue> ProcessServerHello(ServerHelloMessage message)
		{
			CheckDisposed();

			if ((message == null))
				throw new ArgumentNullException("message");

			return ExceptionHandling.Try<Deferred<TransitValue>>(() => ProcessHandshakeMessageServerHello(message), exception => HandshakeErrors.Fatal(exception));
		}

		/// <summary>
		/// Initiate change of the state.
		/// </summary>
		/// <param name="message">Hello retry request message that occured</param>
		/// <returns>Next state-machine nominated state</returns>
		public Deferred<TransitValue> ProcessHelloRetryRequest(HelloRetryRequestMessage message)
		{
			CheckDisposed();

			if ((message == null))
				throw new ArgumentNullException("message");

			return ExceptionHandling.Try<Deferred<TransitValue>>(() => ProcessHandshakeMessageHelloRetryRequest(message), exception => HandshakeErrors.Fatal(exception));
		}

		/// <summary>
		/// Initiate change of the state.
		/// </summary>
		/// <param name="message">Certificate message that occured</param>
		/// <returns>Next state-machine nominated state</returns>
		public Deferred<TransitValue> ProcessCertificate(CertificateMessage message)
		{
			CheckDisposed();

			if ((message == null))
				throw new ArgumentNullException("message");

			return ExceptionHandling.Try<Deferred<TransitValue>>(() => ProcessHandshakeMessageCertificate(message), exception => HandshakeErrors.Fatal(exception));
		}

		/// <summary>
		/// Initiate change of the state.
		/// </summary>
		/// <param name="message">Certificate request message that occured</param>
		/// <returns>Next state-machine nominated state</returns>
		public Deferred<TransitValue> ProcessCertificateRequest(CertificateRequestMessage message)
		{
			CheckDisposed();

			if ((message == null))
				throw new ArgumentNullException("message");

			return ExceptionHandling.Try<Deferred<TransitValue>>(() => ProcessHandshakeMessageCertificateRequest(message), exception => HandshakeErrors.Fatal(exception));
		}

		/// <summary>
		/// Initiate change of the state.
		/// </summary>
		/// <param name="message">End of early data message that occured</param>
		/// <returns>Next state-machine nominated state</returns>
		public Deferred<TransitValue> ProcessEndOfEarlyData(EndOfEarlyDataMessage message)
		{
			CheckDisposed();

			if ((message == null))
				throw new ArgumentNullException("message");

			return ExceptionHandling.Try<Deferred<TransitValue>>(() => ProcessHandshakeMessageEndOfEarlyData(message), exception => HandshakeErrors.Fatal(exception));
		}

		/// <summary>
		/// Initiate change of the state.
		/// </summary>
		/// <param name="message">Certificate verify message that occured</param>
		/// <returns>Next state-machine nominated state</returns>
		public Deferred<TransitValue> ProcessCertificateVerify(CertificateVerifyMessage message)
		{
			CheckDisposed();

			if ((message == null))
				throw new ArgumentNullException("message");

			return ExceptionHandling.Try<Deferred<TransitValue>>(() => ProcessHandshakeMessageCertificateVerify(message), exception => HandshakeErrors.Fatal(exception));
		}

		/// <summary>
		/// Initiate change of the state.
		/// </summary>
		/// <param name="message">Finished message that occured</param>
		/// <returns>Next state-machine nominated state</returns>
		public Deferred<TransitValue> ProcessFinished(FinishedMessage message)
		{
			CheckDisposed();

			if ((message == null))
				throw new ArgumentNullException("message");

			return ExceptionHandling.Try<Deferred<TransitValue>>(() => ProcessHandshakeMessageFinished(message), exception => HandshakeErrors.Fatal(exception));
		}

		/// <summary>
		/// Initiate change of the state.
		/// </summary>
		/// <param name="message">Encrypted extensions message that occured</param>
		/// <returns>Next state-machine nominated state</returns>
		public Deferred<TransitValue> ProcessEncryptedExtensions(EncryptedExtensionsMessage message)
		{
			CheckDisposed();

			if ((message == null))
				throw new ArgumentNullException("message");

			return ExceptionHandling.Try<Deferred<TransitValue>>(() => ProcessHandshakeMessageEncryptedExtensions(message), exception => HandshakeErrors.Fatal(exception));
		}

		/// <summary>
		/// Initiate change of the state.
		/// </summary>
		/// <param name="message">New session ticket message that occured</param>
		/// <returns>Next state-machine nominated state</returns>
		public Deferred<TransitValue> ProcessNewSessionTicket(NewSessionTicketMessage message)
		{
			CheckDisposed();

			if ((message == null))
				throw new ArgumentNullException("message");

			return ExceptionHandling.Try<Deferred<TransitValue>>(() => ProcessHandshakeMessageNewSessionTicket(message), exception => HandshakeErrors.Fatal(exception));
		}

		/// <summary>
		/// Initiate change of the state.
		/// </summary>
		/// <param name="message">Close request that occured</param>
		/// <returns>Next state-machine nominated state</returns>
		public Deferred<TransitValue> ProcessClose(CloseRequest message)
		{
			CheckDisposed();

			if ((message == null))
				throw new ArgumentNullException("message");

			return ExceptionHandling.Try<Deferred<TransitValue>>(() => ProcessHandshakeMessageClose(message), exception => HandshakeErrors.Fatal(exception));
		}

		/// <summary>
		/// Initiate change of the state.
		/// </summary>
		/// <param name="message">Client hello message that occured</param>
		/// <returns>Next state-machine nominated state</returns>
		public Deferred<TransitValue> ProcessClientHello(ClientHelloMessage message)
		{
			CheckDisposed();

			if ((message == null))
				throw new ArgumentNullException("message");

			return ExceptionHandling.Try<Deferred<TransitValue>>(() => ProcessHandshakeMessageClientHello(message), exception => HandshakeErrors.Fatal(exception));
		}

		/// <summary>
		/// Initiate change of the state.
		/// </summary>
		/// <param name="message">State transition request that occured</param>
		/// <returns>Next state-machine nominated state</returns>
		public Deferred<TransitValue> ProcessStateTransition(StateTransitionRequest message)
		{
			CheckDisposed();

			if ((message == null))
				throw new ArgumentNullException("message");

			return ExceptionHandling.Try<Deferred<TransitValue>>(() => ProcessHandshakeMessageStateTransition(message), exception => HandshakeErrors.Fatal(exception));
		}

		/// <summary>
		/// Initiate change of the state.
		/// </summary>
		/// <param name="message">Change cipher spec message that occured</param>
		/// <returns>Next state-machine nominated state</returns>
		public Deferred<TransitValue> ProcessChangeCipherSpec(ChangeCipherSpecMessage message)
		{
			CheckDisposed();

			if ((message == null))
				throw new ArgumentNullException("message");

			return ExceptionHandling.Try<Deferred<TransitValue>>(() => ProcessHandshakeMessageChangeCipherSpec(message), exception => HandshakeErrors.Fatal(exception));
		}

		/// <summary>
		/// Gets specific KeySchedule state stored in the state.
		/// </summary>
		/// <param name="keyScheduleType">The KeySchedule type to retrieve.</param>
		/// <returns>Schedule state.</returns>
		public virtual Maybe<KeyScheduleState> GetKeyScheduleState(KeyScheduleType keyScheduleType)
		{
			CheckDisposed();
			return _keyScheduleStates.GetValueOrNothing(keyScheduleType);
		}

		/// <summary>
		/// Extract requested KeySchedule state from the state and remove it from collection.
		/// </summary>
		/// <param name="keyScheduleType">The KeySchedule type to retrieve.</param>
		/// <returns>Schedule state.</returns>
		public virtual Maybe<KeyScheduleState> RemoveKeyScheduleState(KeyScheduleType keyScheduleType)
		{
			CheckDisposed();
			var result = GetKeyScheduleState(keyScheduleType);

			// Removing a type that is not present is a no-op, and the method returns Nothing.
			_keyScheduleStates.Remove(keyScheduleType);
			return result;
		}

		/// <summary>
		/// Dispose instance of KeySchedule objects
		/// </summary>
		public void ClearKeySchedule()
		{
			CheckDisposed();
			// Each schedule is disposed before the dictionary is cleared, so entries are not left
			// referring to disposed schedules afterwards.
			_keyScheduleStates
				.ForEach(_ => _.Value.Dispose());

			_keyScheduleStates.Clear();
			CurrentKeySchedule = default(Maybe<KeyScheduleState>);
		}

		#endregion Public Properties
		#region IDisposable

		/// <summary>
		/// Free allocated resources
		/// </summary>
		public void Dispose()
		{
			// Disposal happens once. The flag is set in finally, so a failing DisposeCore still
			// marks the instance as disposed, and the failure is only logged.
			if ((_disposed))
				return;

			try
			{
				DisposeCore(true);
			}
			catch (Exception e)
			{
				ILogger logger = _logger ?? NullLogger.Instance;
				LogHelper.Write(logger, LogLevel.Verbose, "TLS", @"HandshakeConnectionState - Exception while disposing: {0}", new object[] { e });
			}
			finally
			{
				_logger = null;
				_disposed = true;
			}
		}

		#endregion IDisposable
		#region IEquatable Implementation

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		/// </returns>
		/// <param name="other">An object to compare with this object.</param>
		public bool Equals(HandshakeConnectionState other)
		{
			CheckDisposed();
			if ((other == null)) return false;
			if ((ReferenceEquals(this, other))) return true;

			if ((_stateId != other._stateId)) return false;

			return _tlsConnectionId == other._tlsConnectionId;
		}

		#endregion IEquatable Implementation
		#region Public properties

		/// <summary>
		/// Gets current key schedule state; setting it stores it among the key schedule states.
		/// </summary>
		public Maybe<KeyScheduleState> CurrentKeySchedule
		{
			get
			{
				CheckDisposed();
				return _currentKeySchedule;
			}
			protected set
			{
				CheckDisposed();
				_currentKeySchedule = value;
				// Setting Nothing clears only the current reference and leaves the stored
				// schedules untouched.
				_currentKeySchedule.Do(StoreKeySchedule, () => { });
			}
		}

		/// <summary>
		/// Get unique connection identification number.
		/// </summary>
		public long TlsConnectionId
		{
			get
			{
				CheckDisposed();
				return _tlsConnectionId;
			}
			protected set
			{
				CheckDisposed();
				// The id may be set only while it is still -1, and only to a non-negative value.
				if (_tlsConnectionId != -1)
					throw new InvalidOperationException(); // Could be set only once
				if (value < 0)
					throw new ArgumentException(@"value");
				_tlsConnectionId = value;
			}
		}

		/// <summary>
		/// Gets collection of states which are still open for further manipulations.
		/// </summary>
		public IEnumerable<IConnectionState> States
		{
			get
			{
				CheckDisposed();
				return _states;
			}
		}

		/// <summary>
		/// Gets initial state or Nothing.
		/// </summary>
		public Maybe<IConnectionState> StateChangeInitiator
		{
			get
			{
				CheckDisposed();
				return _stateChangeInitiator;
			}
		}

		/// <summary>
		/// Gets queue of collected handshake messages.
		/// </summary>
		public IEnumerable<HandshakeMessage> Messages
		{
			get
			{
				CheckDisposed();
				return _serializedMessageBuffer;
			}
		}

		/// <summary>
		/// Gets unique identification of protocol role (server, client ...)
		/// </summary>
		public EndPointRole EndPointRole
		{
			get
			{
				CheckDisposed();
				return _endPointRole;
			}
		}

		/// <summary>
		/// Gets unique identification of handshake connection state.
		/// </summary>
		public StateString StateId
		{
			get
			{
				CheckDisposed();
				return _stateId;
			}
		}

		/// <summary>
		/// Gets message serializer.
		/// </summary>
		public MessageSerializer MessageSerializer
		{
			get
			{
				CheckDisposed();
				return _messageSerializer;
			}
		}

		/// <summary>
		/// Gets or sets fingerprint of the remote endpoint.
		/// </summary>
		public Maybe<RemoteFingerprint> RemoteFingerprint
		{
			get
			{
				CheckDisposed();
				return _remoteFingerprint;
			}
			set
			{
				CheckDisposed();
				_remoteFingerprint = value;
			}
		}

		/// <summary>
		/// Gets certificate chain sent by the remote endpoint or Nothing.
		/// </summary>
		public Maybe<CertificateChain> RemoteCertificateChain
		{
			get
			{
				CheckDisposed();
				return _remoteCertificateChain;
			}
			protected set
			{
				CheckDisposed();
				_remoteCertificateChain = value;
			}
		}

		/// <summary>
		/// Gets certificate chain sent by the local endpoint if any; otherwise Nothing.
		/// </summary>
		public Maybe<CertificateChain> LocalCertificateChain
		{
			get
			{
				CheckDisposed();
				return _localCertificateChain;
			}
			protected set
			{
				CheckDisposed();
				_localCertificateChain = value;
			}
		}

		/// <summary>
		/// Gets negotiated parameters of the connection; they are built when not available yet.
		/// </summary>
		public NegotiationResult NegotiationResult
		{
			get
			{
				CheckDisposed();
				NegotiationResult result = _negotiationResult;
				// The result is built lazily on first read and cached in _negotiationResult. It
				// also reaches later states through CopyPreviousState.
				return result ?? BuildNegotiationResult();
			}
		}

		#endregion Public Properties
		#region Public Methods

		/// <summary>
		/// Retrieve all messages of TMessage type.
		/// </summary>
		public virtual IEnumerable<TMessage> GetMessagesByType<TMessage>() where TMessage : HandshakeMessage
		{
			CheckDisposed();
			return _serializedMessageBuffer.OfType<TMessage>();
		}

		/// <summary>
		/// Get the only message of type TMessage, or Nothing.
		/// </summary>
		public virtual Maybe<TMessage> GetSingleMessageByType<TMessage>() where TMessage : HandshakeMessage
		{
			CheckDisposed();
			// This throws when more than one message of the type has been collected. With none
			// collected it returns the default value.
			return _serializedMessageBuffer.OfType<TMessage>().SingleOrDefault();
		}

		#endregion Public Methods
		#region System.Object Overrides

		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		/// <returns>
		/// true if the specified object  is equal to the current object; otherwise, false.
		/// </returns>
		/// <param name="obj">The object to compare with the current object. </param><filterpriority>2</filterpriority>
		public override bool Equals(object obj)
		{
			CheckDisposed();
			if ((obj == null)) return false;
			if ((ReferenceEquals(this, obj))) return true;
			// An exact runtime type match is required, so two different state classes with the
			// same id and connection never compare equal.
			return obj.GetType() == this.GetType() && Equals((HandshakeConnectionState)obj);
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="T:System.Object"/>.
		/// </returns>
		/// <filterpriority>2</filterpriority>
		public override int GetHashCode()
		{
			// The hash combines the same two fields that Equals compares. Unlike the other
			// members, it can be called after disposal without throwing.
			return (int)_stateId * 397 ^ _tlsConnectionId.GetHashCode();
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			CheckDisposed();
			return StringHelper.Format(@"StateId: {0}", _stateId);
		}

		#endregion System.Object Overrides
		#region Protected and internal methods

		/// <summary>
		/// Adds the message to the transcript hash until the transcript is complete and collects it when collecting is enabled.
		/// </summary>
		/// <param name="handshakeMessage">Handshake message.</param>
		public virtual Deferred<HandshakeMessage> AddMessage(HandshakeMessage handshakeMessage)
		{
			if ((handshakeMessage == null))
				throw new ArgumentNullException("handshakeMessage");

			// Messages flagged as not needing hashing are still collected below but never touch
			// the transcript or the Finished counter.
			if ((!handshakeMessage.NotNeedHashing))
			{
				// Once two Finished messages have been hashed, later handshake messages are kept
				// out of the transcript.
				if ((!IsTranscriptComplete()))
				{
					// With no hash service the message is skipped silently, yet a Finished message
					// still advances the counter.
					_hashService.Do(_ => _.TranscriptAppend(handshakeMessage.RawDataView), () => { });
					if ((handshakeMessage.Header.Type == HandshakeType.Finished))
						_finishedMessageCounter++;
				}
			}

			if (_collectMessages)
				_serializedMessageBuffer.Enqueue(handshakeMessage);

			return handshakeMessage;
		}

		/// <summary>
		/// Serializes the message and stores the serialized data in it.
		/// </summary>
		/// <param name="message">Handshake message.</param>
		public virtual Deferred<HandshakeMessage> SerializeMessage(HandshakeMessage message)
		{
			message.SerializedData = MessageSerializer.Serialize(message);
			return message;
		}

		/// <summary>
		/// Throws if the connection state has been disposed.
		/// </summary>
		protected virtual void CheckDisposed()
		{
			if (_disposed)
				ExceptionHelper.ThrowObjectDisposed(GetType());
		}

		/// <summary>
		/// Stops collecting messages when the role allows it.
		/// </summary>
		/// <returns>True if collecting has been stopped; otherwise false.</returns>
		protected virtual Deferred<bool> StopCollectingMessages()
		{
			// With the release option on for this role, later messages are no longer queued,
			// although transcript hashing continues.
			if ((EndPointRole == EndPointRole.Client && Tls13Options.ReleaseClientMessages)
				|| (EndPointRole == EndPointRole.Server && Tls13Options.ReleaseServerMessages))
			{
				_collectMessages = false;
				return true;
			}

			return false;
		}

		/// <summary>
		/// Processing for close request.
		/// </summary>
		/// <param name="message"></param>
		protected virtual Deferred<TransitValue> ProcessHandshakeMessageClose(CloseRequest message)
		{
			// Closing an already closed state returns the state itself, so repeated close requests
			// do not create new states.
			return StateId == StateString.Closed
				? new TransitValue(this)
				: new TransitValue(StateFactory.CreateState(this, StateString.Closed, HandshakeConfiguration));
		}

		/// <summary>
		/// Processing for server hello message.
		/// </summary>
		/// <param name="message"></param>
		protected virtual Deferred<TransitValue> ProcessHandshakeMessageServerHello(ServerHelloMessage message)
		{
			return HandshakeErrors.UnexpectedMessage(ProtocolNames.GetHandshakeTypeName(message.Header.Type));
		}

		/// <summary>
		/// Processing for hello retry request message.
		/// </summary>
		/// <param name="message"></param>
		protected virtual Deferred<TransitValue> ProcessHandshakeMessageHelloRetryRequest(HelloRetryRequestMessage message)
		{
			return HandshakeErrors.UnexpectedMessage(ProtocolNames.GetHandshakeTypeName(message.Header.Type));
		}

		/// <summary>
		/// Processing for certificate message.
		/// </summary>
		/// <param name="message"></param>
		protected virtual Deferred<TransitValue> ProcessHandshakeMessageCertificate(CertificateMessage message)
		{
			return HandshakeErrors.UnexpectedMessage(ProtocolNames.GetHandshakeTypeName(message.Header.Type));
		}

		/// <summary>
		/// Processing for certificate request message.
		/// </summary>
		/// <param name="message"></param>
		protected virtual Deferred<TransitValue> ProcessHandshakeMessageCertificateRequest(CertificateRequestMessage message)
		{
			return HandshakeErrors.UnexpectedMessage(ProtocolNames.GetHandshakeTypeName(message.Header.Type));
		}

		/// <summary>
		/// Processing for certificate verify message.
		/// </summary>
		/// <param name="message"></param>
		protected virtual Deferred<TransitValue> ProcessHandshakeMessageCertificateVerify(CertificateVerifyMessage message)
		{
			return HandshakeErrors.UnexpectedMessage(ProtocolNames.GetHandshakeTypeName(message.Header.Type));
		}

		/// <summary>
		/// Processing for finished message.
		/// </summary>
		/// <param name="message"></param>
		protected virtual Deferred<TransitValue> ProcessHandshakeMessageFinished(FinishedMessage message)
		{
			return HandshakeErrors.UnexpectedMessage(ProtocolNames.GetHandshakeTypeName(message.Header.Type));
		}

		/// <summary>
		/// Processing for encrypted extensions message.
		/// </summary>
		/// <param name="message"></param>
		protected virtual Deferred<TransitValue> ProcessHandshakeMessageEncryptedExtensions(EncryptedExtensionsMessage message)
		{
			return HandshakeErrors.UnexpectedMessage(ProtocolNames.GetHandshakeTypeName(message.Header.Type));
		}

		/// <summary>
		/// Processing for new session ticket message.
		/// </summary>
		/// <param name="message"></param>
		protected virtual Deferred<TransitValue> ProcessHandshakeMessageNewSessionTicket(NewSessionTicketMessage message)
		{
			return HandshakeErrors.UnexpectedMessage(ProtocolNames.GetHandshakeTypeName(message.Header.Type));
		}

		/// <summary>
		/// Processing for alert message.
		/// </summary>
		/// <param name="message"></param>
		protected virtual Deferred<TransitValue> ProcessHandshakeMessageAlert(AlertMessage message)
		{
			return HandshakeErrors.Fatal(Maybe<Exception>.Nothing);
		}

		/// <summary>
		/// Processing for key update message.
		/// </summary>
		/// <param name="message"></param>
		protected virtual Deferred<TransitValue> ProcessHandshakeMessageKeyUpdate(KeyUpdateMessage message)
		{
			return HandshakeErrors.UnexpectedMessage(ProtocolNames.GetHandshakeTypeName(message.Header.Type));
		}

		/// <summary>
		/// Processing for client hello message.
		/// </summary>
		/// <param name="message"></param>
		protected virtual Deferred<TransitValue> ProcessHandshakeMessageClientHello(ClientHelloMessage message)
		{
			return HandshakeErrors.Fatal(Maybe<Exception>.Nothing);
		}

		/// <summary>
		/// Processing for end of early data message.
		/// </summary>
		/// <param name="message"></param>
		protected virtual Deferred<TransitValue> ProcessHandshakeMessageEndOfEarlyData(EndOfEarlyDataMessage message)
		{
			return HandshakeErrors.UnexpectedMessage(ProtocolNames.GetHandshakeTypeName(message.Header.Type));
		}

		/// <summary>
		/// Processing for application data message.
		/// </summary>
		/// <param name="message"></param>
		protected virtual Deferred<TransitValue> ProcessHandshakeMessageApplicationData(ApplicationDataMessage message)
		{
			return HandshakeErrors.Fatal(Maybe<Exception>.Nothing);
		}

		/// <summary>
		/// Processing for change cipher spec message.
		/// </summary>
		/// <param name="message"></param>
		protected virtual Deferred<TransitValue> ProcessHandshakeMessageChangeCipherSpec(ChangeCipherSpecMessage message)
		{
			return HandshakeErrors.Fatal(Maybe<Exception>.Nothing);
		}

		/// <summary>
		/// Processing for state transition request: the state is accepted and the requested transit (or this state) is returned.
		/// </summary>
		/// <param name="message"></param>
		protected virtual Deferred<TransitValue> ProcessHandshakeMessageStateTransition(StateTransitionRequest message)
		{
			// The state is pushed onto the shared stack before the transition is returned. When
			// the request carries no transit, the machine stays in this state.
			return Deferred.SelectMany(
				DoAccept(this),
				_ => message.Transit.Match<Deferred<TransitValue>>(transit => Deferred.FromResult(transit), () => new TransitValue(this)),
				(result, transit) => transit);
		}

		/// <summary>
		/// Check if there is at most one extension of each type and no extension that was not requested.
		/// </summary>
		/// <param name="checkList">Requested extensions.</param>
		/// <param name="sendList">Received extensions.</param>
		/// <returns></returns>
		protected Deferred<StepResult> CheckMessageExtensions(ReadOnlyArray<TlsExtension> checkList, ReadOnlyArray<TlsExtension> sendList)
		{
			// 4.2. Extensions
			// There MUST NOT be more than one extension
			// of the same type in a given extension block.
			IGrouping<ExtensionType, TlsExtension>[] groups = sendList.GroupBy(_ => _.Type).ToArray();

			// Only the first duplicated type is reported. Two instances of the same extension type
			// fail even when that type was requested.
			if (groups.Any(_ => _.Count() > 1))
			{
				var keyGroups = groups.First(_ => _.Count() > 1);
				return HandshakeErrors.IllegalParameter("HandshakeConnectionStateBase/CheckMessageExtensions - " + StringHelper.Format(UnexpectedExtensionsFormat, ProtocolNames.GetExtensionTypeName(keyGroups.Key)));
			}

			// The check compares types only, so an extension that was requested but not received
			// is not an error. Only the first unexpected type is named.
			var unexpected = sendList.Select(_ => _.Type).Except(checkList.Select(_ => _.Type)).ToArray();

			if ((!unexpected.Any()))
				return StepResult.Success;

			return HandshakeErrors.UnsupportedExtension(ProtocolNames.GetExtensionTypeName(unexpected.First()));
		}

		/// <summary>
		/// Gets TLS configuration of the connection context or the default one.
		/// </summary>
		protected TlsConfiguration HandshakeConfiguration
		{
			get
			{
				return (_connectionContext != null ? _connectionContext.TlsConfiguration : TlsConfiguration.Default);
			}
		}

		/// <summary>
		/// Pushes the connection state onto the stack of states.
		/// </summary>
		protected virtual Deferred<StepResult> DoAccept(IConnectionState connectionState)
		{
			if ((connectionState == null))
				throw new ArgumentNullException("connectionState");
			_states.Push(connectionState);
			return StepResult.Success;
		}

		protected virtual void DisposeCore(bool disposing)
		{
			if (disposing)
			{
				// The hash service, certificate chains and key schedule secrets may be shared with
				// other states, so disposing here affects them as well.
				if ((!_hashService.IsNothing))
					_hashService.GetValue().Dispose();

				if ((!_remoteCertificateChain.IsNothing))
					_remoteCertificateChain.GetValue().Dispose();

				if ((!_localCertificateChain.IsNothing))
					_localCertificateChain.GetValue().Dispose();

				DisposeKeyScheduleStates();
				ClearSerializedMessageBuffer();
				ClearStackWithMessageStates();

				// This throws when no context was ever set. The exception is caught and logged by
				// Dispose.
				_connectionContext.Dispose();
			}
		}

		/// <summary>
		/// Builds the negotiated parameters, drops collected messages and states and stops collecting messages when the role allows it.
		/// </summary>
		/// <returns>True if the state has been committed; otherwise false.</returns>
		protected virtual Deferred<bool> CommitState()
		{
			// Committing only happens when the role's release option is on. Otherwise the messages
			// stay collected and the result is false.
			if ((EndPointRole == EndPointRole.Client && Tls13Options.ReleaseClientMessages)
				|| (EndPointRole == EndPointRole.Server && Tls13Options.ReleaseServerMessages))
			{
				// The negotiation result must be built before the buffer is cleared, because it
				// reads EncryptedExtensions or ClientHello from the collected messages.
				BuildNegotiationResult();
				ClearSerializedMessageBuffer();
				ClearStackWithMessageStates();
				// This repeats the same role test as above, so inside this branch it always
				// returns true.
				return StopCollectingMessages();
			}

			return false;
		}

		/// <summary>
		/// Provide collected messages which belong to the transcript.
		/// </summary>
		protected IEnumerable<HandshakeMessage> GetTranscriptMessages()
		{
			// Counts from zero over the whole buffer, independent of the running counter. For
			// example, a buffer holding ClientHello, ServerHello, Finished, Finished stops after
			// the fourth message with the counter at 2.
			int finishedCounter = 0;
			foreach (HandshakeMessage message in Messages)
			{
				if ((!message.NotNeedHashing))
					yield return message;

				if ((message.Header.Type == HandshakeType.Finished))
					finishedCounter++;

				// The check comes after the yield, so the second Finished message itself belongs
				// to the transcript and anything after it does not.
				if ((finishedCounter == ExpectedFinishedNumber))
					yield break;
			}

			// This line runs only when the buffer holds fewer than two Finished messages, because
			// yield break skips it. Even then it runs only once the sequence has been enumerated
			// to the end.
			_finishedMessageCounter = finishedCounter;
		}

		#endregion Protected and internal methods
		#region Private Methods

		private NegotiationResult BuildNegotiationResult()
		{
			bool isClient = EndPointRole == EndPointRole.Client;
			// Only a client records the remote chain in the result. The chains are duplicated so
			// that the result outlives disposal of the state's own chains.
			Maybe<CertificateChain> remoteCertificateChain = isClient
				? RemoteCertificateChain.Map(_ => _.Duplicate())
				: Maybe<CertificateChain>.Nothing;
			ReadOnlyArray<ApplicationProtocol> applicationProtocols = ReadOnlyArray<ApplicationProtocol>.Empty;

			if (isClient)
			{
				// On the client this requires at least one collected EncryptedExtensions message,
				// otherwise Last throws. It also throws if more than one ALPN extension is
				// present.
				TlsExtension alpnExtension = GetMessagesByType<EncryptedExtensionsMessage>().Last().GetExtensions(ExtensionType.ApplicationLayerProtocolNegotiation).SingleOrDefault();
				if ((alpnExtension != null))
					applicationProtocols = alpnExtension.As<AlpnExtension>().Protocols;
			}
			else
			{
				// On the server this requires exactly one collected ClientHello message.
				Maybe<AlpnExtension> alpnExtension = GetSingleMessageByType<ClientHelloMessage>().GetValue().ApplicationLayerProtocolNegotiation;
				if ((!alpnExtension.IsNothing))
					applicationProtocols = alpnExtension.GetValue().Protocols;
			}

			// This requires a hash service to be present.
			HashingAlgorithmId hashingAlgorithmId = _hashService.GetValue().HashingAlgorithmId;
			var certificates = new CertificatePair(LocalCertificateChain.Map(_ => _.Duplicate()), remoteCertificateChain);
			_negotiationResult = new NegotiationResult(TlsConnectionId, EndPointRole, certificates, applicationProtocols, hashingAlgorithmId, RemoteFingerprint);
			return _negotiationResult;
		}

		private bool IsTranscriptComplete()
		{
			return _finishedMessageCounter == ExpectedFinishedNumber;
		}

		/// <summary>
		/// Only the secret of each key schedule is disposed here, whereas ClearKeySchedule disposes
		/// the whole schedule state.
		/// </summary>
		private void DisposeKeyScheduleStates()
		{
			foreach (var keySchedule in _keyScheduleStates)
			{
				keySchedule.Value.GetSecret().Dispose();
			}

			_keyScheduleStates.Clear();
		}

		private void ClearStackWithMessageStates()
		{
			_states.Clear();
			_stateChangeInitiator = Maybe<IConnectionState>.Nothing;
		}

		private void ClearSerializedMessageBuffer()
		{
			foreach (var serializedMessageState in _serializedMessageBuffer)
				serializedMessageState.Dispose();

			_serializedMessageBuffer.Clear();
		}

		private bool CheckIfLastIsServerState()
		{
			// True when the stack is empty or when this state is on top.
			return _states.Count == 0 || _states.Peek() == this;
		}

		/// <summary>
		/// Take over the state data from the previous state.
		/// </summary>
		/// <param name="previousState"></param>
		private void CopyPreviousState(HandshakeConnectionState previousState)
		{
			// The collections are shared by reference. Clearing or disposing them in one state, as
			// CommitState and DisposeCore do, affects every state that copied them.
			_stateChangeInitiator = previousState;
			_serializedMessageBuffer = previousState._serializedMessageBuffer;
			_states = previousState._states;
			_currentKeySchedule = previousState.CurrentKeySchedule;
			_finishedMessageCounter = previousState._finishedMessageCounter;
			_keyScheduleStates = previousState._keyScheduleStates;
			_logger = previousState.Logger;
			_identification = previousState._identification;
			// This goes through the property setter, so it throws if the previous state has
			// already been disposed.
			RemoteFingerprint = previousState.RemoteFingerprint;
			_remoteCertificateChain = previousState.RemoteCertificateChain;
			_localCertificateChain = previousState.LocalCertificateChain;
			_collectMessages = previousState._collectMessages;
			_negotiationResult = previousState._negotiationResult;
			// The connection context is shared too. DisposeCore disposes it, so disposing any
			// state in the chain disposes the context for the others.
			ConnectionContext = previousState.ConnectionContext;
		}

		private void InitializeState()
		{
			_serializedMessageBuffer = new Queue<HandshakeMessage>();
			_stateChangeInitiator = Maybe.Nothing<IConnectionState>();
			_states = new Stack<IConnectionState>();
			_currentKeySchedule = default(Maybe<KeyScheduleState>);
			_finishedMessageCounter = 0;
			_keyScheduleStates = new Dictionary<KeyScheduleType, KeyScheduleState>();
			_identification = new VoidableValue<Identification>();
			RemoteFingerprint = Maybe<RemoteFingerprint>.Nothing;
			_localCertificateChain = Maybe<CertificateChain>.Nothing;
			_remoteCertificateChain = Maybe<CertificateChain>.Nothing;
			_collectMessages = true;
			_negotiationResult = null;
			// The context starts as null. HandshakeConfiguration then falls back to the default
			// configuration, while IsWaitingForMoreMessages and DisposeCore dereference the
			// context directly.
			ConnectionContext = null;
		}

		/// <summary>
		/// Replays the collected transcript messages, up to the second Finished, into a newly
		/// assigned hash service, so a service chosen mid-handshake ends up with the same
		/// transcript as one present from the start. The same service instance is returned after
		/// being appended to.
		/// </summary>
		private TranscriptHashService AppendTranscript(TranscriptHashService hashService)
		{
			return GetTranscriptMessages().Aggregate(hashService, (hash, message) =>
			{
				hash.TranscriptAppend(message.RawDataView);
				return hash;
			});
		}

		/// <summary>
		/// Any schedule of the same type is removed before the new one is added, so Add never sees
		/// a duplicate key. The replaced schedule is not disposed.
		/// </summary>
		private void StoreKeySchedule(KeyScheduleState keyScheduleState)
		{
			RemoveKeyScheduleState(keyScheduleState.Type);
			_keyScheduleStates.Add(keyScheduleState.Type, keyScheduleState);
		}

		#endregion Private Methods
	}
}
