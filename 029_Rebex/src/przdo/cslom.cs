using System;

namespace przdo
{
    /// <summary>
    /// Header of a TLS record. Contains the content type, legacy record version, and length of the fragment in bytes.
    /// </summary>
    internal readonly struct cslom : IEquatable<cslom>
    {
        /// <summary>
        /// Content type of the record.
        /// </summary>
        [xueel]
        private readonly emyfj contentType;

        /// <summary>
        /// Legacy protocol version.
        /// TLS 1.3 negotiates the version with the supported_versions extension; this field is kept as a middlebox compatibility measure.
        /// </summary>
        [xueel]
        private readonly yyybm legacyVersion;

        /// <summary>
        /// Length of the fragment in bytes.
        /// </summary>
        [xueel]
        private readonly ushort fragmentLength;

        /// <summary>
        /// Initializes a new instance of the <see cref="cslom"/> struct.
        /// </summary>
        public cslom(emyfj nkpbf, yyybm fsad, ushort heldf)
        {
            contentType = nkpbf;
            legacyVersion = fsad;
            fragmentLength = heldf;
        }

        /// <summary>
        /// Gets the content type.
        /// </summary>
        public emyfj aqbxx => contentType;

        /// <summary>
        /// Gets the legacy record version.
        /// </summary>
        public yyybm tshau => legacyVersion;

        /// <summary>
        /// Gets the length of the fragment in bytes.
        /// </summary>
        public ushort skfpc => fragmentLength;

        /// <summary>
        /// Validates that <paramref name="length"/> is within bounds.
        /// </summary>
        /// <param name="length">Length of the fragment.</param>
        /// <returns>False if the fragment length exceeds 2^14 + 256 bytes.</returns>
        public static bool rqypr(ushort length)
        {
            // 16640 = 2^14 + 256, the largest ciphertext fragment allowed.
            return length <= 16640;
        }

        /// <inheritdoc />
        public bool Equals(cslom other)
        {
            // Equal only when content type, version and length all match. The loop runs at most
            // once.
            while (aqbxx == other.aqbxx)
            {
                if (tshau == other.tshau)
                {
                    return skfpc == other.skfpc;
                }

                break;
            }

            return false;
        }

        /// <inheritdoc />
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            return obj is cslom other && Equals(other);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Mixes type, version and length with the multiplier 397, using the same fields as
            // Equals.
            return ((((byte)aqbxx * 397) ^ (ushort)tshau) * 397) ^ skfpc.GetHashCode();
        }
    }
}
