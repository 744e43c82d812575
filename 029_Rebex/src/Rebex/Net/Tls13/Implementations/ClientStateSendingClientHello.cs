/*
 * Builds the client's first TLS handshake message and sends it, then moves the state machine on to
 * wait for the server's reply. InitialAction chains four steps as an Outcome query: it transmits
 * whatever is already pending, builds the hello, turns it into output and transmits it, then
 * creates the AwaitingServerHello state. CreateClientHello reads everything from the
 * ClientConfiguration in the state data: key shares, the extension list, cipher suites, padding
 * and an optional pre-shared key offer. The key pairs it generates are kept in the state data for
 * the states that come after.
 */
using System;
using System.Linq;
using ExtensionType = global::ollck.ExtensionType;
using NamedGroup = global::xaaom.NamedGroup;
using ConnectionEnd = global::ccwsx.ConnectionEnd;

namespace Rebex.Net.Tls13.Implementations
{
	internal class ClientStateSendingClientHello : StateMachineBase
	{
		private readonly RandomBytesGenerator randomGenerator;

		private readonly KeyPairGenerator keyPairGenerator;

		private readonly PskTicketService pskTicketService;

		private readonly PskBinderService pskBinderService;

		/// <summary>
		/// Each of the four collaborators must be non-null. A null one throws ArgumentNullException
		/// before any field is assigned.
		/// </summary>
		public ClientStateSendingClientHello(TlsProtocol tlsProtocolImplementation, ITlsConnectionLogger logger, int sendTimeout, RandomBytesGenerator randomGenerator, KeyPairGenerator keyPairGenerator, PskTicketService pskTicketService, PskBinderService pskBinderService)
		    : base(tlsProtocolImplementation, logger, ConnectionEnd.Client, ProcessingStage.EntryPoint, sendTimeout, Optional<SpecialAlertCodes>.None)
		{
			if (randomGenerator == null)
			{
				throw new ArgumentNullException("randomBytesGenerator");
			}
			if (keyPairGenerator == null)
			{
				throw new ArgumentNullException("keyPairGenerator");
			}
			if (pskTicketService == null)
			{
				throw new ArgumentNullException("pskTicketService");
			}
			if (pskBinderService == null)
			{
				throw new ArgumentNullException("pskBinderService");
			}
			this.randomGenerator = randomGenerator;
			this.keyPairGenerator = keyPairGenerator;
			this.pskTicketService = pskTicketService;
			this.pskBinderService = pskBinderService;
		}

		/// <summary>
		/// Only writes the two values into fields declared on the base class. Nothing is built or
		/// sent here.
		/// </summary>
		public void InjectExtensions(int maxExtraBytes, int? numberOfPaddedBytes)
		{
			this.maxExtraBytes = maxExtraBytes;
			this.numberOfPaddedBytes = numberOfPaddedBytes;
		}

		/// <summary>
		/// Pending data is flushed before the hello is built. The resulting Transition carries the
		/// hello's output along with the AwaitingServerHello state.
		/// </summary>
		protected override Outcome<Transition> InitialAction(ClientStateData stateData)
		{
			return from flushed in Transmit(stateData)
			       from clientHello in CreateClientHello(stateData)
			       from output in SendMessage(clientHello)
			       from sent in Transmit(clientHello)
			       let nextState = stateFactory.Create(this, ProcessingStage.AwaitingServerHello, protocol)
			       select new Transition(nextState, output);
		}

		private Outcome<ClientHello> CreateClientHello(ClientStateData stateData)
		{
			ClientConfiguration configuration = stateData.configuration;
			clientConfiguration = configuration;
			// The random value and the legacy session id are each 32 freshly generated bytes.
			ValueArray<byte> random = randomGenerator.Generate(32);
			ValueArray<byte> legacySessionId = randomGenerator.Generate(32);
			// Starts empty. Only the first enabled group fills it in the loop below.
			OneOrMany<KeyShareEntry> keyShares = default(OneOrMany<KeyShareEntry>);
			if (configuration.generateKeyShares)
			{
				logWriter.Write(LogLevel.Debug, "TLS", "Generating key shares.");
				int generated = 0;
				// Every enabled group gets a key pair, and each pair is stored in the state data.
				// Disabled groups are skipped and get no pair.
				for (int i = 0; i < configuration.supportedGroups.Count; i++)
				{
					NamedGroup namedGroup = configuration.supportedGroups[i];
					if (namedGroup.enabled)
					{
						generated++;
						KeyPair keyPair = keyPairGenerator.Generate(ConnectionEnd.Client, namedGroup.id);
						stateData.AddKeyPair(keyPair);
						if (keyShares.IsEmpty)
						{
							keyShares = new OneOrMany<KeyShareEntry>(new KeyShareEntry(keyPair.group, keyPair.publicKey));
						}
					}
				}
				// Example: with groups A (enabled), B (disabled) and C (enabled), generated is 2.
				// The single entry for A is then replaced by entries built from every pair in
				// stateData.keyPairs.
				if (generated > 1)
				{
					keyShares = stateData.keyPairs.Select(pair => new KeyShareEntry(pair.group, pair.publicKey)).ToArray();
				}
				if (keyShares.IsEmpty)
				{
					logWriter.Write(LogLevel.Debug, "TLS", "No key shares generated.");
				}
				else if (logWriter.Level <= LogLevel.Debug)
				{
					LogWriterHelper.WriteLazy(logWriter, LogLevel.Debug, "TLS", () => StringUtil.Format("Key shares generated ({0}).", string.Join(", ", keyShares.Select(k => NamedGroupNames.GetName(k.group)).ToArray())));
				}
			}
			ExtensionListBuilder extensions = ExtensionListBuilder.Create();
			// Whether any modes are configured also decides below whether a PSK can be offered at
			// all.
			bool usePskModes = configuration.pskKeyExchangeModes.Any();
			if (usePskModes)
			{
				extensions.Add(new PskKeyExchangeModesExtension(configuration.pskKeyExchangeModes, MessageType.ClientHello));
			}
			extensions.Add(new SupportedVersionsExtension(GetSupportedVersions(configuration), MessageType.ClientHello));
			extensions.Add(new SupportedGroupsExtension(configuration.namedGroups, MessageType.ClientHello));
			extensions.Add(new SignatureAlgorithmsExtension(ExtensionType.SignatureAlgorithms, configuration.signatureSchemes, MessageType.ClientHello));
			extensions.Add(new KeyShareExtension(keyShares, MessageType.ClientHello));
			// A server name goes out only when it is not suppressed and at least one name is
			// configured.
			if (!configuration.suppressServerName)
			{
				if (configuration.serverNames.HasValue)
				{
					extensions.Add(new ServerNameExtension(configuration.serverNames, MessageType.ClientHello));
				}
			}
			if (configuration.earlyData)
			{
				// The early data extension is sent with no size value, as is usual in a
				// ClientHello.
				extensions.Add(new EarlyDataExtension(default(uint?), MessageType.ClientHello));
			}
			if (configuration.postHandshakeAuth)
			{
				extensions.Add(PostHandshakeAuthExtension.Instance);
			}
			bool hasTlsParameters = configuration.tlsParameters.HasValue;
			TlsParameters parameters = null;
			if (hasTlsParameters)
			{
				parameters = configuration.tlsParameters.GetValue();
				TlsExtensions.AddSignatureAlgorithmsCert(parameters, extensions);
			}
			if (configuration.extendedMasterSecret)
			{
				extensions.Add(ExtendedMasterSecretExtension.Instance);
			}
			OneOrMany<PreSharedKey> preSharedKeys = configuration.preSharedKeys;
			bool offerPsk;
			// Without PSK modes the offer is false. A single key is offered if it is available. A
			// list is offered if any of its keys is available, for example [unavailable,
			// available] gives true. An empty value gives false.
			if (usePskModes)
			{
				if (!preSharedKeys.IsSingle || !preSharedKeys.Single.available)
				{
					if (preSharedKeys.IsMany)
					{
						ValueArray<PreSharedKey> many = preSharedKeys.Many;
						offerPsk = many.Any(key => key.available);
					}
					else
					{
						offerPsk = false;
					}
				}
				else
				{
					offerPsk = true;
				}
			}
			else
			{
				offerPsk = false;
			}
			Optional<PreSharedKeyExtension> pskExtension = Optional<PreSharedKeyExtension>.None;
			// The padding extension starts at length 0. Its real size is applied later, once the
			// cipher suites are final.
			if (configuration.usePadding)
			{
				PaddingExtension padding = new PaddingExtension(0, MessageType.ClientHello);
				extensions.Add(padding);
			}
			// The pre_shared_key extension is added last, because TLS 1.3 requires it to be the
			// final extension in a ClientHello.
			if (offerPsk)
			{
				PreSharedKeyExtension extension = PskTicketUpdater.CreateExtension(preSharedKeys);
				extensions.Add(extension);
				pskExtension = extension;
			}
			// The legacy version field is TLS 1.2, as TLS 1.3 clients put it on the wire.
			ClientHello initialHello = new ClientHello(ProtocolVersion.Tls12, random, legacySessionId, stateData.cipherSuites, ClientHello.NullCompression, extensions, pskExtension);
			ClientHello clientHello;
			// When the parameters also allow TLS 1.0 to 1.2, the cipher suite list is replaced
			// with one built by CipherSuiteSelector. That may yield a different ClientHello object
			// from initialHello.
			if (hasTlsParameters && parameters.SupportsAnyVersion(TlsVersion.TLS10 | TlsVersion.TLS11 | TlsVersion.TLS12))
			{
				CipherSuiteSelection selection = CipherSuiteSelector.GetApplicable(parameters);
				if (LogWriterHelper.IsEnabled(logWriter, LogLevel.Debug))
				{
					LogWriterHelper.Write(logWriter, LogLevel.Debug, "TLS", "Enabled cipher suites: 0x{0:X}.", parameters.GetEnabledSuites());
					LogWriterHelper.Write(logWriter, LogLevel.Debug, "TLS", "Applicable cipher suites: 0x{0:X}.", selection.suites);
				}
				CipherSuiteList cipherSuites = CipherSuiteSelector.CreateList(parameters, selection, true, null, false, null);
				clientHello = TlsExtensions.WithCipherSuites(initialHello, cipherSuites);
			}
			else
			{
				clientHello = initialHello;
			}
			if (configuration.usePadding)
			{
				clientHello.ApplyPadding(configuration.paddingLength);
			}
			// Binders are computed last because they depend on the hello's final encoding, which
			// includes padding and suites.
			Outcome<ClientHello> result = clientHello.HasPreSharedKey ? AddPskBinders(clientHello, configuration, pskExtension, preSharedKeys) : clientHello;
			// initialHello is disposed when building failed or a different object is returned. The
			// object handed back to the caller is never disposed here.
			if (result.IsFailed || !ReferenceEquals(result.Value, initialHello))
			{
				initialHello.Dispose();
			}
			return result;
		}

		/// <summary>
		/// Encodes the finished hello and stores the bytes on it. It then asks PskTicketUpdater for
		/// binders covering the identities offered in the extension. On success it releases the
		/// returned PSK secrets and returns the hello from the result. On failure it passes the
		/// failure through unchanged.
		/// </summary>
		private Outcome<ClientHello> AddPskBinders(ClientHello clientHello, ClientConfiguration configuration, Optional<PreSharedKeyExtension> pskExtension, OneOrMany<PreSharedKey> preSharedKeys)
		{
			ValueArray<byte> encoded = MessageBuilder.GetBytes(clientHello);
			clientHello.encoded = encoded;
			OneOrMany<PskIdentity> identities = pskExtension.GetValue().offered.identities;
			Outcome<PskBinderResult> binderResult = PskTicketUpdater.GetPskBinders(clientHello, configuration, preSharedKeys, identities, pskTicketService, pskBinderService);
			if (binderResult.IsSucceeded)
			{
				PskBinderResult value = binderResult.Value;
				OneOrMany<PskSecret> secrets = value.secrets;
				// Secrets come back either as one value or as many. Each shape is released with
				// its own call.
				if (secrets.IsSingle)
				{
					PskSecrets.Release(secrets.Single);
				}
				else
				{
					PskSecrets.ReleaseAll(secrets.ManyItems);
				}
				return value.clientHello;
			}
			return binderResult.Failure;
		}

		/// <summary>
		/// Returns the configured versions unchanged.
		/// </summary>
		private static OneOrMany<ProtocolVersion> GetSupportedVersions(ClientConfiguration configuration)
		{
			return configuration.supportedVersions;
		}
	}
}
