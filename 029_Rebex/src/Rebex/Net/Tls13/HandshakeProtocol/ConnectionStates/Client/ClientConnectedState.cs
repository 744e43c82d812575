/*
 * Handles the post-handshake messages a TLS 1.3 client can receive or start once it is connected:
 * session tickets, a server's certificate request, a peer's key update, and a key update started
 * locally. Each handler chains its steps through Tls13Result's Select/SelectMany, so a failing
 * step ends the chain with its error. Every successful path returns a HandshakeTransitionResult
 * that stays in this same state. Key updates remove the current application secrets and put
 * regenerated ones into LastTlsSecrets, and when a KeyUpdate goes out, the removed keys are
 * returned alongside it. Post-handshake authentication works on a clone of the transcript hash
 * service.
 */
namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Client
{
	using System;
	using System.Collections.Generic;
	using Rebex.Net.Tls13.CryptoServices;
	using Rebex.Net.Tls13.CryptoServices.KeySchedule;
	using Rebex.Net.Tls13.CryptoServices.MessageIntegrity;
	using Rebex.Net.Tls13.CryptoServices.PresharedKey;
	using Rebex.Net.Tls13.HandshakeProtocol.Messages;
	using Rebex.Net.Tls13.HandshakeProtocol.Processors;
	using Rebex.Net.Tls13.Utils;
	using Rebex.Security.Certificates;
	using Rebex.Utils;
	using Rebex.Utils.Functional;

	// https://datatracker.ietf.org/doc/html/rfc8446#section-4.6
	// Client's point of view
	//                                                                         Client                   Server
	//   |                                                                     Connected                Connected
	//   | ..........................................................................................................
	//   | : Post-Handshake:                                                                                       :
	//   | : CertificateRequest                                                                                    :
	//   | : <-----                                                                                                :
	//   | :                                                                                                       :
	//   | : {Certificate}  --->  {CertificateVerify}                                                              :
	//   | :                      {Finished}         --->                                                          :
	//   | ..........................................................................................................
	//   
	//   |                                                                     Connected
	//   | ..........................................................................................................
	//   | : NewSessionTicket                                                                                      :
	//   | : <-----                                                                                                :
	//   | ..........................................................................................................
	//
	//   |                                                                     Connected
	//   | ..........................................................................................................
	//   | : KeyUpdate                                                                                             :
	//   | : <-----                                                                                                :
	//   | ..........................................................................................................
	internal class ClientConnectedState : HandshakeConnectionStateBase
	{
		/// <summary>
		/// Text of the unexpected_message alert that checkPostHandshakeAuthAllowed raises.
		/// </summary>
		private const string POST_HANDSHAKE_AUTH_NOT_ALLOWED_ERROR = "Post-Handshake Authentication is not allowed. ClientHello does not contain post_handshake_auth extension.";
		private readonly ICertificateService _certificateService;
		private readonly IClientVerifyFinishedDataService _clientVerifyFinishedDataService;
		private readonly IKeyScheduleService _keyScheduleService;
		private readonly IPskSessionTicketService _pskSessionTicketService;
		/// <summary>
		/// Connection info shared beyond this state; this class writes the latest PSK session
		/// ticket and the client/server certificate pair into it.
		/// </summary>
		private readonly ITlsConnectionInfo _tlsConnectionInfo;

		/// <summary>
		/// The factory, serializer and previous state go to the base class, with the state fixed to
		/// ClientConnected; each of the five services stored here throws ArgumentNullException when
		/// it is null.
		/// </summary>
		public ClientConnectedState(
			IHandshakeConnectionStateFactory handshakeConnectionStateFactory, 
			HandshakeConnectionStateBase previousState,
			IHandshakeMessageSerializer handshakeSerializer,
			IKeyScheduleService keyScheduleService, ICertificateService certificateService,
			IClientVerifyFinishedDataService clientVerifyFinishedDataService, 
			IPskSessionTicketService pskSessionTicketService,
			ITlsConnectionInfo tlsConnectionInfo) : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, HandshakeState.ClientConnected)
		{
			if (keyScheduleService == null)
				throw new ArgumentNullException(nameof(keyScheduleService));

			if (certificateService == null)
				throw new ArgumentNullException(nameof(certificateService));

			if (clientVerifyFinishedDataService == null)
				throw new ArgumentNullException(nameof(clientVerifyFinishedDataService));

			if (pskSessionTicketService == null)
				throw new ArgumentNullException(nameof(pskSessionTicketService));

			if (tlsConnectionInfo == null)
				throw new ArgumentNullException(nameof(tlsConnectionInfo));

			_keyScheduleService = keyScheduleService;
			_certificateService = certificateService;
			_clientVerifyFinishedDataService = clientVerifyFinishedDataService;
			_pskSessionTicketService = pskSessionTicketService;
			_tlsConnectionInfo = tlsConnectionInfo;
		}

		/// <summary>
		/// Stores the ticket message first, then builds a PSK session ticket from it; the ticket is
		/// not carried in the result, which only keeps this state.
		/// </summary>
		protected override Tls13Result<HandshakeTransitionResult> DoHandleMessage(
			NewSessionTicketMessage message) =>
			StoreMessage(message)
				.SelectMany(storeNewSessionTicketResult => createPskSessionTicket(message), (storeNewSessionTicketResult, pskSessionTicket) => new HandshakeTransitionResult(this));

		protected override Tls13Result<HandshakeTransitionResult> DoHandleMessage(
			CertificateRequestMessage message)
		{
			// The clone is disposed when the method returns, so every step that uses it has to
			// complete inside this using block.
			using (var postHandshakeAuthHashService = HashService // we have to clone it to not change main handshake curr value
				.UnsafeGetValue()
				.Clone())
			{
				// Checks run in this order: permission, non-empty request context,
				// signature_algorithms extension. Any failure returns its error before
				// StoreMessage runs.
				return checkPostHandshakeAuthAllowed()
					.SelectMany(postHandshakeAuthAllowedResult => 
							AuthMessagesCommonLogic.CheckIsNonEmptyCertificateRequestContext(message), 
						(postHandshakeAuthAllowedResult, checkNonEmptyContextResult) => 
							new {postHandshakeAuthAllowedResult, checkNonEmptyContextResult})
					.SelectMany(a => 
							AuthMessagesCommonLogic.CheckSignatureAlgorithmsExtension(message), 
						(a, checkSignatureAlgorithmsResult) => 
							new {a, checkSignatureAlgorithmsResult})
					.SelectMany(a =>
							StoreMessage(message), 
						(a, storeMessageResult) => new {a, storeMessageResult})
					.Select(a => new {a, messages = new List<HandshakeMessageKeyScheduleResultPair>()})
					.Select(a => new {a, lastSecrets = LastTlsSecrets.UnsafeGetValue()})
					.SelectMany(
						a => AuthMessagesCommonLogic.CreateCertificateResponse(
							message, 
							ArrayView<CertificateChain>.Empty, 
							a.lastSecrets, 
							Tls13FeatureToggles.Client_Early_Release_Handshake_Resources, 
							a.a.messages, 
							_certificateService,
							postHandshakeAuthHashService,
							this,
							CertificateService.Invalid_Schemes,
							CertificateService.Invalid_Schemes,
							Log),
						(a, clientCertificate) => new {a, clientCertificate})
					.SelectMany(
						a => AuthMessagesCommonLogic.CreateFinished(a.a.a.messages, Tls13FeatureToggles.Client_Early_Release_Handshake_Resources, _clientVerifyFinishedDataService.CalculateClientVerifyData, a.a.lastSecrets, false, postHandshakeAuthHashService, this),
						(a, createFinishedResult) => new {a, createFinishedResult})
					.SelectMany(
						a => storeClientCertificate(a.a.clientCertificate), 
						(a, storeManagedClientCertificateResult) => new HandshakeTransitionResult(this, a.a.a.a.messages.ToArray()));
			}
		}

		/// <summary>
		/// checkKeyMessage always succeeds, then the message is stored. With any request value
		/// other than UpdateRequested, the result carries an empty message array. With
		/// UpdateRequested, it carries the single reply pair.
		/// </summary>
		protected override Tls13Result<HandshakeTransitionResult> DoHandleMessage(KeyUpdateMessage message) =>
			checkKeyMessage(message)
				.SelectMany(checkKeyMessageResult => StoreMessage(message), 
					(checkKeyMessageResult, storeKeyUpdateResult) => new {checkKeyMessageResult, storeKeyUpdateResult})
				.SelectMany(a => createResponseKeyUpdateIfRequired(message), 
					(a, retKeyUpdateMessage) => new HandshakeTransitionResult(this, retKeyUpdateMessage.IsSome ? retKeyUpdateMessage.UnsafeGetValue() : OneItemOrArray.Empty<HandshakeMessageKeyScheduleResultPair>()));

		/// <summary>
		/// For a locally started update, the pseudo message is stored, then a KeyUpdate asking the
		/// peer to update is built and stored, and only the sending-side secrets are regenerated
		/// afterwards. The outgoing message is returned together with the removed old keys, with
		/// disposal enabled on them.
		/// </summary>
		protected override Tls13Result<HandshakeTransitionResult> DoHandleMessage(
			InitKeyUpdatePseudoMessage message) =>
			StoreMessage(message)
				.SelectMany(
					storedInitPseudoKeyMessage => createKeyUpdateMessageWithUpdateRequested(),
					(storedInitPseudoKeyMessage, keyUpdateRequiredMessage) => new
					{
						storedInitPseudoKeyMessage,
						keyUpdateRequiredMessage
					})
				.SelectMany(_ => regenerateEncryptorKey(),
					(_, oldKeys) => new HandshakeTransitionResult(this, 
						new HandshakeMessageKeyScheduleResultPair(_.keyUpdateRequiredMessage, oldKeys.EnableDispose(), false,
							Tls13FeatureToggles.Client_Early_Release_Handshake_Resources)));

		/// <summary>
		/// Returns the KeyUpdate object itself; its serialized bytes only go to StoreMessage.
		/// </summary>
		private Tls13Result<KeyUpdateMessage> createKeyUpdateMessageWithUpdateRequested() => 
			new KeyUpdateMessage(KeyUpdateRequest.UpdateRequested)
				.ToTls13Result()
				.SelectMany(
					keyUpdateRequired => SerializeMessage(keyUpdateRequired),
					(keyUpdateRequired, serializedMessage) => new
					{
						keyUpdateRequired,
						serializedMessage
					})
				.SelectMany(
					a => StoreMessage(a.serializedMessage),
					(a, storedMessage) => a.keyUpdateRequired
				);

		/// <summary>
		/// Regenerates only the sending-side application secrets from the removed set and returns
		/// that removed set so the caller can pair it with the outgoing message.
		/// </summary>
		private Tls13Result<KeyScheduleResultBase> regenerateEncryptorKey()
		{
			var oldKeys = RemoveTlsSecrets(KeyScheduleType.Application); // when new secrets are calculated, old ones have to be disposed
			var unsafeOldKeys = oldKeys.UnsafeGetValue();
			LastTlsSecrets = _keyScheduleService.RegenerateApplicationSecretsForEncryptor(unsafeOldKeys); // also calculates new LastSecrets for further use

			return unsafeOldKeys;
		}

		private Tls13Result<PskSessionTicket> createPskSessionTicket(
			NewSessionTicketMessage message)
		{
			// Uses the value LastTlsSecrets holds at this moment, so after any earlier key update
			// the regenerated secrets are used.
			var pskSessionTicket = _pskSessionTicketService.CreatePskSessionTicket(message.CreateSnapshot(), LastTlsSecrets.UnsafeGetValue(), TlsSessionData);
			// Overwrites any earlier ticket, so the connection info keeps only the most recent
			// one.
			_tlsConnectionInfo.LastPskSessionTicket = pskSessionTicket;

			return pskSessionTicket;
		}

		/// <summary>
		/// When IsPostHandshakeAuthAllowed is false, fails with an unexpected_message alert whose
		/// text names this class and method; otherwise it succeeds with Unit.
		/// </summary>
		private Tls13Result<Unit> checkPostHandshakeAuthAllowed() =>
			!IsPostHandshakeAuthAllowed
				? (Tls13Result<Unit>)Tls13Error.CreateUnexpectedMessageAlert(
					$"{nameof(ClientConnectedState)}/{nameof(checkPostHandshakeAuthAllowed)} - {POST_HANDSHAKE_AUTH_NOT_ALLOWED_ERROR}")
				: Unit.Default;

		/// <summary>
		/// Any value other than UpdateRequested only regenerates the receiving side and yields
		/// None, which converts implicitly to a successful result. UpdateRequested regenerates both
		/// directions and builds a reply.
		/// </summary>
		private Tls13Result<Optional<HandshakeMessageKeyScheduleResultPair>> createResponseKeyUpdateIfRequired(
			KeyUpdateMessage message) =>
			message.RequestUpdate != KeyUpdateRequest.UpdateRequested
				? regenerateDecryptorKey()
				: createKeyUpdateResponseMessage()
					.Select(o => Optional.Some(o));

		private Optional<HandshakeMessageKeyScheduleResultPair> regenerateDecryptorKey()
		{
			var oldKeys = RemoveTlsSecrets(KeyScheduleType.Application); // when new secrets are calculated, old ones have to be disposed
			var unsafeOldKeys = oldKeys.UnsafeGetValue();
			LastTlsSecrets = _keyScheduleService.RegenerateApplicationSecretsForDecryptor(unsafeOldKeys); // also calculates new LastSecrets for further use

			return Optional<HandshakeMessageKeyScheduleResultPair>.None;
		}

		/// <summary>
		/// The reply always says UpdateNotRequested, which under RFC 8446 means the peer does not
		/// answer it, so updates cannot bounce back and forth. The old keys go with it, with
		/// disposal enabled.
		/// </summary>
		private Tls13Result<HandshakeMessageKeyScheduleResultPair> createKeyUpdateResponseMessage() =>
			regenerateApplicationKeys()
				.Select(oldKeys => new {oldKeys, keyUpdateResponse = new KeyUpdateMessage(KeyUpdateRequest.UpdateNotRequested)})
				.SelectMany(
					a => SerializeMessage(a.keyUpdateResponse),
					(a, serializedKeyUpdate) => new {a, serializedKeyUpdate})
				.SelectMany(
					a => StoreMessage(a.serializedKeyUpdate),
					(a, storedKeyUpdate) => new HandshakeMessageKeyScheduleResultPair(a.a.keyUpdateResponse, a.a.oldKeys.EnableDispose(), true, true)
				);

		/// <summary>
		/// Unlike the two one-direction helpers, this one regenerates both directions from
		/// LastTlsSecrets rather than from the removed set, and returns the removed set.
		/// </summary>
		private Tls13Result<KeyScheduleResultBase> regenerateApplicationKeys()
		{
			var oldKeys = RemoveTlsSecrets(KeyScheduleType.Application); // when new secrets are calculated, old ones have to be disposed
			LastTlsSecrets = LastTlsSecrets.Select(currentTlsSecrets => _keyScheduleService.RegenerateApplicationSecrets(currentTlsSecrets));

			return oldKeys.UnsafeGetValue();
		}

		/// <summary>
		/// Performs no checks and always succeeds.
		/// </summary>
		private static Tls13Result<Unit> checkKeyMessage(KeyUpdateMessage message) => Unit.Default;

		/// <summary>
		/// With no certificate, nothing changes. Otherwise this state keeps its own managed clone.
		/// The connection info gets a new pair built from a further clone and the server
		/// certificate taken from the existing pair.
		/// </summary>
		private Tls13Result<Unit> storeClientCertificate(Optional<CertificateChain> clientCertificate)
		{
			if (clientCertificate.IsNone)
				return Unit.Default;

			var managedClientCertificate = clientCertificate.UnsafeGetValue();

			ClientCertificate = managedClientCertificate.GetManagedClone();

			var newCertificatePair = new ClientServerCertificatePair(
				ClientCertificate.Select(chain => chain.GetManagedClone()),
				_tlsConnectionInfo.CertificatePair.Select(pair => pair.ServerCertificate).Join()
			);
		
			_tlsConnectionInfo.CertificatePair = newCertificatePair;

			return Unit.Default;
		}
	}
}
