/*
 * Describes an asymmetric key algorithm together with either a key size or an elliptic curve,
 * never both. Each constructor sets exactly one of HasKeySize and HasEllipticCurveName to true.
 */
using Rebex.Security.Cryptography;

namespace Rebex.Net.Tls13.CryptoServices
{
    internal class AsymmetricKeyAlgorithmInfo
    {
        public AsymmetricKeyAlgorithmInfo(AsymmetricKeyAlgorithmId asymmetricKeyAlgorithmId, KeySize keySize)
        {
            AsymmetricKeyAlgorithmId = asymmetricKeyAlgorithmId;
            KeySize = keySize;
            // EllipticCurve stays at its default here, so read it only when HasEllipticCurveName
            // is true.
            HasKeySize = true;
            HasEllipticCurveName = false;
        }

        public AsymmetricKeyAlgorithmInfo(AsymmetricKeyAlgorithmId asymmetricKeyAlgorithmId, EllipticCurve ellipticCurve)
        {
            AsymmetricKeyAlgorithmId = asymmetricKeyAlgorithmId;
            EllipticCurve = ellipticCurve;
            HasEllipticCurveName = true;
            // KeySize stays at its default on this path.
            HasKeySize = false;
        }

        public bool HasEllipticCurveName { get; private set; }
        public AsymmetricKeyAlgorithmId AsymmetricKeyAlgorithmId { get; private set; }
        public EllipticCurve EllipticCurve { get; private set; }
        public KeySize KeySize { get; private set; }
        public bool HasKeySize { get; private set; }
    }
}
