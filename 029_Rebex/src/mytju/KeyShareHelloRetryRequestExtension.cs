using Rebex.Net;
using System;

namespace mytju
{
    /// <summary>
    /// Helper structure representing KeyShare extension used during HelloRetryRequest phase of handshake.
    /// </summary>
    internal struct KeyShareHelloRetryRequestExtension : IEquatable<KeyShareHelloRetryRequestExtension>
    {
        /// <summary>
        /// Apply new KeyShare (HelloRetryRequest version) extension request to builder.
        /// </summary>
        /// <returns>An extension value that can be inserted into the extension builder.</returns>
        public uzjjj ToExtension()
        {
            // A default value is rejected through lbobt before anything is built.
            if (!this.IsInitialized)
            {
                lgvhx.lbobt<KeyShareHelloRetryRequestExtension>();
            }
            vnjgp selectedGroup = this.SelectedGroup;
            return new ghovv<KeyShareHelloRetryRequestExtension>(rofdf.yooko, this, output =>
            {
                // The body is fixed at 4 bytes: the length 2, then one group.
                output.ketel((ushort)2);
                output.ketel((ushort)selectedGroup);
            }, 2);
        }

        /// <summary>
        /// Implicit conversation operator to <see cref="uzjjj"/>.
        /// </summary>
        /// <param name="keyShareHelloRetryRequestExtension"><see cref="KeyShareHelloRetryRequestExtension"/> to convert.</param>
        public static implicit operator uzjjj(KeyShareHelloRetryRequestExtension keyShareHelloRetryRequestExtension)
        {
            return keyShareHelloRetryRequestExtension.ToExtension();
        }

        /// <summary>
        /// Restoring an extension into <see cref="KeyShareHelloRetryRequestExtension"/>.
        /// </summary>
        /// <param name="extension">An extension to restore <see cref="KeyShareHelloRetryRequestExtension"/> from.</param>
        /// <returns>The restored <see cref="KeyShareHelloRetryRequestExtension"/> instance.</returns>
        /// <exception cref="InvalidCastException">If given extension does not represent valid <see cref="KeyShareHelloRetryRequestExtension"/>.</exception>
        public static implicit operator KeyShareHelloRetryRequestExtension(uzjjj @extension)
        {
            return Parse(@extension);
        }

        /// <summary>
        /// The parser delegate.
        /// </summary>
        /// <returns>Parse <see cref="KeyShareHelloRetryRequestExtension"/> from <see cref="uzjjj"/>.</returns>
        public static Func<uzjjj, KeyShareHelloRetryRequestExtension> Parser
        {
            get
            {
                return parser;
            }
        }

        private static KeyShareHelloRetryRequestExtension Parse(uzjjj extension)
        {
            // The type yooko is shared with the ServerHello key share, so the type alone cannot
            // tell the two apart. The caller chooses the parser.
            if (extension.tbazy != rofdf.yooko)
            {
                throw new InvalidCastException();
            }

            vnjgp selectedGroup;

            using (lyjiw reader = lobxe.rlqbm.gwgjq(extension.hapcz))
            {
                // An exact match is needed. A 2-byte prefix means one group and nothing else.
                if (reader.vkxow() != 2)
                {
                    throw new cbhjk(fs.gh(58955));
                }

                selectedGroup = (vnjgp)reader.vkxow();

                // Bytes after the group are refused.
                if (!ztsge.ekapr(reader))
                {
                    throw new cbhjk(fs.gh(58955));
                }
            }

            // The parsed group goes through the constructor's johjp check just like a group given
            // by a caller.
            return new KeyShareHelloRetryRequestExtension(selectedGroup);
        }

        /// <summary>
        /// Only the group is compared, so a default value equals one built with group zero.
        /// </summary>
        public bool Equals(KeyShareHelloRetryRequestExtension other)
        {
            return this.SelectedGroup == other.SelectedGroup;
        }

        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj is KeyShareHelloRetryRequestExtension)
            {
                return this.Equals((KeyShareHelloRetryRequestExtension)obj);
            }
            return false;
        }
        public override int GetHashCode()
        {
            // The ushort group number is the hash itself.
            return (ushort)this.SelectedGroup;
        }

        /// <summary>
        /// The parser delegate.
        /// </summary>
        [wbgkc]
        private static Func<uzjjj, KeyShareHelloRetryRequestExtension> parser = new Func<uzjjj, KeyShareHelloRetryRequestExtension>(Parse);

        /// <summary>
        /// Minimum length of extension.
        /// </summary>
        public const int MinExtensionLength = 2;

        public bool IsInitialized
        {
            get
            {
                return this.isInitialized;
            }
        }

        /// <summary>
        /// The named group selected by server.
        /// </summary>
        public vnjgp SelectedGroup
        {
            get
            {
                return this.selectedGroup;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="KeyShareHelloRetryRequestExtension"/> struct.
        /// </summary>
        /// <param name="selectedGroup">The named group selected by server.</param>
        public KeyShareHelloRetryRequestExtension(vnjgp selectedGroup)
        {
            // johjp is applied to the group before anything is stored.
            cztwf.johjp(selectedGroup);
            this.selectedGroup = selectedGroup;
            this.isInitialized = true;
        }

        /// <summary>
        /// Whether the instance is initialized.
        /// </summary>
        [wbgkc]
        private bool isInitialized;

        /// <summary>
        /// The named group selected by server.
        /// </summary>
        [wbgkc]
        private vnjgp selectedGroup;
    }
}
