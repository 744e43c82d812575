/*
 * Holds a secret together with the hash size it must match, checked once at construction. The
 * gsktr must pass lsiqv, the popio size must pass grwsz, and the secret's byte count must equal
 * that size. For example, a 32-byte secret with size 32 is accepted, while 48 bytes with size 32
 * throws ArgumentException. A default instance leaves initialized false, and both implicit
 * conversions call dqldo first, which then goes to goabp.ircev. gvrjn and fwwoy return the fields
 * with no such check.
 */
using System;

using Rebex.Security.Cryptography;
using Rebex.Utils;

namespace mhtpo
{
    /// <summary>
    /// Server secret.
    /// </summary>
    internal struct ezmci : IEquatable<ezmci>
    {
        [ReadOnlyField]
        private gsktr secretValue;

        [ReadOnlyField]
        private popio hashSize;

        [ReadOnlyField]
        private bool initialized;

        public ezmci(gsktr secret, popio hasSizeInBytes)
        {
            secret.lsiqv();
            hasSizeInBytes.grwsz();

            if (secret.xgnbk.sozgo != (int)hasSizeInBytes)
                throw new ArgumentException(et.fi(55039));

            secretValue = secret;
            hashSize = hasSizeInBytes;
            initialized = true;
        }

        public bool fwxwt => initialized;

        public void dqldo()
        {
            if (!fwxwt)
                goabp.ircev<ezmci>();
        }

        public didvb<byte> gvrjn => secretValue.xgnbk;

        public popio fwwoy => hashSize;


        public bool Equals(ezmci other)
        {
            return secretValue.Equals(other.secretValue)
                   && hashSize.Equals(other.hashSize);
        }

        public override bool Equals(object? obj)
        {
            return obj != null && obj is ezmci && Equals((ezmci)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Mixes both fields with multiply-by-397 and XOR, matching Equals, which also
                // compares both. unchecked keeps the product from throwing when overflow checks
                // are enabled.
                return (secretValue.GetHashCode() * 397) ^ hashSize.GetHashCode();
            }
        }

        public override string ToString()
        {
            return ecorg.mxocm(et.fi(54401), new object[] { hashSize, secretValue });
        }

        public static implicit operator gsktr(ezmci serverSecret)
        {
            serverSecret.dqldo();

            return serverSecret.secretValue;
        }

        public static implicit operator didvb<byte>(ezmci serverSecret)
        {
            serverSecret.dqldo();

            return serverSecret.gvrjn;
        }
    }
}
