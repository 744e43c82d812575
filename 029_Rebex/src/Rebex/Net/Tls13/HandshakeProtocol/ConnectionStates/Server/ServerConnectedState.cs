/*
 * Runs the server side of a TLS 1.3 connection after the handshake has finished. On entry it
 * releases handshake resources and appends the configured number of NewSessionTicket messages to
 * the previous transition's output. After that it answers peer KeyUpdate messages, starts local
 * key updates and issues extra tickets on request, and every one of these transitions stays in
 * this state. Each key rotation removes the current application secrets from the state's store,
 * installs regenerated ones in LastTlsSecrets, and either disposes the old secrets or returns them
 * paired with the outgoing message. The ticket count and the ticket persistence behavior are read
 * once from the legacy TLS parameters at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Net.Tls13.CryptoServices.PresharedKey;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.HandshakeProtocol.Processors;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Server
{
    internal class ServerConnectedState : HandshakeConnectionStateBase
    {
        /// <summary>
        /// Ticket count used only when HandshakeSettings has no legacy TLS parameters.
        /// </summary>
        private const int DEFAULT_INITIAL_NEW_SESSION_TICKETS_COUNT = 2;

        private readonly IKeyScheduleService _keyScheduleService;

        private readonly IServerPskSessionTicketService _serverPskSessionTicketService;

        /// <summary>
        /// Passed unchanged to every GenerateNewPskSessionTicket call made by this state.
        /// </summary>
        private readonly PskSessionTicketServiceBehavior _pskSessionTicketServiceBehavior;

        /// <summary>
        /// Never negative, because negative configured values are clamped to 0; 0 means no tickets
        /// are sent on entry.
        /// </summary>
        private readonly int _numberOfInitialNewSessionTickets;

        public ServerConnectedState(IHandshakeConnectionStateFactory handshakeConnectionStateFactory,
                                    IHandshakeMessageSerializer messageSerializer,
                                    HandshakeConnectionStateBase previousState,
                                    IKeyScheduleService keyScheduleService,
                                    IServerPskSessionTicketService serverPskSessionTicketService)
            : base(handshakeConnectionStateFactory, messageSerializer, previousState, HandshakeState.ServerConnected)
        {
            if (keyScheduleService == null)
                throw new ArgumentNullException("keyScheduleService");

            if (serverPskSessionTicketService == null)
                throw new ArgumentNullException("serverPskSessionTicketService");

            _keyScheduleService = keyScheduleService;
            _serverPskSessionTicketService = serverPskSessionTicketService;

            // Both values read HandshakeSettings, which the base constructor sets up, so they are
            // computed here and never change afterwards.
            _pskSessionTicketServiceBehavior = getPskSessionTicketServiceBehaviorForConnection();
            _numberOfInitialNewSessionTickets = getNumberOfInitialNewSessionTickets();
        }

        /// <summary>
        /// The result of base.DoHandleMessage and the result of ReleaseHandshakeResources are only
        /// sequenced, never used. The final transition takes NextState and OutputMessages from
        /// message.LastHandshakeTransitionResult and appends the tickets after them. For example,
        /// previous outputs [A] with a ticket count of 2 become [A, T1, T2].
        /// </summary>
        protected override Tls13Result<HandshakeTransitionResult> DoHandleMessage(EntryNewStatePseudoMessage message)
        {
            return
                base.DoHandleMessage(message)
                    .SelectMany(
                        (HandshakeTransitionResult baseResult) => ReleaseHandshakeResources(),
                        (HandshakeTransitionResult baseResult, bool releaseHandshakeResources) =>
                            new { baseResult, releaseHandshakeResources })
                    .SelectMany(a => generateInitialNewSessionTicketMessages(),
                                (a, newSessionTicketMessages) => new { a, newSessionTicketMessages })
                    .Select(a => new { a, lastHtr = message.LastHandshakeTransitionResult.UnsafeGetValue() })
                    .Select(a => new HandshakeTransitionResult(a.lastHtr.NextState,
                                                               a.lastHtr.OutputMessages.Concat(
                                                                   a.a.newSessionTicketMessages).ToArray()));
        }

        /// <summary>
        /// Handles a KeyUpdate from the peer, storing it first. If the peer asked for an update,
        /// the transition carries one KeyUpdate reply. Otherwise only the receiving keys are
        /// rotated and the transition carries no messages.
        /// </summary>
        protected override Tls13Result<HandshakeTransitionResult> DoHandleMessage(KeyUpdateMessage message)
        {
            return
                checkKeyMessage(message)
                    .SelectMany(
                        (Unit checkKeyMessageResult) => StoreMessage(message),
                        (Unit checkKeyMessageResult, HandshakeMessageBase storeKeyUpdateResult) =>
                            new { checkKeyMessageResult, storeKeyUpdateResult })
                    .SelectMany(x => createResponseKeyUpdateIfRequired(message),
                                (x, retKeyUpdateMessage) => new HandshakeTransitionResult(this,
                                                                                          retKeyUpdateMessage.IsSome
                                                                                              ?
                                                                                                  (OneItemOrArray
                                                                                                       <
                                                                                                       HandshakeMessageKeyScheduleResultPair
                                                                                                       >)
                                                                                                      retKeyUpdateMessage
                                                                                                          .UnsafeGetValue
                                                                                                      ()
                                                                                              : Rebex.Utils.OneItemOrArray
                                                                                                    .Empty
                                                                                                    <
                                                                                                    HandshakeMessageKeyScheduleResultPair
                                                                                                    >()));


        }

        /// <summary>
        /// Starts a local key update. It stores the pseudo-message, then builds and stores a
        /// KeyUpdate with UpdateRequested, and only then rotates the sending keys. The outgoing
        /// pair holds the pre-rotation secrets, marked disposable, with false as its third
        /// argument. TLS 1.3 requires the KeyUpdate itself to be sent under the old traffic keys.
        /// </summary>
        protected override Tls13Result<HandshakeTransitionResult> DoHandleMessage(InitKeyUpdatePseudoMessage message)
        {
            return
                StoreMessage(message)
                    .SelectMany(
                        (HandshakeMessageBase storedInitPseudoKeyMessage) => createKeyUpdateMessageWithUpdateRequested(),
                        (HandshakeMessageBase storedInitPseudoKeyMessage,
                         KeyUpdateMessage keyUpdateRequiredMessage) =>
                        new { storedInitPseudoKeyMessage, keyUpdateRequiredMessage })
                    .SelectMany(a => regenerateEncryptorKey(),
                                (a, oldKeys) => new HandshakeTransitionResult(this,
                                                                              new
                                                                                  HandshakeMessageKeyScheduleResultPair(
                                                                                  a.keyUpdateRequiredMessage,
                                                                                  oldKeys.EnableDispose(), false,
                                                                                  Tls13FeatureToggles
                                                                                      .Server_Early_Release_Handshake_Resources)));


        }

        /// <summary>
        /// Issues one additional ticket on demand, derived from the current LastTlsSecrets. It
        /// throws through UnsafeGetValue if no secrets are present.
        /// </summary>
        protected override Tls13Result<HandshakeTransitionResult> DoHandleMessage(SendNewSessionTicketPseudoMessage message)
        {
            return new HandshakeTransitionResult(this,
                                                 generateNewSessionTicketHandshakeMessage(LastTlsSecrets.UnsafeGetValue
                                                     ()));
        }




        /// <summary>
        /// The message is serialized and stored into the transcript before it is returned, so the
        /// caller gets the message object rather than its serialized form.
        /// </summary>
        private Tls13Result<KeyUpdateMessage> createKeyUpdateMessageWithUpdateRequested()
        {
            return new KeyUpdateMessage(KeyUpdateRequest.UpdateRequested)
                .ToTls13Result()
                .SelectMany(keyUpdateRequired => SerializeMessage(keyUpdateRequired),
                            (keyUpdateRequired, serializedMessage) => new { keyUpdateRequired, serializedMessage })
                .SelectMany(a => StoreMessage(a.serializedMessage), (a, storedMessage) => a.keyUpdateRequired);
        }



        private Tls13Result<Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleResultBase>
            regenerateEncryptorKey()
        {
            // The old application secrets are removed from the store but not disposed here. They
            // are returned so the caller can pair them with the KeyUpdate message.
            var lastSecrets = RemoveTlsSecrets(KeyScheduleType.Application);
            var ksResult = lastSecrets.UnsafeGetValue();

            // Only the encryptor direction is regenerated; the peer's keys stay the same until it
            // sends its own KeyUpdate.
            LastTlsSecrets = _keyScheduleService.RegenerateApplicationSecretsForEncryptor(ksResult);

            return ksResult;
        }

        private Tls13Result<IEnumerable<HandshakeMessageKeyScheduleResultPair>>
            generateInitialNewSessionTicketMessages()
        {
            // A configured count of 0 returns an empty sequence without touching LastTlsSecrets.
            if (_numberOfInitialNewSessionTickets == 0)
                return OneItemOrArray.Empty<HandshakeMessageKeyScheduleResultPair>();

            // Every ticket in one batch is derived from the same secrets snapshot.
            var lastSecrets = LastTlsSecrets.UnsafeGetValue();


            //performance optimalization ... don't go through whole enumeration for just one item
            if (_numberOfInitialNewSessionTickets == 1)
                return OneItemOrArray.Create(generateNewSessionTicketHandshakeMessage(lastSecrets));

            // Each element calls the ticket service separately, so a count of 3 produces three
            // distinct tickets.
            return Enumerable.Range(0, _numberOfInitialNewSessionTickets)
                             .Select(i => generateNewSessionTicketHandshakeMessage(lastSecrets))
                             .ToTls13Result();
        }

        private HandshakeMessageKeyScheduleResultPair
            generateNewSessionTicketHandshakeMessage(KeyScheduleResultBase lastSecrets)
        {
            // The service receives the session data, the secrets and the per-connection
            // persistence behavior, and only its NewSessionTicket part is sent.
            var newSessionTicket =
                new NewSessionTicketMessage(
                    _serverPskSessionTicketService.GenerateNewPskSessionTicket(TlsSessionData, lastSecrets,
                                                                               _pskSessionTicketServiceBehavior).
                        NewSessionTicket);

            // Serialization and storing go through Bind, and .Value is taken directly. The pair
            // reuses the same secrets object without marking it disposable and passes false as the
            // third argument.
            return
                new HandshakeMessageKeyScheduleResultPair(SerializeMessage(newSessionTicket).Bind(StoreMessage).Value,
                                                          lastSecrets, false,
                                                          Tls13FeatureToggles
                                                              .Server_Early_Release_Handshake_Resources);
        }


        /// <summary>
        /// Always returns success; the message's contents are not inspected.
        /// </summary>
        private static Tls13Result<Unit> checkKeyMessage(KeyUpdateMessage message)
        {
            return Unit.Default;
        }

        private Tls13Result<Optional<HandshakeMessageKeyScheduleResultPair>> createResponseKeyUpdateIfRequired(
            KeyUpdateMessage message)
        {
            // Any request value other than UpdateRequested only rotates the receiving keys, and no
            // reply is sent.
            if (message.RequestUpdate != KeyUpdateRequest.UpdateRequested)
                return regenerateDecryptorKey();

            return createKeyUpdateResponseMessage()
                .Select(Optional.Some);
        }

        private Optional<HandshakeMessageKeyScheduleResultPair> regenerateDecryptorKey()
        {
            // Unlike the encryptor path, no message needs the old secrets, so they are disposed
            // right after regeneration.
            var lastSecrets = RemoveTlsSecrets(KeyScheduleType.Application);
            var ksResult = lastSecrets.UnsafeGetValue();

            LastTlsSecrets = _keyScheduleService.RegenerateApplicationSecretsForDecryptor(ksResult);
            ksResult.Dispose();

            return Optional<HandshakeMessageKeyScheduleResultPair>.None;
        }

        /// <summary>
        /// Rotates keys in both directions, then builds a KeyUpdate with UpdateNotRequested so the
        /// peer does not answer again. The reply is serialized and stored, then paired with the
        /// pre-rotation secrets marked disposable, with true as the third argument.
        /// </summary>
        private Tls13Result<HandshakeMessageKeyScheduleResultPair> createKeyUpdateResponseMessage()
        {
            return regenerateApplicationKeys()
                .Select(oldKeys => new
                {
                    oldKeys,
                    keyUpdateResponse = new KeyUpdateMessage(KeyUpdateRequest.UpdateNotRequested)
                })
                .SelectMany(a => SerializeMessage(a.keyUpdateResponse),
                            (a, serializedKeyUpdate) => new { a, serializedKeyUpdate })
                .SelectMany(a => StoreMessage(a.serializedKeyUpdate),
                            (a, storedKeyUpdate) => new HandshakeMessageKeyScheduleResultPair(a.a.keyUpdateResponse,
                                                                                              a.a.oldKeys.EnableDispose()
                                                                                              , true,
                                                                                              Tls13FeatureToggles
                                                                                                  .Server_Early_Release_Handshake_Resources));
        }

        private Tls13Result<KeyScheduleResultBase>
            regenerateApplicationKeys()
        {
            // The removed application secrets are what this method returns to the caller.
            var lastSecrets = RemoveTlsSecrets(KeyScheduleType.Application);

            // The new secrets come from whatever LastTlsSecrets holds after the removal, mapped
            // through RegenerateApplicationSecrets.
            LastTlsSecrets = LastTlsSecrets.Select(currentTlsSecrets => _keyScheduleService.RegenerateApplicationSecrets(currentTlsSecrets));

            return lastSecrets.UnsafeGetValue();
        }





        private PskSessionTicketServiceBehavior getPskSessionTicketServiceBehaviorForConnection()
        {
            var parameters = HandshakeSettings.LegacyTlsParameters;

            // Persistence is disabled only when legacy parameters exist and have the
            // DoNotCacheSessions flag set; any other case yields None.
            if (!parameters.IsNone )
                if ((parameters.UnsafeGetValue().Options & TlsOptions.DoNotCacheSessions) != 0)
                    return PskSessionTicketServiceBehavior.DisablePersistenceOfPskSessionTicket;

            return PskSessionTicketServiceBehavior.None;
        }

        private int getNumberOfInitialNewSessionTickets()
        {
            var parameters = HandshakeSettings.LegacyTlsParameters;

            if ( parameters.IsSome )
            {
                var tlsParameters = parameters.UnsafeGetValue();
                // Negative values are clamped, so -3 becomes 0 and 4 stays 4.
                return tlsParameters.NumberOfInitialNewSessionTickets < 0 ?
                    0 : tlsParameters.NumberOfInitialNewSessionTickets;
            }

            return DEFAULT_INITIAL_NEW_SESSION_TICKETS_COUNT;
        }
    }
}
