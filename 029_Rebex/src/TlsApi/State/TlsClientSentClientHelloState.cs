/*
 * Builds and sends the client's first TLS 1.3 handshake message. Processing a ClientHello request
 * generates fresh random values and optional ephemeral key shares, then assembles extensions from
 * the client settings and any hello customization. It appends a pre-shared-key offer for usable
 * tickets and, if the final message still carries one, serializes it and computes the PSK binders.
 * The built message is written and processed, and the connection moves to
 * Client_WaitForServerHello.
 */
using Rebex;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TlsApi.State
{
    internal class TlsClientSentClientHelloState : StateBase
    {
        private readonly IPskBinderService _pskBinderService;
        private readonly IEphemeralKeyPairGenerator _ephemeralKeyPairGenerator;
        private readonly ITlsRandomByteGenerator _randomByteGenerator;
        private readonly IPskTicketService _pskTicketService;

        /// <summary>
        /// The state starts as TLS 1.3 with no HelloRetryRequest; any of the four services being
        /// null throws ArgumentNullException naming that parameter.
        /// </summary>
        public TlsClientSentClientHelloState(
            TlsHandshakeConnectionStateFactory handshakeConnectionStateFactory,
            TlsHandshakeSerializer handshakeSerializer,
            int tlsConnectionId,
            ITlsRandomByteGenerator randomBytesGenerator,
            IEphemeralKeyPairGenerator keyPairGenerator,
            IPskTicketService? pskTicketService,
            IPskBinderService? pskBinderService)
            : base(handshakeConnectionStateFactory, 
                   handshakeSerializer, 
                   ETlsVersion.Tls13, 
                   EState.Client_SentClientHello, 
                   tlsConnectionId,
                   Optional<TlsHelloRetryRequestMessage>.None)
        {
            if (randomBytesGenerator is null)
            {
                throw new ArgumentNullException(nameof(randomBytesGenerator));
            }

            if (keyPairGenerator is null)
            {
                throw new ArgumentNullException(nameof(keyPairGenerator));
            }

            if (pskTicketService is null)
            {
                throw new ArgumentNullException(nameof(pskTicketService));
            }

            if (pskBinderService is null)
            {
                throw new ArgumentNullException(nameof(pskBinderService));
            }

            _randomByteGenerator = randomBytesGenerator;
            _ephemeralKeyPairGenerator = keyPairGenerator;
            _pskTicketService = pskTicketService;
            _pskBinderService = pskBinderService;
        }

        /// <summary>
        /// If VerifyTicketExtensions throws, the assignment is skipped and the stored group keeps
        /// its old value.
        /// </summary>
        public void SetSelectedKeyShareGroup(int selectedGroup)
        {
            VerifyTicketExtensions();
            _selectedKeyShareGroup = selectedGroup;
        }

        protected override Result<ProcessResult> ProcessClientHello(IClientHelloData clientHelloData)
        {
            // The incoming data is processed first, then the hello is built, written and processed
            // itself; the written message travels in the ProcessResult with the next state.
            return from processedData in ProcessMessage(clientHelloData)
                   from clientHello in BuildClientHello(clientHelloData)
                   from writtenHello in WriteMessage(clientHello)
                   from processedHello in ProcessMessage(clientHello)
                   let nextState = _handshakeConnectionStateFactory.CreateState(this, EState.Client_WaitForServerHello, _connectionContext)
                   select new ProcessResult(nextState, writtenHello);
        }

        private Result<TlsClientHelloMessage> BuildClientHello(IClientHelloData clientHelloData)
        {
            TlsClientSettings settings = clientHelloData.Settings;
            // Stored before anything below can throw, so _settings holds these settings even if
            // building the hello fails.
            _settings = settings;

            // Both the 32-byte random and the 32-byte legacy session id come from the injected
            // generator, so each hello gets new values.
            ReadOnlyArray<byte> random = _randomByteGenerator.GetBytes(32);
            ReadOnlyArray<byte> legacySessionId = _randomByteGenerator.GetBytes(32);
            ReadOnlyArray<KeyShareEntry> keyShares = ReadOnlyArray<KeyShareEntry>.Empty;
            if (settings.SendKeyShares)
            {
                _logger.Write(LogLevel.Debug, EncryptedStrings.Get(3465), EncryptedStrings.Get(46670));
                // Each selected group becomes an ephemeral key pair, Do is given
                // clientHelloData.AddKeyPair along with the pairs, and only group and public key
                // go into the entries; ToArray evaluates the lazy pipeline at this point.
                keyShares = EnumerableExtensions.Do(
                        KeyShareGroupSelector.Choose(settings.SupportedGroups).Select(group => _ephemeralKeyPairGenerator.Generate(group)),
                        clientHelloData.AddKeyPair)
                    .Select(keyPair => new KeyShareEntry(keyPair.Group, keyPair.PublicKey))
                    .ToArray();
                // When no group is chosen, the key share extension is still sent below, just with
                // an empty array.
                if (keyShares.Length == 0)
                {
                    _logger.Write(LogLevel.Debug, EncryptedStrings.Get(3465), EncryptedStrings.Get(46693));
                }
                else if (_logger.Level <= LogLevel.Debug)
                {
                    // The group names are only joined when debug logging is enabled, and the
                    // delegate defers building the text to the logger.
                    LoggerExtensions.WriteDeferred(_logger, LogLevel.Debug, EncryptedStrings.Get(3465), () => StringUtil.Format(
                        EncryptedStrings.Get(46647),
                        string.Join(EncryptedStrings.Get(19353), keyShares.Select(keyShare => NamedGroupNames.GetName(keyShare.Group)).ToArray())));
                }
            }

            // These five extensions are always present in this order; KeyShareExtension carries an
            // empty array when SendKeyShares is off.
            List<ITlsExtension> extensions = new List<ITlsExtension>
            {
                new ServerNameExtension(settings.ServerName),
                new SupportedVersionsExtension(GetSupportedVersions(settings), SupportedVersionsMessageType.ClientHello),
                new SupportedGroupsExtension(settings.SupportedGroups),
                new SignatureAlgorithmsExtension(SignatureExtensionKind.SignatureAlgorithms, settings.SignatureSchemes),
                new KeyShareExtension(keyShares)
            };

            // Protocol names are sent only when they are not omitted and are actually specified.
            if (!settings.OmitProtocolNames)
            {
                ProtocolNameList protocolNames = settings.ProtocolNames;
                if (protocolNames.IsSpecified)
                {
                    extensions.Add(new ProtocolNameExtension(settings.ProtocolNames));
                }
            }

            if (settings.RequestEarlyData)
            {
                extensions.Add(new EarlyDataExtension(null));
            }

            if (settings.AllowPostHandshakeAuthentication)
            {
                extensions.Add(default(PostHandshakeAuthExtension));
            }

            // Customized extensions are added here, before the pre-shared-key offer.
            settings.HelloCustomization.Switch(
                customization => ClientHelloCustomizationHelper.AddExtensions(customization, extensions),
                () => { });

            // Only usable tickets are offered, and the pre-shared-key extension is appended after
            // every other extension because TLS 1.3 requires it to be the last one in a
            // ClientHello.
            IEnumerable<PskTicket> usableTickets = settings.PskTickets.Where(ticket => ticket.IsUsable);
            Optional<PreSharedKeyExtension> pskExtension = Optional<PreSharedKeyExtension>.None;
            if (usableTickets.Any())
            {
                PreSharedKeyExtension preSharedKeyExtension = PreSharedKeyHelper.CreateExtension(usableTickets.ToArray());
                extensions.Add(preSharedKeyExtension);
                pskExtension = preSharedKeyExtension;
            }

            // The legacy version is TLS 1.2 and the compression list is a single zero byte, as TLS
            // 1.3 prescribes for these legacy fields; the real versions go in
            // SupportedVersionsExtension.
            TlsClientHelloMessage clientHello = new TlsClientHelloMessage(
                TlsProtocolVersion.Tls12,
                random,
                legacySessionId,
                clientHelloData.CipherSuites,
                new byte[1],
                extensions.ToArray(),
                pskExtension);

            // Customization may rewrite the whole message, so the PSK check below looks at the
            // customized hello rather than at pskExtension.
            TlsClientHelloMessage customizedHello = settings.HelloCustomization.Match(
                customization => ClientHelloCustomizationHelper.Apply(clientHello, customization),
                () => clientHello);

            // With no pre-shared key there are no binders to compute, and the hello is returned as
            // built.
            if (!customizedHello.HasPreSharedKey)
            {
                return customizedHello;
            }

            return AddPskBinders(customizedHello, settings, pskExtension, usableTickets);
        }

        private Result<TlsClientHelloMessage> AddPskBinders(
            TlsClientHelloMessage clientHello,
            TlsClientSettings settings,
            Optional<PreSharedKeyExtension> pskExtension,
            IEnumerable<PskTicket> tickets)
        {
            // Binders are computed over the serialized hello, so SerializedData is filled in
            // before ComputeBinders receives the message, the tickets, the binders from the
            // original offer and both services.
            clientHello.SerializedData = TlsMessageSerializer.Serialize(clientHello);
            ReadOnlyArray<PskBinder> binders = pskExtension.GetValue().Offer.Binders;
            return PreSharedKeyHelper.ComputeBinders(clientHello, settings, tickets, binders, _pskTicketService, _pskBinderService)
                .Select(ExtractClientHello);
        }

        /// <summary>
        /// A list without TLS 1.3 throws TlsException instead of returning a failed Result, so the
        /// error leaves BuildClientHello as an exception; for example, a list holding only TLS 1.2
        /// aborts the hello.
        /// </summary>
        private static ReadOnlyArray<TlsProtocolVersion> GetSupportedVersions(TlsClientSettings settings)
        {
            ReadOnlyArray<TlsProtocolVersion> supportedVersions = settings.SupportedVersions;
            if (!supportedVersions.Contains(TlsProtocolVersion.Tls13))
            {
                throw new TlsException(EncryptedStrings.Get(46622));
            }

            return supportedVersions;
        }

        private TlsClientHelloMessage ExtractClientHello(BinderResult binderResult)
        {
            // The secret from binder computation is erased before the updated hello is handed on,
            // so it is not kept past this step.
            SecretHelper.Erase(binderResult.Secret);
            return binderResult.ClientHello;
        }
    }
}
