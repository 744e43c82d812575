/*
 * Builds the authentication messages an endpoint sends when it proves its identity in TLS 1.3:
 * Certificate, then CertificateVerify when a certificate was selected, and Finished.
 * CreateCertificateResponse selects a certificate, builds and stores the Certificate message, and
 * chains into createCertificateVerifyResponse, which signs the current transcript hash.
 * CreateFinished separately computes verify data from the role's secret and the same running hash.
 * Every built message is appended to the caller's list, paired with a key schedule result, and
 * serialized and stored through the connection state. For post-handshake requests the messages are
 * fed to the hash service here, so the signed hash covers them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Net.Tls13.PseudoRandomComputation;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using Rebex.Utils.Functional;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using ExtensionType = global::ollck.ExtensionType;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Client
{
	internal static class AuthMessagesCommonLogic
	{
		public const string CERTIFICATE_REQUEST_CONTEXT_IS_NOT_ZERO_ERROR = "Certificate request context should have zero length.";
		public const string CERTIFICATE_REQUEST_CONTEXT_IS_EMPTY_ERROR = "Certificate request context cannot be empty.";
		private const string SIGNATURE_ALGORITHMS_EXTENSION_COUNT_ERROR = "Required one SignatureAlgorithms extension.";
		private const string NO_CERTIFICATE_SELECTED = "No certificate can be selected.";

		/// <summary>
		/// Succeeds whenever the request carries a SignatureAlgorithms extension, whatever its
		/// content; otherwise returns an illegal_parameter alert. createCertificateVerifyResponse
		/// later unwraps this extension without checking it.
		/// </summary>
		public static Tls13Result<Unit> CheckSignatureAlgorithmsExtension(CertificateRequestMessage message)
		{
			Optional<Extension> signatureAlgorithmsExtension = message.GetExtension(ExtensionType.SignatureAlgorithms);

			if (signatureAlgorithmsExtension.IsNone)
			{
				return Tls13Error.CreateIllegalParameterAlert("AuthMessagesCommonLogic/checkSignatureAlgorithmsExtension" +
					" - " + SIGNATURE_ALGORITHMS_EXTENSION_COUNT_ERROR);
			}

			return Unit.Default;
		}

		/// <summary>
		/// Any byte in the request context fails the check with an illegal_parameter alert; a
		/// zero-length context passes.
		/// </summary>
		public static Tls13Result<Unit> CheckIsEmptyCertificateRequestContext(CertificateRequestMessage message)
		{
			if (message.RequestContext.Count > 0)
			{
				return Tls13Error.CreateIllegalParameterAlert("AuthMessagesCommonLogic/CheckIsEmptyCertificateRequestContext" +
					" - " + CERTIFICATE_REQUEST_CONTEXT_IS_NOT_ZERO_ERROR);
			}

			return Unit.Default;
		}

		/// <summary>
		/// The inverse of CheckIsEmptyCertificateRequestContext: only a zero-length context fails,
		/// with an illegal_parameter alert.
		/// </summary>
		public static Tls13Result<Unit> CheckIsNonEmptyCertificateRequestContext(CertificateRequestMessage message)
		{
			if (message.RequestContext.Count == 0)
			{
				return Tls13Error.CreateIllegalParameterAlert("AuthMessagesCommonLogic/CheckIsNonEmptyCertificateRequestContext" +
					" - " + CERTIFICATE_REQUEST_CONTEXT_IS_EMPTY_ERROR);
			}

			return Unit.Default;
		}

		/// <summary>
		/// In client role with no request, returns None at once and adds nothing to messages. In
		/// server role, a missing certificate yields a handshake_failure alert. On success the list
		/// gains a Certificate pair and, if a certificate was chosen, a CertificateVerify pair. The
		/// result carries the selected chain, or None.
		/// </summary>
		public static Tls13Result<Optional<CertificateChain>> CreateCertificateResponse(Optional<CertificateRequestMessage> certificateRequestMessage,
			ArrayView<CertificateChain> availableCertificates, KeyScheduleResultBase keyScheduleResult, bool messageKeyPairOwnMessage,
			List<HandshakeMessageKeyScheduleResultPair> messages, ICertificateService certificateService, IHashService hashService, HandshakeConnectionStateBase state,
			ArrayView<SignatureScheme> allowedSignatureSchemes, ArrayView<SignatureScheme> allowedKeySchemes, ILog log)
		{
			EndPointRole role = state.EndPointRole;

			if (role == EndPointRole.Client)
			{
				if (certificateRequestMessage.IsNone)
				{
					return Optional<CertificateChain>.None;
				}

				log.Write(LogLevel.Info, "TLS", "Client certificate authentication was requested.");
			}

			// Both roles go through the same selection; only the handling of an empty result
			// differs below.
			Optional<CertificateChain> endPointCertificate = TryGetEndPointCertificate(certificateService, availableCertificates, certificateRequestMessage, role, allowedSignatureSchemes, allowedKeySchemes);

			// in server role, a missing certificate ends the handshake
			if (role == EndPointRole.Client)
			{
				if (endPointCertificate.IsSome)
				{
					// A chain whose leaf is null is logged as unavailable but stays selected and
					// is still sent and passed on for signing.
					Certificate clientCertificate = endPointCertificate.UnsafeGetValue().LeafCertificate;

					if (clientCertificate != null)
					{
						log.WriteFormat(LogLevel.Info, "TLS", "Suitable client certificate is available ('{0}').", clientCertificate.GetSubject());
					}
					else
					{
						log.Write(LogLevel.Info, "TLS", "No suitable client certificate is available.");
					}
				}
				else
				{
					log.Write(LogLevel.Info, "TLS", "No suitable client certificate is available.");
				}
			}
			else
			{
				if (endPointCertificate.IsNone)
				{
					return Tls13Error.CreateHandshakeFailureAlert(NO_CERTIFICATE_SELECTED);
				}
			}

			// if client certificate is not available => send empty message
			ArrayView<CertificateEntry> certificatesList = (endPointCertificate.IsSome)
				? (certificateService.CreateCertificateList(endPointCertificate.UnsafeGetValue()))
				: (ArrayView<CertificateEntry>.Empty);

			// The request context is echoed back so the peer can match this Certificate to its
			// request; without a request the context is empty.
			CertificateMessage certificateMessage = new CertificateMessage((certificateRequestMessage.IsSome) ? (certificateRequestMessage.UnsafeGetValue().RequestContext) : (ArrayView<byte>.Empty), certificatesList);
			// False means this pair does not dispose of the last secret; only the Finished pair
			// can carry that flag.
			messages.Add(new HandshakeMessageKeyScheduleResultPair(certificateMessage, keyScheduleResult, false, messageKeyPairOwnMessage));

			// For a post-handshake request the request is hashed before the certificate. This
			// order must hold, and it must happen before the CertificateVerify step reads the
			// current hash.
			bool requestPostHandshake = (certificateRequestMessage.IsSome) && (certificateRequestMessage.UnsafeGetValue().IsPostHandshakeMessage());
			if (requestPostHandshake)
			{
				hashService.HashData(certificateRequestMessage.UnsafeGetValue().TranscriptRawData);
				hashService.HashData(certificateMessage.TranscriptRawData);
			}

			// Serialize, store, then build CertificateVerify; a failing step short-circuits the
			// chain and its error is returned. On success the selected chain is passed through
			// unchanged.
			return state.SerializeMessage(certificateMessage)
				.SelectMany(serializedCertificateMessage => state.StoreMessage(serializedCertificateMessage),
					(serializedCertificateMessage, storeCertificateMessage) => new { serializedCertificateMessage, storeCertificateMessage })
				.SelectMany(a => createCertificateVerifyResponse(messages, messageKeyPairOwnMessage, certificateRequestMessage, certificateService, endPointCertificate, keyScheduleResult, hashService, state, log),
					(a, createCertificateVerifyResult) => endPointCertificate);
		}

		/// <summary>
		/// A client picks by the authorities listed in the request's CertificateAuthorities
		/// extension, or by an empty list when there is no request or no such extension. A server
		/// picks from the available chains using the allowed signature and key schemes.
		/// </summary>
		public static Optional<CertificateChain> TryGetEndPointCertificate(ICertificateService certificateService, ArrayView<CertificateChain> availableCertificates,
			Optional<CertificateRequestMessage> certificateRequest, EndPointRole endPointRole, ArrayView<SignatureScheme> allowedSignatureSchemes, ArrayView<SignatureScheme> allowedKeySchemes)
		{
			if (endPointRole == EndPointRole.Client)
			{
				Optional<Extension> authoritiesExtension = (certificateRequest.IsSome) ? (certificateRequest.UnsafeGetValue().GetExtension(ExtensionType.CertificateAuthorities)) : (Optional<Extension>.None);
				ArrayView<DistinguishedName> authorities = (authoritiesExtension.IsSome) ? (authoritiesExtension.UnsafeGetValue().AsTypedExtension<CertificateAuthoritiesExtension>().Authorities) : (ArrayView<DistinguishedName>.Empty);

				return certificateService.GetClientCertificate(authorities);
			}
			else
			{
				return certificateService.GetServerCertificate(availableCertificates, allowedSignatureSchemes, allowedKeySchemes);
			}

		}

		/// <summary>
		/// Returns the same list instance it was given, now with the Finished pair appended. That
		/// pair is built inside the projection only for its side effect on messages.
		/// </summary>
		public static Tls13Result<List<HandshakeMessageKeyScheduleResultPair>> CreateFinished(List<HandshakeMessageKeyScheduleResultPair> messages,
			bool messageKeyPairOwnMessage,
			Func<Secret, MessagesHash, HashingAlgorithmId, ArrayView<byte>> calculateVerifyDataFunc,
			KeyScheduleResultBase keyScheduleResult,
			bool enableDisposingOfTheLastSecret,
			IHashService hashService, HandshakeConnectionStateBase state)
		{
			return buildFinishedMessage(keyScheduleResult.Secrets, calculateVerifyDataFunc,
				hashService, state)
				.Select(finishedMessage => new
				{
					FinishedMessage = finishedMessage,
					FinishedKeySchedulePair = createFinishedMessageKeySchedulePair(finishedMessage, keyScheduleResult, messages, messageKeyPairOwnMessage, enableDisposingOfTheLastSecret)
				})
				.Select(a => messages);
		}

		/// <summary>
		/// Without a certificate the list is returned untouched, so only an empty Certificate
		/// message goes out. Otherwise the schemes to sign with are the peer's advertised list
		/// narrowed by the local settings.
		/// </summary>
		private static Tls13Result<List<HandshakeMessageKeyScheduleResultPair>> createCertificateVerifyResponse(List<HandshakeMessageKeyScheduleResultPair> messages, bool keyScheduleOwnMessage,
			Optional<CertificateRequestMessage> certificateRequestMessage, ICertificateService certificateService, Optional<CertificateChain> endPointCertificate,
			Optional<KeyScheduleResultBase> tlsSecrets, IHashService hashService, HandshakeConnectionStateBase connectionState, ILog log)
		{
			if (endPointCertificate.IsNone)
			{
				return messages;
			}

			// With a request, its SignatureAlgorithms extension is used; otherwise the last
			// ClientHello's is used, which must be present and carry the extension.
			Optional<Extension> signatureAlgorithmsExtensionOptional = (certificateRequestMessage.IsSome) ? (certificateRequestMessage.UnsafeGetValue().GetExtension(ExtensionType.SignatureAlgorithms))
				: (connectionState.LastClientHelloMessage.UnsafeGetValue().GetExtension(ExtensionType.SignatureAlgorithms));
			Extension signatureAlgorithmsExtension = signatureAlgorithmsExtensionOptional.UnsafeGetValue();

			SignatureSchemeListExtension signatureSchemeExtension = signatureAlgorithmsExtension.AsTypedExtension<SignatureSchemeListExtension>();
			HandshakeSettings settings = connectionState.HandshakeSettings;
			ArrayView<SignatureScheme> my = signatureSchemeExtension.SupportedSignatureAlgorithms;
			ArrayView<SignatureScheme> allowed = settings.SignatureAlgorithms;
			// Enumerable.Intersect keeps the peer's order and drops duplicates: a peer list [A, B,
			// C] and settings [C, A] give A, then C.
			IEnumerable<SignatureScheme> intersection = my.Intersect(allowed);
			
			if (connectionState.EndPointRole == EndPointRole.Client)
			{
				log.Write(LogLevel.Warning, "TLS", "Performing client certificate authentication.");
			}

			// The signature covers hashService.CurrentHash, which for post-handshake requests
			// already includes the request and Certificate hashed earlier.
			TranscriptHashSignatureAlgorithmPair signatureResult = certificateService.SignTranscriptHash(endPointCertificate.UnsafeGetValue().LeafCertificate, intersection, hashService.CurrentHash, connectionState.EndPointRole);

			if (log.IsLogEnabled(LogLevel.Info))
			{
				log.WriteFormat(LogLevel.Info, "TLS", "Generated CertificateVerify message with {0} signature.", Tls13EnumHelper.ToString(signatureResult.SignatureAlgorithm));
			}

			CertificateVerifyMessage certificateVerifyMessage = new CertificateVerifyMessage(signatureResult.SignatureAlgorithm, signatureResult.Signature);
			// Pairs CertificateVerify with the same key schedule result as the Certificate
			// message, again without disposing of the secret.
			messages.Add(new HandshakeMessageKeyScheduleResultPair(certificateVerifyMessage, tlsSecrets, false, keyScheduleOwnMessage));

			return connectionState.SerializeMessage(certificateVerifyMessage)
				.SelectMany(serializedCertificateVerifyMessage => connectionState.StoreMessage(serializedCertificateVerifyMessage),
					(serializedCertificateVerifyMessage, savedCertificateVerifyMessage) => new { serializedCertificateVerifyMessage, savedCertificateVerifyMessage })
				.SelectMany(a => ensureCVHashed(hashService, certificateRequestMessage, certificateVerifyMessage),
					(a, ensureCVHashedResult) =>	messages);
		}

		/// <summary>
		/// During the main handshake nothing is hashed here. Only for a post-handshake request is
		/// CertificateVerify added to the transcript, after the request and Certificate.
		/// </summary>
		private static Tls13Result<Unit> ensureCVHashed(IHashService hashService, Optional<CertificateRequestMessage> certificateRequestMessage, CertificateVerifyMessage certificateVerifyMessage)
		{
			if (certificateRequestMessage.IsNone)
			{
				return Unit.Default;
			}

			bool requestPostHandshake = (certificateRequestMessage.UnsafeGetValue().IsPostHandshakeMessage());
			if (requestPostHandshake)
			{
				hashService.HashData(certificateVerifyMessage.TranscriptRawData);
			}

			return Unit.Default;
		}

		/// <summary>
		/// The client role uses the client secret and every other role the server secret. The
		/// caller's function turns that secret, the current hash and the hash algorithm id into the
		/// verify data.
		/// </summary>
		private static Tls13Result<FinishedMessage> buildFinishedMessage(KeyScheduleSecrets secrets,
			Func<Secret, MessagesHash, HashingAlgorithmId, ArrayView<byte>> calculateVerifyDataFunc,
			IHashService hashService, HandshakeConnectionStateBase state)
		{
			// compute Finish message
			Secret finishSecret = (state.EndPointRole == EndPointRole.Client) ? ((Secret)secrets.ClientSecret) : ((Secret)secrets.ServerSecret);
			// The hash is read now, so the verify data covers every message hashed up to this
			// point.
			MessagesHash currentHash = hashService.CurrentHash;
			ArrayView<byte> verifyData = calculateVerifyDataFunc(finishSecret, currentHash, hashService.HashingAlgorithmId);
			FinishedMessage finishedMessage = new FinishedMessage(verifyData);
			return state.SerializeMessage(finishedMessage)
				.SelectMany(serializedFinished => state.StoreMessage(finishedMessage), (serializedFinished, storeFinished) => finishedMessage);
		}

		/// <summary>
		/// The result is assignable to <paramref name="messagesPairs"/>
		/// </summary>
		/// <param name="finishedMessage"></param>
		/// <param name="secrets"></param>
		/// <param name="messagesPairs"></param>
		/// <param name="messageKeyPairOwnMessage"></param>
		/// <param name="enableDisposingOfTheLastSecret"></param>
		/// <returns></returns>
		private static HandshakeMessageKeyScheduleResultPair createFinishedMessageKeySchedulePair(FinishedMessage finishedMessage, KeyScheduleResultBase secrets,
			ICollection<HandshakeMessageKeyScheduleResultPair> messagesPairs, bool messageKeyPairOwnMessage, bool enableDisposingOfTheLastSecret)
		{
			// Unlike the Certificate and CertificateVerify pairs, this pair passes the caller's
			// flag for disposing of the last secret.
			HandshakeMessageKeyScheduleResultPair handshakeFinishedPair = new HandshakeMessageKeyScheduleResultPair(finishedMessage, secrets, enableDisposingOfTheLastSecret, messageKeyPairOwnMessage);
			messagesPairs.Add(handshakeFinishedPair);
			return handshakeFinishedPair;
		}
	}
}
