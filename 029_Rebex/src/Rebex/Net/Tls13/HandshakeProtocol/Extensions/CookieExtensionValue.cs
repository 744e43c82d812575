/*
 * Holds the cookie bytes as a view and rejects an empty view with ArgumentNullException, so a
 * value made by the constructor is never empty.
 */
using System;
using Rebex.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions
{
    internal struct CookieExtensionValue
    {
        [ReadOnlyField]
        private ArrayView<byte> _value;

        public CookieExtensionValue(ArrayView<byte> value)
        {
            if (value.IsEmpty)
                throw new ArgumentNullException(nameof(value));

            _value = value;
        }

        public ArrayView<byte> Value => _value;
    }
}
