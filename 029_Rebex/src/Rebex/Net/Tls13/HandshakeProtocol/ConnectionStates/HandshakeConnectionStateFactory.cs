/*
 * Builds the TLS 1.3 handshake state objects for client and server, one creator per
 * HandshakeState. The constructor resolves each shared service once, taking it from the
 * Tls13ServicesOverrides passed in when set and building a default otherwise, then registers a
 * creator lambda per state. Creation starts with CreateClientInitialState or
 * CreateServerInitialState, and later states come from CreateState, which takes the prior state.
 * The factory passes itself to every state it builds. Per-call scoped overrides take precedence
 * over the factory-level services for the state being built. Dispose releases the resolved
 * services and empties the creator table, after which every create method throws.
 */
using System;
using System.Collections.Generic;

using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Net.Tls13.CryptoServices.MessageIntegrity;
using Rebex.Net.Tls13.CryptoServices.PresharedKey;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Client;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Server;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.HandshakeProtocol.Processors;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates
{
    internal class HandshakeConnectionStateFactory : IDisposable, IHandshakeConnectionStateFactory
    {
        /// <summary>
        /// One static empty overrides instance is shared by all factories. With no value set, every
        /// GetValueOrElse on it falls back to the factory-level service.
        /// </summary>
        private static readonly Tls13ServicesOverrides _emptyServices = new Tls13ServicesOverrides();
        /// <summary>
        /// Maps each state id to a lambda taking the previous state and the scoped overrides. Only
        /// ids added in the constructor can be created.
        /// </summary>
        private readonly Dictionary<HandshakeState, Func<HandshakeConnectionStateBase, Tls13ServicesOverrides, HandshakeConnectionStateBase>> _factories;

        private readonly IPskBinderEntryService _binderEntryService;
        private readonly ICertificateService _certificateService;
        private readonly IClientHelloReceiver _clientHelloReceiverService;
        private readonly IClientVerifyFinishedDataService _clientVerifyFinishedDataService;
        private readonly IHandshakeSecretDeriverProvider _handshakeSecretDeriverProvider;
        private readonly IHandshakeMessageSerializer _handshakeSerializer;
        private readonly IHashServiceProvider _hashServiceProvider;
        private readonly IKeyScheduleService _keyScheduleService;
        private readonly IPrivatePublicKeyPairGenerator _privatePublicKeyGenerator;
        private readonly IServerCertificateService _serverCertificateService;
        private readonly IServerVerifyFinishedDataService _serverVerifyFinishedDataService;
        private readonly IServerPskSessionTicketService _serverPskSessionTicketService;
        private readonly IPskSessionTicketService _pskSessionTicketService;
        private readonly ITlsAeadTransformProvider _tlsAeadTransformProvider;
        private readonly ITlsConnectionInfo _tlsConnectionInfo;

        /// <summary>
        /// Set by Dispose. ThrowIfDisposed checks it before each public create call.
        /// </summary>
        private bool _disposed;

        public HandshakeConnectionStateFactory(Tls13ServicesOverrides servicesOverrides)
        {
            // The default argument is an ordinary expression, so a new HashServiceProvider is
            // constructed even when an override is present. The same applies to every
            // GetValueOrElse default below.
            _hashServiceProvider = servicesOverrides.HashServiceProvider.GetValueOrElse(new HashServiceProvider());
            _handshakeSecretDeriverProvider = servicesOverrides.HandshakeSecretDeriverProvider.GetValueOrElse(new HandshakeSecretDeriverProvider());
            _tlsAeadTransformProvider = servicesOverrides.AeadTransformProvider.GetValueOrElse(new TlsAeadTransformProvider());
            // The default key schedule is built from the deriver and AEAD providers resolved just
            // above, so those two lines must run first. An override given for either provider also
            // flows into the default key schedule.
            _keyScheduleService = servicesOverrides.KeySchedule.GetValueOrElse(new KeyScheduleService(_handshakeSecretDeriverProvider, _tlsAeadTransformProvider));

            _privatePublicKeyGenerator = servicesOverrides.PrivatePublicKeyGenerator.GetValueOrElse(new PrivatePublicKeyPairGenerator());
            // Client and server get two separate VerifyFinishedDataService instances that share
            // the one resolved hash service provider.
            _clientVerifyFinishedDataService = servicesOverrides.ClientVerifyFinishedDataService.GetValueOrElse(new VerifyFinishedDataService(_hashServiceProvider));
            _serverVerifyFinishedDataService = servicesOverrides.ServerVerifyFinishedDataService.GetValueOrElse(new VerifyFinishedDataService(_hashServiceProvider));
            _certificateService = servicesOverrides.CertificateService.GetValueOrElse(new CertificateService());
            // The server certificate service defaults to its own CertificateService instance,
            // distinct from the one at the line above. Overriding one does not affect the other.
            _serverCertificateService = servicesOverrides.ServerCertificateService.GetValueOrElse(new CertificateService());
            _clientHelloReceiverService = servicesOverrides.ClientHelloReceiverService.GetValueOrElse(new ClientHelloReceiverService());
            // Without a HandshakeSerializer override, the selector from createHandshakeSerializer
            // serves every state that does not get a scoped serializer.
            _handshakeSerializer = servicesOverrides.HandshakeSerializer.GetValueOrElse(createHandshakeSerializer());
            // The default ticket service reuses the resolved hash provider and key schedule.
            // DateTimeTools.UtcNowFunc() is called once here, and its result is handed to the
            // service.
            _pskSessionTicketService = servicesOverrides.PskSessionTicketService.GetValueOrElse(new PskSessionTicketService(_hashServiceProvider, _keyScheduleService, DateTimeTools.UtcNowFunc()));
            // By default the server ticket service is the simple service, built on the resolved
            // PSK ticket service, wrapped in a decorator with the named limits maxTicketsCount 100
            // and maxTicketsPerAuth 50. An override replaces the whole stack, decorator included.
            _serverPskSessionTicketService = servicesOverrides.ServerPskSessionTicketService.GetValueOrElse(
                new MaxPskSessionTicketsServiceDecorator(
                    new SimpleServerPskSessionTicketService(_pskSessionTicketService, new RandomBytesGenerator()),
                    maxTicketsCount: 100,
                    maxTicketsPerAuth: 50));

            _binderEntryService = servicesOverrides.PskBinderEntryService.GetValueOrElse(new PskBinderEntryService(_hashServiceProvider));
            // With no override, states get InvalidTlsConnectionStateInfo.Default as their
            // connection info unless a scoped override supplies one.
            _tlsConnectionInfo = servicesOverrides.TlsConnectionInfo.GetValueOrElse(InvalidTlsConnectionStateInfo.Default);
            // Each lambda resolves every service as the scoped override if present, else the
            // factory-level field, and passes this factory so the new state can request further
            // states. The ClientStart and ServerStart creators discard the previous state and pass
            // defaultTlsConnectionId -1. The real id is set afterwards by the initial-state
            // methods.
            _factories = new Dictionary<HandshakeState, Func<HandshakeConnectionStateBase, Tls13ServicesOverrides, HandshakeConnectionStateBase>>
                             {
                                 {
                                     HandshakeState.ClientStart, (_, scopedServices) =>
                             (HandshakeConnectionStateBase)new ClientStartState(this,
                                                                                scopedServices.HandshakeSerializer.GetValueOrElse(_handshakeSerializer),
                                                                                defaultTlsConnectionId: -1,
                                                                                new RandomBytesGenerator(),
                                                                                scopedServices.PrivatePublicKeyGenerator.GetValueOrElse(_privatePublicKeyGenerator),
                                                                                scopedServices.PskSessionTicketService.GetValueOrElse(_pskSessionTicketService),
                                                                                _binderEntryService)
                                 },
                                 {
                                     HandshakeState.ClientWaitForServerHello, (previousState, scopedServices) =>
                                (HandshakeConnectionStateBase)new ClientWaitForServerHelloState(this,
                                                                                                previousState,
                                                                                                scopedServices.HandshakeSerializer.GetValueOrElse(_handshakeSerializer),
                                                                                                scopedServices.PrivatePublicKeyGenerator.GetValueOrElse(_privatePublicKeyGenerator),
                                                                                                scopedServices.HashServiceProvider.GetValueOrElse(_hashServiceProvider),
                                                                                                scopedServices.KeySchedule.GetValueOrElse(_keyScheduleService),
                                                                                                scopedServices.PskBinderEntryService.GetValueOrElse(_binderEntryService),
                                                                                                scopedServices.TlsConnectionInfo.GetValueOrElse(_tlsConnectionInfo))
                                 },
                                 {
                                     HandshakeState.ClientWaitForEncryptedExtensions, (previousState, scopedServices) =>
                                (HandshakeConnectionStateBase)new ClientWaitForEncryptedExtensionsState(this,
                                                                                                        previousState,
                                                                                                        scopedServices.HandshakeSerializer.GetValueOrElse(_handshakeSerializer),
                                                                                                        scopedServices.TlsConnectionInfo.GetValueOrElse(_tlsConnectionInfo))
                                 },
                                 {
                                     HandshakeState.ClientWaitForCertificateRequestOrCertificate, (previousState, scopedServices) =>
                                (HandshakeConnectionStateBase)new ClientWaitForCertificateRequestOrCertificateState(this,
                                                                                                                    scopedServices.HandshakeSerializer.GetValueOrElse(_handshakeSerializer),
                                                                                                                    previousState)
                                 },
                                 {
                                     HandshakeState.ClientWaitForCertificate, (previousState, scopedServices) =>
                                (HandshakeConnectionStateBase)new ClientWaitForCertificateState(this,
                                                                                                previousState,
                                                                                                scopedServices.HandshakeSerializer.GetValueOrElse(_handshakeSerializer),
                                                                                                HandshakeState.ClientWaitForCertificate)
                                 },
                                 {
                                     HandshakeState.ClientWaitForCertificateVerify, (previousState, scopedServices) =>
                                (HandshakeConnectionStateBase)new ClientWaitForCertificateVerifyState(this,
                                                                                                      previousState,
                                                                                                      scopedServices.HandshakeSerializer.GetValueOrElse(_handshakeSerializer),
                                                                                                      scopedServices.CertificateService.GetValueOrElse(_certificateService),
                                                                                                      scopedServices.TlsConnectionInfo.GetValueOrElse(_tlsConnectionInfo))
                                 },

                                 {
                                     HandshakeState.ClientWaitForFinished, (previousState, scopedServices) =>
                                (HandshakeConnectionStateBase)new ClientWaitForFinishedState(this,
                                                                                             previousState,
                                                                                             scopedServices.HandshakeSerializer.GetValueOrElse(_handshakeSerializer),
                                                                                             scopedServices.KeySchedule.GetValueOrElse(_keyScheduleService),
                                                                                             scopedServices.ClientVerifyFinishedDataService.GetValueOrElse(_clientVerifyFinishedDataService),
                                                                                             scopedServices.CertificateService.GetValueOrElse(_certificateService),
                                                                                             scopedServices.TlsConnectionInfo.GetValueOrElse(_tlsConnectionInfo))
                                 },
                                 {
                                     HandshakeState.ClientConnected, (previousState, scopedServices) =>
                                (HandshakeConnectionStateBase)new ClientConnectedState(this,
                                                                                       previousState,
                                                                                       scopedServices.HandshakeSerializer.GetValueOrElse(_handshakeSerializer),
                                                                                       scopedServices.KeySchedule.GetValueOrElse(_keyScheduleService),
                                                                                       scopedServices.CertificateService.GetValueOrElse(_certificateService),
                                                                                       scopedServices.ClientVerifyFinishedDataService.GetValueOrElse(_clientVerifyFinishedDataService),
                                                                                       scopedServices.PskSessionTicketService.GetValueOrElse(_pskSessionTicketService),
                                                                                       scopedServices.TlsConnectionInfo.GetValueOrElse(_tlsConnectionInfo))
                                 },
                                 {
                                     HandshakeState.ClientDisconnected, (previousState, scopedServices) =>
                                (HandshakeConnectionStateBase)new ClientDisconnectedState(this, previousState, scopedServices.HandshakeSerializer.GetValueOrElse(_handshakeSerializer))
                                 },
                                 {
                                     HandshakeState.ServerStart, (_, scopedServices) =>
                             (HandshakeConnectionStateBase)new ServerStartState(this, scopedServices.HandshakeSerializer.GetValueOrElse(_handshakeSerializer), defaultTlsConnectionId: -1)
                                 },
                                 {
                                     HandshakeState.ServerReceivedClientHello, (previousState, scopedServices) =>
                                (HandshakeConnectionStateBase)new ServerReceivedClientHelloState(this,
                                                                                                scopedServices.HandshakeSerializer.GetValueOrElse(_handshakeSerializer),
                                                                                                previousState,
                                                                                                scopedServices.HashServiceProvider.GetValueOrElse(_hashServiceProvider),
                                                                                                scopedServices.ServerPskSessionTicketService.GetValueOrElse(_serverPskSessionTicketService),
                                                                                                scopedServices.ClientHelloReceiverService.GetValueOrElse(_clientHelloReceiverService),
                                                                                                scopedServices.PrivatePublicKeyGenerator.GetValueOrElse(_privatePublicKeyGenerator))
                                 },
                                 {
                                     HandshakeState.ServerNegotiated, (previousState, scopedServices) =>
                                (HandshakeConnectionStateBase)new ServerNegotiatedState(this,
                                                                                       scopedServices.HandshakeSerializer.GetValueOrElse(_handshakeSerializer),
                                                                                       previousState,
                                                                                       new RandomBytesGenerator(),
                                                                                       scopedServices.PrivatePublicKeyGenerator.GetValueOrElse(_privatePublicKeyGenerator),
                                                                                       scopedServices.KeySchedule.GetValueOrElse(_keyScheduleService),
                                                                                       scopedServices.HashServiceProvider.GetValueOrElse(_hashServiceProvider),
                                                                                       scopedServices.ServerCertificateService.GetValueOrElse(_serverCertificateService),
                                                                                       scopedServices.ServerVerifyFinishedDataService.GetValueOrElse(_serverVerifyFinishedDataService),
                                                                                       scopedServices.PskBinderEntryService.GetValueOrElse(_binderEntryService),
                                                                                       scopedServices.TlsConnectionInfo.GetValueOrElse(_tlsConnectionInfo))
                                 }, {
                                     HandshakeState.ServerWaitFlight2, (previousState, scopedServices) =>
                                (HandshakeConnectionStateBase)new ServerWaitFlight2State(this,
                                                                                         scopedServices.HandshakeSerializer.GetValueOrElse(_handshakeSerializer),
                                                                                         previousState)
                                 },
                                 {
                                     HandshakeState.ServerWaitForCertificate, (previousState, scopedServices) =>
                                (HandshakeConnectionStateBase)new ServerWaitForCertificateState(this,
                                                                                               scopedServices.HandshakeSerializer.GetValueOrElse(_handshakeSerializer),
                                                                                               previousState)
                                 },
                                 {
                                     HandshakeState.ServerWaitForCertificateVerify, (previousState, scopedServices) =>
                                (HandshakeConnectionStateBase)new ServerWaitForCertificateVerifyState(this,
                                                                                                     scopedServices.HandshakeSerializer.GetValueOrElse(_handshakeSerializer),
                                                                                                     previousState,
                                                                                                     scopedServices.ServerCertificateService.GetValueOrElse(_serverCertificateService),
                                                                                                     scopedServices.TlsConnectionInfo.GetValueOrElse(_tlsConnectionInfo))
                                 },
                                 {
                                     HandshakeState.ServerWaitForFinished, (previousState, scopedServices) =>
                                (HandshakeConnectionStateBase)new ServerWaitForFinishedState(this,
                                                                                             scopedServices.HandshakeSerializer.GetValueOrElse(_handshakeSerializer),
                                                                                             previousState,
                                                                                             scopedServices.ServerVerifyFinishedDataService.GetValueOrElse(_serverVerifyFinishedDataService),
                                                                                             scopedServices.KeySchedule.GetValueOrElse(_keyScheduleService),
                                                                                             scopedServices.TlsConnectionInfo.GetValueOrElse(_tlsConnectionInfo))
                                 },
                                 {
                                     HandshakeState.ServerConnected, (previousState, scopedServices) =>
                                (HandshakeConnectionStateBase)new ServerConnectedState(this,
                                                                                      scopedServices.HandshakeSerializer.GetValueOrElse(_handshakeSerializer),
                                                                                      previousState,
                                                                                      scopedServices.KeySchedule.GetValueOrElse(_keyScheduleService),
                                                                                      scopedServices.ServerPskSessionTicketService.GetValueOrElse(_serverPskSessionTicketService))
                                 },
                                 {
                                     HandshakeState.ServerDisconnected, (previousState, scopedServices) =>
                                (HandshakeConnectionStateBase)new ServerDisconnectedState(this,
                                                                                         previousState,
                                                                                         scopedServices.HandshakeSerializer.GetValueOrElse(_handshakeSerializer))
                                 }
                             };
            // Starts undisposed. Dispose flips this only after the services have been released.
            _disposed = false;
        }

        /// <summary>
        /// Uses the shared empty overrides, so every service is the built-in default.
        /// </summary>
        public HandshakeConnectionStateFactory()
            : this(_emptyServices)
        {
            
        }

        /// <summary>
        /// Passes the empty overrides, so the client start state uses only factory-level services
        /// and gets no old socket id.
        /// </summary>
        public IHandshakeConnectionState CreateClientInitialState(int tlsConnectionId, ILog log)
        {
            return CreateClientInitialState(tlsConnectionId, _emptyServices, log);
        }

        /// <summary>
        /// Server counterpart of the overload above, likewise with no scoped services and no old
        /// socket id.
        /// </summary>
        public IHandshakeConnectionState CreateServerInitialState(int tlsConnectionId, ILog log)
        {
            return CreateServerInitialState(tlsConnectionId, _emptyServices, log);
        }

        /// <summary>
        /// The disposed check runs before the null check on log, so a disposed factory throws the
        /// disposed exception even when log is null. The ClientStart creator always returns a
        /// ClientStartState, so the `as` cast yields non-null. The old socket id comes only from a
        /// scoped TlsConnectionInfo, never from the factory-level one, and is null when the scope
        /// has none. Log is assigned after association, on the already-built state.
        /// </summary>
        public virtual IHandshakeConnectionState CreateClientInitialState(int tlsConnectionId, Tls13ServicesOverrides scopedServices, ILog log)
        {
            ThrowIfDisposed();
            if (log == null)
            {
                throw new System.ArgumentNullException(nameof(log));
            }

            ClientStartState state = createState(null, HandshakeState.ClientStart, scopedServices) as ClientStartState;
            state.AssociateWithTlsConnection(tlsConnectionId, scopedServices.TlsConnectionInfo.IsSome ? scopedServices.TlsConnectionInfo.UnsafeGetValue().OldTlsSocketId : null);
            state.Log = log;
            return state;
        }

        /// <summary>
        /// Same sequence as the client version, producing a ServerStartState through the
        /// ServerStart creator. That creator ignores the previous state, which is passed as null
        /// here.
        /// </summary>
        public IHandshakeConnectionState CreateServerInitialState(int tlsConnectionId, Tls13ServicesOverrides scopedServices, ILog log)
        {
            ThrowIfDisposed();
            if (log == null)
            {
                throw new System.ArgumentNullException(nameof(log));
            }

            ServerStartState state = createState(null, HandshakeState.ServerStart, scopedServices) as ServerStartState;
            state.AssociateWithTlsConnection(tlsConnectionId, scopedServices.TlsConnectionInfo.IsSome ? scopedServices.TlsConnectionInfo.UnsafeGetValue().OldTlsSocketId : null);
            state.Log = log;
            return state;
        }

        /// <summary>
        /// Virtual, so subclasses can change how later states are built. The explicit cast passes
        /// null through but throws InvalidCastException if previousState implements the interface
        /// without deriving from HandshakeConnectionStateBase. The empty overrides mean every
        /// service comes from the factory.
        /// </summary>
        public virtual IHandshakeConnectionState CreateState(IHandshakeConnectionState? previousState, HandshakeState newStateId)
        {
            ThrowIfDisposed();
            return createState((HandshakeConnectionStateBase?)previousState, newStateId, _emptyServices);
        }

        /// <summary>
        /// Like the overload above, but services set in scopedServices replace the factory-level
        /// ones for this one state only.
        /// </summary>
        public IHandshakeConnectionState CreateState(IHandshakeConnectionState? previousState, HandshakeState newStateId, Tls13ServicesOverrides scopedServices)
        {
            ThrowIfDisposed();
            return createState((HandshakeConnectionStateBase?)previousState, newStateId, scopedServices);
        }

        /// <summary>
        /// A second call returns at once. _disposed is set only after Dispose(true) returns, so if
        /// a service's Dispose throws, the flag stays false and a later call runs the disposal
        /// again.
        /// </summary>
        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            Dispose(disposing: true);
            _disposed = true;
        }

        /// <summary>
        /// Disposes each resolved service, whether a default or an override given to the
        /// constructor, so the factory takes ownership of overrides passed in. The client hello
        /// receiver, handshake serializer and connection info are not in this list. Clearing
        /// _factories afterwards leaves createState with no creators.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _tlsAeadTransformProvider.Dispose();
                _certificateService.Dispose();
                _serverCertificateService.Dispose();
                _handshakeSecretDeriverProvider.Dispose();
                _hashServiceProvider.Dispose();
                _keyScheduleService.Dispose();
                _privatePublicKeyGenerator.Dispose();
                _clientVerifyFinishedDataService.Dispose();
                _serverVerifyFinishedDataService.Dispose();
                _pskSessionTicketService.Dispose();
                _binderEntryService.Dispose();
                _serverPskSessionTicketService.Dispose();
                _factories.Clear();
            }
        }

        /// <summary>
        /// Reports the runtime type, so a subclass gets its own type name in the exception.
        /// </summary>
        protected virtual void ThrowIfDisposed()
        {
            if (_disposed)
            {
                Tls13Tools.ThrowDisposedException(GetType());
            }
        }

        /// <summary>
        /// The TryGetValue result is not checked. An id with no entry leaves creator null, and
        /// invoking it throws NullReferenceException. previousState may be null. Only the start
        /// creators ignore it, while the others receive it as given.
        /// </summary>
        private IHandshakeConnectionState createState(HandshakeConnectionStateBase? previousState, HandshakeState newStateId, Tls13ServicesOverrides scopedServices)
        {
            _factories.TryGetValue(newStateId, out var creator);

            return creator(previousState!, scopedServices);
        }

        /// <summary>
        /// Builds a selector that maps ten handshake message types to their own serializer
        /// instances. A new selector is built per factory unless a HandshakeSerializer override is
        /// supplied.
        /// </summary>
        private static IHandshakeMessageSerializer createHandshakeSerializer()
        {
            return new HandshakeMessageSerializerSelector(new Dictionary<HandshakeMessageType, IHandshakeMessageSerializer>
                                                              {
                                                                  { HandshakeMessageType.Certificate, new CertificateSerializer() },
                                                                  { HandshakeMessageType.CertificateRequest, new CertificateRequestSerializer() },
                                                                  { HandshakeMessageType.CertificateVerify, new CertificateVerifySerializer() },
                                                                  { HandshakeMessageType.ClientHello, new ClientHelloSerializer() },
                                                                  { HandshakeMessageType.ServerHello, new ServerHelloSerializer() },
                                                                  { HandshakeMessageType.EncryptedExtensions, new EncryptedExtensionsSerializer() },
                                                                  { HandshakeMessageType.EndOfEarlyData, new EndOfEarlyDataSerializer() },
                                                                  { HandshakeMessageType.Finished, new FinishedSerializer() },
                                                                  { HandshakeMessageType.KeyUpdate, new KeyUpdateSerializer() },
                                                                  { HandshakeMessageType.NewSessionTicket, new NewSessionTicketSerializer() },
                                                              });

        }
    }
}
