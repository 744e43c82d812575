using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Net.Tls13.CryptoServices.PresharedKey;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.HandshakeProtocol.Processors;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Utils;
using Rebex.Utils.Functional;
using ExtensionType = global::ollck.ExtensionType;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates
{
  /// <summary>
  ///   Base class for Handshake connection states.
  /// </summary>
  internal abstract class HandshakeConnectionStateBase : IHandshakeConnectionState
  {
    #region fields

    /// <summary>
    /// The transcript hash covers messages up to and including the second Finished message.
    /// StoreMessage and GetHandshakeMessagesForTranscriptHash both stop there.
    /// </summary>
    private const Int32 STOP_ON_CLIENT_FINISHED = 2;
    private readonly EndPointRole _endPointRole;

    private readonly IHandshakeConnectionStateFactory _handshakeConnectionStateFactory;
    private readonly IHandshakeMessageSerializer _messageSerializer;
    private readonly HandshakeState _stateId;
    private Boolean _disposed; // false - default value
    private Optional<IHashService> _hashService;

    private Optional<IHandshakeConnectionState> _previousState;
    /// <summary>
    /// -1 means the connection id is not yet known. See the TlsConnectionId setter.
    /// </summary>
    private Int64 _tlsConnectionId;

    private readonly HandshakeConnectionStateData _handshakeConnectionStateData;

    #endregion fields

    #region constructors

    /// <summary>
    /// Creates new state based on an old state.
    /// </summary>
    /// <param name="handshakeConnectionStateFactory"> Connection state factory. </param>
    /// <param name="messageSerializer">Message serializer to be used.</param>
    /// <param name="previousState"></param>
    /// <param name="currentStateId">Current state.</param>
    protected HandshakeConnectionStateBase(IHandshakeConnectionStateFactory handshakeConnectionStateFactory,
      IHandshakeMessageSerializer messageSerializer,
      HandshakeConnectionStateBase previousState,
      HandshakeState currentStateId)
      : this(handshakeConnectionStateFactory,
        messageSerializer,
        previousState.EndPointRole,
        currentStateId,
        previousState.HashService,
        previousState.TlsConnectionId,
        previousState)
    {
    }

    /// <summary>
    /// The previous state is optional. When it is None, new shared data is created.
    /// </summary>
    private HandshakeConnectionStateBase(IHandshakeConnectionStateFactory handshakeConnectionStateFactory,
      IHandshakeMessageSerializer messageSerializer,
      EndPointRole endPointRole,
      HandshakeState stateId,
      Optional<IHashService> hashService,
      Int64 tlsConnectionId,
      Optional<HandshakeConnectionStateBase> previousState)
    {
      if (handshakeConnectionStateFactory == null)
        throw new ArgumentNullException("handshakeConnectionStateFactory");
      if (messageSerializer == null)
        throw new ArgumentNullException("messageSerializer");
      // A zero enum value counts as unset and is rejected, for both the role and the state id.
      if (endPointRole == (EndPointRole) 0)
        throw new ArgumentException("endPointRole");
      if (stateId == (HandshakeState) 0)
        throw new ArgumentException("state");

      _handshakeConnectionStateFactory = handshakeConnectionStateFactory;
      _messageSerializer = messageSerializer;
      _endPointRole = endPointRole;
      _stateId = stateId;
      _hashService = hashService;
      _tlsConnectionId = tlsConnectionId;

      if (previousState.IsSome)
      {
        var previous = previousState.UnsafeGetValue();
        _previousState = previous;
        // Every state of a connection shares one HandshakeConnectionStateData. Messages, secrets,
        // history, certificates and settings written by any state are seen by all of them, and
        // releasing them through one state releases them for all.
        _handshakeConnectionStateData = previous._handshakeConnectionStateData;
      }
      else
      {
        // Only the first state of a connection builds fresh shared data. Later states reuse the
        // data of the state they replace.
        var data = new HandshakeConnectionStateData {Messages = new List<HandshakeMessageWrapper>()};
        _handshakeConnectionStateData = data;
        _previousState = Optional.None<IHandshakeConnectionState>();
        _handshakeConnectionStateData.History = new Stack<IHandshakeConnectionState>();
        _handshakeConnectionStateData.LastTlsSecret =
          default (Optional<KeyScheduleResultBase>);
        _handshakeConnectionStateData.FinishedMessagesCount = 0;
        _handshakeConnectionStateData.TlsSecrets =
          new Dictionary<KeyScheduleType, KeyScheduleResultBase>();
        _handshakeConnectionStateData.PskTickets =
          new ThreadSafeMinimalisticList<PskTicketWithKeySchedule>();
        _handshakeConnectionStateData.SelectedPskTicket = Optional<PskSessionTicket>.None;
        _handshakeConnectionStateData.ClientCertificate = Optional<CertificateChain>.None;
        _handshakeConnectionStateData.ServerCertificate = Optional<CertificateChain>.None;
        // Messages are stored from the start. Storing can later be turned off by
        // TryDisableStoreHandshakeMessages.
        _handshakeConnectionStateData.StoreHandshakeMessages = true;
        _handshakeConnectionStateData.TlsOriginalSessionData = null;
        _handshakeConnectionStateData.HandshakeSettings = null;
        _handshakeConnectionStateData.FirstClientHelloMessage =
          Optional<ClientHelloMessage>.None;
        _handshakeConnectionStateData.LastClientHelloMessage = Optional<ClientHelloMessage>.None;
        _handshakeConnectionStateData.ServerHelloMessage = Optional<ServerHelloMessage>.None;
        _handshakeConnectionStateData.HelloRetryRequestMessage = Optional<ServerHelloMessage>.None;
        _handshakeConnectionStateData.OldTlsSocketId = null;
      }
    }

    /// <summary>
    /// Created new connection for 0-RTT before sending ClientHello. (for that reason, tls connection id is unknown)
    /// </summary>
    /// <param name="handshakeConnectionStateFactory"> Connection state factory. </param>
    /// <param name="messageSerializer">Message serializer to be used.</param>
    /// <param name="endPointRole">Determines if we are creating a Tls client or Tls server.</param>
    /// <param name="stateId">Id of this state.</param>
    /// <param name="tlsConnectionId">Id of current TLS connection.</param>
    /// <param name="hashService">Current hash service.</param>
    protected HandshakeConnectionStateBase(IHandshakeConnectionStateFactory handshakeConnectionStateFactory,
      IHandshakeMessageSerializer messageSerializer,
      EndPointRole endPointRole,
      HandshakeState stateId,
      Int64 tlsConnectionId,
      Optional<IHashService> hashService)
      : this(handshakeConnectionStateFactory,
        messageSerializer,
        endPointRole,
        stateId,
        hashService,
        tlsConnectionId,
        Optional.None<HandshakeConnectionStateBase>())
    {
    }

    #endregion constructors

    #region properties

    /// <summary>
    /// Hash service of current connection state.
    /// </summary>
    public Optional<IHashService> HashService
    {
      get { return _hashService; }
      // The stored transcript is replayed into the new service before it is assigned. This lets a
      // service created later, for example once the hash algorithm is known, reach the same
      // transcript hash as one that was present from the start. The value must be Some. Only
      // messages still stored are replayed, so nothing is replayed after storing has been
      // disabled.
      protected set
      {
        IHashService newService = value.UnsafeGetValue();
        foreach (HandshakeMessageBase messageBase in GetHandshakeMessagesForTranscriptHash())
          newService.HashData(messageBase.TranscriptRawData);

        _hashService = value;
      }
    }

    /// <summary>
    /// Log of this state.
    /// </summary>
    public ILog Log
    {
      // Falls back to a no-op writer, so callers never need to check for null.
      get { return _handshakeConnectionStateData.Log ?? NullLogWriter.Instance; }
      internal set { _handshakeConnectionStateData.Log = value; }
    }

    /// <summary>
    /// All psk resumption tickets.
    /// </summary>
    public ThreadSafeMinimalisticList<PskTicketWithKeySchedule> PskTickets
    {
      get { return HandshakeConnectionStateData.PskTickets; }
    }

    /// <summary>
    /// Handshake settings of current connection state.
    /// </summary>
    public HandshakeSettings HandshakeSettings
    {
      get { return HandshakeConnectionStateData.HandshakeSettings; }
      set { HandshakeConnectionStateData.HandshakeSettings = value; }
    }

    /// <summary>
    /// First client hello message of current tls connection.
    /// </summary>
    public Optional<ClientHelloMessage> FirstClientHelloMessage
    {
      get { return HandshakeConnectionStateData.FirstClientHelloMessage; }
    }

    /// <summary>
    /// Last client hello message of current tls connection.
    /// </summary>
    public Optional<ClientHelloMessage> LastClientHelloMessage
    {
      get { return HandshakeConnectionStateData.LastClientHelloMessage; }
    }

    /// <summary>
    /// ServerHello message of current client connection.
    /// </summary>
    public Optional<ServerHelloMessage> ServerHelloMessage
    {
      get { return HandshakeConnectionStateData.ServerHelloMessage; }
    }

    /// <summary>
    /// HelloRetryRequest message of current client connection.
    /// </summary>
    public Optional<ServerHelloMessage> HelloRetryRequestMessage
    {
      get { return HandshakeConnectionStateData.HelloRetryRequestMessage; }
    }

    /// <summary>
    /// Factory used to create new handshake state.
    /// </summary>
    protected IHandshakeConnectionStateFactory HandshakeConnectionStateFactory
    {
      get { return _handshakeConnectionStateFactory; }
    }

    /// <summary>
    /// Is current session allowed to use PostHandshakeAuth.
    /// </summary>
    protected Boolean IsPostHandshakeAuthAllowed
    {
      // Requires HandshakeSettings to be set.
      get { return HandshakeConnectionStateData.HandshakeSettings.AllowPostHandshakeAuthentication; }
    }

    #endregion properties

    #region methods

    #region public

    /// <summary>
    ///   Handles client start pseudo-handshake message.
    /// </summary>
    /// <param name="message"> The handshake message to handle. </param>
    /// <returns>Handshake transition result.</returns>
    public Tls13Result<HandshakeTransitionResult> HandleMessage(
      ClientHandshakeStartPseudoMessage message)
    {
      // A null message throws. Any exception from the handler is turned into an internal error
      // alert result instead of propagating. The same pattern applies to every HandleMessage
      // overload.
      if (message == null)
        throw new ArgumentNullException("message");

      try
      {
        return DoHandleMessage(message);
      }
      catch (Exception exception)
      {
        return
          Tls13Error.CreateInternalServerErrorAlert(Optional.Some(exception));
      }
    }

    /// <summary>
    ///   Handles server start pseudo-handshake message.
    /// </summary>
    /// <param name="message"> The handshake message to handle. </param>
    /// <returns>Handshake transition result.</returns>
    public Tls13Result<HandshakeTransitionResult> HandleMessage(
      ServerHandshakeStartPseudoMessage message)
    {
      if (message == null)
        throw new ArgumentNullException("message");

      try
      {
        return DoHandleMessage(message);
      }
      catch (Exception exception)
      {
        return
          Tls13Error.CreateInternalServerErrorAlert(Optional.Some(exception));
      }
    }

    /// <summary>
    /// Handles key-update Tls 1.3 message.
    /// </summary>
    /// <param name="message">The handshake message to handle.</param>
    /// <returns>Handshake transition result.</returns>
    public Tls13Result<HandshakeTransitionResult> HandleMessage(KeyUpdateMessage message)
    {
      if (message == null)
        throw new ArgumentNullException("message");

      try
      {
        return DoHandleMessage(message);
      }
      catch (Exception exception)
      {
        return
          Tls13Error.CreateInternalServerErrorAlert(Optional.Some(exception));
      }
    }

    /// <summary>
    ///  Handles certificate-request Tls 1.3 message.
    /// </summary>
    /// <param name="message">The handshake message to handle.</param>
    /// <returns>Handshake transition result.</returns>
    public Tls13Result<HandshakeTransitionResult> HandleMessage(
      CertificateRequestMessage message)
    {
      if (message == null)
        throw new ArgumentNullException("message");

      try
      {
        return DoHandleMessage(message);
      }
      catch (Exception exception)
      {
        return
          Tls13Error.CreateInternalServerErrorAlert(Optional.Some(exception));
      }
    }

    /// <summary>
    ///  Handles certificate Tls 1.3 message.
    /// </summary>
    /// <param name="message">The handshake message to handle.</param>
    /// <returns>Handshake transition result.</returns>
    public Tls13Result<HandshakeTransitionResult> HandleMessage(
      CertificateMessage message)
    {
      if (message == null)
        throw new ArgumentNullException("message");

      try
      {
        return DoHandleMessage(message);
      }
      catch (Exception exception)
      {
        return
          Tls13Error.CreateInternalServerErrorAlert(Optional.Some(exception));
      }
    }

    /// <summary>
    ///  Handles certificate-verify Tls 1.3 message.
    /// </summary>
    /// <param name="message">The handshake message to handle.</param>
    /// <returns>Handshake transition result.</returns>
    public Tls13Result<HandshakeTransitionResult> HandleMessage(
      CertificateVerifyMessage message)
    {
      if (message == null)
        throw new ArgumentNullException("message");

      try
      {
        return DoHandleMessage(message);
      }
      catch (Exception exception)
      {
        return
          Tls13Error.CreateInternalServerErrorAlert(Optional.Some(exception));
      }
    }

    /// <summary>
    /// Handles server-hello Tls 1.3 message.
    /// </summary>
    /// <param name="message">The handshake message to handle.</param>
    /// <returns>Handshake transition result.</returns>
    public Tls13Result<HandshakeTransitionResult> HandleMessage(ServerHelloMessage message)
    {
      if (message == null)
        throw new ArgumentNullException("message");

      try
      {
        return DoHandleMessage(message);
      }
      catch (Exception exception)
      {
        return
          Tls13Error.CreateInternalServerErrorAlert(Optional.Some(exception));
      }
    }

    /// <summary>
    ///   Handles encrypted-extensions Tls 1.3 message.
    /// </summary>
    /// <param name="message"> The handshake message to handle. </param>
    /// <returns>Handshake transition result.</returns>
    public Tls13Result<HandshakeTransitionResult> HandleMessage(
      EncryptedExtensionsMessage message)
    {
      if (message == null)
        throw new ArgumentNullException("message");

      try
      {
        return DoHandleMessage(message);
      }
      catch (Exception exception)
      {
        return
          Tls13Error.CreateInternalServerErrorAlert(Optional.Some(exception));
      }
    }

    /// <summary>
    ///  Handles finished Tls 1.3 message.
    /// </summary>
    /// <param name="message">The handshake message to handle.</param>
    /// <returns>Handshake transition result.</returns>
    public Tls13Result<HandshakeTransitionResult> HandleMessage(FinishedMessage message)
    {
      if (message == null)
        throw new ArgumentNullException("message");

      try
      {
        return DoHandleMessage(message);
      }
      catch (Exception exception)
      {
        return
          Tls13Error.CreateInternalServerErrorAlert(Optional.Some(exception));
      }
    }

    /// <summary>
    /// Handles new-session-ticket Tls 1.3 message.
    /// </summary>
    /// <param name="message">The handshake message to handle.</param>
    /// <returns>Handshake transition result.</returns>
    public Tls13Result<HandshakeTransitionResult> HandleMessage(NewSessionTicketMessage message)
    {
      if (message == null)
        throw new ArgumentNullException("message");

      try
      {
        return DoHandleMessage(message);
      }
      catch (Exception exception)
      {
        return
          Tls13Error.CreateInternalServerErrorAlert(Optional.Some(exception));
      }
    }

    /// <summary>
    /// Handles client-hello Tls 1.3 message.
    /// </summary>
    /// <param name="message">The handshake message to handle.</param>
    /// <returns>Handshake transition result.</returns>
    public Tls13Result<HandshakeTransitionResult> HandleMessage(ClientHelloMessage message)
    {
      if (message == null)
        throw new ArgumentNullException("message");

      try
      {
        return DoHandleMessage(message);
      }
      catch (Exception exception)
      {
        return
          Tls13Error.CreateInternalServerErrorAlert(Optional.Some(exception));
      }
    }

    /// <summary>
    /// Handles end-of-early-data Tls 1.3 message.
    /// </summary>
    /// <param name="message">The handshake message to handle.</param>
    /// <returns>Handshake transition result.</returns>
    public Tls13Result<HandshakeTransitionResult> HandleMessage(EndOfEarlyDataMessage message)
    {
      if (message == null)
        throw new ArgumentNullException("message");

      try
      {
        return DoHandleMessage(message);
      }
      catch (Exception exception)
      {
        return
          Tls13Error.CreateInternalServerErrorAlert(Optional.Some(exception));
      }
    }

    /// <summary>
    ///  Handles client-disconnected pseudo-handshake message.
    /// </summary>
    /// <param name="message"> The handshake message to handle. </param>
    /// <returns>Handshake transition result.</returns>
    public Tls13Result<HandshakeTransitionResult> HandleMessage(
      ClientDisconnectedPseudoMessage message)
    {
      if (message == null)
        throw new ArgumentNullException("message");

      try
      {
        return DoHandleMessage(message);
      }
      catch (Exception exception)
      {
        return
          Tls13Error.CreateInternalServerErrorAlert(Optional.Some(exception));
      }
    }

    /// <summary>
    ///  Handles server negotiated parameters pseudo-handshake message.
    /// </summary>
    /// <param name="message"> The handshake message to handle. </param>
    /// <returns>Handshake transition result.</returns>
    public Tls13Result<HandshakeTransitionResult> HandleMessage(
      ServerNegotiatedParamsPseudoMessage message)
    {
      if (message == null)
        throw new ArgumentNullException("message");

      try
      {
        return DoHandleMessage(message);
      }
      catch (Exception exception)
      {
        return
          Tls13Error.CreateInternalServerErrorAlert(Optional.Some(exception));
      }
    }

    /// <summary>
    ///   Handles "entry to new state" pseudo-handshake message.
    /// </summary>
    /// <param name="message"> The handshake message to handle. </param>
    /// <returns>Handshake transition result.</returns>
    public Tls13Result<HandshakeTransitionResult> HandleMessage(
      EntryNewStatePseudoMessage message)
    {
      if (message == null)
        throw new ArgumentNullException("message");

      try
      {
        return DoHandleMessage(message);
      }
      catch (Exception exception)
      {
        return
          Tls13Error.CreateInternalServerErrorAlert(Optional.Some(exception));
      }
    }

    /// <summary>
    ///   Handles "init key update" pseudo-handshake message.
    /// </summary>
    /// <param name="message"> The handshake message to handle. </param>
    /// <returns>Handshake transition result.</returns>
    public Tls13Result<HandshakeTransitionResult> HandleMessage(
      InitKeyUpdatePseudoMessage message)
    {
      if (message == null)
        throw new ArgumentNullException("message");

      try
      {
        return DoHandleMessage(message);
      }
      catch (Exception exception)
      {
        return
          Tls13Error.CreateInternalServerErrorAlert(Optional.Some(exception));
      }
    }

    /// <summary>
    ///   Handles "send new session ticket pseudo-handshake message.
    /// </summary>
    /// <param name="message"> The pseudo-handshake message to handle. </param>
    /// <returns>Handshake transition result.</returns>
    public Tls13Result<HandshakeTransitionResult> HandleMessage(
      SendNewSessionTicketPseudoMessage message)
    {
      if (message == null)
        throw new ArgumentNullException("message");

      try
      {
        return DoHandleMessage(message);
      }
      catch (Exception exception)
      {
        return
          Tls13Error.CreateInternalServerErrorAlert(Optional.Some(exception));
      }
    }

    /// <summary>
    /// Gets secret (key be of any implementation of <see cref="KeyScheduleResultBase"/>) for specified @secret.
    /// </summary>
    /// <param name="keyScheduleType">KeyScheduleType to find (for exact type search).</param>
    /// <returns>Secret with the specified key-schedule type.</returns>
    public virtual Optional<KeyScheduleResultBase> TryGetTlsSecrets(
      KeyScheduleType keyScheduleType)
    {
      return _handshakeConnectionStateData.TlsSecrets.TryGetValue(keyScheduleType);
    }

    /// <summary>
    /// Remove secrets under secret.
    /// </summary>
    /// <param name="keyScheduleType">KeyScheduleType to remove (for exact type).</param>
    /// <returns>Refrence to got and then removed secrets.</returns>
    public virtual Optional<KeyScheduleResultBase> RemoveTlsSecrets(
      KeyScheduleType keyScheduleType)
    {
      Optional<KeyScheduleResultBase> current = TryGetTlsSecrets(keyScheduleType);
      // The removed secret is returned undisposed. The caller takes ownership of it.
      _handshakeConnectionStateData.TlsSecrets.Remove(keyScheduleType);
      return current;
    }

    /// <summary>
    /// Releases all registered secrets.
    /// </summary>
    public void DestroyAllSecrets()
    {
      foreach (KeyValuePair<KeyScheduleType, KeyScheduleResultBase> kp in
        _handshakeConnectionStateData.TlsSecrets)
        kp.Value.Dispose();

      _handshakeConnectionStateData.TlsSecrets.Clear();
      // Clearing LastTlsSecrets to None leaves the dictionary untouched. With the dictionary
      // already emptied above, nothing is re-added.
      LastTlsSecrets = default (Optional<KeyScheduleResultBase>);
    }

    /// <summary>
    ///   Performs application-defined tasks associated with freeing, releasing, or resetting
    ///   unmanaged resources.
    /// </summary>
    public void Dispose()
    {
      // Dispose runs at most once. A failure in Dispose(true) is logged and swallowed. The object
      // is still marked disposed, so a second call does not retry the cleanup.
      if (_disposed)
        return;

      try
      {
        Dispose(true);
      }
      catch (Exception exception)
      {
        ILog log = _handshakeConnectionStateData.Log ??
                   NullLogWriter.Instance;

        log.WriteFormat(LogLevel.Verbose,
          "TLS",
          "HandshakeConnectionState - Exception while disposing: {0}",
          (Object) exception);
      }
      finally
      {
        // The log lives in the shared data, so clearing it here silences logging for every state
        // of the connection.
        _handshakeConnectionStateData.Log = null;
        _disposed = true;
      }
    }

    /// <summary>
    ///   Indicates whether the current object is equal to another object of the same type.
    /// </summary>
    /// <returns>
    ///   true if the current object is equal to the other parameter; otherwise, false.
    /// </returns>
    /// <param name="other"> An object to compare with this object. </param>
    public Boolean Equals(HandshakeConnectionStateBase other)
    {
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;

      // States are equal when the state id and connection id match, even if they are distinct
      // objects.
      return _stateId == other._stateId &&
             _tlsConnectionId == other._tlsConnectionId;
    }

    #endregion public

    #region specified implementation

    /// <summary>
    ///   Gets and sets last KeySchedule-tlsSecret of current connection state.
    /// </summary>
    public Optional<KeyScheduleResultBase> LastTlsSecrets
    {
      get { return HandshakeConnectionStateData.LastTlsSecret; }
      protected set
      {
        // Setting a secret also registers it under its own Type. Any earlier entry of that Type is
        // removed from the dictionary but not disposed here.
        HandshakeConnectionStateData.LastTlsSecret = value;
        if (HandshakeConnectionStateData.LastTlsSecret.IsSome)
        {
          KeyScheduleResultBase current = HandshakeConnectionStateData.LastTlsSecret.UnsafeGetValue();
          RemoveTlsSecrets(current.Type);
          HandshakeConnectionStateData.TlsSecrets.Add(current.Type, current);
        }
      }
    }

    /// <summary>
    /// Gets and sets Tls connection ID. Because of usage in 0-RTT, this cannot be set during connection state creation.
    /// </summary>
    /// <exception cref="InvalidOperationException">This is thrown if current connection state is already initialized.</exception>
    public Int64 TlsConnectionId
    {
      get { return _tlsConnectionId; }
      protected set
      {
        // -1 marks an id that is not yet known, as in the 0-RTT constructor. The id can be set
        // only once, and only to a non-negative value.
        if (_tlsConnectionId != -1)
          throw new InvalidOperationException();
        if (value < 0)
          throw new ArgumentException("value");
        _tlsConnectionId = value;
      }
    }

    /// <summary>
    /// Return if client's connection socket was replaced.
    /// </summary>
    public Int32? OldTlsSocketId
    {
      get { return _handshakeConnectionStateData.OldTlsSocketId; }
      protected set { _handshakeConnectionStateData.OldTlsSocketId = value; }
    }

    /// <summary>
    /// History of handshake states.
    /// </summary>
    public IEnumerable<IHandshakeConnectionState> History
    {
      get { return _handshakeConnectionStateData.History; }
    }

    /// <summary>
    /// Return previous state that was replaced by current one.
    /// </summary>
    public Optional<IHandshakeConnectionState> PreviousState
    {
      get { return _previousState; }
    }

    /// <summary>
    /// All handshake message stored in current connection state.
    /// </summary>
    /// <remarks>Number of pseudo messages and HelloRetryRequest messages is not the same as number of Hash (raw) messages.</remarks>
    public IEnumerable<HandshakeMessageBase> HandshakeMessages
    {
      get
      {
        // Every stored wrapper holds a message, because StoreMessage always wraps a real one. The
        // type-only wrapper used for lookup is never stored.
        return
          HandshakeConnectionStateData.Messages.Select(
            wrapper => wrapper.HandshakeMessageBase.UnsafeGetValue());
      }
    }

    /// <summary>
    /// EndPoint role (client / server) of current connection.
    /// </summary>
    public EndPointRole EndPointRole
    {
      get { return _endPointRole; }
    }

    /// <summary>
    /// Unique state id of each state.
    /// </summary>
    public HandshakeState StateId
    {
      get { return _stateId; }
    }

    /// <summary>
    /// Serializer of current connection state.
    /// </summary>
    public IHandshakeMessageSerializer MessageSerializer
    {
      get { return _messageSerializer; }
    }

    /// <summary>
    /// PskSessionTicket of current connection state.
    /// </summary>
    public Optional<PskSessionTicket> SelectedPskTicket
    {
      get { return HandshakeConnectionStateData.SelectedPskTicket; }
      set { HandshakeConnectionStateData.SelectedPskTicket = value; }
    }

    /// <summary>
    /// Returns current server certificate chains set in ServerCertificateMessage.
    /// </summary>
    public Optional<CertificateChain> ServerCertificate
    {
      get { return HandshakeConnectionStateData.ServerCertificate; }
      protected set { HandshakeConnectionStateData.ServerCertificate = value; }
    }

    /// <summary>
    /// Returns current client certificate chains set in ClientCertificateMessage.
    /// </summary>
    public Optional<CertificateChain> ClientCertificate
    {
      get { return HandshakeConnectionStateData.ClientCertificate; }
      protected set { HandshakeConnectionStateData.ClientCertificate = value; }
    }

    /// <summary>
    /// Tls original session data of current connection state.
    /// </summary>
    public TlsOriginalSessionData TlsSessionData
    {
      get
      {
        // The session data is built on first access and cached in the shared data. It reflects the
        // state at that moment and is not rebuilt later.
        return HandshakeConnectionStateData.TlsOriginalSessionData ??
               createTlsSessionData();
      }
    }

    /// <summary>
    /// Gets list of handshake messages of given type (or null)
    /// </summary>
    /// <typeparam name="TMessage">Message type to be selected.</typeparam>
    /// <returns>List of messages (may be empty).</returns>
    public virtual IEnumerable<TMessage> GetHandshakeMessages<TMessage>()
      where TMessage : HandshakeMessageBase
    {
      return HandshakeMessages.OfType<TMessage>();
    }

    /// <summary>
    ///   Gets handshake message filtered by handshake type (or none).
    /// </summary>
    /// <param name="handshakeMessageType">Handshake message type.</param>
    /// <returns>Message (may be none), if not, only first message is returned.</returns>
    public virtual Optional<TMessage> GetHandshakeMessage<TMessage>(
      HandshakeMessageType handshakeMessageType)
      where TMessage : HandshakeMessageBase
    {
      List<HandshakeMessageWrapper> list = _handshakeConnectionStateData.Messages;
      // The lookup wrapper carries only the message type. The first stored message of that type is
      // the one returned.
      Int32 index = list.IndexOf(new HandshakeMessageWrapper(handshakeMessageType));
      if (index == -1)
        return Optional<TMessage>.None;

      return
        list[index].HandshakeMessageBase.UnsafeGetValue() as TMessage;
    }

    /// <summary>
    /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
    /// </summary>
    /// <returns>
    /// true if the specified object  is equal to the current object; otherwise, false.
    /// </returns>
    /// <param name="obj">The object to compare with the current object. </param><filterpriority>3</filterpriority>
    public override Boolean Equals(Object obj)
    {
      if (obj == null)
        return false;
      if (ReferenceEquals(this, obj))
        return true;
      // The runtime types must match exactly before the typed comparison runs.
      return obj.GetType() == GetType() &&
             Equals((HandshakeConnectionStateBase) obj);
    }

    /// <summary>
    /// Serves as a hash function for a particular type.
    /// </summary>
    /// <returns>
    /// A hash code for the current <see cref="T:System.Object"/>.
    /// </returns>
    /// <filterpriority>2</filterpriority>
    public override Int32 GetHashCode()
    {
      // The same two fields as Equals are combined, so equal states hash alike.
      return ((Int32) _stateId*397) ^ _tlsConnectionId.GetHashCode();
    }

    /// <summary>
    /// Returns a string that represents the current object.
    /// </summary>
    /// <returns>
    /// A string that represents the current object.
    /// </returns>
    /// <filterpriority>2</filterpriority>
    public override String ToString()
    {
      return StringUtil.Format("StateId: {0}", _stateId);
    }

    /// <summary>
    /// Stores message hash.
    /// </summary>
    /// <param name="handshakeMessage">Message to be stored.</param>
    public virtual Tls13Result<HandshakeMessageBase> StoreMessage(HandshakeMessageBase handshakeMessage)
    {
      if (handshakeMessage == null)
        throw new ArgumentNullException("handshakeMessage");

      // Pseudo-messages are never hashed. Once two Finished messages have been counted, no later
      // message is hashed. Finished is counted only when it is hashed, so the count never passes 2
      // here.
      if (!handshakeMessage.IsPseudoMessage && !isTranscriptHashFinished())
      {
        // With no hash service yet, the message is only stored. The HashService setter replays it
        // later.
        if (_hashService.IsSome)
          _hashService.UnsafeGetValue().HashData(handshakeMessage.TranscriptRawData);

        if (handshakeMessage.Header.MessageType == HandshakeMessageType.Finished)
          _handshakeConnectionStateData.FinishedMessagesCount++;
      }
      // While storing is disabled, the message is still hashed, but the message list and the
      // First/Last ClientHello, ServerHello and HelloRetryRequest slots are left unchanged.
      if (HandshakeConnectionStateData.StoreHandshakeMessages)
      {
        switch (handshakeMessage.Header.MessageType)
        {
          case HandshakeMessageType.ClientHello:
            var message = (ClientHelloMessage)handshakeMessage;
            HandshakeConnectionStateData.LastClientHelloMessage = message;
            // Only the first ClientHello is kept as First. A second ClientHello, sent after a
            // HelloRetryRequest, updates only Last.
            if (HandshakeConnectionStateData.FirstClientHelloMessage.IsNone)
              HandshakeConnectionStateData.FirstClientHelloMessage = message;
            break;
          case HandshakeMessageType.ServerHello:
            var serverHello = (ServerHelloMessage) handshakeMessage;
            // A HelloRetryRequest arrives with the ServerHello message type and is told apart only
            // by this flag.
            if (serverHello.IsHelloRetryRequestMessage)
              HandshakeConnectionStateData.HelloRetryRequestMessage = serverHello;
            else
              HandshakeConnectionStateData.ServerHelloMessage = serverHello;

            break;
        }
        HandshakeConnectionStateData.Messages.Add(new HandshakeMessageWrapper(handshakeMessage));
      }
      return handshakeMessage;
    }

    
    /// <summary>
    /// Serialize handshake message to raw bytes
    /// </summary>
    /// <param name="handshakeMessage">Handshake message to be serialized</param>
    /// <returns>Serialized message.</returns>
    public virtual Tls13Result<HandshakeMessageBase> SerializeMessage(HandshakeMessageBase handshakeMessage)
    {
      ArrayView<Byte> serializedMessage = MessageSerializer.Serialize(handshakeMessage);
      handshakeMessage.RawData = serializedMessage;
      return handshakeMessage;
    }

    /// <summary>
    /// Calls are removed from non-DEBUG builds, so the disposed check runs only in debug builds.
    /// </summary>
    [Conditional("DEBUG")]
    protected virtual void ThrowIfDisposed()
    {
      if(_disposed)
        Tls13Tools.ThrowDisposedException(this.GetType());
    }

    /// <summary>
    /// Disables storing of handshake messages (based on feature toggles).
    /// </summary>
    /// <returns>True if storing is disabled due to FTs.</returns>
    protected virtual Tls13Result<Boolean> TryDisableStoreHandshakeMessages()
    {
      if ((EndPointRole == EndPointRole.Client && Tls13FeatureToggles.Client_Early_Release_Handshake_Resources) ||
          (EndPointRole == EndPointRole.Server && Tls13FeatureToggles.Server_Early_Release_Handshake_Resources))
      {
        // The flag is shared, so storing stops for every state of the connection.
        HandshakeConnectionStateData.StoreHandshakeMessages = false;
        return true;
      }

      return false;
    }

    protected virtual Tls13Result<HandshakeTransitionResult> DoHandleMessage(
      ClientDisconnectedPseudoMessage message)
    {
      // A disconnect is accepted in every state. Once in ClientDisconnected, the state returns
      // itself, so repeated disconnects create no new state.
      return StateId == HandshakeState.ClientDisconnected
        ? new HandshakeTransitionResult(this)
        : new HandshakeTransitionResult(
          HandshakeConnectionStateFactory.CreateState(this,
            HandshakeState.ClientDisconnected,
            ScopedServices));
    }

    protected virtual Tls13Result<HandshakeTransitionResult> DoHandleMessage(
      CertificateRequestMessage message)
    {
      // By default a message is rejected as unexpected. A derived state overrides only the
      // handlers for messages it accepts.
      return Tls13Error.CreateUnexpectedMessageAlert(
        Tls13EnumHelper.ToString(message.Header.MessageType));
    }

    protected virtual Tls13Result<HandshakeTransitionResult> DoHandleMessage(
      CertificateMessage message)
    {
      return Tls13Error.CreateUnexpectedMessageAlert(
        Tls13EnumHelper.ToString(message.Header.MessageType));
    }

    protected virtual Tls13Result<HandshakeTransitionResult> DoHandleMessage(
      CertificateVerifyMessage message)
    {
      return Tls13Error.CreateUnexpectedMessageAlert(
        Tls13EnumHelper.ToString(message.Header.MessageType));
    }

    protected virtual Tls13Result<HandshakeTransitionResult> DoHandleMessage(
      ServerHelloMessage message)
    {
      return Tls13Error.CreateUnexpectedMessageAlert(
        Tls13EnumHelper.ToString(message.Header.MessageType));
    }

    protected virtual Tls13Result<HandshakeTransitionResult> DoHandleMessage(
      FinishedMessage message)
    {
      return Tls13Error.CreateUnexpectedMessageAlert(
        Tls13EnumHelper.ToString(message.Header.MessageType));
    }

    protected virtual Tls13Result<HandshakeTransitionResult> DoHandleMessage(
      NewSessionTicketMessage message)
    {
      return Tls13Error.CreateUnexpectedMessageAlert(
        Tls13EnumHelper.ToString(message.Header.MessageType));
    }

    protected virtual Tls13Result<HandshakeTransitionResult> DoHandleMessage(
      ClientHelloMessage message)
    {
      return Tls13Error.CreateUnexpectedMessageAlert(
        Tls13EnumHelper.ToString(message.Header.MessageType));
    }

    protected virtual Tls13Result<HandshakeTransitionResult> DoHandleMessage(EndOfEarlyDataMessage message)
    {
      return Tls13Error.CreateUnexpectedMessageAlert(
        Tls13EnumHelper.ToString(message.Header.MessageType));
    }

    protected virtual Tls13Result<HandshakeTransitionResult>
      DoHandleMessage(ClientHandshakeStartPseudoMessage message)
    {
      // Pseudo-messages that a state does not handle yield an internal error alert, not an
      // unexpected-message alert.
      return Tls13Error.CreateInternalServerErrorAlert(Optional<Exception>.None);
    }

    protected virtual Tls13Result<HandshakeTransitionResult>
      DoHandleMessage(KeyUpdateMessage message)
    {
      return Tls13Error.CreateUnexpectedMessageAlert(
        Tls13EnumHelper.ToString(message.Header.MessageType));
    }

    protected virtual Tls13Result<HandshakeTransitionResult>
      DoHandleMessage(ServerNegotiatedParamsPseudoMessage message)
    {
      return Tls13Error.CreateInternalServerErrorAlert(Optional<Exception>.None);
    }

    protected virtual Tls13Result<HandshakeTransitionResult>
      DoHandleMessage(EncryptedExtensionsMessage message)
    {
      return Tls13Error.CreateUnexpectedMessageAlert(
        Tls13EnumHelper.ToString(message.Header.MessageType));
    }

    protected virtual Tls13Result<HandshakeTransitionResult>
      DoHandleMessage(ServerHandshakeStartPseudoMessage message)
    {
      return Tls13Error.CreateInternalServerErrorAlert(Optional<Exception>.None);
    }

    protected virtual Tls13Result<HandshakeTransitionResult>
      DoHandleMessage(InitKeyUpdatePseudoMessage message)
    {
      return Tls13Error.CreateInternalServerErrorAlert(Optional<Exception>.None);
    }

    protected virtual Tls13Result<HandshakeTransitionResult>
      DoHandleMessage(EntryNewStatePseudoMessage message)
    {
      // The state is pushed onto the shared history before the transition is chosen. If the push
      // fails, no transition is made.
      return AddStateToHistory(this).SelectMany(
        addStateToHistoryResult => createHandshakeTransitionFromEntryNewState(message),
        (addStateToHistoryResult, htr) => htr);
    }

    protected virtual Tls13Result<HandshakeTransitionResult>
      DoHandleMessage(SendNewSessionTicketPseudoMessage message)
    {
      return Tls13Error.CreateInternalServerErrorAlert(Optional<Exception>.None);
    }

    private Tls13Result<HandshakeTransitionResult> createHandshakeTransitionFromEntryNewState(EntryNewStatePseudoMessage message)
    {
      // A transition result carried by the entry message is passed on unchanged. Otherwise the
      // machine stays in this state.
      if (message.LastHandshakeTransitionResult.IsSome)
        return message.LastHandshakeTransitionResult.UnsafeGetValue();

      return new HandshakeTransitionResult(this);
    }

    protected Tls13Result<Unit> CheckMessageExtensions(IHandshakeExtensionsOwner knownExtensions, IHandshakeExtensionsOwner toBeCheckedExtensions)
    {
      Extension unknownExtension = null;
      // Every extension is checked, but only the last unknown one is named in the alert. No
      // extensions, or only known ones, gives Unit.
      foreach (Extension ext in toBeCheckedExtensions.Extensions)
      {
        if (!knownExtensions.HasExtension(ext.ExtensionType))
          unknownExtension = ext;
      }

      return unknownExtension == null
        ? Unit.Default
        : Tls13Error.CreateUnsupportedExtensionAlert(Tls13EnumHelper.ToString(unknownExtension.ExtensionType));
    }

    protected Tls13ServicesOverrides ScopedServices
    {
      get
      {
        // Without settings, the empty overrides are used, so states created before settings exist
        // still get a value.
        return HandshakeConnectionStateData.HandshakeSettings != null ?
          HandshakeConnectionStateData.HandshakeSettings.ConnectionScopedServices :  Tls13ServicesOverrides.Empty;
      }
    }

    internal HandshakeConnectionStateData HandshakeConnectionStateData
    {
      get { return _handshakeConnectionStateData; }
    }

    /// <summary>
    /// Adds state to the history of current connection state.
    /// </summary>
    /// <param name="connectionState">Connection state to be added.</param>
    protected virtual Tls13Result<Unit> AddStateToHistory(IHandshakeConnectionState connectionState)
    {
      if (connectionState == null)
        throw new ArgumentNullException("connectionState");

      _handshakeConnectionStateData.History.Push(connectionState);
      return Unit.Default;
    }

    /// <summary>
    ///   Performs application-defined tasks associated with freeing, releasing, or resetting
    ///   unmanaged resources.
    /// </summary>
    protected virtual void Dispose(Boolean disposing)
    {
      // The hash service is passed from state to state by the constructor. Unless a state replaced
      // it, disposing any state disposes the service every later state uses. Certificates,
      // secrets, messages and history are shared data too.
      if (disposing)
      {
        if (_hashService.IsSome)
          _hashService.UnsafeGetValue().Dispose();
        if (HandshakeConnectionStateData.ServerCertificate.IsSome)
          HandshakeConnectionStateData.ServerCertificate.UnsafeGetValue().Dispose();
        if (HandshakeConnectionStateData.ClientCertificate.IsSome)
          HandshakeConnectionStateData.ClientCertificate.UnsafeGetValue().Dispose();

        disposeTlsSecrets();
        disposeHandshakeMessages();
        releaseStateHistory();

        // Requires HandshakeSettings to be set. An exception here is logged by Dispose().
        HandshakeConnectionStateData.HandshakeSettings.Dispose();
      }
    }

    protected virtual Tls13Result<Boolean> ReleaseHandshakeResources()
    {
      if ((EndPointRole == EndPointRole.Client && Tls13FeatureToggles.Client_Early_Release_Handshake_Resources) ||
          (EndPointRole == EndPointRole.Server && Tls13FeatureToggles.Server_Early_Release_Handshake_Resources))
      {
        // The session data has to be built before the messages are disposed. It reads
        // LastClientHelloMessage on the client and the stored ServerNegotiatedParamsPseudoMessage
        // on the server. Afterwards TlsSessionData returns this cached copy.
        createTlsSessionData();
        disposeHandshakeMessages();
        releaseStateHistory();
        // The toggle condition matches the one above, so this returns true and later messages are
        // no longer stored.
        return TryDisableStoreHandshakeMessages();
      }

      return false;
    }

    /// <summary>
    /// Gets handshake messages for transcript hash.
    /// </summary>
    /// <returns>List of relevant messages.</returns>
    protected IEnumerable<HandshakeMessageBase> GetHandshakeMessagesForTranscriptHash()
    {
      // This is an iterator, so FinishedMessagesCount is reset only when the caller enumerates to
      // the end. The Finished message is yielded before the counter is checked, so the second
      // Finished is included. For example, ClientHello, ServerHello, EncryptedExtensions,
      // Certificate, CertificateVerify, Finished, Finished, NewSessionTicket yields the first
      // seven messages and leaves the count at 2.
      Int32 counter = 0;

      foreach (HandshakeMessageWrapper wrapper in _handshakeConnectionStateData.Messages)
      {
        HandshakeMessageBase message = wrapper.HandshakeMessageBase.UnsafeGetValue();
        if (message.IsPseudoMessage)
          continue;

        yield return message;

        if (message.Header.MessageType == HandshakeMessageType.Finished)
          counter++;

        if (counter == STOP_ON_CLIENT_FINISHED)
          break;
      }

      _handshakeConnectionStateData.FinishedMessagesCount = counter;
    }

    private TlsOriginalSessionData createTlsSessionData()
    {
      Boolean isClient = EndPointRole == EndPointRole.Client;
      // Only the client records the peer's chain, and it records a managed clone. The session data
      // therefore does not depend on ServerCertificate, which Dispose(true) disposes.
      Optional<CertificateChain> chain = isClient ?
        ServerCertificate.Select(c => c.GetManagedClone()) :
        Optional<CertificateChain>.None;

      OneItemOrArray<ServerName> serverName = ArrayView<ServerName>.Empty;
      if (isClient)
      {
        // On the client this needs a stored ClientHello. On the server it needs the
        // ServerNegotiatedParamsPseudoMessage among the stored messages. Both sides need a hash
        // service to be set.
        Optional<Extension> sni = LastClientHelloMessage.UnsafeGetValue().
          GetExtension(ExtensionType.ServerName);

        if (sni.IsSome)
          serverName = sni.UnsafeGetValue().AsTypedExtension<SniExtension>().HostNames;
      }
      else
      {
        var sni = GetHandshakeMessage<ServerNegotiatedParamsPseudoMessage>(HandshakeMessageType.ServerNegotiatedParamsPseudoMessage).
          UnsafeGetValue().SniExtension;
        if (sni.IsSome)
          serverName = sni.UnsafeGetValue().HostNames;
      }

      HashingAlgorithmId hashingAlgorithm = _hashService.UnsafeGetValue().HashingAlgorithmId;
      var certPair = new ClientServerCertificatePair(ClientCertificate.Select(c => c.GetManagedClone()), chain);
      HandshakeConnectionStateData.TlsOriginalSessionData = new TlsOriginalSessionData(TlsConnectionId, OldTlsSocketId,
        EndPointRole, certPair, serverName, hashingAlgorithm, SelectedPskTicket);

      return HandshakeConnectionStateData.TlsOriginalSessionData;
    }

    private Boolean isTranscriptHashFinished()
    {
      return _handshakeConnectionStateData.FinishedMessagesCount == STOP_ON_CLIENT_FINISHED;
    }

    private void disposeTlsSecrets()
    {
      foreach (KeyValuePair<KeyScheduleType, KeyScheduleResultBase> kp in HandshakeConnectionStateData.TlsSecrets)
        kp.Value.EnableDispose().Dispose();
      HandshakeConnectionStateData.TlsSecrets.Clear();
    }

    private void releaseStateHistory()
    {
      _handshakeConnectionStateData.History.Clear();
      // The history is shared, so it is cleared for all states. Dropping the previous state lets
      // it be released.
      _previousState = Optional.None<IHandshakeConnectionState>();
    }

    private void disposeHandshakeMessages()
    {
      foreach (HandshakeMessageWrapper wrapper in HandshakeConnectionStateData.Messages)
        wrapper.HandshakeMessageBase.UnsafeGetValue().Dispose();
      HandshakeConnectionStateData.Messages.Clear();
    }

    private Boolean isCurrentStateActiveState()
    {
      Stack<IHandshakeConnectionState> history = _handshakeConnectionStateData.History;
      return history.Count == 0 || ReferenceEquals(history.Peek(), this);
    }

    #endregion specified implementation

    #endregion methods
  }
}
