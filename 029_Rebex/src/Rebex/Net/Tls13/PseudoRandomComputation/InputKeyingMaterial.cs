/*
 * Immutable wrapper for HKDF input keying material that rejects an empty key. It converts
 * implicitly to ArrayView<byte>, so it can be passed straight to the HMAC function, as Extract
 * does.
 */
using System;
using Rebex.Utils;

namespace Rebex.Net.Tls13.PseudoRandomComputation
{
    internal readonly struct InputKeyingMaterial : IEquatable<InputKeyingMaterial>
    {
        [ReadOnlyField]
        private readonly bool _isValid;

        [ReadOnlyField]
        private readonly ArrayView<byte> _key;

        public InputKeyingMaterial(in ArrayView<byte> key)
        {
            if (key.IsEmpty)
            {
                throw new ArgumentNullException(nameof(key));
            }

            _key = key;
            _isValid = true;
        }

        public bool IsValid => _isValid;

        public ArrayView<byte> Key => _key;

        public bool Equals(InputKeyingMaterial other)
        {
            // Equality and the hash code delegate to ArrayView<byte>; IsValid plays no part.
            return Key.Equals(other.Key);
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            return obj is InputKeyingMaterial && Equals((InputKeyingMaterial)obj);
        }

        public override int GetHashCode()
        {
            return Key.GetHashCode();
        }

        public static implicit operator ArrayView<byte>(in InputKeyingMaterial ikm)
        {
            return ikm.Key;
        }
    }
}
