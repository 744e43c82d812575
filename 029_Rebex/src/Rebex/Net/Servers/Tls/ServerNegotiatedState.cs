/*
 * Answers a TLS 1.3 ClientHello on the server side by building the server's first flight and
 * running the key schedule in one LINQ chain over Result values. ServerHello, EncryptedExtensions
 * and an optional CertificateRequest are each appended to a shared outgoing list, serialized and
 * added to the transcript, so send order and transcript order match. Certificate and Finished
 * messages follow. Secrets move from early to handshake to master to application traffic.
 * SelectedHashingAlgorithm, CurrentSecret and the key pair stored on the ClientHelloParameters
 * carry state between steps. Once the flight is built, the cipher, server name and local
 * certificate chain are written to the connection info and the ServerHandshakeSent state is
 * created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Security.Certificates;
using SignatureScheme = global::xaaom.SignatureScheme;
using TlsHandshakeType = global::Rebex.Networking.Internal.TlsHandshakeType;
using TlsProtocolVersion = global::Rebex.Networking.Internal.TlsProtocolVersion;
using TlsNamedGroup = global::Rebex.Networking.Internal.TlsNamedGroup;

namespace Rebex.Net.Servers.Tls
{
	internal class ServerNegotiatedState : HandshakeState
	{
		/// <summary>
		/// Appended to the failure message that ValidatePskBinder returns when the binders differ.
		/// </summary>
		private const string TlsServerSessionCredentialsBinderValueMismatch = "CLient/Server Preshared Key binder value mismatch.";

		private readonly INegotiatedPreSharedKeyBinderEntryService m_pskBinderEntryService;

		private readonly IHashingService m_hashServiceProvider;

		private readonly ICertificateService m_certificateService;

		private readonly IServerVerifyFinishedDataService m_serverVerifyFinishedDataService;

		private readonly IKeyScheduleService m_keyScheduleService;

		private readonly ITlsConnectionInfo m_tlsConnectionInfo;

		private readonly IRandomBytesGenerator m_randomBytesGenerator;

		private readonly IPrivatePublicKeyPairGenerator m_privatePublicKeyPairGenerator;

		/// <summary>
		/// Only the services used directly by this state are null-checked here; the factory,
		/// serializer and previous state go to the base constructor together with this state's id.
		/// </summary>
		public ServerNegotiatedState(IHandshakeConnectionStateFactory handshakeConnectionStateFactory, IMessageSerializer messageSerializer, HandshakeState previousState, IRandomBytesGenerator randomBytesGenerator, IPrivatePublicKeyPairGenerator privatePublicKeyPairGenerator, IKeyScheduleService keyScheduleService, IHashingService hashServiceProvider, ICertificateService certificateService, IServerVerifyFinishedDataService serverVerifyFinishedDataService, INegotiatedPreSharedKeyBinderEntryService binderEntryService, ITlsConnectionInfo tlsConnectionInfo)
			: base(handshakeConnectionStateFactory, messageSerializer, previousState, TlsHandshakeStates.ServerNegotiatedStateId)
		{
			if (randomBytesGenerator == null)
			{
				throw new ArgumentNullException("randomBytesGenerator");
			}
			if (privatePublicKeyPairGenerator == null)
			{
				throw new ArgumentNullException("privatePublicKeyPairGenerator");
			}
			if (keyScheduleService == null)
			{
				throw new ArgumentNullException("keyScheduleService");
			}
			if (hashServiceProvider == null)
			{
				throw new ArgumentNullException("hashServiceProvider");
			}
			if (certificateService == null)
			{
				throw new ArgumentNullException("certificateService");
			}
			if (serverVerifyFinishedDataService == null)
			{
				throw new ArgumentNullException("serverVerifyFinishedDataService");
			}
			if (binderEntryService == null)
			{
				throw new ArgumentNullException("binderEntryService");
			}
			if (tlsConnectionInfo == null)
			{
				throw new ArgumentNullException("tlsConnectionInfo");
			}
			m_randomBytesGenerator = randomBytesGenerator;
			m_privatePublicKeyPairGenerator = privatePublicKeyPairGenerator;
			m_keyScheduleService = keyScheduleService;
			m_hashServiceProvider = hashServiceProvider;
			m_certificateService = certificateService;
			m_serverVerifyFinishedDataService = serverVerifyFinishedDataService;
			m_pskBinderEntryService = binderEntryService;
			m_tlsConnectionInfo = tlsConnectionInfo;
		}

		/// <summary>
		/// The step order carries dependencies. The ClientHello is added to the transcript first,
		/// so the binder transcript contains it. The binder is checked before the handshake secret
		/// is derived, because that derivation disposes the early secret's key material. The
		/// ServerHello must come before the handshake secret, since it stores the server key pair
		/// that the key agreement reads. The master secret must be derived before the traffic
		/// secrets overwrite CurrentSecret.
		/// </summary>
		protected override Result<ServerMessagesToSend> ProceedWithReceivedMessages(ClientHelloParameters clientHello)
		{
			return
				from receivedMessage in AddToTranscript(clientHello)
				let messagesToSend = new List<OutgoingHandshakeMessage>()
				from hashingAlgorithm in AllocateHashingAlgorithm(clientHello.HashingAlgorithmId)
				from earlySecret in CalculateEarlySecret(clientHello, hashingAlgorithm)
				from binderValidated in ValidatePskBinder(clientHello, earlySecret)
				from serverHelloMessages in GenerateServerHelloMessage(clientHello, messagesToSend)
				from handshakeSecret in CalculateHandshakeSecret(clientHello, earlySecret)
				from encryptedExtensionsMessages in GenerateEncryptedExtensionsMessage(clientHello, messagesToSend, handshakeSecret)
				from certificateRequestMessages in GenerateCertificateRequestMessage(clientHello, messagesToSend, handshakeSecret)
				from certificateChain in GenerateCertificateMessages(clientHello, messagesToSend, handshakeSecret, hashingAlgorithm)
				from finishedMessages in HandshakeMessageBuilder.AddFinishedMessage(messagesToSend, false, m_serverVerifyFinishedDataService.ComputeVerifyData, handshakeSecret, false, hashingAlgorithm, this)
				from certificateChainSet in SetCertificateChain(certificateChain)
				from masterSecret in CalculateMasterSecret()
				from trafficSecret in UpdateTrafficSecrets(handshakeSecret, masterSecret)
				from cipherSet in SetEncryptionSettingUp(clientHello)
				from hostNameSet in SetClientHostName(clientHello.ServerName)
				let nextState = StateFactory.CreateState(this, TlsHandshakeStates.ServerHandshakeSentStateId, MessageSerializer)
				select new ServerMessagesToSend(nextState, messagesToSend.ToArray());
		}

		/// <summary>
		/// Stores the client's requested name, which may be null or empty when the client sent
		/// none.
		/// </summary>
		private Result<Unit> SetClientHostName(string serverName)
		{
			m_tlsConnectionInfo.ServerName = serverName;
			return Unit.Value;
		}

		/// <summary>
		/// In PSK mode no certificate is sent, so the option is empty and the connection info is
		/// left untouched.
		/// </summary>
		private Result<Unit> SetCertificateChain(Option<CertificateChain> certificateChain)
		{
			if (certificateChain.IsEmpty)
			{
				return Unit.Value;
			}
			CertificateChain value = certificateChain.GetValue();
			// Two separate copies are made: one kept as LocalCertificateChain and one given to the
			// connection info. As a result, the state and the connection info never hold the same
			// chain instance.
			LocalCertificateChain = value.CreateCopy();
			// Keeps whatever remote chain the connection info already holds. If no chain pair has
			// been set yet, the remote chain becomes None.
			Option<CertificateChain> remoteChain = OptionExtensions.Flatten(OptionExtensions.Select(m_tlsConnectionInfo.CertificateChains, (CertificateChainPair chains) => chains.RemoteChain));
			m_tlsConnectionInfo.CertificateChains = new CertificateChainPair(remoteChain, OptionExtensions.Select(LocalCertificateChain, (CertificateChain chain) => chain.CreateCopy()));
			return Unit.Value;
		}

		private Result<Unit> SetEncryptionSettingUp(ClientHelloParameters clientHello)
		{
			// The cipher description comes from the negotiated protocol version, named group and
			// cipher suite.
			TlsCipher tlsCipher = TlsCipherFactory.Create(clientHello.ProtocolVersion, clientHello.NamedGroup, clientHello.CipherSuite);
			m_tlsConnectionInfo.Cipher = tlsCipher;
			return Unit.Value;
		}

		/// <summary>
		/// The application traffic secrets replace the handshake secret in CurrentSecret, so this
		/// step must run after CalculateMasterSecret has read that handshake secret.
		/// </summary>
		private Result<HashValue> UpdateTrafficSecrets(HashValue handshakeSecret, HashValue masterSecret)
		{
			HashValue trafficSecret = m_keyScheduleService.ComputeApplicationTrafficSecrets(handshakeSecret, masterSecret);
			CurrentSecret = trafficSecret;
			return trafficSecret;
		}

		/// <summary>
		/// Runs only when the settings demand a client certificate; otherwise the list comes back
		/// unchanged and no message is added.
		/// </summary>
		private Result<List<OutgoingHandshakeMessage>> GenerateCertificateRequestMessage(ClientHelloParameters clientHello, List<OutgoingHandshakeMessage> messagesToSend, HashValue handshakeSecret)
		{
			if (!clientHello.RequiresClientCertificate())
			{
				return messagesToSend;
			}
			ServerSecuritySettings settings = clientHello.Options.Settings;
			ReadOnlyArray<SignatureScheme> signatureSchemes = settings.SignatureAlgorithms;
			SignatureAlgorithmsExtension signatureAlgorithms = new SignatureAlgorithmsExtension(TlsExtensionType.SignatureAlgorithms, signatureSchemes);
			CertificateAuthoritiesExtension certificateAuthorities = new CertificateAuthoritiesExtension(m_certificateService.GetCertificateAuthorities(settings.ClientCertificateIssuers));
			// The certificate request context is empty. The extensions advertise the server's
			// configured signature algorithms and the authorities derived from the configured
			// client certificate issuers.
			CertificateRequestMessage certificateRequest = new CertificateRequestMessage(ReadOnlyArray<byte>.Empty, new TlsExtension[] { signatureAlgorithms, certificateAuthorities });
			// Passing handshakeSecret means this message is sent under the handshake traffic keys
			// rather than in plaintext.
			messagesToSend.Add(new OutgoingHandshakeMessage(certificateRequest, handshakeSecret, false, false));
			return
				from serialized in SerializeMessage(certificateRequest)
				from recorded in AddToTranscript(certificateRequest)
				select messagesToSend;
		}

		/// <summary>
		/// Builds EncryptedExtensions, the first message protected by handshakeSecret.
		/// </summary>
		private Result<List<OutgoingHandshakeMessage>> GenerateEncryptedExtensionsMessage(ClientHelloParameters clientHello, List<OutgoingHandshakeMessage> messagesToSend, HashValue handshakeSecret)
		{
			// A ServerName extension is echoed only when the client sent a non-empty name. For
			// example, a null ServerName yields an EncryptedExtensions message with no extensions.
			ReadOnlyArray<TlsExtension> extensions = string.IsNullOrEmpty(clientHello.ServerName)
				? ReadOnlyArray<TlsExtension>.Empty
				: (ReadOnlyArray<TlsExtension>)new TlsExtension[] { new ServerNameExtension(clientHello.ServerName, TlsHandshakeType.EncryptedExtensions) };
			EncryptedExtensionsMessage encryptedExtensions = new EncryptedExtensionsMessage(extensions);
			messagesToSend.Add(new OutgoingHandshakeMessage(encryptedExtensions, handshakeSecret, false, false));
			return
				from serialized in SerializeMessage(encryptedExtensions)
				from recorded in AddToTranscript(encryptedExtensions)
				select messagesToSend;
		}

		/// <summary>
		/// In PSK mode authentication comes from the pre-shared key, so no Certificate or
		/// CertificateVerify is built, and None tells SetCertificateChain to skip.
		/// </summary>
		private Result<Option<CertificateChain>> GenerateCertificateMessages(ClientHelloParameters clientHello, List<OutgoingHandshakeMessage> messagesToSend, HashValue handshakeSecret, TlsHashAlgorithm hashingAlgorithm)
		{
			if (clientHello.IsPreSharedKeyMode)
			{
				return Option.None<CertificateChain>();
			}
			// No CertificateRequest is passed because the server is not answering one. The
			// client's offered signature schemes and certificate types guide which certificate and
			// signature are used.
			return HandshakeMessageBuilder.AddCertificateMessages(Option<CertificateRequestMessage>.None, clientHello.ServerCertificate, handshakeSecret, false, messagesToSend, m_certificateService, hashingAlgorithm, this, clientHello.SignatureSchemes, clientHello.CertificateTypes, CertificateVerifyCallback);
		}

		/// <summary>
		/// Records the hash algorithm in SelectedHashingAlgorithm, which CalculateHandshakeSecret
		/// and CalculateMasterSecret read later.
		/// </summary>
		private Result<TlsHashAlgorithm> AllocateHashingAlgorithm(Rebex.Security.Cryptography.HashingAlgorithmId hashingId)
		{
			TlsHashAlgorithm hashingAlgorithm = m_hashServiceProvider.AllocateHashingAlgorithm(hashingId);
			SelectedHashingAlgorithm = Option.Some(hashingAlgorithm);
			return Result.Success(hashingAlgorithm);
		}

		private Result<HashValue> CalculateEarlySecret(ClientHelloParameters clientHello, TlsHashAlgorithm hashingAlgorithm)
		{
			// With a selected PSK, the resumed ticket's secret is the input. Without one, a
			// zero-filled buffer as long as the hash output is used; for example, 32 bytes for a
			// 32-byte hash.
			PreSharedKeyValue preSharedKey = clientHello.PreSharedKey.Match(
				(SelectedPreSharedKey selected) => new PreSharedKeyValue(selected.Ticket.Secret.Data),
				() => new PreSharedKeyValue(new byte[(int)hashingAlgorithm.HashSize]));
			return m_keyScheduleService.ComputeEarlySecret(CryptoContext, preSharedKey, hashingAlgorithm, clientHello.Options.Settings.GetKeyLogger());
		}

		/// <summary>
		/// Skipped outside PSK mode. Otherwise it recomputes the binder from the early secret's
		/// binder key over the binder transcript and compares it with the binder the client sent.
		/// </summary>
		private Result<Unit> ValidatePskBinder(ClientHelloParameters clientHello, HashValue earlySecret)
		{
			if (!clientHello.IsPreSharedKeyMode)
			{
				return Unit.Value;
			}
			ReadOnlyArray<byte> transcript = GetBinderTranscript(clientHello);
			PskBinder expectedBinder = m_pskBinderEntryService.ComputeBinder((SecretKey)earlySecret.BinderKey.Secret, transcript, clientHello.HashingAlgorithmId);
			PskBinder receivedBinder = clientHello.PreSharedKey.GetValue().Binder;
			// A length check runs first, so byte comparison only happens over equal-length values.
			// Any difference in length or content produces a failure that stops the handshake
			// before a ServerHello is built.
			if (receivedBinder.Value.Length == expectedBinder.Value.Length && ArrayHelper.AreEqual(expectedBinder.Value.ToArray(), 0, receivedBinder.Value.ToArray(), 0, expectedBinder.Value.Length))
			{
				return Unit.Value;
			}
			return Failure.FromMessage("ServerNegotiatedState/checkSupportedVersionExtension - tryValidatePskBinder" + TlsServerSessionCredentialsBinderValueMismatch);
		}

		private ReadOnlyArray<byte> GetBinderTranscript(ClientHelloParameters clientHello)
		{
			// Only the most recently received ClientHello is replaced by its truncated bytes. Any
			// earlier ClientHello in the transcript still contributes its full bytes.
			ClientHelloMessage lastClientHello = GetReceivedMessages<ClientHelloMessage>().Last();
			ReadOnlyArray<byte> truncatedClientHello = lastClientHello.TruncatedBytes;
			// Walks the transcript and puts the last ClientHello's truncated bytes in its place,
			// so the binder covers that hello without its binder list. Every other transcript
			// message contributes its own bytes.
			return GetTranscriptMessages().Aggregate(ReadOnlyArray<byte>.Empty, (ReadOnlyArray<byte> accumulated, HandshakeMessageData message) =>
			{
				if (message.Header.MessageType == TlsHandshakeType.ClientHello && message.Equals(lastClientHello))
				{
					return ReadOnlyArray.Concat(accumulated, truncatedClientHello);
				}
				return ReadOnlyArray.Concat(accumulated, message.HandshakeBytes);
			});
		}

		/// <summary>
		/// Derives the handshake secret and makes it CurrentSecret. The early secret's key material
		/// is always disposed in the finally block, even if the derivation throws.
		/// </summary>
		private Result<HashValue> CalculateHandshakeSecret(ClientHelloParameters clientHello, HashValue earlySecret)
		{
			try
			{
				TlsNamedGroup namedGroup = clientHello.NamedGroup;
				Option<KeyAgreementInput> keyAgreement = Option.None<KeyAgreementInput>();
				// Key agreement runs only if GenerateServerHelloMessage stored a server key pair
				// for the selected group. In a PSK handshake without DHE, no key pair exists and
				// None is passed.
				if (clientHello.HasKeyPair(namedGroup))
				{
					keyAgreement = new KeyAgreementInput(NamedGroups.GetInfo(namedGroup).KeyAgreement, clientHello.GetKeyPair(namedGroup).PrivateKey, clientHello.ClientKeyShare.GetValue().KeyExchange);
				}
				HashValue handshakeSecret = m_keyScheduleService.ComputeHandshakeSecret(earlySecret, SelectedHashingAlgorithm.GetValue(), keyAgreement, namedGroup, clientHello.CipherSuite);
				CurrentSecret = handshakeSecret;
				return handshakeSecret;
			}
			finally
			{
				earlySecret.GetKeyMaterial().Dispose();
			}
		}

		private Result<List<OutgoingHandshakeMessage>> GenerateServerHelloMessage(ClientHelloParameters clientHello, List<OutgoingHandshakeMessage> messagesToSend)
		{
			// Produces a fresh 32-byte server random for each ServerHello.
			ReadOnlyArray<byte> serverRandom = m_randomBytesGenerator.GenerateBytes(32);
			ClientHelloMessage lastClientHello = GetReceivedMessages<ClientHelloMessage>().Last();
			SupportedVersionsExtension supportedVersion = new SupportedVersionsExtension(TlsProtocolVersion.Tls13, TlsHandshakeType.ServerHello);
			List<TlsExtension> extensions = new List<TlsExtension> { supportedVersion };
			// A key share is generated for a full handshake, or for PSK when the mode is DHE and
			// the client offered a key share. For example, PSK in a non-DHE mode sends no key
			// share and stores no key pair.
			if (!clientHello.IsPreSharedKeyMode || (clientHello.PreSharedKey.GetValue().KeyExchangeMode.IsDheMode() && clientHello.ClientKeyShare.HasValue))
			{
				KeyPair keyPair = m_privatePublicKeyPairGenerator.GenerateKeyPair(clientHello.NamedGroup);
				// Stores the key pair on the ClientHelloParameters, where CalculateHandshakeSecret
				// retrieves the private key.
				clientHello.SetKeyPair(keyPair);
				KeyShareEntry keyShareEntry = new KeyShareEntry(keyPair.NamedGroup, keyPair.PublicKey);
				extensions.Add(new KeyShareExtension(keyShareEntry));
			}
			if (clientHello.IsPreSharedKeyMode)
			{
				SelectedPreSharedKey preSharedKey = clientHello.PreSharedKey.GetValue();
				// Tells the client which of its offered PSK identities was accepted. The ticket is
				// remembered as ResumedSessionTicket.
				extensions.Add(new PreSharedKeyExtension((ushort)preSharedKey.IdentityIndex));
				ResumedSessionTicket = preSharedKey.Ticket;
			}
			// The legacy version field says TLS 1.2, while the supported_versions extension
			// carries TLS 1.3. The session id is echoed from the last ClientHello and compression
			// is set to 0.
			ServerHelloMessage serverHello = new ServerHelloMessage(TlsProtocolVersion.Tls12, serverRandom, lastClientHello.SessionId, (ushort)clientHello.CipherSuite, 0, extensions.ToArray());
			// ServerHello goes out with no secret, so it is sent unencrypted.
			messagesToSend.Add(new OutgoingHandshakeMessage(serverHello, Option<HashValue>.None, false, false));
			return
				from serialized in SerializeMessage(serverHello)
				from recorded in AddToTranscript(serverHello)
				select messagesToSend;
		}

		/// <summary>
		/// Derives the master secret from CurrentSecret, which at this point is the handshake
		/// secret, using the selected hash.
		/// </summary>
		private Result<HashValue> CalculateMasterSecret()
		{
			Option<HashValue> masterSecret = OptionExtensions.SelectMany(CurrentSecret, (HashValue secret) => SelectedHashingAlgorithm, (HashValue secret, TlsHashAlgorithm hashingAlgorithm) => m_keyScheduleService.ComputeMasterSecret(secret, hashingAlgorithm));
			// If either CurrentSecret or SelectedHashingAlgorithm is unset, the result is a
			// failure carrying no exception.
			return masterSecret.Match<Result<HashValue>>(
				(HashValue secret) => Result.Success(secret),
				() => Failure.FromException(Option<Exception>.None));
		}
	}
}
