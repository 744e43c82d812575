/*
 * Tracks the shared handshake record for one TLS connection as control moves from one handshake
 * state object to the next. A state is either built fresh, with empty collections, or derived from
 * a previous state. A derived state takes over the message queue, the state history stack, the key
 * schedule dictionary and the parsing error list by reference, so all states of one handshake read
 * and change the same record. Received messages update the handshake hash until two ClientHello
 * messages have been hashed, and are queued while keeping is on. Each public SendMessage overload
 * checks for disposal and null, then calls a virtual SendMessagePiped overload that subclasses
 * override, and turns any exception into HandshakeResult.Complete(e). When the options allow, the
 * negotiated parameters are captured and the queued messages and state history are released.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using ExtensionType = global::ollck.ExtensionType;
using StringHelper = global::Rebex.StringUtil;

namespace Rebex.Net.Tls13
{
	/// <summary>
	/// Two instances are equal when they have the same runtime type, state id and connection id,
	/// even if they are different objects.
	/// </summary>
	internal abstract class HandshakeConnectionState : IHandshakeState, IDisposable, IEquatable<HandshakeConnectionState>
	{
		private const string ExtensionCountErrorTemplate = "Unexpected number of extensions {0}. Expected 1 instance.";

		public const int InitialClientHelloStateId = 1;
		/// <summary>
		/// Once this many ClientHello messages have been counted, ProcessReceivedMessage stops
		/// updating the hash and GetHashedMessages stops replaying.
		/// </summary>
		private const int MaxClientHelloCount = 2;

		private readonly EndPoint entityRole;
		private readonly HandshakeConnectionStateFactory handshakeConnectionStateFactory;
		private readonly MessageSerializer messageSerializer;
		private readonly HandshakeConnectionStateId stateId;

		private bool isDisposed;
		/// <summary>
		/// Counts hashed ClientHello messages. A derived state gets a copy of the int, so later
		/// increments in one state do not reach other states.
		/// </summary>
		private int clientHelloCount;

		/// <summary>
		/// Assigning through HashService replays the already queued hashed messages into the new
		/// hash.
		/// </summary>
		private Optional<HandshakeHash> hashService;
		/// <summary>
		/// Shared by reference with every state derived from the same initial state;
		/// KeepStateHistory pushes onto it.
		/// </summary>
		private Stack<IHandshakeState> handshakeStateHistory;
		private Optional<IKeySchedule> currentKeySchedule;
		private TlsConnectionState connectionState;
		/// <summary>
		/// Shared queue of received messages; ReleaseReceivedMessages disposes its entries for
		/// every state that holds it.
		/// </summary>
		private Queue<IHandshakeMessage> receivedMessages;
		private Optional<IHandshakeState> parentState;
		private long tlsConnectionId;
		/// <summary>
		/// Holds at most one schedule per type, because RegisterKeySchedule removes the old entry
		/// before adding.
		/// </summary>
		private IDictionary<KeyScheduleType, IKeySchedule> keySchedules;
		private SyncList<ParsingError> parsingErrors;
		private Optional<HelloRetryRequestMessage> cachedHelloRetryRequestMessage;
		private Optional<CertificateChain> clientCertificateChain;
		private Optional<CertificateChain> serverCertificateChain;

		/// <summary>
		/// A bool copied from the previous state; StopKeepingReceivedMessages turns it off so later
		/// messages are no longer queued.
		/// </summary>
		private bool keepReceivedMessages;
		/// <summary>
		/// Filled lazily by CreateNegotiatedParameters and then reused by Negotiated.
		/// </summary>
		private NegotiatedParameters negotiatedParameters;
		private TlsConnectionInfo connectionInfo;

		/// <summary>
		/// Derives a state from previousState, taking its role, hash and connection id; the private
		/// constructor copies or shares everything else.
		/// </summary>
		protected HandshakeConnectionState(
			HandshakeConnectionStateFactory handshakeConnectionStateFactory, 
			MessageSerializer messageSerializer, 
			HandshakeConnectionState previousState, 
			HandshakeConnectionStateId currentStateId)
			: this(
                handshakeConnectionStateFactory,
				messageSerializer,
				previousState.EntityRole, 
				currentStateId, 
				previousState.HashService,
				previousState.TlsConnectionId,
				previousState) 
		{
        }

        /// <summary>
        /// Checks the arguments, then either adopts the previous state's record or starts a new
        /// one. An Unspecified role or a None state id is rejected.
        /// </summary>
        private HandshakeConnectionState(
			HandshakeConnectionStateFactory handshakeConnectionStateFactory, 
			MessageSerializer messageSerializer, 
			EndPoint endPointRole,
			HandshakeConnectionStateId stateId,
			Optional<HandshakeHash> hashService,
			long tlsConnectionId,
			Optional<HandshakeConnectionState> previousState)
		{
			if (handshakeConnectionStateFactory == null)
			{
				throw new ArgumentNullException(nameof(handshakeConnectionStateFactory));
			}

			if (messageSerializer == null)
			{
				throw new ArgumentNullException(nameof(messageSerializer));
			}

			if (endPointRole == EndPoint.Unspecified)
			{
				throw new ArgumentException("EndPoint must be set");
			}

			if (stateId == HandshakeConnectionStateId.None)
			{
				throw new ArgumentException("Invalid id of stateId");
			}

            this.handshakeConnectionStateFactory = handshakeConnectionStateFactory;
            this.messageSerializer = messageSerializer;
            this.entityRole = endPointRole;
            this.stateId = stateId;
            this.hashService = hashService;

			// The collections are assigned, not cloned, so a change made through any state shows
			// in all of them. clientHelloCount and keepReceivedMessages are value copies.
			Action<HandshakeConnectionState> copyHistoryCallback = previous =>
			{
				this.parentState = previous;
				this.receivedMessages = previous.receivedMessages;
				this.handshakeStateHistory = previous.handshakeStateHistory;
				this.currentKeySchedule = previous.CurrentKeySchedule;
				this.clientHelloCount = previous.clientHelloCount;
				this.keySchedules = previous.keySchedules;
				this.connectionState = previous.ConnectionState;
				this.parsingErrors = previous.parsingErrors;
				this.CachedHelloRetryRequestMessage = previous.CachedHelloRetryRequestMessage;
				this.clientCertificateChain = previous.ClientCertificateChain;
				this.serverCertificateChain = previous.ServerCertificateChain;
				this.keepReceivedMessages = previous.keepReceivedMessages;
				this.negotiatedParameters = previous.negotiatedParameters;
				this.ConnectionInfo = previous.ConnectionInfo;
			};

			// Used for a first state: the collections start empty, there is no parent, and
			// received messages are kept.
			Action copyInitializingCallback = () =>
			{
				this.receivedMessages = new Queue<IHandshakeMessage>();
				this.parentState = OptionHelper.None<IHandshakeState>();
				this.handshakeStateHistory = new Stack<IHandshakeState>();
				this.currentKeySchedule = default(Optional<IKeySchedule>);
				this.clientHelloCount = 0;
				this.keySchedules = new Dictionary<KeyScheduleType, IKeySchedule>();
				this.parsingErrors = new SyncList<ParsingError>();
				this.CachedHelloRetryRequestMessage = Optional<HelloRetryRequestMessage>.None;
				this.serverCertificateChain = Optional<CertificateChain>.None;
				this.clientCertificateChain = Optional<CertificateChain>.None;
				this.keepReceivedMessages = true;
				this.negotiatedParameters = null;
				this.ConnectionInfo = null;
			};

			// Runs the copy callback when a previous state is present; otherwise it runs the
			// initializing callback.
			previousState.IfSome(copyHistoryCallback, copyInitializingCallback);
            // The id is written to the field directly, which skips the set-once check in the
            // TlsConnectionId setter.
            this.tlsConnectionId = tlsConnectionId;
		}

        /// <summary>
        /// Builds the first state of a handshake, with no previous state to copy.
        /// </summary>
        protected HandshakeConnectionState(
            HandshakeConnectionStateFactory handshakeConnectionStateFactory,
            MessageSerializer messageSerializer, 
			EndPoint endPointRole, 
			HandshakeConnectionStateId stateId, 
			long tlsConnectionId,
			Optional<HandshakeHash> hashService)
            : this(
				handshakeConnectionStateFactory, 
				messageSerializer,
				endPointRole, 
				stateId, 
				hashService,
				tlsConnectionId, 
				Optional<HandshakeConnectionState>.None)
        {
        }

        public Optional<HandshakeHash> HashService
        {
            get
            {
                ThrowObjectDisposedExceptionIfDisposed();
                return this.hashService;
            }
            protected set
            {
                ThrowObjectDisposedExceptionIfDisposed();
                // Map runs FeedReceivedMessages on a present hash. For example, if ClientHello and
                // ServerHello are already queued, both update the new hash in that order before it
                // is stored.
                this.hashService = value.Map(this.FeedReceivedMessages);
            }
        }

        public TlsConnectionState ConnectionState
        {
            get
            {
                ThrowObjectDisposedExceptionIfDisposed();
                // Falls back to NullConnectionState.Instance so callers can log without checking
                // for null.
                return this.connectionState ?? NullConnectionState.Instance;
            }
            internal set
            {
                ThrowObjectDisposedExceptionIfDisposed();
                this.connectionState = value;
            }
        }

        public SyncList<ParsingError> ParsingErrors
        {
            get
            {
                ThrowObjectDisposedExceptionIfDisposed();
                return this.parsingErrors;
            }
        }

        public TlsConnectionInfo ConnectionInfo
        {
            get
            {
                ThrowObjectDisposedExceptionIfDisposed();
                return this.connectionInfo;
            }

            set
            {
                ThrowObjectDisposedExceptionIfDisposed();
                this.connectionInfo = value;
            }
        }

		protected HandshakeConnectionStateFactory HandshakeConnectionStateFactory
        {
            get
            {
				ThrowObjectDisposedExceptionIfDisposed();
				return handshakeConnectionStateFactory;
            }
        }

		protected bool IsFinished
		{
			get
			{
				ThrowObjectDisposedExceptionIfDisposed();
				// Reads connectionInfo, so ConnectionInfo must be set before this is used.
				return connectionInfo.HandshakeFinished;
			}
		}

		public FutureOperation<StateTransition> SendMessage(NewSessionTicketMessage message)
		{
			ThrowObjectDisposedExceptionIfDisposed();
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}

			// The same pattern is used by every SendMessage overload below: overload resolution
			// picks the typed SendMessagePiped, and TryAsync turns a thrown exception into a
			// completed result that carries the error.
			return Prelude.TryAsync<FutureOperation<StateTransition>>(() => this.SendMessagePiped(message), (Exception e) => HandshakeResult.Complete(e));
		}

		public FutureOperation<StateTransition> SendMessage(KeyUpdateMessage message)
		{
			ThrowObjectDisposedExceptionIfDisposed();
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}

			return Prelude.TryAsync<FutureOperation<StateTransition>>(() => this.SendMessagePiped(message), (Exception e) => HandshakeResult.Complete(e));
		}

		public FutureOperation<StateTransition> SendMessage(ClientKeyExchangeMessage message)
		{
			ThrowObjectDisposedExceptionIfDisposed();
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}

			return Prelude.TryAsync<FutureOperation<StateTransition>>(() => this.SendMessagePiped(message), (Exception e) => HandshakeResult.Complete(e));
		}

		public FutureOperation<StateTransition> SendMessage(ServerHelloMessage message)
		{
			ThrowObjectDisposedExceptionIfDisposed();
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}

			return Prelude.TryAsync<FutureOperation<StateTransition>>(() => this.SendMessagePiped(message), (Exception e) => HandshakeResult.Complete(e));
		}

		public FutureOperation<StateTransition> SendMessage(HelloVerifyRequestMessage message)
		{
			ThrowObjectDisposedExceptionIfDisposed();
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			return Prelude.TryAsync<FutureOperation<StateTransition>>(() => this.SendMessagePiped(message), (Exception e) => HandshakeResult.Complete(e));
		}

		public FutureOperation<StateTransition> SendMessage(CertificateMessage message)
		{
			ThrowObjectDisposedExceptionIfDisposed();
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			return Prelude.TryAsync<FutureOperation<StateTransition>>(() => this.SendMessagePiped(message), (Exception e) => HandshakeResult.Complete(e));
		}

		public FutureOperation<StateTransition> SendMessage(ServerKeyExchangeMessage message)
		{
			ThrowObjectDisposedExceptionIfDisposed();
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			return Prelude.TryAsync<FutureOperation<StateTransition>>(() => this.SendMessagePiped(message), (Exception e) => HandshakeResult.Complete(e));
		}

		public FutureOperation<StateTransition> SendMessage(FinishedMessage message)
		{
			ThrowObjectDisposedExceptionIfDisposed();
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			return Prelude.TryAsync<FutureOperation<StateTransition>>(() => this.SendMessagePiped(message), (Exception e) => HandshakeResult.Complete(e));
		}

		public FutureOperation<StateTransition> SendMessage(CertificateRequestMessage message)
		{
			ThrowObjectDisposedExceptionIfDisposed();
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}

			return Prelude.TryAsync<FutureOperation<StateTransition>>(() => this.SendMessagePiped(message), (Exception e) => HandshakeResult.Complete(e));
		}

		public FutureOperation<StateTransition> SendMessage(ServerHelloDoneMessage message)
		{
			ThrowObjectDisposedExceptionIfDisposed();
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			return Prelude.TryAsync<FutureOperation<StateTransition>>(() => this.SendMessagePiped(message), (Exception e) => HandshakeResult.Complete(e));
		}

		public FutureOperation<StateTransition> SendMessage(ClientHelloMessage message)
		{
			ThrowObjectDisposedExceptionIfDisposed();
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			return Prelude.TryAsync<FutureOperation<StateTransition>>(() => this.SendMessagePiped(message), (Exception e) => HandshakeResult.Complete(e));
		}

		public FutureOperation<StateTransition> SendMessage(CertificateVerifyMessage message)
		{
			ThrowObjectDisposedExceptionIfDisposed();
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			return Prelude.TryAsync<FutureOperation<StateTransition>>(() => this.SendMessagePiped(message), (Exception e) => HandshakeResult.Complete(e));
		}

		public FutureOperation<StateTransition> SendMessage(HelloRequestMessage message)
		{
			ThrowObjectDisposedExceptionIfDisposed();
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			return Prelude.TryAsync<FutureOperation<StateTransition>>(() => this.SendMessagePiped(message), (Exception e) => HandshakeResult.Complete(e));
		}

		public FutureOperation<StateTransition> SendMessage(EncryptedExtensionsMessage message)
		{
			ThrowObjectDisposedExceptionIfDisposed();
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			return Prelude.TryAsync<FutureOperation<StateTransition>>(() => this.SendMessagePiped(message), (Exception e) => HandshakeResult.Complete(e));
		}

		/// <summary>
		/// Overload resolution sends a StateTransitionMessage to the SendMessagePiped overload that
		/// records history, not to the generic serializing one.
		/// </summary>
		public FutureOperation<StateTransition> SendMessage(StateTransitionMessage message)
		{
			ThrowObjectDisposedExceptionIfDisposed();
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			return Prelude.TryAsync<FutureOperation<StateTransition>>(() => this.SendMessagePiped(message), (Exception e) => HandshakeResult.Complete(e));
		}

		public FutureOperation<StateTransition> SendMessage(EndOfEarlyDataMessage message)
		{
			ThrowObjectDisposedExceptionIfDisposed();
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			return Prelude.TryAsync<FutureOperation<StateTransition>>(() => this.SendMessagePiped(message), (Exception e) => HandshakeResult.Complete(e));
		}

        /// <summary>
        /// Get the key schedule of the given type
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public virtual Optional<IKeySchedule> GetKeySchedule(KeyScheduleType type)
		{
			ThrowObjectDisposedExceptionIfDisposed();
			// Returns an empty Optional when no schedule of this type is registered.
			return keySchedules.TryGetValue(type);
        }

        /// <summary>
        /// Get the key schedule of the given type and remove it from the handshake internal state
        /// </summary>
        /// <param name="type"></param>
        public virtual Optional<IKeySchedule> RemoveKeySchedule(KeyScheduleType type)
		{
			ThrowObjectDisposedExceptionIfDisposed();
            // The schedule is read before removal so it can be returned. It is not disposed here,
            // so the caller becomes responsible for it.
            Optional<IKeySchedule> currentKeySchedule = GetKeySchedule(type);
            keySchedules.Remove(type);
            return currentKeySchedule;
        }

		public void ClearKeySchedules()
		{
			ThrowObjectDisposedExceptionIfDisposed();
			// Each schedule is disposed before the dictionary is emptied, and then the current
			// schedule is reset.
			this.keySchedules.ForEach(item => item.Value.Dispose());
			this.keySchedules.Clear();
			CurrentKeySchedule = default(Optional<IKeySchedule>);
		}

        /// <summary>
        /// Dispose the connection state (disposes all received handshake messages). 
        /// </summary>
        public void Dispose()
		{
			// A second call returns at once, so disposal runs only once.
			if (isDisposed)
			{
				return;
			}

			// An exception from Dispose(true) is logged at Debug level and not rethrown. The
			// finally block still drops the connection state and sets the disposed flag.
			try
			{
				this.Dispose(true);
            }
			catch (Exception ex)
			{
				(this.connectionState ?? NullConnectionState.Instance).LogWriteLine(TlsLogLevel.Debug, "Handshake", "Dispose - unexpected exception: {0}", ex);
            }
			finally
			{
                connectionState = null;
                isDisposed = true;
            }
		}

		public bool Equals(HandshakeConnectionState other)
		{
			ThrowObjectDisposedExceptionIfDisposed();
			if (other == null)
			{
				return false;
			}
			if (ReferenceEquals(this, other))
			{
				return true;
			}
			// Identity is the pair of state id and connection id, for example state Initial on
			// connection 5.
			if (stateId == other.stateId)
			{
				return tlsConnectionId == other.tlsConnectionId;
			}

			return false;
		}

        public Optional<IKeySchedule> CurrentKeySchedule
        {
            get
            {
                ThrowObjectDisposedExceptionIfDisposed();
                return this.currentKeySchedule;
            }
            protected set
            {
                ThrowObjectDisposedExceptionIfDisposed();
                this.currentKeySchedule = value;
                // A present value is also stored in the dictionary under its type. Any schedule
                // already stored under that type is removed without being disposed.
                this.currentKeySchedule.IfSome(this.RegisterKeySchedule, () => { });
            }
        }

        public long TlsConnectionId 
        { 
            get
            {
                ThrowObjectDisposedExceptionIfDisposed();
                return this.tlsConnectionId;
            }
            protected set
            {
                ThrowObjectDisposedExceptionIfDisposed();

                // The id can be set only once, while it still holds -1. For example, -1 followed
                // by 5 works, but a later attempt to set 7 throws InvalidOperationException.
                if (this.tlsConnectionId != -1)
                {
                    throw new InvalidOperationException();
                }

                // A negative value such as -1 is rejected, so the sentinel cannot be set again.
                if (value < 0)
                {
                    throw new ArgumentException("Invalid id");
                }

                this.tlsConnectionId = value;
            }
        }

        public IEnumerable<IHandshakeState> HandshakeStateHistory
        {
            get
            {
                ThrowObjectDisposedExceptionIfDisposed();
                return this.handshakeStateHistory;
            }
        }

		public Optional<IHandshakeState> ParentState
        {
            get
            {
                ThrowObjectDisposedExceptionIfDisposed();
                return this.parentState;
            }
        }

		public IEnumerable<IHandshakeMessage> ReceivedMessages
        {
            get
            {
                ThrowObjectDisposedExceptionIfDisposed();
                return this.receivedMessages;
            }
        }

        public EndPoint EntityRole 
        { 
            get
            {
                ThrowObjectDisposedExceptionIfDisposed();
                return this.entityRole;
            }
        }

        public HandshakeConnectionStateId StateId
        {
            get
            {
                ThrowObjectDisposedExceptionIfDisposed();
                return this.stateId;
            }
        }

        public MessageSerializer Serializer
        {
            get
            {
                ThrowObjectDisposedExceptionIfDisposed();
                return this.messageSerializer;
            }
        }

		public Optional<HelloRetryRequestMessage> CachedHelloRetryRequestMessage
		{
			get
			{
				ThrowObjectDisposedExceptionIfDisposed();
				return this.cachedHelloRetryRequestMessage;
			}

			set
			{
				ThrowObjectDisposedExceptionIfDisposed();
				cachedHelloRetryRequestMessage = value;
			}
		}

		public Optional<CertificateChain> ClientCertificateChain
		{
			get
			{
				ThrowObjectDisposedExceptionIfDisposed();
				return this.clientCertificateChain;
			}

			protected set
			{
				ThrowObjectDisposedExceptionIfDisposed();
				clientCertificateChain = value;
			}
		}

		public Optional<CertificateChain> ServerCertificateChain
		{
			get
			{
				ThrowObjectDisposedExceptionIfDisposed();
				return this.serverCertificateChain;
			}
			protected set
			{
				ThrowObjectDisposedExceptionIfDisposed();
				this.serverCertificateChain = value;
			}
		}

		public NegotiatedParameters Negotiated
		{
			get
			{
				ThrowObjectDisposedExceptionIfDisposed();
				// The first call builds the parameters and stores them in the field, so later
				// calls return the same object.
				return this.negotiatedParameters ?? CreateNegotiatedParameters();
			}
		}

		public virtual IEnumerable<TMessage> TryGetMessages<TMessage>() where TMessage : IHandshakeMessage
		{
			ThrowObjectDisposedExceptionIfDisposed();
			// Filters the shared queue by runtime type and keeps arrival order.
			return this.receivedMessages.OfType<TMessage>();
		}

		public virtual Optional<TMessage> TryGetUniqueMessage<TMessage>() where TMessage : IHandshakeMessage
		{
			ThrowObjectDisposedExceptionIfDisposed();
			// With two or more matches, SingleOrDefault throws InvalidOperationException; with
			// none, it yields default(TMessage).
			return this.receivedMessages.OfType<TMessage>().SingleOrDefault();
		}

		public override bool Equals(object obj)
		{
			ThrowObjectDisposedExceptionIfDisposed();
			if (obj == null)
			{
				return false;
			}
			if (ReferenceEquals(this, obj))
			{
				return true;
			}
			// The runtime types must match exactly, so two different subclasses never compare
			// equal, even with the same ids.
			if (obj.GetType() == this.GetType())
			{
				return Equals((HandshakeConnectionState)obj);
			}

			return false;
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// The state id is multiplied by 397 and XORed with the connection id hash, and
				// unchecked lets the product wrap. For example, state 3 on connection 10 gives
				// 1191 ^ 10 = 1197.
				return ((int)stateId * 397) ^ tlsConnectionId.GetHashCode();
			}
		}

		public override string ToString()
        {
			ThrowObjectDisposedExceptionIfDisposed();
			return StringHelper.Format("HandshakeConnectionState for {0}", this.stateId);
		}

		/// <summary>
		/// Updates the hash, counts ClientHello messages and queues the message, then returns the
		/// same message as a completed operation.
		/// </summary>
		public virtual FutureOperation<IHandshakeMessage> ProcessReceivedMessage(IHandshakeMessage receivedMessage)
		{
			if (receivedMessage == null)
			{
				throw new ArgumentNullException(nameof(receivedMessage));
			}

			// Skips messages excluded from the hash. Once two ClientHellos have been counted, no
			// later message updates the hash or the count.
			if (!receivedMessage.IsExcludedFromHash && !IsHashingComplete())
			{
				this.hashService.IfSome(hash => hash.Update(receivedMessage.RawData), () => { });
				if (receivedMessage.Header.MessageType == HandshakeMessageType.ClientHello)
				{
					this.clientHelloCount++;
				}
			}
            
			// Storing the message is separate from hashing, so a message excluded from the hash is
			// still queued.
			if (this.keepReceivedMessages)
			{
				this.receivedMessages.Enqueue(receivedMessage);
			}

            return FutureOperation.FromResult(receivedMessage);
        }

        public virtual FutureOperation<IHandshakeMessage> SendMessagePiped(IHandshakeMessage sendMessage)
		{
			// Serializes the message into record form and stores the result back on the same
			// instance before returning it.
			var updatedMessage = Serializer.SerializeToRecord(sendMessage);
			sendMessage.MessagePayload = updatedMessage;

			return FutureOperation.FromResult(sendMessage);
        }

        protected virtual void ThrowObjectDisposedExceptionIfDisposed()
		{
			if (this.isDisposed)
            {
				ExceptionHelper.Throw(this.GetType());
            }
		}

		protected virtual FutureOperation<bool> StopKeepingReceivedMessages()
		{
			// The release option is chosen by role: the server option for servers and the client
			// option for clients.
			if ((this.EntityRole == EndPoint.Server && TlsHandshakeOptions.ReleaseServerHandshakeData)
				|| (this.EntityRole == EndPoint.Client && TlsHandshakeOptions.ReleaseClientHandshakeData))
			{
				this.keepReceivedMessages = false;
                // The bool is returned through a conversion to a completed FutureOperation<bool>.
                return true;
			}

			return false;
        }

		protected virtual FutureOperation<StateTransition> SendMessagePiped(HelloRequestMessage message)
		{
			// In the Initial state the handshake stays where it is. In any other state the factory
			// builds a new Initial state from this one, using the current SecurityState.
			return this.StateId == HandshakeConnectionStateId.Initial
				? new StateTransition(this)
				: new StateTransition(this.HandshakeConnectionStateFactory.CreateState(this, HandshakeConnectionStateId.Initial, SecurityState));
		}

		protected virtual FutureOperation<StateTransition> SendMessagePiped(ServerHelloMessage message)
		{
			// The base class rejects this message as unexpected; subclasses override the overloads
			// for messages that are valid in their state.
			return HandshakeResult.Fail(TlsErrors.UnexpectedMessage(message.Header.MessageType));
		}

		protected virtual FutureOperation<StateTransition> SendMessagePiped(HelloVerifyRequestMessage message)
		{
			return HandshakeResult.Fail(TlsErrors.UnexpectedMessage(message.Header.MessageType));
		}

		protected virtual FutureOperation<StateTransition> SendMessagePiped(CertificateMessage message)
		{
			return HandshakeResult.Fail(TlsErrors.UnexpectedMessage(message.Header.MessageType));
		}

		protected virtual FutureOperation<StateTransition> SendMessagePiped(ServerKeyExchangeMessage message)
		{
			return HandshakeResult.Fail(TlsErrors.UnexpectedMessage(message.Header.MessageType));
		}

		protected virtual FutureOperation<StateTransition> SendMessagePiped(CertificateRequestMessage message)
		{
			return HandshakeResult.Fail(TlsErrors.UnexpectedMessage(message.Header.MessageType));
		}

		protected virtual FutureOperation<StateTransition> SendMessagePiped(ServerHelloDoneMessage message)
		{
			return HandshakeResult.Fail(TlsErrors.UnexpectedMessage(message.Header.MessageType));
		}

		protected virtual FutureOperation<StateTransition> SendMessagePiped(ClientHelloMessage message)
		{
			return HandshakeResult.Fail(TlsErrors.UnexpectedMessage(message.Header.MessageType));
		}

		protected virtual FutureOperation<StateTransition> SendMessagePiped(CertificateVerifyMessage message)
		{
			return HandshakeResult.Fail(TlsErrors.UnexpectedMessage(message.Header.MessageType));
		}

		protected virtual FutureOperation<StateTransition> SendMessagePiped(NewSessionTicketMessage message)
		{
			// Unlike the rejected messages, a NewSessionTicket completes without error in the base
			// class, as do EncryptedExtensions, KeyUpdate and EndOfEarlyData.
			return HandshakeResult.Complete(Optional<Exception>.None);
		}

		protected virtual FutureOperation<StateTransition> SendMessagePiped(ClientKeyExchangeMessage message)
		{
			return HandshakeResult.Fail(TlsErrors.UnexpectedMessage(message.Header.MessageType));
		}

		protected virtual FutureOperation<StateTransition> SendMessagePiped(EncryptedExtensionsMessage message)
		{
			return HandshakeResult.Complete(Optional<Exception>.None);
		}

		protected virtual FutureOperation<StateTransition> SendMessagePiped(FinishedMessage message)
		{
			return HandshakeResult.Fail(TlsErrors.UnexpectedMessage(message.Header.MessageType));
		}

		protected virtual FutureOperation<StateTransition> SendMessagePiped(KeyUpdateMessage message)
		{
			return HandshakeResult.Complete(Optional<Exception>.None);
		}

		protected virtual FutureOperation<StateTransition> SendMessagePiped(EndOfEarlyDataMessage message)
		{
			return HandshakeResult.Complete(Optional<Exception>.None);
		}

		protected virtual FutureOperation<StateTransition> SendMessagePiped(StateTransitionMessage message)
		{
			// SelectMany pushes this state onto the history first. It then uses the transition
			// carried by the message, or stays in this state when the message carries none.
			return FutureOperation.SelectMany(
				this.KeepStateHistory(this),
				unit => message.Transition.Match<FutureOperation<StateTransition>>(
					transition => FutureOperation.FromResult(transition),
					() => new StateTransition(this)),
				(unit, transition) => transition);
		}

		protected FutureOperation<Unit> CheckUnflightedExtensions(ReadOnlyArray<TlsExtension> sentExtensions, ReadOnlyArray<TlsExtension> receivedExtensions)
		{
			// Grouping by type finds duplicates. For example, received types [A, B, A] form a
			// group A of two, and A is reported as an illegal parameter.
			var extensionGroups = receivedExtensions.GroupBy(ex => ex.Type).ToArray();

			if (extensionGroups.Any(extensionGroup => extensionGroup.Count() > 1))
			{
				var invalidExtension = extensionGroups.First(extensionGroup => extensionGroup.Count() > 1);
				return HandshakeResult.IllegalParameter(
					"Multiple instances of extension detected. " +
					StringHelper.Format("{0}", TlsErrors.DescribeExtension(invalidExtension.Key))
				);
			}

			// Except returns the distinct received types that were never sent. For example, sent
			// [A, B] and received [B, C] leave [C], which is reported as unsupported.
			var unflightExtensions = receivedExtensions.Select(x => x.Type)
												 	   .Except(sentExtensions.Select(x => x.Type)).ToArray();

			if (!unflightExtensions.Any())
			{
				// If nothing was received, or every received type was sent, the check passes.
				return Unit.Default;
			}

			return HandshakeResult.UnsupportedExtension(TlsErrors.DescribeExtension(unflightExtensions.First()));
		}
        
		protected SecurityState SecurityState
		{
			get
			{
				// Returns Unspecified until connection info has been assigned.
				if (this.connectionInfo != null)
				{
					return this.connectionInfo.SecurityState;
				}

				return SecurityState.Unspecified;
			}
		}

		protected virtual FutureOperation<Unit> KeepStateHistory(IHandshakeState state)
		{
			if (state == null)
			{
				throw new ArgumentNullException(nameof(state));
			}

			// There is no duplicate check, so the same state can be pushed more than once.
			this.handshakeStateHistory.Push(state);

			return Unit.Default;
		}

		/// <summary>
		/// The collections are shared with related states, so this disposes their messages and key
		/// schedule secrets and clears their history as well.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (hashService.IsSome)
				{
					// UnsafeValue is used only after IsSome has confirmed a value is present.
					hashService.UnsafeValue().Dispose();
				}

				if (clientCertificateChain.IsSome)
				{
					clientCertificateChain.UnsafeValue().Dispose();
				}

				if (serverCertificateChain.IsSome)
				{
					serverCertificateChain.UnsafeValue().Dispose();
				}

				ReleaseKeyScheduleRefs();
				ReleaseReceivedMessages();
				ReleaseHandshakeStates();
				// connectionInfo is disposed last, after the received messages and state history
				// have been released.
				connectionInfo.Dispose();
			}
        }

		protected virtual FutureOperation<bool> ReleaseHandshakeData()
		{
			if ((this.EntityRole == EndPoint.Server && TlsHandshakeOptions.ReleaseServerHandshakeData)
				|| (this.EntityRole == EndPoint.Client && TlsHandshakeOptions.ReleaseClientHandshakeData))
            {
				// The parameters must be built first, because they read the queued ClientHello or
				// EncryptedExtensions and the hash, and the following call disposes and clears
				// those messages.
				CreateNegotiatedParameters();
				ReleaseReceivedMessages();
				ReleaseHandshakeStates();
                // Returns the result of StopKeepingReceivedMessages, which checks the same role
                // option again and turns off queueing.
                return StopKeepingReceivedMessages();
            }

            return false;
        }

		/// <summary>
		/// A lazy iterator, so nothing runs until it is enumerated. It yields messages that are not
		/// excluded from the hash, in queue order.
		/// </summary>
		protected IEnumerable<IHandshakeMessage> GetHashedMessages()
		{
			int count = 0;
			foreach (IHandshakeMessage message in this.ReceivedMessages)
			{
				if (!message.IsExcludedFromHash)
				{
					yield return message;
				}

				// ClientHello messages are counted even when they are excluded from the hash.
				if (message.Header.MessageType == HandshakeMessageType.ClientHello)
				{
					count++;
				}

				// For example, the queue [CH, SH, CH, X] yields CH, SH and CH, then stops before
				// X.
				if (count == MaxClientHelloCount)
				{
					yield break;
				}
			}

			// Reached only when the limit was not hit and the loop ran to the end, so a stop at
			// two leaves clientHelloCount unchanged.
			this.clientHelloCount = count;
		}

		private NegotiatedParameters CreateNegotiatedParameters()
		{
			bool isServer = this.EntityRole == EndPoint.Server;
			// Only the server records a client chain. Both chains are passed as Clone() results
			// rather than the chains this state disposes.
			Optional<CertificateChain> clientChain = isServer
				? this.ClientCertificateChain.Map(chain => chain.Clone())
				: Optional<CertificateChain>.None;
			ReadOnlyArray<ApplicationProtocol> protocols = ReadOnlyArray<ApplicationProtocol>.Empty;

			if (isServer)
			{
				// Reads ALPN from the last ClientHello, which is the second one when there were
				// two. Last throws if no ClientHello was queued.
				TlsExtension extension = this.TryGetMessages<ClientHelloMessage>().Last()
					.GetExtensions(ExtensionType.ApplicationLayerProtocolNegotiation).SingleOrDefault();
				if (extension != null)
				{
					protocols = extension.As<AlpnExtension>().ProtocolNames;
				}
			}
			else
			{
				// The client side requires exactly one queued EncryptedExtensions message and
				// reads its ALPN value.
				Optional<AlpnExtension> alpnExtension = this.TryGetUniqueMessage<EncryptedExtensionsMessage>().UnsafeValue().ApplicationProtocols;
				if (alpnExtension.IsSome)
				{
					protocols = alpnExtension.UnsafeValue().ProtocolNames;
				}
			}

			// The hash service must already be set, because UnsafeValue is called on it.
			Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm = this.hashService.UnsafeValue().AlgorithmId;
			var certificates = new CertificatePair(this.ServerCertificateChain.Map(chain => chain.Clone()), clientChain);
			this.negotiatedParameters = new NegotiatedParameters(this.TlsConnectionId, this.EntityRole, certificates, protocols, hashAlgorithm, this.CachedHelloRetryRequestMessage);
			return this.negotiatedParameters;
		}

		private bool IsHashingComplete()
		{
			return this.clientHelloCount == MaxClientHelloCount;
		}

		private void ReleaseKeyScheduleRefs() 
		{
			foreach (var item in this.keySchedules)
            {
                // Disposes only the secret reference of each schedule, not the schedule itself,
                // then empties the dictionary.
                item.Value.GetSecretReference().Dispose();
            }

            this.keySchedules.Clear();
        }

		private void ReleaseHandshakeStates()
		{
            // Clears the shared stack, so every state that holds it loses its history.
            this.handshakeStateHistory.Clear();
            this.parentState = Optional<IHandshakeState>.None;
		}

        private void ReleaseReceivedMessages()
        {
            // Each message is disposed before the shared queue is cleared.
            foreach (var message in this.receivedMessages)
            {
                message.Dispose();
            }

            this.receivedMessages.Clear();
        }

        private bool IsUnexpectedHelloRetry()
		{
			return this.handshakeStateHistory.Count == 0 || ReferenceEquals(this.handshakeStateHistory.Peek(), this);
		}

		private HandshakeHash FeedReceivedMessages(HandshakeHash hash)
		{
			// Updates the same hash instance in order and returns it. The replay goes through
			// GetHashedMessages, so the two-ClientHello limit applies here too.
			return this.GetHashedMessages().Aggregate(hash, (current, message) =>
			{
				current.Update(message.RawData);
				return current;
			});
		}

		private void RegisterKeySchedule(IKeySchedule keySchedule)
		{
			// Removing first means Add never meets a duplicate key, which would make it throw
			// ArgumentException. The old schedule is dropped without being disposed.
			RemoveKeySchedule(keySchedule.Type);
			this.keySchedules.Add(keySchedule.Type, keySchedule);
		}
    }
}
