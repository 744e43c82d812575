/*
 * Implements ICertificateVerifier with three methods that return true for every server chain,
 * client chain and client identity they are given. None of them reads its arguments or message
 * type.
 */
using MessageType = global::Rebex.Core.MessageType;
namespace Rebex.Security.Cryptography
{
    internal class TlsCertificateVerifier : ICertificateVerifier
    {
        /// <inheritdoc />
        public bool VerifyServerCertificateChain(CertificateChain localChainPolicy, CertificateChain remoteChainPolicy, MessageType messageType)
        {
            return true;
        }

        /// <inheritdoc />
        public bool VerifyClientCertificateChain(CertificateInfo localChainPolicy, CertificateInfo remoteChainPolicy, MessageType messageType)
        {
            return true;
        }

        /// <inheritdoc />
        public bool VerifyClientCertificateIdentity(CertificateInfo localChainPolicy, CertificateInfo remoteChainPolicy, ServerIdentity hostName)
        {
            return true;
        }
    }
}
