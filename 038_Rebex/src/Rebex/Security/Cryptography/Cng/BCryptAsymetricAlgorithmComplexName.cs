/*
 * Holds a validated, immutable description of an asymmetric algorithm: a display name, its tag,
 * the BCrypt algorithm name and the key algorithm id. The constructor checks every argument before
 * it assigns any property, and the private setters keep the values fixed afterwards.
 * GenericAlgorithmTag is not passed in but derived from the tag through ECCngHelper.ToGenericTag.
 */
using System;
using Rebex.Security.Cryptography.Asymmetric;

namespace Rebex.Security.Cryptography.Cng
{
    internal class BCryptAsymetricAlgorithmComplexName
    {
        public BCryptAsymetricAlgorithmComplexName(string name, BCryptAsymmetricAlgorithmTag algorithmTag, BCryptAlgorithmName bCryptAlgorithmName, AsymmetricKeyAlgorithmId asymmetricKeyAlgorithmId)
        {
            if (bCryptAlgorithmName == null)
            {
                throw new ArgumentNullException(nameof(bCryptAlgorithmName));
            }

            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException(nameof(name));
            }

            // A default tag is accepted only when the BCrypt name equals Rsa or Dsa; for any other
            // algorithm the caller must supply a non-default tag.
            if (algorithmTag == default && !isRsaOrDsa(bCryptAlgorithmName))
            {
                throw new ArgumentException(nameof(algorithmTag));
            }

            // Enum.IsDefined rejects values cast from integers that match no member of
            // AsymmetricKeyAlgorithmId.
            if (!Enum.IsDefined(typeof(AsymmetricKeyAlgorithmId), asymmetricKeyAlgorithmId))
            {
                throw new ArgumentException(nameof(asymmetricKeyAlgorithmId));
            }

            Name = name;
            AlgorithmTag = algorithmTag;
            BCryptAlgorithmName = bCryptAlgorithmName;
            AsymmetricKeyAlgorithmId = asymmetricKeyAlgorithmId;
            // Derived last, after all checks pass, so a rejected argument never reaches the
            // conversion.
            GenericAlgorithmTag = ECCngHelper.ToGenericTag(algorithmTag);
        }

        private static bool isRsaOrDsa(BCryptAlgorithmName bCryptAlgorithmName)
            => bCryptAlgorithmName.Equals(Rebex.Security.Cryptography.Cng.BCryptAlgorithmName.Rsa) ||
                bCryptAlgorithmName.Equals(Rebex.Security.Cryptography.Cng.BCryptAlgorithmName.Dsa);

        public string Name { get; private set; }

        public BCryptAsymmetricAlgorithmTag AlgorithmTag { get; private set;  }

        public BCryptAsymmetricAlgorithmTag GenericAlgorithmTag { get; private set; }

        public BCryptAlgorithmName BCryptAlgorithmName { get; private set; }

        public AsymmetricKeyAlgorithmId AsymmetricKeyAlgorithmId { get; private set; }

        /// <inheritdoc/>
        public override string ToString() => StringUtil.Format("Name: {0}", new object[] { Name });
    }
}
