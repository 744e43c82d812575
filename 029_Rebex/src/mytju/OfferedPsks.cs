using Rebex.Net;
using System;

namespace mytju
{
    /// <summary>
    /// Helper structure representing PSKs offered by client.
    /// </summary>
    internal struct OfferedPsks : IEquatable<OfferedPsks>
    {
        /// <summary>
        /// Length of the offered PSKs in bytes.
        /// </summary>
        /// <returns>The length of the offered PSKs in bytes.</returns>
        public int GetLength()
        {
            this.EnsureInitialized();

            // Layout: a 2-byte identity length, the identities, a 2-byte binder length, then the
            // binders. GetBindersEntryLength covers the last two parts.
            return 2 + this.GetIdentitiesLength() + 2 + this.GetBindersLength();
        }

        /// <summary>
        /// Writes the offered PSKs into an output buffer.
        /// </summary>
        /// <param name="output">The buffer to write to.</param>
        public void Write(glscb output)
        {
            if (output == null)
            {
                throw new ArgumentNullException(fs.gh(52984));
            }

            this.EnsureInitialized();

            this.WriteIdentities(output);

            // Unlike the identities, the binders are written here inline. The binder block is
            // written as its own section after the identities.
            output.ketel(this.GetBindersLength());

            this.binders.xpnpv(x => x.qrtzg(output));
        }

        /// <summary>
        /// Read from <see cref="lyjiw"/> and parse into <see cref="OfferedPsks"/>.
        /// </summary>
        /// <param name="reader"><see cref="lyjiw"/> to parse from.</param>
        /// <returns>Parsed <see cref="OfferedPsks"/>.</returns>
        public static OfferedPsks Read(lyjiw reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException(fs.gh(52595));
            }

            ushort identitiesLength = reader.vkxow();

            // The byte length of the identities must be at least 7. The ushort ceiling check
            // cannot fail.
            if (identitiesLength < MinIdentitiesLength || identitiesLength > MaxIdentitiesLength)
            {
                throw new cbhjk(fs.gh(58955));
            }

            // sxtrm reads identities until the given number of bytes is used up, not a given
            // number of items.
            txedd<twzig> identities = ztsge.sxtrm<twzig>(reader, twzig.wjfjr, identitiesLength);

            ushort bindersLength = reader.vkxow();

            // The binder block must be at least 33 bytes.
            if (bindersLength < MinBindersLength || bindersLength > MaxBindersLength)
            {
                throw new cbhjk(fs.gh(58955));
            }

            txedd<hqlbq> binders = ztsge.sxtrm<hqlbq>(reader, hqlbq.swbmx, bindersLength);

            // No check for trailing bytes is made here. That is left to the caller. The
            // constructor throws ArgumentException when the identity and binder counts differ.
            return new OfferedPsks(identities, binders);
        }

        /// <inheritdoc/>
        public bool Equals(OfferedPsks other)
        {
            return this.Identities.Equals(other.Identities) && this.Binders.Equals(other.Binders);
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj is OfferedPsks)
            {
                return this.Equals((OfferedPsks)obj);
            }
            return false;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // The order matters: swapping identities and binders gives a different hash.
            return (this.Identities.GetHashCode() * 397) ^ this.Binders.GetHashCode();
        }

        /// <summary>
        /// Length of the binders entry.
        /// </summary>
        /// <returns>The length of the binders entry to be written in bytes.</returns>
        public int GetBindersEntryLength()
        {
            return 2 + this.GetBindersLength();
        }

        /// <summary>
        /// List of client PSK identities.
        /// </summary>
        public txedd<twzig> Identities
        {
            get
            {
                return this.identities;
            }
        }

        /// <summary>
        /// List of client hash verify data.
        /// </summary>
        public txedd<hqlbq> Binders
        {
            get
            {
                return this.binders;
            }
        }

        /// <summary>
        /// Initialized instance of <see cref="OfferedPsks"/>.
        /// </summary>
        public bool IsInitialized
        {
            get
            {
                return this.isInitialized;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OfferedPsks"/> struct.
        /// </summary>
        /// <param name="identities">Identities.</param>
        /// <param name="binders">Verify data.</param>
        public OfferedPsks(txedd<twzig> identities, txedd<hqlbq> binders)
        {
            // Both lists must be present, and every item in them must be initialized.
            if (identities.vbrqz || identities.bdchu(x => !x.teuaa))
            {
                throw new ArgumentException(fs.gh(58432));
            }

            if (binders.vbrqz || binders.bdchu(x => !x.asvmv))
            {
                throw new ArgumentException(fs.gh(58468));
            }

            // Identities and binders pair up by index, so their counts have to match.
            if (identities.qkqxh != binders.qkqxh)
            {
                throw new ArgumentException(fs.gh(52899));
            }

            this.identities = identities;
            this.binders = binders;
            this.isInitialized = true;
        }

        /// <summary>
        /// Minimal length of identities vector field.
        /// </summary>
        public const int MinIdentitiesLength = 7;

        /// <summary>
        /// Maximal length of identities vector field.
        /// </summary>
        public const int MaxIdentitiesLength = 65535;

        /// <summary>
        /// Minimal length of binders vector field.
        /// </summary>
        public const int MinBindersLength = 33;

        /// <summary>
        /// Maximal length of binders vector field.
        /// </summary>
        public const int MaxBindersLength = 65535;

        public const string LengthMismatchMessage = "Identities and binders should have same length.";

        /// <summary>
        /// List of client PSK identities.
        /// </summary>
        [wbgkc]
        private txedd<twzig> identities;

        /// <summary>
        /// List of client hash verify data.
        /// </summary>
        [wbgkc]
        private txedd<hqlbq> binders;

        /// <summary>
        /// Initialized instance of <see cref="OfferedPsks"/>.
        /// </summary>
        [wbgkc]
        private bool isInitialized;

        private void EnsureInitialized()
        {
            if (!this.IsInitialized)
            {
                lgvhx.lbobt<OfferedPsks>();
            }
        }

        private void WriteIdentities(glscb output)
        {
            output.ketel(this.GetIdentitiesLength());

            this.identities.xpnpv(x => x.bqumv(output));
        }

        private ushort GetIdentitiesLength()
        {
            // The sum is cut to ushort. Lengths over 65535 wrap, and the written prefix would then
            // be wrong.
            return (ushort)this.identities.irenr(x => x.tmivp());
        }

        private ushort GetBindersLength()
        {
            return (ushort)this.binders.irenr(x => x.czixk());
        }
    }
}
