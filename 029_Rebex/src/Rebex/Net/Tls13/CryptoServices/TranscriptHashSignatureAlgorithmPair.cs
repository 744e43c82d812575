/*
 * Pairs signature bytes with the SignatureScheme that labels them. The constructor rejects
 * SignatureScheme.None and leaves both values fixed afterwards, because only the constructor sets
 * the scheme and the signature field has no setter.
 */
using System;
using Rebex.Utils;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;


namespace Rebex.Net.Tls13.CryptoServices
{
    internal class TranscriptHashSignatureAlgorithmPair
    {
        [ReadOnlyField] private ArrayView<byte> _signature;

        public TranscriptHashSignatureAlgorithmPair(ArrayView<byte> signature, SignatureScheme signatureAlgorithm)
        {
            if (signatureAlgorithm == SignatureScheme.None)
            {
                throw new ArgumentException("signatureAlgorithm");
            }

            SignatureAlgorithm = signatureAlgorithm;
            _signature = signature;
        }

        public ArrayView<byte> Signature
        {
            get { return _signature; }
        }

        public SignatureScheme SignatureAlgorithm { get; private set; }
    }
}
