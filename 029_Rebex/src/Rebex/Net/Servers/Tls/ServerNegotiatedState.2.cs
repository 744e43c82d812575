/*
 * Runs the server's TLS 1.3 handshake step that follows the ClientHello, producing every flight
 * message up to Finished and moving on to WaitForClientFinished. InternalRun chains the steps in a
 * fixed order: choose the hash, build the early key schedule, check any pre-shared key binder,
 * send ServerHello, derive handshake keys, send EncryptedExtensions, an optional
 * CertificateRequest, the certificate messages and Finished, then derive and combine application
 * keys. Each send step appends to one shared outgoing list and records the message into the
 * transcript. The steps share state through inherited fields such as currentKeySchedule,
 * negotiatedHashInfo and serverCertificateChain, and through the ClientHelloData, which carries
 * the generated key pair from SendServerHello into CreateHandshakeKeySchedule.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Servers.Tls
{
	/// <summary>
	/// Holds only injected services; per-handshake state lives in StateBase fields and in the
	/// ClientHelloData passed to InternalRun.
	/// </summary>
	internal class ServerNegotiatedState : StateBase
	{
		/// <summary>
		/// Appended to the failure message that ValidatePreSharedKeyBinder returns when the binder
		/// check fails.
		/// </summary>
		private const string BinderMismatchMessage = "CLient/Server Preshared Key binder value mismatch.";

		private readonly BinderEntryService binderEntryService;
		private readonly CertificateService certificateService;
		private readonly HashServiceProvider hashServiceProvider;
		private readonly KeyScheduleService keyScheduleService;
		private readonly PrivatePublicKeyPairGenerator privatePublicKeyPairGenerator;
		private readonly RandomBytesGenerator randomBytesGenerator;
		private readonly ServerVerifyFinishedDataService serverVerifyFinishedDataService;
		private readonly TlsConnectionInfo tlsConnectionInfo;

		/// <summary>
		/// The first three arguments go to the base class; every later service is null-checked
		/// here, so each field below is non-null for the object's lifetime.
		/// </summary>
		public ServerNegotiatedState(
			HandshakeConnectionStateFactory handshakeConnectionStateFactory, MessageSerializer messageSerializer,
			StateBase previousState, RandomBytesGenerator randomBytesGenerator,
			PrivatePublicKeyPairGenerator privatePublicKeyPairGenerator, KeyScheduleService keyScheduleService,
			HashServiceProvider hashServiceProvider, CertificateService certificateService,
			ServerVerifyFinishedDataService serverVerifyFinishedDataService, BinderEntryService binderEntryService,
			TlsConnectionInfo tlsConnectionInfo)
			: base(handshakeConnectionStateFactory, messageSerializer, previousState, HandshakeState.ServerNegotiatedState)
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

			this.randomBytesGenerator = randomBytesGenerator;
			this.privatePublicKeyPairGenerator = privatePublicKeyPairGenerator;
			this.keyScheduleService = keyScheduleService;
			this.hashServiceProvider = hashServiceProvider;
			this.certificateService = certificateService;
			this.serverVerifyFinishedDataService = serverVerifyFinishedDataService;
			this.binderEntryService = binderEntryService;
			this.tlsConnectionInfo = tlsConnectionInfo;
		}

		/// <summary>
		/// Order matters: SetHashAlgorithm fills negotiatedHashInfo, which
		/// CreateHandshakeKeySchedule reads. The binder check must run before
		/// CreateHandshakeKeySchedule, which disposes the early secret. SendServerHello stores the
		/// local key pair that CreateHandshakeKeySchedule needs. DeriveApplicationKeySchedule reads
		/// the currentKeySchedule set by the handshake step. The messages list is shared, so its
		/// final contents follow the send order.
		/// </summary>
		protected override AsyncWorker<HandshakeStepResult> InternalRun(ClientHelloData clientHelloData)
		{
			return from clientHello in this.RecordMessage(clientHelloData)
				   let messages = new List<OutgoingMessage>()
				   from hashInfo in this.SetHashAlgorithm(clientHelloData.HashAlgorithm)
				   from earlyKeySchedule in this.CreateEarlyKeySchedule(clientHelloData, hashInfo)
				   from binderValidated in this.ValidatePreSharedKeyBinder(clientHelloData, earlyKeySchedule)
				   from serverHelloSent in this.SendServerHello(clientHelloData, messages)
				   from handshakeKeySchedule in this.CreateHandshakeKeySchedule(clientHelloData, earlyKeySchedule)
				   from encryptedExtensionsSent in this.SendEncryptedExtensions(clientHelloData, messages, handshakeKeySchedule)
				   from certificateRequestSent in this.SendCertificateRequest(clientHelloData, messages, handshakeKeySchedule)
				   from serverCertificateChain in this.SendServerCertificate(clientHelloData, messages, handshakeKeySchedule, hashInfo)
				   from finishedSent in CertificateMessages.SendFinished(
					   messages,
					   false,
					   this.serverVerifyFinishedDataService.ComputeVerifyData,
					   handshakeKeySchedule,
					   false,
					   hashInfo,
					   this)
				   from certificatesSet in this.SetServerCertificateChain(serverCertificateChain)
				   from applicationKeySchedule in this.DeriveApplicationKeySchedule()
				   from combinedKeySchedule in this.CombineKeySchedules(handshakeKeySchedule, applicationKeySchedule)
				   from cipherSet in this.SetCipher(clientHelloData)
				   from applicationProtocolSet in this.SetApplicationProtocol(clientHelloData.ApplicationProtocol)
				   let nextState = NextStateInfoFactory.Create(this, HandshakeState.WaitForClientFinished, this.connectionStateFactory)
				   select new HandshakeStepResult(nextState, messages.ToArray());
		}

		/// <summary>
		/// A null or empty value means no protocol was chosen; SendEncryptedExtensions treats both
		/// the same way.
		/// </summary>
		private AsyncWorker<Unit> SetApplicationProtocol(string applicationProtocol)
		{
			this.tlsConnectionInfo.ApplicationProtocol = applicationProtocol;
			return Unit.Value;
		}

		/// <summary>
		/// The chain is None for pre-shared key handshakes, and stored state is left unchanged
		/// then. Otherwise one copy goes into this state and a second copy into the connection
		/// info. The existing remote chain is kept; Flatten turns either a missing Certificates
		/// value or a missing RemoteChain into None.
		/// </summary>
		private AsyncWorker<Unit> SetServerCertificateChain(Maybe<CertificateChain> serverCertificateChain)
		{
			if (serverCertificateChain.IsNone)
			{
				return Unit.Value;
			}

			var chain = serverCertificateChain.GetValue();
			this.serverCertificateChain = chain.Copy();

			var tlsConnectionInfo = this.tlsConnectionInfo;
			var remoteChain = MaybeOps.Flatten(MaybeOps.Map(this.tlsConnectionInfo.Certificates, _ => _.RemoteChain));
			tlsConnectionInfo.Certificates = new CertificateChainInfo(
				remoteChain,
				MaybeOps.Map(this.serverCertificateChain, _ => _.Copy()));

			return Unit.Value;
		}

		private AsyncWorker<Unit> SetCipher(ClientHelloData clientHelloData)
		{
			// The cipher description combines the negotiated signature algorithm, key exchange
			// group and cipher suite.
			TlsCipher cipher = TlsCipherFactory.Create(clientHelloData.SignatureAlgorithm, clientHelloData.KeyExchangeGroup, clientHelloData.CipherSuite);
			this.tlsConnectionInfo.Cipher = cipher;

			return Unit.Value;
		}

		private AsyncWorker<KeySchedule> CombineKeySchedules(KeySchedule handshakeKeySchedule, KeySchedule applicationKeySchedule)
		{
			// The combined schedule becomes currentKeySchedule, replacing the handshake-only
			// schedule set earlier.
			var result = this.keyScheduleService.Combine(handshakeKeySchedule, applicationKeySchedule);

			this.currentKeySchedule = result;

			return result;
		}

		/// <summary>
		/// Returns the list unchanged unless the client certificate is requested. The request
		/// carries an empty context, plus the configured signature schemes and certificate
		/// authority names from settings.
		/// </summary>
		private AsyncWorker<List<OutgoingMessage>> SendCertificateRequest(ClientHelloData clientHelloData, List<OutgoingMessage> messages, KeySchedule handshakeKeySchedule)
		{
			if (!clientHelloData.IsClientCertificateRequested())
			{
				return messages;
			}

			var settings = clientHelloData.Options.Settings;
			var signatureSchemes = settings.SignatureSchemes;
			var signatureAlgorithms = new SignatureAlgorithmsExtension(SignatureAlgorithmsKind.Default, signatureSchemes);
			var certificateAuthorities = new CertificateAuthoritiesExtension(this.certificateService.GetAuthorityNames(settings.CertificateAuthorities));

			var certificateRequest = new CertificateRequestMessage(
				ReadOnlyBuffer<byte>.Empty,
				new Extension[] { signatureAlgorithms, certificateAuthorities });
			// Queued with the handshake key schedule, so it is protected with handshake keys. It
			// is then sent and recorded, so that Finished covers it.
			messages.Add(new OutgoingMessage(certificateRequest, handshakeKeySchedule, false, false));

			return from sent in this.SendMessage(certificateRequest)
				   from recorded in this.RecordMessage(certificateRequest)
				   select messages;
		}

		/// <summary>
		/// EncryptedExtensions is always sent, even with no extensions. It carries ALPN only when a
		/// non-empty protocol was negotiated.
		/// </summary>
		private AsyncWorker<List<OutgoingMessage>> SendEncryptedExtensions(ClientHelloData clientHelloData, List<OutgoingMessage> messages, KeySchedule handshakeKeySchedule)
		{
			ReadOnlyBuffer<Extension> extensions;
			if (!string.IsNullOrEmpty(clientHelloData.ApplicationProtocol))
			{
				extensions = new Extension[]
				{
					new ApplicationLayerProtocolExtension(clientHelloData.ApplicationProtocol, HandshakeType.EncryptedExtensions)
				};
			}
			else
			{
				extensions = ReadOnlyBuffer<Extension>.Empty;
			}

			var encryptedExtensions = new EncryptedExtensionsMessage(extensions);
			messages.Add(new OutgoingMessage(encryptedExtensions, handshakeKeySchedule, false, false));

			return from sent in this.SendMessage(encryptedExtensions)
				   from recorded in this.RecordMessage(encryptedExtensions)
				   select messages;
		}

		/// <summary>
		/// Pre-shared key handshakes send no certificate and return None. Otherwise the shared
		/// helper sends the chain and the signed verification message, and returns the chain it
		/// sent.
		/// </summary>
		private AsyncWorker<Maybe<CertificateChain>> SendServerCertificate(ClientHelloData clientHelloData, List<OutgoingMessage> messages, KeySchedule handshakeKeySchedule, HashInfo hashInfo)
		{
			if (clientHelloData.UsesPreSharedKey)
			{
				return Maybe.None<CertificateChain>();
			}

			return CertificateMessages.SendCertificateAndVerify(
				Maybe<CertificateRequestMessage>.None,
				clientHelloData.ServerCertificate,
				handshakeKeySchedule,
				false,
				messages,
				this.certificateService,
				hashInfo,
				this,
				clientHelloData.SelectedSignatureScheme,
				clientHelloData.SupportedSignatureSchemes,
				this.certificateOptions);
		}

		/// <summary>
		/// Caches the hash info in negotiatedHashInfo for the handshake and application key steps,
		/// and also returns it to the query.
		/// </summary>
		private AsyncWorker<HashInfo> SetHashAlgorithm(HashingAlgorithmId hashingAlgorithmId)
		{
			var hashInfo = this.hashServiceProvider.GetHashInfo(hashingAlgorithmId);

			this.negotiatedHashInfo = Maybe.Some(hashInfo);

			return AsyncWorkerLinq.Return(hashInfo);
		}

		/// <summary>
		/// With a selected pre-shared key, the ticket key is the secret. Without one, a new array
		/// of the hash length is used, for example 32 bytes when hashInfo.Length is 32.
		/// </summary>
		private AsyncWorker<KeySchedule> CreateEarlyKeySchedule(ClientHelloData clientHelloData, HashInfo hashInfo)
		{
			var preSharedSecret = clientHelloData.SelectedPreSharedKey.Match(
				_ => new PreSharedSecret(_.Ticket.Key.Bytes),
				() => new PreSharedSecret(new byte[(int)hashInfo.Length]));

			var result = this.keyScheduleService.CreateEarlyKeySchedule(
				this.handshakeContext,
				preSharedSecret,
				hashInfo,
				clientHelloData.Options.Settings.GetKeyDerivationSettings());

			return result;
		}

		/// <summary>
		/// Only pre-shared key handshakes are checked. The expected binder is computed from the
		/// early schedule's binder key over the truncated transcript. The lengths are compared
		/// first, so ByteArrays.AreEqual is never asked to read past the received value. A mismatch
		/// fails the step before ServerHello is produced.
		/// </summary>
		private AsyncWorker<Unit> ValidatePreSharedKeyBinder(ClientHelloData clientHelloData, KeySchedule earlyKeySchedule)
		{
			if (!clientHelloData.UsesPreSharedKey)
			{
				return Unit.Value;
			}

			var transcript = this.GetBinderTranscript(clientHelloData);
			var expectedBinder = this.binderEntryService.ComputeBinder(earlyKeySchedule.EarlySecret.BinderKey, transcript, clientHelloData.HashAlgorithm);
			var receivedBinder = clientHelloData.SelectedPreSharedKey.GetValue().Binder;

			if (receivedBinder.Value.Length != expectedBinder.Value.Length
				|| !ByteArrays.AreEqual(expectedBinder.Value.ToArray(), 0, receivedBinder.Value.ToArray(), 0, expectedBinder.Value.Length))
			{
				return AsyncFailure.WithMessage("ServerNegotiatedState/checkSupportedVersionExtension - tryValidatePskBinder" + BinderMismatchMessage);
			}

			return Unit.Value;
		}

		/// <summary>
		/// Folds every recorded handshake message into one buffer, replacing the last ClientHello
		/// with its bytes up to the binders. For recorded messages A, B, C where C is that
		/// ClientHello, the result is A + B + C-without-binders.
		/// </summary>
		private ReadOnlyBuffer<byte> GetBinderTranscript(ClientHelloData clientHelloData)
		{
			var lastClientHello = this.GetMessages<ClientHelloMessage>().Last();
			var truncatedClientHello = lastClientHello.BytesWithoutBinders;

			return this.GetHandshakeMessages().Aggregate(
				ReadOnlyBuffer<byte>.Empty,
				(transcript, message) =>
					message.Header.Type == HandshakeType.ClientHello && message.Equals(lastClientHello)
						? BufferExtensions.Concat(transcript, truncatedClientHello)
						: BufferExtensions.Concat(transcript, message.MessageBytes));
		}

		/// <summary>
		/// With a client key share for the negotiated group, the exchange uses the client's public
		/// key and the private key generated in SendServerHello. Without one, there is no key
		/// exchange and the pre-shared key path is taken.
		/// </summary>
		private AsyncWorker<KeySchedule> CreateHandshakeKeySchedule(ClientHelloData clientHelloData, KeySchedule earlyKeySchedule)
		{
			try
			{
				var group = clientHelloData.KeyExchangeGroup;

				Maybe<KeyExchangeParameters> keyExchange = Maybe.None<KeyExchangeParameters>();
				if (clientHelloData.HasKeyShare(group))
				{
					keyExchange = new KeyExchangeParameters(
						NamedGroups.GetInfo(group).Algorithm,
						clientHelloData.GetKeyShare(group).PublicKey,
						clientHelloData.LocalKeyPair.GetValue().PrivateKey);
				}
				else
				{
					// Reads the selected pre-shared key, so this branch expects one to be
					// selected.
					_ = clientHelloData.SelectedPreSharedKey.GetValue().Mode;
				}

				var result = this.keyScheduleService.CreateHandshakeKeySchedule(
					earlyKeySchedule,
					this.negotiatedHashInfo.GetValue(),
					keyExchange,
					group,
					clientHelloData.CipherSuite);

				// Stored as currentKeySchedule so DeriveApplicationKeySchedule can build on it.
				this.currentKeySchedule = result;

				return result;
			}
			finally
			{
				// Runs on success or exception, so the early schedule's secret cannot be used
				// after this step.
				earlyKeySchedule.GetSecret().Dispose();
			}
		}

		private AsyncWorker<List<OutgoingMessage>> SendServerHello(ClientHelloData clientHelloData, List<OutgoingMessage> messages)
		{
			// Takes 32 fresh random bytes for the ServerHello random field; the session id is
			// echoed from the latest ClientHello.
			var random = this.randomBytesGenerator.GetBytes(32);
			var clientHello = this.GetMessages<ClientHelloMessage>().Last();
			var supportedVersions = new SupportedVersionsExtension(TlsVersion.Tls13, HandshakeType.ServerHello);

			var extensions = new List<Extension>();
			extensions.Add(supportedVersions);

			// A key pair is generated when there is no pre-shared key. It is also generated when
			// the pre-shared key mode includes key exchange and no local key pair exists yet.
			if (!clientHelloData.UsesPreSharedKey
				|| (clientHelloData.SelectedPreSharedKey.GetValue().Mode.IncludesKeyExchange() && clientHelloData.LocalKeyPair.IsEmpty))
			{
				var keyPair = this.privatePublicKeyPairGenerator.Generate(clientHelloData.KeyExchangeGroup);
				// Saved on clientHelloData so CreateHandshakeKeySchedule can pair this private key
				// with the client's share.
				clientHelloData.SetLocalKeyPair(keyPair);

				var keyShareEntry = new KeyShareEntry(keyPair.Group, keyPair.PublicKey);
				extensions.Add(new KeyShareExtension(keyShareEntry));
			}

			if (clientHelloData.UsesPreSharedKey)
			{
				var preSharedKey = clientHelloData.SelectedPreSharedKey.GetValue();
				var identityIndex = preSharedKey.IdentityIndex;
				extensions.Add(new PreSharedKeyExtension((ushort)identityIndex));
				// Keeps the ticket being resumed on the state; the index tells the client which
				// offered identity was accepted.
				this.resumedTicket = preSharedKey.Ticket;
			}

			// As TLS 1.3 requires, the legacy version field says 1.2 while the supported_versions
			// extension carries 1.3; the compression method is 0.
			var serverHello = new ServerHelloMessage(
				TlsVersion.Tls12,
				random,
				clientHello.SessionId,
				(ushort)clientHelloData.CipherSuite,
				0,
				extensions.ToArray());
			// Queued with no key schedule, so ServerHello goes out unencrypted.
			messages.Add(new OutgoingMessage(serverHello, Maybe<KeySchedule>.None, false, false));

			return from sent in this.SendMessage(serverHello)
				   from recorded in this.RecordMessage(serverHello)
				   select messages;
		}

		/// <summary>
		/// Needs both currentKeySchedule and negotiatedHashInfo. If either is None, the step fails
		/// with no exception attached.
		/// </summary>
		private AsyncWorker<KeySchedule> DeriveApplicationKeySchedule()
		{
			var applicationKeySchedule = MaybeOps.Bind(
				this.currentKeySchedule,
				_ => this.negotiatedHashInfo,
				(keySchedule, hashInfo) => this.keyScheduleService.CreateApplicationKeySchedule(keySchedule, hashInfo));

			return applicationKeySchedule.Match<AsyncWorker<KeySchedule>>(
				_ => AsyncWorkerLinq.Return(_),
				() => AsyncFailure.FromException(Maybe<Exception>.None));
		}
	}
}
