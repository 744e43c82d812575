using System;

namespace mytju
{
    /// <summary>
    /// Helper structure representing Post-handshake client authentication extension.
    /// </summary>
    internal struct PostHandshakeAuthExtension : IEquatable<PostHandshakeAuthExtension>
    {
        /// <summary>
        /// Apply the extension to the extension builder.
        /// </summary>
        /// <returns>An extension value that can be inserted into the extension builder.</returns>
        public uzjjj ToExtension()
        {
            // The body is just a 2-byte zero length, and the declared size is 0. There is no
            // initialized flag, so even a default instance converts.
            return new ghovv<PostHandshakeAuthExtension>(rofdf.pwlds, this, x =>
            {
                x.ketel((ushort)0);
            }, 0);
        }

        /// <inheritdoc/>
        public bool Equals(PostHandshakeAuthExtension other)
        {
            // The type has no fields, so all instances are equal. The hash is the same for every
            // instance to match.
            return true;
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj is PostHandshakeAuthExtension)
            {
                return this.Equals((PostHandshakeAuthExtension)obj);
            }
            return false;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return this.GetType().GetHashCode();
        }

        /// <summary>
        /// Implicit conversation operator to <see cref="uzjjj"/>.
        /// </summary>
        /// <param name="postHandshakeAuthExtension"><see cref="PostHandshakeAuthExtension"/> to convert.</param>
        public static implicit operator uzjjj(PostHandshakeAuthExtension postHandshakeAuthExtension)
        {
            return postHandshakeAuthExtension.ToExtension();
        }

        /// <summary>
        /// Restoring an extension into <see cref="PostHandshakeAuthExtension"/>.
        /// </summary>
        /// <param name="extension">An extension to restore <see cref="PostHandshakeAuthExtension"/> from.</param>
        /// <returns>The restored <see cref="PostHandshakeAuthExtension"/> instance.</returns>
        /// <exception cref="InvalidCastException">If given extension does not represent valid <see cref="PostHandshakeAuthExtension"/>.</exception>
        public static implicit operator PostHandshakeAuthExtension(uzjjj @extension)
        {
            return Parse(@extension);
        }

        private static PostHandshakeAuthExtension Parse(uzjjj extension)
        {
            // pwlds is the only type accepted. Any other throws InvalidCastException.
            if (extension.tbazy != rofdf.pwlds)
            {
                throw new InvalidCastException();
            }
            using (lyjiw reader = lobxe.rlqbm.gwgjq(extension.hapcz))
            {
                // The body must be exactly one zero-length prefix with nothing after it. Anything
                // else is malformed.
                if (reader.vkxow() != 0 || !ztsge.ekapr(reader))
                {
                    throw new cbhjk(fs.gh(58955));
                }
            }
            return new PostHandshakeAuthExtension();
        }

        /// <summary>
        /// The parser delegate.
        /// </summary>
        [wbgkc]
        private static Func<uzjjj, PostHandshakeAuthExtension> parser = new Func<uzjjj, PostHandshakeAuthExtension>(Parse);

        /// <summary>
        /// The parser delegate.
        /// </summary>
        /// <returns>Parse <see cref="PostHandshakeAuthExtension"/> from <see cref="uzjjj"/>.</returns>
        public static Func<uzjjj, PostHandshakeAuthExtension> Parser
        {
            get
            {
                return parser;
            }
        }
    }
}
