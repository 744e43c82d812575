using System;
using System.Collections.Generic;

namespace Rebex
{
    /// <summary>
    /// Maps algorithm identifiers to factory functions that create the matching key-exchange
    /// implementation for a suite.
    /// </summary>
    internal static class KeyExchangeFactory
    {
        private static Dictionary<string, Func<CipherSuite, KeyExchangeAlgorithm>> s_factoriesById;

        static KeyExchangeFactory()
        {
            // Filled once by the static constructor and never changed afterward. The 25519
            // variants and EcdsaSecp256K1 have no entry, and this dictionary is not read in the
            // code shown.
            s_factoriesById = new Dictionary<string, Func<CipherSuite, KeyExchangeAlgorithm>>
            {
                { CipherSuiteName.Dsa.Id, Dsa },
                { CipherSuiteName.EcdhBrainpoolP256.Id, Ecdh },
                { CipherSuiteName.EcdhBrainpoolP384.Id, Ecdh },
                { CipherSuiteName.EcdhBrainpoolP512.Id, Ecdh },
                { CipherSuiteName.EcdsaBrainpoolP256.Id, Ecdsa },
                { CipherSuiteName.EcdsaBrainpoolP384.Id, Ecdsa },
                { CipherSuiteName.EcdsaBrainpoolP512.Id, Ecdsa },
                { CipherSuiteName.EcdhNistP256.Id, Ecdh },
                { CipherSuiteName.EcdhNistP384.Id, Ecdh },
                { CipherSuiteName.EcdhNistP521.Id, Ecdh },
                { CipherSuiteName.EcdsaNistP256.Id, Ecdsa },
                { CipherSuiteName.EcdsaNistP384.Id, Ecdsa },
                { CipherSuiteName.EcdsaNistP521.Id, Ecdsa },
                { CipherSuiteName.EcdhSecp256K1.Id, Ecdh },
                { CipherSuiteName.Rsa.Id, Rsa },
                { CipherSuiteName.DiffieHellman.Id, DiffieHellman },
            };
        }

        /// <summary>
        /// <para> Gets DH key exchange algorithm.</para>
        /// </summary>
        public static Func<CipherSuite, KeyExchangeAlgorithm> DiffieHellman
        {
            // Each property returns a method group as a delegate, so different suites can share
            // the same factory.
            get { return NewDiffieHellman; }
        }

        /// <summary>
        /// <para> Gets RSA key exchange algorithm. </para>
        /// </summary>
        public static Func<CipherSuite, KeyExchangeAlgorithm> Rsa
        {
            get { return NewRsa; }
        }

        /// <summary>
        /// <para> Gets DSA key exchange algorithm. </para>
        /// </summary>
        public static Func<CipherSuite, KeyExchangeAlgorithm> Dsa
        {
            get { return NewDsa; }
        }

        /// <summary>
        /// <para> Gets ECDSA key exchange algorithm. </para>
        /// </summary>
        public static Func<CipherSuite, KeyExchangeAlgorithm> Ecdsa
        {
            get { return NewEcdsa; }
        }

        /// <summary>
        /// <para> Gets ECDH key exchange algorithm. </para>
        /// </summary>
        public static Func<CipherSuite, KeyExchangeAlgorithm> Ecdh
        {
            get { return NewEcdh; }
        }

        /// <summary>
        /// <para> Creates an instance of a key exchange algorithm reflecting the suite. </para>
        /// </summary>
        /// <param name="suite"> Cipher complexName. </param>
        private static KeyExchangeAlgorithm NewEcdh(CipherSuite suite)
        {
            return new EcdhKeyExchange(suite);
        }

        private static KeyExchangeAlgorithm NewEcdsa(CipherSuite suite)
        {
            return new EcdsaKeyExchange(suite);
        }

        private static KeyExchangeAlgorithm NewDsa(CipherSuite suite)
        {
            return new DsaKeyExchange(suite);
        }

        private static KeyExchangeAlgorithm NewRsa(CipherSuite suite)
        {
            return new RsaKeyExchange(suite);
        }

        private static KeyExchangeAlgorithm NewDiffieHellman(CipherSuite suite)
        {
            return new DiffieHellmanKeyExchange(suite);
        }
    }
}
