/*
 * Gives key negotiation algorithms two helpers: one feeds a length-prefixed field into a running
 * hash, and the other checks the server's signature over the exchange hash. Negotiate takes the
 * four input byte arrays and the session and returns K, H and K_S through out parameters. Validate
 * uses the managed DSA or RSA classes unless only FIPS algorithms are allowed, in which case it
 * uses the platform CryptoServiceProvider classes.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;
using sysCrypto = System.Security.Cryptography;


namespace Rebex.Net
{
    /// <summary>
    /// Represents an algorithm used for a session key negotiation.
    /// </summary>
    internal abstract class SshNegotiation
    {
        public abstract void Negotiate(SshSession session, byte[] V_C, byte[] V_S, byte[] I_C, byte[] I_S, out byte[] K, out byte[] H, out byte[] K_S);

        /// <summary>
        /// Writes data.Length as a 4-byte big-endian prefix, then the bytes themselves. A 3-byte
        /// array is hashed as 00 00 00 03 followed by its three bytes.
        /// </summary>
        protected static void TransformBlock(HashAlgorithm hash, byte[] data)
        {
            byte[] len = BitConverter.GetBytes(data.Length);
            if (BitConverter.IsLittleEndian) Array.Reverse(len, 0, len.Length);
            hash.TransformBlock(len, 0, len.Length, len, 0);
            hash.TransformBlock(data, 0, data.Length, data, 0);
        }

        /// <summary>
        /// Any host key algorithm other than DSS and RSA counts as a failed check, and every
        /// failure throws SshException with KeyExchangeFailed.
        /// </summary>
        protected static void Validate(SshHostKeyAlgorithm hostKeyAlgorithm, byte[] hash, byte[] signature, TransportKexDhReply serverKex)
        {
            bool result;
            switch (hostKeyAlgorithm)
            {
                case SshHostKeyAlgorithm.DSS:
                    DSAParameters dsaParameters = serverKex.GetDSAParameters();
                    if (!CryptoHelper.UseFipsAlgorithmsOnly)
                    {
                        DSAManaged dsa = new DSAManaged();
                        dsa.ImportParameters(dsaParameters);
                        result = dsa.VerifyData(hash, SHA1.Create(), signature);
                    }
                    else
                    {
                        DSACryptoServiceProvider fipsDsa = new DSACryptoServiceProvider();
                        fipsDsa.ImportParameters(dsaParameters);
                        // The platform DSA provider hashes with SHA-1 itself, so no hash object is
                        // passed.
                        result = fipsDsa.VerifyData(hash, signature);
                    }
                    break;
                case SshHostKeyAlgorithm.RSA:
                    RSAParameters rsaParameters = serverKex.GetRSAParameters();
                    if (!CryptoHelper.UseFipsAlgorithmsOnly)
                    {
                        RSAManaged rsa = new RSAManaged();
                        rsa.ImportParameters(rsaParameters);
                        result = rsa.VerifyData(hash, SHA1.Create(), signature);
                    }
                    else
                    {
                        RSACryptoServiceProvider fipsRsa = new RSACryptoServiceProvider();
                        fipsRsa.ImportParameters(rsaParameters);
                        result = fipsRsa.VerifyData(hash, sysCrypto.SHA1.Create(), signature);
                    }
                    break;
                default:
                    result = false;
                    break;
            }

            if (!result) throw new SshException(SshDisconnectReason.KeyExchangeFailed, SshStrings.InvalidSignature);
        }
    }
}
