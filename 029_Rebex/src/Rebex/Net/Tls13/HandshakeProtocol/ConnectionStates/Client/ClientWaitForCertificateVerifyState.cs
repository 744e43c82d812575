/*
 * Handles the server's CertificateVerify message. It checks the signature scheme against the
 * ClientHello offer, the TLS 1.3 rules and the certificate's key. It builds the chain from the
 * stored Certificate message and verifies it against the requested server name, then checks the
 * signature over the current transcript hash. Only after these checks pass is the message stored,
 * the chain saved to ServerCertificate and the connection info, and the state moved to
 * ClientWaitForFinished. Failures are returned as a Tls13Error carrying an alert.
 */
using System;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.HandshakeProtocol.Cipher;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.HandshakeProtocol.Processors;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Certificates;
using Rebex.Utils;
using Rebex.Utils.Functional;
using ExtensionType = global::ollck.ExtensionType;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Client;

internal class ClientWaitForCertificateVerifyState : HandshakeConnectionStateBase
{
    /// <summary>
    /// Builds the chain, checks schemes and certificates, and verifies the signature; every
    /// certificate decision in this state goes through it.
    /// </summary>
    private readonly ICertificateService _certificateService;
    /// <summary>
    /// Receives the accepted server chain, next to any client certificate already recorded there.
    /// </summary>
    private readonly ITlsConnectionInfo _tlsConnectionInfo;

    private const string SIGNATURE_ALGORITHM_NOT_OFFERED_ERROR
        = "CertificateVerify signature uses signature algorithm which is not allowed by the ClientHello-SignatureAlgorithms extension.";

    private const string SIGNATURE_ALGORITHM_NOT_ALLOWED_ERROR
        = "CertificateVerify signature uses signature algorithm which is not allowed by TLS 1.3 protocol.";

    private const string SIGNATURE_ALGORITHM_MISMATCH_ERROR
        = "CertificateVerify signature uses signature algorithm which is not compatible with the provided certificate's public key.";

    private const string CERTIFICATE_VERIFY_FAILURE_ERROR_FORMAT
        = "Validation of Server Certificate failed with: {0}.";

    private const string BAD_CERTIFICATE_VERIFY_SIGNATURE_ERROR = "Bad Server CertificateVerify.Signature.";
    private const string CHAIN_INVALID_ERROR = "Cannot build valid certificate chain.";

    public ClientWaitForCertificateVerifyState(
        IHandshakeConnectionStateFactory handshakeConnectionStateFactory,
        HandshakeConnectionStateBase previousState,
        IHandshakeMessageSerializer handshakeSerializer,
        ICertificateService certificateService,
        ITlsConnectionInfo tlsConnectionInfo)
        : base(handshakeConnectionStateFactory, handshakeSerializer, previousState,
            HandshakeState.ClientWaitForCertificateVerify)
    {
        // Both services are needed while handling the message, so a missing one fails at
        // construction rather than in mid-handshake.
        if (certificateService == null)
        {
            throw new ArgumentNullException(nameof(certificateService));
        }
        if (tlsConnectionInfo == null)
        {
            throw new ArgumentNullException(nameof(tlsConnectionInfo));
        }

        _certificateService = certificateService;
        _tlsConnectionInfo = tlsConnectionInfo;
    }


    /// <inheritdoc />
    protected override Tls13Result<HandshakeTransitionResult> DoHandleMessage(CertificateVerifyMessage message)
    {
        // parseCertificate runs before StoreMessage, so the transcript hash it reads is taken
        // before this CertificateVerify is stored. This matches TLS 1.3, where the signature
        // covers the messages up to the Certificate.
        return parseCertificate(message)
            .SelectMany(managedServerCertificateClone => StoreMessage(message),
                (managedServerCertificateClone, storeMessageResult) => (managedServerCertificateClone, storeMessageResult)
            )
            .SelectMany(_ => storeServerCertificate(_.managedServerCertificateClone),
                (_, storeCertificateResult) => (_, storeCertificateResult)
            )
            .Select(_ => (_, waitFinishedState: HandshakeConnectionStateFactory
                .CreateState(this, HandshakeState.ClientWaitForFinished, ScopedServices)))
            .Select(_ => new HandshakeTransitionResult(_.waitFinishedState));
    }

    /// <summary>
    /// Returns the verified chain, or the alert of the first failing check. An unoffered or TLS
    /// 1.3-barred scheme gives illegal_parameter, an unbuildable chain gives decode_error, and a
    /// scheme that does not fit the certificate gives illegal_parameter; certificate and signature
    /// failures come from the helpers below.
    /// </summary>
    private Tls13Result<CertificateChain> parseCertificate(CertificateVerifyMessage certificateVerifyMessage)
    {
        var errorPartialContext = $"{nameof(ClientWaitForCertificateVerifyState)}/{nameof(parseCertificate)} ";

        // These lookups expect earlier states to have stored the start pseudo-message, a
        // ClientHello and the Certificate message, and read them with UnsafeGetValue.
        var clientHandshakeStartMessage = GetHandshakeMessage<ClientHandshakeStartPseudoMessage>(HandshakeMessageType.ClientHandshakeStartPseudoMessage).UnsafeGetValue();
        var clientHello = LastClientHelloMessage.UnsafeGetValue();
        var certificateMessage = GetHandshakeMessage<CertificateMessage>(HandshakeMessageType.Certificate).UnsafeGetValue();

        var handshakeSettings = clientHandshakeStartMessage.HandshakeSettings;

        var selectedSignatureScheme = certificateVerifyMessage.Algorithm;
        // The scheme must be one the client listed in its signature_algorithms extension. A server
        // that picks a scheme the client never sent fails here, even if the certificate service
        // would allow that scheme.
        var signatureSchemeOffered = clientHello
            .GetExtension(ExtensionType.SignatureAlgorithms).UnsafeGetValue().AsTypedExtension<SignatureSchemeListExtension>()
            .SupportedSignatureAlgorithms.Any(scheme => scheme == selectedSignatureScheme);
        if (!signatureSchemeOffered)
        {
            return Tls13Error.CreateIllegalParameterAlert($"{errorPartialContext} - {SIGNATURE_ALGORITHM_NOT_OFFERED_ERROR}");
        }

        if (!_certificateService.IsValidCertificateVerifySignatureScheme(selectedSignatureScheme))
        {
            return Tls13Error.CreateIllegalParameterAlert($"{errorPartialContext} - {SIGNATURE_ALGORITHM_NOT_ALLOWED_ERROR}");
        }

        // None means no chain could be built from the certificate list stored by the Certificate
        // state.
        var certificateChainOpt = _certificateService.GetCertificateChain(certificateMessage.CertificateList);
        if (certificateChainOpt.IsNone)
        {
            return Tls13Error.CreateDecodeErrorAlert($"{errorPartialContext} - {CHAIN_INVALID_ERROR}");
        }

        // chainValue is disposed when this method returns, so the value passed on is the result of
        // GetManagedClone, not chainValue itself.
        using var chainValue = certificateChainOpt.UnsafeGetValue();

        var signatureToCertificateMatch = _certificateService.IsSignatureSchemeMatchingCertificate(chainValue, selectedSignatureScheme);
        if (!signatureToCertificateMatch)
        {
            return Tls13Error.CreateIllegalParameterAlert($"{errorPartialContext} - {SIGNATURE_ALGORITHM_MISMATCH_ERROR}");
        }

        // Chain verification runs before the signature check, so a rejected certificate or server
        // name is reported even when the signature would be valid.
        return verifyCertificate(_certificateService, chainValue, handshakeSettings.ServerName)
            .Select(certificateVerifyResult => (certificateVerifyResult, transcriptHash: HashService.UnsafeGetValue().CurrentHash))
            .SelectMany(_ => validateSignature(chainValue, certificateVerifyMessage, _.transcriptHash),
                (_, validateSignatureResult) => (_, validateSignatureResult))

            .Select(_ => (_, chainManagedClone: chainValue.GetManagedClone()))
            .Select(_ => _.chainManagedClone);
    }

    /// <summary>
    /// Takes two separate GetManagedClone results, one for ServerCertificate and one for the
    /// connection info.
    /// </summary>
    private Tls13Result<Unit> storeServerCertificate(CertificateChain certificateChain)
    {
        ServerCertificate = (Optional<CertificateChain>)certificateChain.GetManagedClone();

        // Only the server half of the pair changes. The existing client chain, if any, is read out
        // of the optional pair and flattened with Join, and the new server chain replaces the old
        // one.
        _tlsConnectionInfo.CertificatePair = new ClientServerCertificatePair(
            _tlsConnectionInfo.CertificatePair.Select(pair => pair.ClientCertificate).Join(),
            (Optional<CertificateChain>)certificateChain.GetManagedClone());

        return Unit.Default;
    }

    // Verifies a certificate chain.
    private Tls13Result<Unit> verifyCertificate(ICertificateService verifier, CertificateChain chain, ServerName serverName)
    {
        // A chain without a leaf is still passed to the verifier; only the log line leaves out the
        // subject name.
        if (chain.LeafCertificate == null)
        {
            Log.Write(LogLevel.Info, "TLS", "Verifying server certificate.");
        }
        else
        {
            Log.WriteFormat(LogLevel.Info, "TLS", "Verifying server certificate ('{0}').", chain.LeafCertificate.GetSubjectName());
        }

        var acceptance = verifier.VerifyCertificate(chain, serverName);

        Log.WriteFormat(LogLevel.Info, "TLS", "Certificate verification result: {0}.", acceptance);

        // Any result other than Accepted fails. The alert description is derived from the
        // acceptance value, and the exception text names the server role, the chain and the server
        // name.
        if (acceptance != TlsCertificateAcceptance.Accepted)
        {
            var contextPartialExceptionMessage = $"{nameof(ClientWaitForCertificateVerifyState)}/{nameof(verifyCertificate)}";
            return Tls13Error.CreateWithTls13Exception(
                $"{contextPartialExceptionMessage} - {StringUtil.Format(CERTIFICATE_VERIFY_FAILURE_ERROR_FORMAT, acceptance)}",
                acceptance.ToAlertDescription(),
                CertificateVerifier.GetExceptionMessage(acceptance, "server", chain, serverName.Name));
        }

        return Unit.Default;
    }

    private Tls13Result<Unit> validateSignature(
        CertificateChain chain,
        CertificateVerifyMessage certificateVerifyMessage,
        ArrayView<byte> transcriptHash)
    {
        // This check skips formatting the algorithm name when Info logging is off.
        if (Log.IsLogEnabled(LogLevel.Info))
        {
            Log.WriteFormat(LogLevel.Info, "TLS",
                "Verifying server identity (CertificateVerify message with {0} signature).",
                Tls13EnumHelper.ToString(certificateVerifyMessage.Algorithm));
        }

        // The signature is checked with the leaf certificate over the transcript hash that was
        // read before this message was stored, with Client passed as the role.
        var isValid = _certificateService.VerifySignature(
            chain.LeafCertificate,
            certificateVerifyMessage.Signature,
            certificateVerifyMessage.Algorithm,
            transcriptHash,
            EndPointRole.Client);

        // A failed CertificateVerify signature maps to the decrypt_error alert, as TLS 1.3
        // specifies.
        if (!isValid)
        {
            var contextPartialExceptionMessage = $"{nameof(ClientWaitForCertificateVerifyState)}/{nameof(validateSignature)}";
            return Tls13Error.CreateDecryptErrorAlert(
                $"{contextPartialExceptionMessage} - {BAD_CERTIFICATE_VERIFY_SIGNATURE_ERROR}");
        }
        return Unit.Default;
    }
}
