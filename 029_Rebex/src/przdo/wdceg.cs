using System;
using Rebex;

namespace przdo
{
    /// <summary>
    /// Plain text record with content type and padding. For internal use only.
    /// </summary>
    internal readonly struct wdceg : IEquatable<wdceg>
    {
        [xueel]
        private readonly int paddingLength;

        [xueel]
        private readonly yndbd inner;

        /// <summary>
        /// Initializes a new instance of the <see cref="wdceg"/> struct.
        /// </summary>
        public wdceg(yndbd mjpxp, int fjsdp)
        {
            // The padding length is stored as given, without any check against the content.
            this = default;
            inner = mjpxp;
            paddingLength = fjsdp;
        }

        /// <summary>
        /// Gets the content bytes.
        /// </summary>
        public ArrayView<byte> agomf => inner.wpyki;

        /// <summary>
        /// Gets the content type.
        /// </summary>
        public emyfj getri => inner.uhgpf;

        /// <summary>
        /// Gets the amount of zero bytes at the end of the record.
        /// </summary>
        public int sxrdf => paddingLength;

        /// <summary>
        /// Gets the length of the content and padding.
        /// </summary>
        public int gwfsf => agomf.Length + sxrdf;

        /// <summary>
        /// Gets the inner plain text. For internal use only.
        /// </summary>
        public yndbd byety => inner;

        /// <inheritdoc />
        public bool Equals(wdceg other)
        {
            ArrayView<byte> content = agomf;
            while (true)
            {
                // Equal only when content, type and padding length all match.
                if (content.Equals(other.agomf) && getri == other.getri)
                {
                    int padding = sxrdf;
                    return padding.Equals(other.sxrdf);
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

            return obj is wdceg other && Equals(other);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return (((agomf.GetHashCode() * 397) ^ (byte)getri) * 397) ^ sxrdf.GetHashCode();
        }
    }
}
