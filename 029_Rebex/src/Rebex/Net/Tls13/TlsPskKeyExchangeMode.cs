using System;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;

namespace Rebex.Net.Tls13
{
    /// <summary>
    /// Represents the PSK Key Exchange Mode in the pre-shared key (PSK) TLS 1.3 extension (RFC 8446).
    /// </summary>
    public sealed class TlsPskKeyExchangeMode : IEquatable<TlsPskKeyExchangeMode>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TlsPskKeyExchangeMode">TlsPskKeyExchangeMode</see> class.
        /// </summary>
        /// <param name="name">Name of the PSK key exchange mode, for example: psk_ke.</param>
        public TlsPskKeyExchangeMode(string name) : this(name, TlsNameRegistry.GetPskKeyExchangeMode(name))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TlsPskKeyExchangeMode">TlsPskKeyExchangeMode</see> class.
        /// </summary>
        /// <param name="name">Name of the PSK key exchange mode, for example: psk_ke.</param>
        /// <param name="id">ID of the PSK key exchange mode.</param>
        internal TlsPskKeyExchangeMode(string name, Optional<PskKeyExchangeMode> id)
        {
            // The public constructor reaches this with the registry's lookup result, so an unknown
            // name fails here instead of producing an instance with no id.
            if (id.IsNone)
            {
                // The exception message is only the parameter name, not the rejected value.
                throw new ArgumentException(nameof(name));
            }
            Name = name;
            Id = id.GetValue();
        }

        /// <summary>
        /// Gets the name of the PSK key exchange mode.
        /// </summary>
        public string Name { get; private set; }

        internal PskKeyExchangeMode Id { get; private set; }

        /// <summary>
        /// Key exchange for a PSK.
        /// </summary>
        public static TlsPskKeyExchangeMode PskKe => _pskKe;

        /// <summary>
        /// Key exchange for a PSK using a (EC)DHE.
        /// </summary>
        public static TlsPskKeyExchangeMode PskDheKe => _pskDheKe;

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="other">Another object to compare to.</param>
        /// <returns>
        /// <b>true</b> when this instance and <paramref name="other"/> are equal; otherwise, false.
        /// </returns>
        public bool Equals(TlsPskKeyExchangeMode other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Only the name is compared, without regard to case; Id does not take part in
            // equality.
            return string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj">Another object to compare to.</param>
        /// <returns>
        /// <b>true</b> when this instance and <paramref name="obj"/> are equal; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((TlsPskKeyExchangeMode)obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer hash code.
        /// </returns>
        public override int GetHashCode()
        {
            // A null name is allowed for hashing only because this constructor does not reject it;
            // it gets hash 0.
            return Name != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(Name) : 0;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            return Factory.Sprintf("Name: {0}", Name);
        }

        internal PskKeyExchangeMode ToPskKeyExchangeMode()
        {
            return Id;
        }

        /// <summary>
        /// These two instances are the only modes built with a known id inside the class. Instances
        /// made through the public constructor with the same name are equal to these.
        /// </summary>
        private static readonly TlsPskKeyExchangeMode _pskKe = new TlsPskKeyExchangeMode("psk_ke", new Optional<PskKeyExchangeMode>(PskKeyExchangeMode.PskKe));
        private static readonly TlsPskKeyExchangeMode _pskDheKe = new TlsPskKeyExchangeMode("psk_dhe_ke", new Optional<PskKeyExchangeMode>(PskKeyExchangeMode.PskDheKe));
    }
}
