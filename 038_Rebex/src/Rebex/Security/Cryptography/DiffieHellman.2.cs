using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace Rebex.Security.Cryptography
{
    /// <summary>
    /// Base class for traditional Diffie-Hellmann key exchange.
    /// </summary>
    public abstract partial class DiffieHellman : AsymmetricAlgorithm, IAsymmetricAlgorithmProvider, IKeyExchange, IKeyAgreement
    {
        /// <summary>
        /// Returns public key (Y) of the current key pair.
        /// </summary>
        /// <returns>"Y" parameter of DH public key</returns>
        public abstract byte[] GetPublicKey();

        /// <summary>
        /// Imports key parameters.
        /// </summary>
        /// <param name="parameters">key parameters</param>
        public abstract void ImportParameters(DHParameters parameters);

        /// <summary>
        /// Returns current key parameters.
        /// </summary>
        /// <param name="includePrivate">include private key info</param>
        /// <returns></returns>
        public abstract DHParameters ExportParameters(bool includePrivate);

        #region Helpers

        #region Constants

        /// <summary>
        /// Holds the single byte 2; callers get a clone so this shared array is never handed out
        /// and changed.
        /// </summary>
        static readonly byte[] WellKnownGenerator = new byte[] { 2 };

        #endregion

        AsymmetricKeyAlgorithmId IAsymmetricAlgorithmProvider.AlgorithmId => AsymmetricKeyAlgorithmId.DiffieHellman;

        string IAsymmetricAlgorithmProvider.AlgorithmName => ExceptionResources.AlgorithmNameDiffieHellman;

        byte[] IKeyExchange.GetPublicKey()
        {
            return GetPublicKey();
        }

        byte[] IKeyAgreement.GetSharedSecret(byte[] peerpub)
        {
            return GetAgreement(peerpub);
        }

        /// <summary>
        /// Creates new instance of Diffie-Hellman key exchange.
        /// </summary>
        public DiffieHellman()
        {
        }

        /// <summary>
        /// Sets key size after checking it against legal key sizes.
        /// </summary>
        /// <param name="bits">key size in bits</param>
        internal void SetKeySize(int bits)
        {
            // LegalKeySizes is set by the derived class, so this check only means something after
            // its constructor has filled it.
            if (!CryptoHelper.IsLegalKeySize(LegalKeySizes, bits))
            {
                throw new CryptographicException(ExceptionResources.InvalidDhKeySize, bits.ToString());
            }

            KeySizeValue = bits;
        }

        /// <summary>
        /// Validates parameters of the new key.
        /// </summary>
        /// <param name="p"></param>
        /// <param name="good"></param>
        /// <returns></returns>
        internal static DHParameters CheckNewParameters(DHParameters p, bool good)
        {
            // prime (modulo) cannot be zero
            byte[] modulo = p.Modulus;
            if (modulo == null)
            {
                throw new CryptographicException(ExceptionResources.InvalidParametersNoPrime, ExceptionResources.DiffieHellman);
            }

            // prime (modulo) cannot be empty
            if (modulo.Length == 0)
            {
                throw new CryptographicException(ExceptionResources.InvalidParametersNoPrime, ExceptionResources.DiffieHellman);
            }

            // prime cannot be a single byte
            byte[] trimmed = modulo.Trim();
            // Trim drops leading zero bytes, so a modulus such as { 0, 0, 5 } is caught here as
            // one significant byte.
            if (trimmed.Length == 1)
            {
                throw new CryptographicException(ExceptionResources.InvalidParametersShortPrime);
            }

            // Only when good is set are the trimmed arrays written back, so callers that pass
            // false get the modulus checked but the leading zeros left in place.
            if (good)
            {
                // remove leading zeros
                p.Modulus = trimmed;
                if (p.Generator != null)
                {
                    p.Generator = p.Generator.Trim();
                }
                if (p.X != null)
                {
                    p.X = p.X.Trim();
                }
                if (p.Y != null)
                {
                    p.Y = p.Y.Trim();
                }
            }

            // return validated params
            return p;
        }

        /// <summary>
        /// Generates random private exponent suitable for the given key size.
        /// </summary>
        /// <param name="bits">key size in bits</param>
        /// <returns>private exponent</returns>
        internal static byte[] GeneratePrivateExponent(int bits)
        {
            int length;
            // Below 2048 bits the exponent is as long as the key, so 1024 bits gives 128 bytes;
            // from 2048 on it is capped at 32, 48 or 64 bytes.
            if (bits < 2048)
            {
                length = bits / 8;
            }
            else if (bits < 4096)
            {
                length = 32;
            }
            else if (bits < 8192)
            {
                length = 48;
            }
            else
            {
                length = 64;
            }

            byte[] exponent = CryptoHelper.GetRandomBytes(length);
            // Setting the top bit fixes the exponent at exactly length*8 bits, for example 256
            // bits for 32 bytes.
            exponent[0] |= 0x80;
            // Setting the lowest bit makes the exponent odd and never zero.
            exponent[length - 1] |= 1;
            return exponent;
        }

        #endregion

        #region Well-known parameters

        /// <summary>
        /// Returns well-known generator (G) used for Diffie-Hellman key exchange.
        /// </summary>
        /// <returns>well-known generator</returns>
        public static byte[] GetWellKnownGenerator() => (byte[])WellKnownGenerator.Clone();

        /// <summary>
        /// Returns well-known prime (P) of MODP group 2 used for Diffie-Hellman key exchange.
        /// </summary>
        /// <returns>well-known parameter</returns>
        public static byte[] GetModp2Prime() => WellKnownGroups.GetParameters(2).Modulus;

        /// <summary>
        /// Returns well-known prime (P) of MODP group 14 used for Diffie-Hellman key exchange.
        /// </summary>
        /// <returns>well-known parameter</returns>
        public static byte[] GetModp14Prime() => WellKnownGroups.GetParameters(14).Modulus;

        #endregion
    }
}
