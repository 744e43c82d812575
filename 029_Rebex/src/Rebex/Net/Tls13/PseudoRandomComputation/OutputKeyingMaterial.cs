/*
 * Immutable wrapper for the bytes produced by HkdfFunctions.Expand. The constructor rejects an
 * empty view, and the value converts implicitly to ArrayView<byte>.
 */
using System;
using Rebex.Utils;

namespace Rebex.Net.Tls13.PseudoRandomComputation
{
    internal readonly struct OutputKeyingMaterial : IEquatable<OutputKeyingMaterial>
    {
        [ReadOnlyField]
        private readonly ArrayView<byte> _key;

        /// <summary>
        /// This type has no validity flag, so callers cannot ask it whether a value came through
        /// this constructor.
        /// </summary>
        public OutputKeyingMaterial(in ArrayView<byte> key)
        {
            if (key.IsEmpty)
            {
                throw new ArgumentNullException(nameof(key));
            }

            _key = key;
        }

        public ArrayView<byte> Key => _key;

        public bool Equals(OutputKeyingMaterial other)
        {
            // Compares only the wrapped views, via ArrayView<byte>.Equals.
            return Key.Equals(other.Key);
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            return obj is OutputKeyingMaterial && Equals((OutputKeyingMaterial)obj);
        }

        public override int GetHashCode()
        {
            return Key.GetHashCode();
        }

        public static implicit operator ArrayView<byte>(in OutputKeyingMaterial ikm)
        {
            return ikm.Key;
        }
    }
}
