/*
 * Handles the client's CertificateVerify message on the server side of a TLS 1.3 handshake in
 * which the server asked for a client certificate. DoHandleMessage links its steps with SelectMany
 * on Tls13Result, so each step runs on the previous step's result. The steps are: check the
 * signature scheme against the CertificateRequest, rebuild and verify the chain from the last
 * stored Certificate message, check the signature over the current transcript hash, store the
 * message, record the client certificate, and move to ServerWaitForFinished. Earlier states must
 * already have stored the CertificateRequest and Certificate messages.
 */
using System;
using System.Linq;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.HandshakeProtocol.Processors;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Certificates;
using Rebex.Utils.Functional;
using ExtensionType = global::ollck.ExtensionType;


namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Server
{
	internal class ServerWaitForCertificateVerifyState : HandshakeConnectionStateBase
	{
		private readonly ICertificateService _certificateService;
		private readonly ITlsConnectionInfo _tlsConnectionInfo;

		public ServerWaitForCertificateVerifyState(IHandshakeConnectionStateFactory handshakeConnectionStateFactory, IHandshakeMessageSerializer messageSerializer, HandshakeConnectionStateBase previousState, ICertificateService certificateService, ITlsConnectionInfo tlsConnectionInfo) :
			base(handshakeConnectionStateFactory, messageSerializer, previousState, HandshakeState.ServerWaitForCertificateVerify)
		{
			if (tlsConnectionInfo == null)
			{
				throw new ArgumentNullException(nameof(tlsConnectionInfo));
			}

			_certificateService = certificateService;
			_tlsConnectionInfo = tlsConnectionInfo;
		}

		/// <summary>
		/// validateSignature reads the current transcript hash before StoreMessage runs for this
		/// message. This matches TLS 1.3, where the CertificateVerify signature covers the
		/// transcript only up to the Certificate message.
		/// </summary>
		protected override Tls13Result<HandshakeTransitionResult> DoHandleMessage(CertificateVerifyMessage message)
		{
			return validateMessage(message)
				.SelectMany(validateMessageFormat => parseCertificate(message),
					(validateMessageFormat, managedChain) => new {validateMessageFormat, managedChain})
				.SelectMany(a => StoreMessage(message), (a, storedMessage) => new {a, storedMessage})
				.SelectMany(a => storeClientCertificate(a.a.managedChain), (a, storeClientCertificateResult) => new {a, storeClientCertificateResult})
				.Select(a => new {a, nextState = this.HandshakeConnectionStateFactory.CreateState(this, HandshakeState.ServerWaitForFinished, ScopedServices)})
				.Select(a => new HandshakeTransitionResult(a.nextState));
		}

		/// <summary>
		/// Two separate managed clones are made, one for ClientCertificate and one for the
		/// connection info. The server certificate already held in the connection info's pair is
		/// carried into the new pair.
		/// </summary>
		private Tls13Result<Unit> storeClientCertificate(CertificateChain certificateChain)
		{
			this.ClientCertificate = certificateChain.GetManagedClone();
			_tlsConnectionInfo.CertificatePair = new ClientServerCertificatePair(certificateChain.GetManagedClone(),
				_tlsConnectionInfo.CertificatePair.Select(pair => pair.ServerCertificate).Join());

			return Unit.Default;
		}

		#region Certificate Validation

		private const string SIGNATURE_ALGORITHM_NOT_ALLOWED_ERROR =
			"Client certificate signature uses signature algorithm which is not allowed by the CertificateRequest-SignatureAlgorithms extension.";

		private Tls13Result<CertificateChain> parseCertificate(CertificateVerifyMessage message)
		{
			// Takes the most recent Certificate message. Enumerable.Last throws if none has been
			// stored.
			var stateCertificateMessage = this.GetHandshakeMessages<CertificateMessage>().Last();
			var certificateChain = _certificateService.GetCertificateChain(stateCertificateMessage.CertificateList);

			// A certificate list that yields no chain is reported as a decode_error alert.
			if (certificateChain.IsNone)
			{
				return Tls13Error.CreateDecodeErrorAlert(nameof(ServerWaitForCertificateVerifyState) + "/" + nameof(parseCertificate) + " - " + CHAIN_INVALID_ERROR);
			}

			// chainValue is disposed when this block exits, so the result carries a managed clone
			// taken inside the block rather than chainValue itself.
			using (var chainValue = certificateChain.UnsafeGetValue())
			{
				return verifyCertificate(_certificateService, chainValue)
					.SelectMany(certificateVerifyResult => validateSignature(chainValue, message),
						(certificateVerifyResult, validateSignatureResult) => new { certificateVerifyResult, validateSignatureResult })
					.Select(a => new { a.certificateVerifyResult, a.validateSignatureResult, managedChainCopy = chainValue.GetManagedClone() })
					.Select(a => a.managedChainCopy);
			}
		}

		private Tls13Result<Unit> verifyCertificate(ICertificateService verifier, CertificateChain chain)
		{
			if (chain.LeafCertificate == null)
			{
				Log.Write(LogLevel.Debug, "TLS", "Verifying client certificate.");
			}
			else
			{
				Log.WriteFormat(LogLevel.Debug, "TLS", "Verifying client certificate ('{0}').",
					chain.LeafCertificate.GetSubjectName());
			}

			var certificateVerifyResult = verifier.VerifyCertificate(chain, default(ServerName));

			Log.WriteFormat(LogLevel.Debug, "TLS", "Certificate verification result: {0}.",
				certificateVerifyResult);

			// Any result other than Accept ends the handshake. The alert description is mapped
			// from the result, and the exception message names the client as the peer.
			if (certificateVerifyResult != TlsCertificateAcceptance.Accept)
			{
				return Tls13Error.CreateWithTls13Exception(
					nameof(ServerWaitForCertificateVerifyState) + "/" + nameof(verifyCertificate) + " - " +
					StringUtil.Format(CERTIFICATE_VERIFY_FAILURE_ERROR_FORMAT, certificateVerifyResult),
					Tls13EnumHelper.ToAlertDescription(certificateVerifyResult),
					CertificateVerifier.GetExceptionMessage(certificateVerifyResult, "client", chain, null));
			}

			return Unit.Default;
		}

		private const string CERTIFICATE_VERIFY_FAILURE_ERROR_FORMAT =
			"Validation of Client Certificate failed with: {0}.";

		private const string BAD_CERTIFICATE_VERIFY_SIGNATURE_ERROR =
			"Bad Client CertificateVerify.Signature.";

		private Tls13Result<Unit> validateSignature(CertificateChain chain, CertificateVerifyMessage certificateVerifyMessage)
		{
			if (Log.IsLogEnabled(LogLevel.Debug))
			{
				Log.WriteFormat(LogLevel.Debug, "TLS",
					"Verifying client identity (CertificateVerify message with {0} signature).", Tls13EnumHelper.ToString(certificateVerifyMessage.Algorithm));
			}

			// The signature is checked with the leaf certificate against the transcript hash as it
			// stands now. A mismatch gives decrypt_error, the alert TLS 1.3 uses for a bad
			// CertificateVerify signature.
			if (!_certificateService.VerifySignature(chain.LeafCertificate,
				certificateVerifyMessage.Signature, certificateVerifyMessage.Algorithm,
				HashService.UnsafeGetValue().CurrentHash, EndPointRole.Server))
			{
				return Tls13Error.CreateDecryptErrorAlert(nameof(ServerWaitForCertificateVerifyState) + "/" + nameof(validateSignature) + " - " +
				                                          BAD_CERTIFICATE_VERIFY_SIGNATURE_ERROR);
			}

			return Unit.Default;
		}

		private const string CHAIN_INVALID_ERROR =
			"Cannot build valid certificate chain.";

		private Tls13Result<CertificateVerifyMessage> validateMessage(CertificateVerifyMessage message)
		{
			var certificateRequestMessage = this.GetHandshakeMessage<CertificateRequestMessage>(HandshakeMessageType.CertificateRequest);
			// Both optional values are unwrapped without a check, so this relies on a stored
			// CertificateRequest that carries signature_algorithms.
			var signatureAlgorithms = certificateRequestMessage.UnsafeGetValue().GetExtension(ExtensionType.SignatureAlgorithms).UnsafeGetValue().AsTypedExtension<SignatureSchemeListExtension>();

			// The condition is true when the message's algorithm matches no entry, and also when
			// the list is empty. For example, a list holding only ecdsa_secp256r1_sha256 rejects
			// an rsa_pss_rsae_sha256 signature with illegal_parameter.
			if (signatureAlgorithms.SupportedSignatureAlgorithms.All(sigAlg => message.Algorithm != sigAlg))
			{
				return Tls13Error.CreateIllegalParameterAlert(
					nameof(ServerWaitForCertificateVerifyState) + "/" + nameof(validateMessage) + " - " +
					SIGNATURE_ALGORITHM_NOT_ALLOWED_ERROR);
			}
			return message;
		}

		#endregion
	}
}
