using Rebex.Net;
using System;

namespace mytju
{
    /// <summary>
    /// This structure represents KeyShare entry.
    /// </summary>
    internal struct KeyShareEntry : IEquatable<KeyShareEntry>
    {
        /// <summary>
        /// The length of the KeyShare entry in bytes.
        /// </summary>
        /// <returns>The length of a KeyShare entry in bytes.</returns>
        public ushort GetLength()
        {
            // Two 2-byte prefixes, the group and the key length, come before the key bytes. A
            // 65-byte key gives 69; a 65535-byte key would wrap to 3 after the cast.
            return (ushort)(4 + this.KeyExchange.qkqxh);
        }

        /// <summary>
        /// Write the KeyShare entry into an output buffer.
        /// </summary>
        /// <param name="output">The buffer where the KeyShare entry should be written to.</param>
        public void Write(glscb output)
        {
            // The check comes before any byte is written, so a null buffer leaves nothing half
            // written.
            if (output == null)
            {
                throw new ArgumentNullException(fs.gh(52984));
            }
            // A default entry is rejected here rather than written as an empty share with group
            // zero.
            if (!this.IsInitialized)
            {
                lgvhx.lbobt<KeyShareEntry>();
            }
            output.ketel((ushort)this.NamedGroup);
            // The length goes out as two bytes. A key over 65535 bytes would be cut down in the
            // prefix while the write below still puts out every byte.
            output.ketel((ushort)this.KeyExchange.qkqxh);
            odmhj.szlgk(output, this.KeyExchange);
        }

        /// <summary>
        /// Parse KeyShare entry from an input reader.
        /// </summary>
        /// <param name="input">The input bytes reader to parse the entry from.</param>
        /// <returns><see cref="KeyShareEntry"/> containing the parsed KeyShare entry.</returns>
        public static KeyShareEntry Read(lyjiw input)
        {
            if (input == null)
            {
                throw new ArgumentNullException(fs.gh(52967));
            }
            // The order is fixed: first the group, then the length, then the body. Read mirrors
            // Write field for field.
            ushort namedGroup = input.vkxow();
            ushort keyExchangeLength = input.vkxow();
            // A key of zero length is refused. The upper bound is the most a ushort can hold, so
            // only the lower bound can ever fail.
            if (keyExchangeLength < MinKeyExchangeLength || keyExchangeLength > MaxKeyExchangeLength)
            {
                throw new cbhjk(fs.gh(58955));
            }
            txedd<byte> keyExchange = input.nkete((int)keyExchangeLength);
            // The raw group number is cast without a check, so a value with no named member still
            // makes an entry.
            return new KeyShareEntry((vnjgp)namedGroup, keyExchange);
        }

        /// <inheritdoc/>
        public bool Equals(KeyShareEntry other)
        {
            // The initialized flag is part of equality, so a default entry never equals a built
            // one, even with equal fields.
            if (this.IsInitialized != other.IsInitialized)
            {
                return false;
            }
            if (this.NamedGroup != other.NamedGroup)
            {
                return false;
            }
            return this.KeyExchange.Equals(other.KeyExchange);
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj is KeyShareEntry)
            {
                return this.Equals((KeyShareEntry)obj);
            }
            return false;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // The flag, group and key are mixed with the multiplier 397, so two entries differing
            // only by the flag still hash apart.
            return ((this.IsInitialized.GetHashCode() * 397) ^ (ushort)this.NamedGroup) * 397 ^ this.KeyExchange.GetHashCode();
        }

        /// <summary>
        /// The named group used for this key share and key exchange.
        /// </summary>
        public vnjgp NamedGroup
        {
            get
            {
                return this.namedGroup;
            }
        }

        /// <summary>
        /// The KeyExchange message.
        /// </summary>
        public txedd<byte> KeyExchange
        {
            get
            {
                return this.keyExchange;
            }
        }

        /// <summary>
        /// Whether <see cref="KeyShareEntry"/> is not default initialized.
        /// </summary>
        /// <returns>True if <see cref="KeyShareEntry"/> is non-default; otherwise, false.</returns>
        public bool IsInitialized
        {
            get
            {
                return this.isInitialized;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="KeyShareEntry"/> struct.
        /// </summary>
        /// <param name="namedGroup">The named group used for this key share and key exchange.</param>
        /// <param name="keyExchange">the public KeyExchange message according to <paramref name="namedGroup"/> and used cipher suite.</param>
        public KeyShareEntry(vnjgp namedGroup, txedd<byte> keyExchange)
        {
            // The key is only checked for vbrqz here. A zero-length key is refused in Read but is
            // let through at this point.
            if (keyExchange.vbrqz)
            {
                throw new ArgumentNullException(fs.gh(52980));
            }
            this.namedGroup = namedGroup;
            this.keyExchange = keyExchange;
            this.isInitialized = true;
        }

        /// <summary>
        /// Minimal length of key exchange message.
        /// </summary>
        public const int MinKeyExchangeLength = 1;

        /// <summary>
        /// Maximal length of key exchange message.
        /// </summary>
        public const int MaxKeyExchangeLength = 65535;

        /// <summary>
        /// The named group used for this key share and key exchange.
        /// </summary>
        [wbgkc]
        private vnjgp namedGroup;

        /// <summary>
        /// The KeyExchange message.
        /// </summary>
        [wbgkc]
        private txedd<byte> keyExchange;

        /// <summary>
        /// Whether the instance is initialized.
        /// </summary>
        [wbgkc]
        private bool isInitialized;
    }
}
