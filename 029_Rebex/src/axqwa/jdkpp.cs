using System.Security.Cryptography;

namespace axqwa
{
    /// <summary>
    /// Transform block.
    /// </summary>
    internal abstract class jdkpp
    {
        /// <summary>
        /// Transforms a block of bytes.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <param name="count">The count.</param>
        public abstract int ytoxr(byte[] input, int count);

        /// <summary>
        /// Gets the transform.
        /// </summary>
        /// <value>
        /// The transform.
        /// </value>
        public virtual ICryptoTransform phpxf => null;

        /// <summary>
        /// Transform end.
        /// </summary>
        public virtual void mupze()
        {
        }

        /// <summary>
        /// Leaves the data unchanged and reports all count bytes as processed.
        /// </summary>
        class IdentityTransform : jdkpp
        {
            public override int ytoxr(byte[] input, int count)
            {
                return count;
            }
        }

        /// <summary>
        /// The default (intact) instance.
        /// </summary>
        public static readonly jdkpp mwjuc = new IdentityTransform();
    }
}
