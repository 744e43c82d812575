using System;

namespace mytju
{
    /// <summary>
    /// Represents a generic extension that can be used with supplied data and whose type is not known.
    /// </summary>
    internal struct htktp : IEquatable<htktp>
    {
        /// <summary>
        /// Initializes a new instance of <see cref="htktp"/>.
        /// </summary>
        /// <param name="data">An arbitrary data associated with this extension.</param>
        /// <param name="type">Extension type to use.</param>
        public htktp(txedd<byte> data, txedd<byte> type)
            : this()
        {
            // An empty data buffer is refused, so a built instance always has some payload.
            if (data.vbrqz)
                throw new ArgumentNullException(nameof(data));

            // An empty type is refused as well.
            if (type.vbrqz)
                throw new ArgumentNullException(nameof(type));

            tvbal = data;
            wepxx = type;

            // Only this constructor sets the flag, so a default instance reports itself as not
            // valid.
            avkif = true;
        }

        /// <summary>
        /// Gets whether this extension is valid during RFC 6066 parsing.
        /// </summary>
        public bool avkif { readonly get; private set; }

        /// <summary>
        /// Gets an ID unique among the extension types.
        /// </summary>
        public byte bfmbm => 4;

        /// <summary>
        /// Gets the data associated with this extension.
        /// </summary>
        public txedd<byte> tvbal { readonly get; private set; }

        /// <summary>
        /// Gets an unknown type associated with the data.
        /// </summary>
        public txedd<byte> wepxx { readonly get; private set; }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other">other</paramref> parameter; otherwise, false.
        /// </returns>
        public bool Equals(htktp other)
        {
            // The validity flag is compared as well, so a default instance never equals a built
            // one.
            return avkif == other.avkif && tvbal.Equals(other.tvbal) && wepxx.Equals(other.wepxx);
        }

        /// <summary>
        /// Returns a value indicating whether this instance is equal to a specified object.
        /// </summary>
        /// <param name="obj">An object to compare to this instance.</param>
        /// <returns>true if <paramref name="obj">obj</paramref> is an instance of <see cref="htktp"/> and equals the value of this instance; otherwise, false .</returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj is htktp && Equals((htktp)obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // The hash mixes the same three members that Equals compares, keeping the two
                // consistent.
                var hashCode = avkif.GetHashCode();
                hashCode = (hashCode * 397) ^ tvbal.GetHashCode();
                hashCode = (hashCode * 397) ^ wepxx.GetHashCode();
                return hashCode;
            }
        }
    }
}
