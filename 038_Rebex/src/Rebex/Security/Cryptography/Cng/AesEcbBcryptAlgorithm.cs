/*
 * Wraps the base BCrypt symmetric algorithm as AES in ECB mode, and drops any IV the caller
 * supplies before a transform is built.
 */
using System.Security.Cryptography;

namespace Rebex.Security.Cryptography.Cng
{
    internal class AesEcbBcryptAlgorithm
        : BCryptSymmetricAlgorithmBase
    {
        internal AesEcbBcryptAlgorithm() : base(BCryptAlgorithmName.Aes, CipherMode.ECB)
        {
        }

        internal AesEcbBcryptAlgorithm(BCryptSymmetricAlgorithmDescriptor bCryptSymmetricAlgorithmDescriptor)
            : base(bCryptSymmetricAlgorithmDescriptor)
        {
        }

        internal override ICryptoTransform CreateTransform(Rebex.Security.Cryptography.Symmetric.TransformMode transformMode, byte[] key, byte[] iv)
        {
            // ECB chains no blocks, so the iv argument is ignored and null is passed to the base
            // instead.
            return base.CreateTransform(transformMode, key, null);
        }
    }
}
