/*
 * Models the TLS extension listing the pre-shared-key key exchange modes a peer accepts, either
 * built from a caller's list or parsed from received bytes. Parsing reads a 2-byte extension
 * length, a 1-byte mode count and then one byte per mode, rejecting undefined mode values and any
 * leftover bytes. Serialization runs in two steps driven by the TlsExtension base.
 * ComputeDataLength caches the counts in fields and WriteExtensionData then writes them, so the
 * write depends on the length having been computed first. IsPskKe and IsPskDheKe answer membership
 * queries over the list.
 */
using System;
using Rebex.Net.Tls13;
using ExtensionType = global::ollck.ExtensionType;
using StringHelper = global::Rebex.StringUtil;

namespace Rebex.Security.Cryptography
{
    /// <summary>
    ///     Represent the <see cref="ExtensionType.PskKeyExchangeModes" />
    ///     extension.
    /// </summary>
    internal class PskKeyExchangeModesExtension : TlsExtension, IEquatable<PskKeyExchangeModesExtension>
    {
        /// <summary>
        ///     Error message for undefined PSK exchange mode.
        /// </summary>
        public const string ErrorUndefinedPskExchange = "PskKeyExchangeModesExtension - PskKeyExchangeMode '{0}' is undefined.";

        /// <summary>
        ///     Creates a <see cref="PskKeyExchangeModesExtension" /> extension.
        /// </summary>
        /// <param name="keModes">
        ///     The list of  supported PSK key exchange modes.
        /// </param>
        public PskKeyExchangeModesExtension(CompactList<Rebex.Net.Tls13.HandshakeProtocol.Extensions.PskKeyExchangeMode> keModes, MessageType parentMessageType) : base(ExtensionType.PskKeyExchangeModes, parentMessageType)
        {
            // A missing or empty mode list is refused with ArgumentException.
            if (keModes.IsNullOrEmpty)
                throw new ArgumentException(nameof(keModes));
            KeyExchangeModes = keModes;
        }

        /// <summary>
        ///     Creates a <see cref="PskKeyExchangeModesExtension" /> extension from the specified array contents.
        /// </summary>
        /// <param name="extensionData">
        ///     The byte array containing the encoded extension.
        /// </param>
        /// <param name="parentMessageType">
        /// <para>
        ///     The type of TLS message in which this instance of <see cref="TlsExtension" /> is conveyed. This is important for correct serialization.
        /// </para>
        /// <para>
        ///     For example,
        ///     <see cref="PskKeyExchangeModesExtension" /> extension may appear in extendend client hello but
        ///     not in <see cref="MessageType.ServerHello" />.
        /// </para>
        /// </param>
        public PskKeyExchangeModesExtension(FixedList<byte> extensionData, MessageType parentMessageType) : base(ExtensionType.PskKeyExchangeModes, extensionData, parentMessageType)
        {
            // Parsing runs after the base constructor has received the raw bytes, which it reads
            // back through ExtensionData.
            ParseExtension();
        }

        /// <summary>
        ///     List of supported PSK Exchange Modes.
        /// </summary>
        public CompactList<Rebex.Net.Tls13.HandshakeProtocol.Extensions.PskKeyExchangeMode> KeyExchangeModes { get; private set; }

        /// <summary>
        ///     Returns <c>true</c> whether the <see cref="KeyExchangeModes" /> field contains the <see cref="Rebex.Net.Tls13.HandshakeProtocol.Extensions.PskKeyExchangeMode.psk_ke" />.
        /// </summary>
        public bool IsPskKe()
        {
            return Contains(Rebex.Net.Tls13.HandshakeProtocol.Extensions.PskKeyExchangeMode.psk_ke);
        }

        /// <summary>
        ///     Returns <c>true</c> whether the <see cref="KeyExchangeModes" /> field contains the <see cref="Rebex.Net.Tls13.HandshakeProtocol.Extensions.PskKeyExchangeMode.psk_dhe_ke" />.
        /// </summary>
        public bool IsPskDheKe()
        {
            return Contains(Rebex.Net.Tls13.HandshakeProtocol.Extensions.PskKeyExchangeMode.psk_dhe_ke);
        }

        private bool Contains(Rebex.Net.Tls13.HandshakeProtocol.Extensions.PskKeyExchangeMode mode)
        {
            // A single-item list is answered by comparing Single directly; otherwise Items is
            // scanned until the first match.
            if (KeyExchangeModes.IsSingle)
                return KeyExchangeModes.Single == mode;

            foreach (var exchangeMode in KeyExchangeModes.Items)
                if (exchangeMode == mode)
                    return true;

            return false;
        }

        private void ParseExtension()
        {
            using var reader = DataReaderFactory.BigEndian.Create(ExtensionData);
            // The leading 2-byte value is the extension data length; a zero value is reported
            // through CreateSyntaxException.
            if (reader.ReadUInt16() < 1)
                CreateSyntaxException();

            // Each mode is encoded as one byte, so this count is both the number of modes and
            // their byte length.
            var keModesLength = reader.ReadByte();

            // Exactly one mode is read straight into KeyExchangeModes through the single-item
            // conversion to CompactList. Any other count, including zero, goes through ReadArray
            // with the per-mode reader.
            if (keModesLength == 1) KeyExchangeModes = ReadKeyExchangeMode(reader);
            else KeyExchangeModes = TlsDataReader.ReadArray(reader, s_keyExchangeModeReader, keModesLength);

            // Bytes left after the declared modes mean the lengths disagree with the data, which
            // is a syntax error.
            if (!TlsDataReader.ValidateIsEmpty(reader)) CreateSyntaxException();
        }

        private static Rebex.Net.Tls13.HandshakeProtocol.Extensions.PskKeyExchangeMode ReadKeyExchangeMode(IDataReader reader)
        {
            // The raw byte is cast first and then checked, so a value outside the enum is caught
            // by IsDefined and reported with its number in the message.
            var exchangeMode = (Rebex.Net.Tls13.HandshakeProtocol.Extensions.PskKeyExchangeMode) reader.ReadByte();

            if (!EnumHelper.IsDefined(exchangeMode))
                throw new Tls13SyntaxException(StringHelper.Format(ErrorUndefinedPskExchange, exchangeMode));

            return exchangeMode;
        }

        public bool Equals(PskKeyExchangeModesExtension other)
        {
            // Only the mode lists are compared. other must be non-null because it is dereferenced
            // without a check.
            return KeyExchangeModes.Equals(other.KeyExchangeModes);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj is PskKeyExchangeModesExtension && Equals((PskKeyExchangeModesExtension) obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return KeyExchangeModes.GetHashCode();
        }

        /// <inheritdoc />
        protected override ushort ComputeDataLength()
        {
            // Caches the mode count for WriteExtensionData; the data length adds one byte for the
            // count prefix. Example: two modes give 2 + 1 = 3.
            m_keyExchangeModesDataLength = KeyExchangeModes.Count;
            m_extensionDataLength = (ushort) (m_keyExchangeModesDataLength + 1);

            return m_extensionDataLength;
        }

        /// <inheritdoc />
        protected override void WriteExtensionData(IDataWriter writer)
        {
            // extension data length
            writer.WriteUInt16(m_extensionDataLength);

            // writes KE modes count
            writer.WriteByte((byte) m_keyExchangeModesDataLength);

            // writes KE modes 
            using (var enumerator = KeyExchangeModes.GetEnumerator())
            {
                // Each mode is written as a single byte, matching the one-byte-per-mode count
                // written just before.
                while (enumerator.MoveNext())
                {
                    var keyMode = enumerator.Current;
                    writer.WriteByte((byte) keyMode);
                }
            }
        }

        /// <summary>
        /// Both fields are set by ComputeDataLength and read by WriteExtensionData, so they hold
        /// valid values only after a length computation.
        /// </summary>
        private ushort m_extensionDataLength;
        private int m_keyExchangeModesDataLength;

        /// <summary>
        /// Per-mode reader delegate over ReadKeyExchangeMode, handed to TlsDataReader.ReadArray.
        /// </summary>
        private static Func<IDataReader, Rebex.Net.Tls13.HandshakeProtocol.Extensions.PskKeyExchangeMode> s_keyExchangeModeReader = ReadKeyExchangeMode;
    }
}
