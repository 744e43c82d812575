/*
 * Wraps a byte buffer as a secret and links the key types. wppxo and xchsz convert into it through
 * the constructor, so their bytes face the same tacgp check. It converts out to raw bytes or to a
 * new wppxo. Both outgoing conversions call lsiqv first, which goes to goabp.ircev for a default
 * instance whose initialized flag was never set. Equality and hashing depend only on the buffer.
 */
using System;

using Rebex.Utils;

namespace mhtpo
{
    /// <summary>
    /// Secret (IKM, shared secret, ...).
    /// </summary>
    internal struct gsktr : IEquatable<gsktr>
    {
        [ReadOnlyField]
        private didvb<byte> secretData;

        [ReadOnlyField]
        private bool initialized;

        public gsktr(didvb<byte> secret)
        {
            // The constructor is the only place initialized becomes true, so every gsktr built
            // through it has passed this check.
            if (secret.tacgp)
                throw new ArgumentNullException(et.fi(55039));

            secretData = secret;
            initialized = true;
        }

        public bool ziivn => initialized;

        public didvb<byte> xgnbk => secretData;

        public void lsiqv()
        {
            if (!ziivn)
                goabp.ircev<gsktr>();
        }

        public bool Equals(gsktr other)
        {
            return xgnbk.Equals(other.xgnbk);
        }

        public override bool Equals(object? obj)
        {
            return obj != null && obj is gsktr && Equals((gsktr)obj);
        }

        public override int GetHashCode()
        {
            return xgnbk.GetHashCode();
        }

        public static implicit operator didvb<byte>(gsktr secret)
        {
            secret.lsiqv();

            return secret.xgnbk;
        }

        public static implicit operator wppxo(gsktr secret)
        {
            secret.lsiqv();

            return new wppxo(secret.xgnbk);
        }

        public static implicit operator gsktr(wppxo pseudoRandomKey)
        {
            return new gsktr(pseudoRandomKey.xpnqb);
        }

        public static implicit operator gsktr(xchsz outputKeyingMaterial)
        {
            return new gsktr(outputKeyingMaterial.ecgvo);
        }

        public override string ToString()
        {
            return ecorg.mxocm(et.fi(54398), new object[] { secretData });
        }
    }
}
