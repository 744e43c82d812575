using System;

namespace mytju
{
    /// <summary>
    /// Helper structure representing KeyShare extension send by server.
    /// </summary>
    internal struct KeyShareServerHelloExtension : IEquatable<KeyShareServerHelloExtension>
    {
        /// <summary>
        /// Apply new KeyShare extension request to builder.
        /// </summary>
        /// <returns>An extension value that can be inserted into the extension builder.</returns>
        public uzjjj ToExtension()
        {
            // Both checks throw the same exception. The second one catches a default share that
            // came in without going through the constructor.
            if (!this.IsInitialized)
            {
                throw new InvalidOperationException(fs.gh(52891));
            }

            if (!this.ServerShare.IsInitialized)
            {
                throw new InvalidOperationException(fs.gh(52891));
            }

            KeyShareEntry serverShare = this.ServerShare;
            // The length is taken once, outside the lambda. The same value goes into the written
            // prefix and is given as the declared size.
            ushort entryLength = serverShare.GetLength();

            // The lambda captures a copy of the share, so later changes to this struct do not
            // reach the deferred write.
            return new ghovv<KeyShareServerHelloExtension>(rofdf.yooko, this, output =>
            {
                // The body starts with its own 2-byte length, which Parse reads and only checks
                // for zero.
                output.ketel(entryLength);
                serverShare.Write(output);
            }, (fopfb)2, entryLength);
        }

        /// <summary>
        /// Equality comparer for <see cref="KeyShareServerHelloExtension"/>.
        /// </summary>
        /// <param name="other">The other instance of <see cref="KeyShareServerHelloExtension"/> to compare to this one.</param>
        /// <returns>Whether both instances are the same.</returns>
        public bool Equals(KeyShareServerHelloExtension other)
        {
            return this.ServerShare.Equals(other.ServerShare);
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj is KeyShareServerHelloExtension)
            {
                return this.Equals((KeyShareServerHelloExtension)obj);
            }
            return false;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return this.ServerShare.GetHashCode();
        }

        /// <summary>
        /// Implicit conversation operator to <see cref="uzjjj"/>.
        /// </summary>
        /// <param name="keyShareServerHelloExtension"><see cref="KeyShareServerHelloExtension"/> to convert.</param>
        public static implicit operator uzjjj(KeyShareServerHelloExtension keyShareServerHelloExtension)
        {
            return keyShareServerHelloExtension.ToExtension();
        }

        /// <summary>
        /// Restoring an extension into <see cref="KeyShareServerHelloExtension"/>.
        /// </summary>
        /// <param name="extension">An extension to restore <see cref="KeyShareServerHelloExtension"/> from.</param>
        /// <returns>The restored <see cref="KeyShareServerHelloExtension"/> instance.</returns>
        /// <exception cref="InvalidCastException">If given extension does not represent valid <see cref="KeyShareServerHelloExtension"/>.</exception>
        public static implicit operator KeyShareServerHelloExtension(uzjjj @extension)
        {
            return Parse(@extension);
        }

        /// <summary>
        /// The parser delegate.
        /// </summary>
        /// <returns>Parse <see cref="KeyShareServerHelloExtension"/> from <see cref="uzjjj"/>.</returns>
        public static Func<uzjjj, KeyShareServerHelloExtension> Parser
        {
            get
            {
                return parser;
            }
        }

        /// <summary>
        /// Whether the instance is initialized.
        /// </summary>
        public bool IsInitialized
        {
            get
            {
                return this.isInitialized;
            }
        }

        /// <summary>
        /// The key share selected by server.
        /// </summary>
        public KeyShareEntry ServerShare
        {
            get
            {
                return this.serverShare;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="KeyShareServerHelloExtension"/> struct.
        /// </summary>
        /// <param name="serverShare">The key share selected by server.</param>
        public KeyShareServerHelloExtension(KeyShareEntry serverShare)
        {
            if (!serverShare.IsInitialized)
            {
                throw new ArgumentNullException(fs.gh(52887));
            }
            this.serverShare = serverShare;
            this.isInitialized = true;
        }

        /// <summary>
        /// A type other than yooko throws InvalidCastException, not a parse error. The implicit
        /// conversion passes this on to its callers.
        /// </summary>
        private static KeyShareServerHelloExtension Parse(uzjjj extension)
        {
            if (extension.tbazy != rofdf.yooko)
            {
                throw new InvalidCastException();
            }

            KeyShareEntry serverShare;

            using (lyjiw reader = lobxe.rlqbm.gwgjq(extension.hapcz))
            {
                // Only zero is refused. The value is not compared with the real entry size, so a
                // matching tail is all that keeps the framing in line.
                if (reader.vkxow() == 0)
                {
                    throw new cbhjk(fs.gh(58955));
                }

                serverShare = KeyShareEntry.Read(reader);

                // Bytes left after the one entry are refused, so the extension holds exactly one
                // share.
                if (!ztsge.ekapr(reader))
                {
                    throw new cbhjk(fs.gh(58955));
                }
            }

            // Read has already ensured the entry is initialized, so this constructor cannot throw
            // on a share that parsed.
            return new KeyShareServerHelloExtension(serverShare);
        }

        /// <summary>
        /// The parser delegate.
        /// </summary>
        [wbgkc]
        private static Func<uzjjj, KeyShareServerHelloExtension> parser = new Func<uzjjj, KeyShareServerHelloExtension>(Parse);

        /// <summary>
        /// The key share selected by server.
        /// </summary>
        [wbgkc]
        private KeyShareEntry serverShare;

        /// <summary>
        /// Whether the instance is initialized.
        /// </summary>
        [wbgkc]
        private bool isInitialized;
    }
}
