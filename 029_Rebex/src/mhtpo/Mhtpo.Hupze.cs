/*
 * Pairs a secret with its hash size and is built only when they agree. The constructor requires a
 * gsktr that passes lsiqv, a size that passes grwsz, and a byte count equal to that size, throwing
 * ArgumentException on a mismatch such as 16 bytes against a size of 32. Converting to gsktr or to
 * bytes goes through scian, which goes to goabp.ircev on a default instance. sgfwo and odmwl read
 * the fields unchecked. Equals and GetHashCode both cover the secret and the size.
 */
using System;

using Rebex.Security.Cryptography;
using Rebex.Utils;

namespace mhtpo
{
    internal struct hupze : IEquatable<hupze>
    {
        [ReadOnlyField]
        private gsktr secretValue;

        [ReadOnlyField]
        private popio hashSize;

        [ReadOnlyField]
        private bool initialized;

        public hupze(gsktr secret, popio hasSizeInBytes)
        {
            secret.lsiqv();
            hasSizeInBytes.grwsz();

            if (secret.xgnbk.sozgo != (int)hasSizeInBytes)
                throw new ArgumentException(et.fi(55039));

            secretValue = secret;
            hashSize = hasSizeInBytes;
            initialized = true;
        }

        public bool iiikf => initialized;

        public void scian()
        {
            if (!iiikf)
                goabp.ircev<hupze>();
        }

        public didvb<byte> sgfwo => secretValue.xgnbk;

        public popio odmwl => hashSize;

        public bool Equals(hupze other)
        {
            return secretValue.Equals(other.secretValue)
                   && hashSize.Equals(other.hashSize);
        }

        public override bool Equals(object? obj)
        {
            return obj != null && obj is hupze && Equals((hupze)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return (secretValue.GetHashCode() * 397) ^ hashSize.GetHashCode();
            }
        }

        public override string ToString()
        {
            return ecorg.mxocm(et.fi(54342), new object[] { hashSize, secretValue });
        }

        public static implicit operator gsktr(hupze resumptionSecret)
        {
            resumptionSecret.scian();

            return resumptionSecret.secretValue;
        }

        public static implicit operator didvb<byte>(hupze resumptionSecret)
        {
            resumptionSecret.scian();

            return resumptionSecret.sgfwo;
        }
    }
}
