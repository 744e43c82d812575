/*
 * Accepts only RSA parameters: the factory parses an algorithm name, returns an instance only when
 * it is RSA with a key size that is a multiple of 64 between 512 and 4096, and otherwise returns
 * null. The instance checks public keys and hands RSA ones to another helper.
 */
using System;
using System.Runtime.CompilerServices;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography.Pkcs;
using Rebex.Security.Cryptography.Asn1;
using Rebex.Security.Cryptography;

namespace idwzl
{
    [pwqxq("windows")]
    internal class lcnkm : utmld
    {
        [pwqxq("windows")]
        public static utmld rofsg(String algorithmName)
        {
            Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId algorithmId;
            int keySize;
            // When the name cannot be parsed, the method returns null rather than throwing.
            bool flag = nvmaz.tfjhf(algorithmName, out algorithmId, out keySize);
            if (!flag)
            {
                return null;
            }
            bool notRsa = algorithmId != Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.Rsa;
            utmld result;
            if (notRsa)
            {
                result = null;
            }
            else
            {
                int size = keySize;
                // Masking with 63 tests divisibility by 64: 1024 gives 0 and passes, while 1000
                // gives 40 and yields null.
                bool flag2 = (size & 63) == 0 && size >= 512 && size <= 4096;
                if (flag2)
                {
                    result = new lcnkm();
                }
                else
                {
                    result = null;
                }
            }
            return result;
        }


        /// <summary>
        /// The constructor is private, so instances come only from the factory.
        /// </summary>
        private lcnkm()
        {
        }


        public ilooo hyqip(PublicKeyInfo publicKey)
        {
            bool flag = publicKey == null;
            if (flag)
            {
                throw new ArgumentNullException("publicKey");
            }
            // Rejects non-RSA keys with an exception, not null.
            bool flag2 = publicKey.KeyAlgorithm.gzzaf() != Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.Rsa;
            if (flag2)
            {
                throw new System.Security.Cryptography.CryptographicException("Unsupported key algorithm.");
            }
            return uftab.epfmm(publicKey);
        }
    }
}
