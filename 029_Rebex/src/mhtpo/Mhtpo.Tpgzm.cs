using System;

using Rebex.Security.Cryptography;
using Rebex.Utils;

namespace mhtpo
{
    /// <summary>
    /// Typed wrapper pairing a secret with the hash size it was derived for, so secrets of
    /// different lengths cannot be mixed up.
    /// </summary>
    internal struct tpgzm : IEquatable<tpgzm>
    {
        [ReadOnlyField]
        private gsktr secretValue;

        [ReadOnlyField]
        private popio hashSize;

        /// <summary>
        /// Specifies whether this structure is initialized.
        /// </summary>
        [ReadOnlyField]
        private bool initialized;

        public tpgzm(gsktr secret, popio hashSizeInBytes)
        {
            // Both arguments are validated before anything is stored, so a failed check leaves no
            // partially built value.
            secret.lsiqv();
            hashSizeInBytes.grwsz();

            // The secret length must equal the hash size exactly; for example a 48-byte secret
            // paired with a 32-byte hash size is rejected.
            if (secret.xgnbk.sozgo != (int)hashSizeInBytes)
                throw new ArgumentException(et.fi(55039));

            secretValue = secret;
            hashSize = hashSizeInBytes;
            // Only this constructor sets initialized, so default(tpgzm) reports false and the
            // conversions below throw for it.
            initialized = true;
        }

        public bool ltbbp => initialized;

        /// <summary>
        /// Checks whether this structure is in good state. If not, throws an exception.
        /// </summary>
        /// <exception cref="InvalidOperationException">Throw if this structure can not be used.</exception>
        public void grbjw()
        {
            if (!ltbbp)
                goabp.ircev<tpgzm>();
        }

        /// <summary>
        /// Gets the raw key data.
        /// </summary>
        public didvb<byte> gvlnu => secretValue.xgnbk;

        /// <summary>
        /// Gets the hash size in bytes.
        /// </summary>
        public popio jncol => hashSize;

        public bool Equals(tpgzm other)
        {
            return secretValue.Equals(other.secretValue)
                   && hashSize.Equals(other.hashSize);
        }

        public override bool Equals(object? obj)
        {
            return obj != null && obj is tpgzm && Equals((tpgzm)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Multiplying by the prime 397 before the XOR keeps equal secrets with different
                // hash sizes from always colliding.
                return (secretValue.GetHashCode() * 397) ^ hashSize.GetHashCode();
            }
        }

        public override string ToString()
        {
            return ecorg.mxocm(et.fi(54281), new object[] { hashSize, secretValue });
        }

        /// <summary>
        /// Both conversions call grbjw first, so a default instance can never leak its empty secret
        /// through a cast.
        /// </summary>
        public static implicit operator gsktr(tpgzm preBaseSecret)
        {
            preBaseSecret.grbjw();

            return preBaseSecret.secretValue;
        }

        public static implicit operator didvb<byte>(tpgzm preBaseSecret)
        {
            preBaseSecret.grbjw();

            return preBaseSecret.gvlnu;
        }

        /// <summary>
        /// Builds an all-zero secret whose length equals size, which satisfies the length check in
        /// the constructor by construction.
        /// </summary>
        public static tpgzm itwxw(popio size) => new tpgzm(new gsktr((didvb<byte>)new byte[(int)size]), size);
    }
}
