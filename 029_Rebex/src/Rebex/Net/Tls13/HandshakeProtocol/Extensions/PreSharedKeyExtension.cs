/*
 * Models two TLS 1.3 pre-shared-key pieces: one PSK identity entry and the psk_key_exchange_modes
 * hello extension. Each can be built from values for sending, where its constructor checks them,
 * or from received bytes through a TlsReader. Each writes itself back in the same layout it
 * parses. PskIdentity is a value type whose default instance is unconfigured, so its size and
 * write methods refuse it until a constructor has run. The modes extension's writer only replays
 * lengths stored by CalculateMyMessageDataLength, so that method must run first for the written
 * prefixes to match the list.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using ExtensionType = global::ollck.ExtensionType;

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions
{
    /// <summary>
    /// One entry of a PSK identity list: opaque identity bytes plus a 32-bit ticket age. Equality
    /// and hashing use only those two values, not the configured flag.
    /// </summary>
    internal struct PskIdentity : IEquatable<PskIdentity>
    {
        /// <summary>
        /// The constructor enforces these bounds. The upper one is the largest length a 2-byte
        /// length prefix can carry.
        /// </summary>
        public const int MinIdentityLength = 1;
        public const int MaxIdentityLength = ushort.MaxValue;

        /// <summary>
        /// False in default(PskIdentity). Only the constructor sets it, and GetNetSize and CopyTo
        /// check it through EnsureConfigured.
        /// </summary>
        [UsedImplicitly]
        private bool configured;

        [UsedImplicitly]
        private ArraySlice<byte> identity;

        [UsedImplicitly]
        private uint obfuscatedTicketAge;

        public PskIdentity(ArraySlice<byte> identity, uint obfuscatedTicketAge)
        {
            // Empty slices and lengths outside 1..65535 are rejected, so every configured identity
            // fits its 2-byte prefix. Parse also goes through this constructor, so a zero-length
            // identity read from the wire surfaces here as ArgumentException.
            if (identity.IsEmpty ||
                // conformance: RFC 8446, Section 4.2.11
                identity.Length > MaxIdentityLength ||
                identity.Length < MinIdentityLength)
                throw new ArgumentException(nameof(identity));

            this.identity = identity;
            this.obfuscatedTicketAge = obfuscatedTicketAge;
            this.configured = true;
        }

        public bool IsConfigured => configured;

        public ArraySlice<byte> Identity => identity;

        public uint ObfuscatedTicketAge => obfuscatedTicketAge;

        public bool Equals(PskIdentity other)
        {
            return Identity.Equals(other.Identity)
                && ObfuscatedTicketAge == other.ObfuscatedTicketAge;
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
                return false;

            return obj is PskIdentity && Equals((PskIdentity)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Multiply-and-xor mix of the two hashes. unchecked lets the product wrap instead
                // of throwing in checked builds.
                return (Identity.GetHashCode() * 397) ^ (int)ObfuscatedTicketAge;
            }
        }

        /// <summary>
        /// Wire size of the entry: a 32-byte identity gives 2 + 32 + 4 = 38 bytes.
        /// </summary>
        public int GetNetSize()
        {
            EnsureConfigured();

            // sizeof(LEN(identity)) + LEN(identity) + sizeof(ticket age)
            return 2 + identity.Length + 4;
        }

        /// <summary>
        /// Reads the layout CopyTo writes: a 2-byte length, that many identity bytes, then a 4-byte
        /// ticket age. The result goes through the constructor, so its length checks apply.
        /// </summary>
        public static PskIdentity Parse(TlsReader t)
        {
            if (t is null)
                throw new ArgumentNullException(nameof(t));

            ushort identityLength = t.ReadUInt16();
            ArraySlice<byte> identity = t.ReadBytes(identityLength);

            uint obfuscatedTicketAge = t.ReadUInt32();

            return new PskIdentity(identity, obfuscatedTicketAge);
        }

        public void CopyTo(TlsStreamWriter writer)
        {
            if (writer is null)
                throw new ArgumentNullException(StringResources.Get(40176));

            EnsureConfigured();

            // The length prefix is written as a ushort. The constructor's 65535 cap keeps this
            // cast from truncating.
            writer.Write((ushort)identity.Length);
            writer.Write(identity);
            writer.Write(obfuscatedTicketAge);
        }

        private void EnsureConfigured()
        {
            if (!IsConfigured)
                ThrowHelper.ThrowInvalidOperationException_Unconfigured<PskIdentity>();
        }

        /// <summary>
        /// A static delegate bound to Parse, so list parsers can be handed the same delegate
        /// instance each time.
        /// </summary>
        [UsedImplicitly]
        public static Func<TlsReader, PskIdentity> parser = Parse;
    }

    /// <summary>
    /// The psk_key_exchange_modes extension: a list of mode bytes counted by one byte. When parsed,
    /// each mode byte must be a defined PskKeyExchangeMode.
    /// </summary>
    internal class PskKeyExchangeModesExtension : TlsHelloExtension, IEquatable<PskKeyExchangeModesExtension>
    {
        public const string ExceptionMessageUndefinedPskKeyExchangeMode = nameof(PskKeyExchangeModesExtension) + " - " + nameof(PskKeyExchangeMode) + " '{0}' is undefined.";

        // Conformance: Any client sending a "pre_shared_key" extension MUST send a "psk_key_exchange_modes" extension with at least one "PskKeyExchangeMode" (RFC 8446, Section 4.2.11).
        [UsedImplicitly]
        private ImmutableEnumArray<Tls13.HandshakeProtocol.Extensions.PskKeyExchangeMode> keyExchangeModes;

        /// <summary>
        /// Set by CalculateMyMessageDataLength and replayed by WriteMyMessageDataTo. chl is the
        /// data length after its own 2-byte prefix, and enl is the mode count.
        /// </summary>
        private ushort chl;
        private int enl;

        public PskKeyExchangeModesExtension(ImmutableEnumArray<PskKeyExchangeMode> keyExchangeModes, TlsSessionOrigin sessionOrigin)
            : base(ExtensionType.PskKeyExchangeModes, sessionOrigin)
        {
            if (keyExchangeModes.IsEmpty) // conformance: see comment above
                throw new ArgumentException(nameof(keyExchangeModes));

            this.keyExchangeModes = keyExchangeModes;
        }

        public PskKeyExchangeModesExtension(ArraySlice<byte> buffer, TlsSessionOrigin sessionOrigin)
            : base(ExtensionType.PskKeyExchangeModes, buffer, sessionOrigin)
        {
            ParseMyData();
        }

        public ImmutableEnumArray<Tls13.HandshakeProtocol.Extensions.PskKeyExchangeMode> KeyExchangeModes => keyExchangeModes;

        public bool HasPsk()
        {
            return Contains(PskKeyExchangeMode.psk_ke);
        }

        public bool HasPskDhe()
        {
            return Contains(PskKeyExchangeMode.psk_dhe_ke);
        }

        /// <summary>
        /// A single-value array is checked through Value without touching Items. Otherwise Items is
        /// scanned linearly.
        /// </summary>
        private bool Contains(PskKeyExchangeMode mode)
        {
            if (keyExchangeModes.IsSingle)
                return keyExchangeModes.Value == mode;

            PskKeyExchangeMode[] items = keyExchangeModes.Items;
            for (int i = 0; i < items.Length; i++)
                if (items[i] == mode)
                    return true;

            return false;
        }

        /// <summary>
        /// Expects myData to hold a 2-byte length of at least 1, a 1-byte count, and then that many
        /// mode bytes, with nothing left over. A count of 1 is stored as a single value; any other
        /// count goes through TlsParsing.ParseList with itemParser.
        /// </summary>
        [SuppressMessage("ReSharper", "HeapView.ClosureAllocation")]
        private void ParseMyData()
        {
            using (TlsReader r = TlsReaderPool.Shared.Rent(myData))
            {
                if (r.ReadUInt16() < 1)
                    ThrowInvalidMyData();

                byte keyExchangeListLength = r.ReadByte();

                keyExchangeModes =
                    keyExchangeListLength == 1
                    ? (ImmutableEnumArray<PskKeyExchangeMode>)ParseItem(r)
                    : (ImmutableEnumArray<PskKeyExchangeMode>)TlsParsing.ParseList<PskKeyExchangeMode>(r, itemParser, keyExchangeListLength);

                if (!TlsParsing.IsEmpty(r))
                    ThrowInvalidMyData();
            }
        }

        /// <summary>
        /// Any byte is cast to the enum and then checked with TlsEnums.IsDefined. An undefined
        /// value raises Tls13SyntaxException naming that value.
        /// </summary>
        private static PskKeyExchangeMode ParseItem(TlsReader t)
        {
            byte val = t.ReadByte();

            PskKeyExchangeMode mode = (PskKeyExchangeMode)val;
            if (!TlsEnums.IsDefined(mode))
                throw new Tls13SyntaxException(StringUtil.Format(ExceptionMessageUndefinedPskKeyExchangeMode, mode));

            return mode;
        }

        public bool Equals(PskKeyExchangeModesExtension other) => KeyExchangeModes.Equals(other.KeyExchangeModes);
        public override bool Equals(object obj) => obj is PskKeyExchangeModesExtension o && Equals(o);
        public override int GetHashCode() => KeyExchangeModes.GetHashCode();
        /// <summary>
        /// For two modes, enl = 2 and chl = 3 (the count byte plus 2 mode bytes), so
        /// WriteMyMessageDataTo emits 00 03 02 followed by the two mode bytes.
        /// </summary>
        protected override ushort CalculateMyMessageDataLength()
        {
            enl = KeyExchangeModes.Length;
            chl = (ushort)(enl + 1);
            return chl;
        }

        protected override void WriteMyMessageDataTo(TlsStreamWriter writer)
        {
            writer.Write(chl);
            writer.Write((byte)enl);
            foreach (PskKeyExchangeMode mode in keyExchangeModes)
                writer.Write((byte)mode);
        }

        [UsedImplicitly]
        private static Func<TlsReader, PskKeyExchangeMode> itemParser = ParseItem;
    }
}
