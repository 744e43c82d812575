using System;
using Rebex;

namespace przdo
{
    /// <summary>
    /// Plain text record. For internal use only.
    /// </summary>
    internal readonly struct yndbd : IEquatable<yndbd>
    {
        [xueel]
        private readonly emyfj contentType;

        [xueel]
        private readonly yyybm legacyVersion;

        [xueel]
        private readonly ArrayView<byte> data;

        /// <summary>
        /// Initializes a new instance of the <see cref="yndbd"/> struct.
        /// </summary>
        public yndbd(emyfj hding, ArrayView<byte> vixxn, yyybm chzcr)
        {
            this = default;
            // The content type is checked by xhsyu.bbdzc before it is stored, so an invalid type
            // throws at construction.
            xhsyu.bbdzc(hding);
            contentType = hding;
            data = vixxn;
            legacyVersion = chzcr;
        }

        /// <summary>
        /// Gets the type of the record.
        /// </summary>
        public emyfj uhgpf => contentType;

        /// <summary>
        /// Gets the legacy record version.
        /// </summary>
        public yyybm rcjnz => legacyVersion;

        /// <summary>
        /// Gets the length of the data as a 16-bit unsigned integer.
        /// </summary>
        public ushort lbtca => (ushort)wpyki.Length;

        /// <summary>
        /// Gets the data bytes.
        /// </summary>
        public ArrayView<byte> wpyki => data;

        /// <inheritdoc />
        public bool Equals(yndbd other)
        {
            var type = uhgpf;
            // Compares type and version first and the data last. The loop body returns
            // immediately.
            while (type.Equals(other.uhgpf) && rcjnz == other.rcjnz)
            {
                return wpyki.Equals(other.wpyki);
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

            return obj is yndbd other && Equals(other);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return ((((byte)uhgpf * 397) ^ (ushort)rcjnz) * 397) ^ wpyki.GetHashCode();
        }
    }
}
