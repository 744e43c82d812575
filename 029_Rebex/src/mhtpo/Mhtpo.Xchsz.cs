/*
 * Wraps key bytes as output keying material, and the constructor throws ArgumentNullException when
 * tacgp is set. There is no initialized flag, so the conversion to bytes returns whatever buffer
 * it holds, even for a default instance. gsktr's conversion from this type repeats the tacgp check
 * in gsktr's constructor. Equality and hashing use only the bytes.
 */
using System;

using Rebex.Utils;

namespace mhtpo
{
    /// <summary>
    /// Output keying material (input keying material to pre-extraction).
    /// </summary>
    internal struct xchsz : IEquatable<xchsz>
    {
        /// <summary>
        /// Gets the key buffer.
        /// </summary>
        [ReadOnlyField]
        private didvb<byte> keyData;

        public xchsz(didvb<byte> key)
        {
            if (key.tacgp)
                throw new ArgumentNullException(et.fi(11033));

            keyData = key;
        }

        public didvb<byte> ecgvo => keyData;

        public bool Equals(xchsz other)
        {
            return ecgvo.Equals(other.ecgvo);
        }

        public override bool Equals(object? obj)
        {
            return obj != null && obj is xchsz && Equals((xchsz)obj);
        }

        public override int GetHashCode()
        {
            return ecgvo.GetHashCode();
        }

        public static implicit operator didvb<byte>(xchsz ikm)
        {
            return ikm.ecgvo;
        }
    }
}
