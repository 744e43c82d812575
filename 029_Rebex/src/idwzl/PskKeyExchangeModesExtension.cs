using System;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.HandshakeProtocol;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;

namespace idwzl
{
    /// <summary>
    /// Represents psk_key_exchange_modes (<see cref="hknxx.ipsax"/>) extension from Client Hello message.
    /// </summary>
    internal class PskKeyExchangeModesExtension : alioc, IEquatable<PskKeyExchangeModesExtension>
    {
        /// <summary> 'PskKeyExchangeModesExtension - PskKeyExchangeMode '{0}' is undefined' </summary>
        public const string UndefinedModeMessage = "PskKeyExchangeModesExtension - PskKeyExchangeMode '{0}' is undefined.";
        /// <summary>
        /// Holds either one mode or a list; Contains checks both forms.
        /// </summary>
        [oasrs] private gplik<PskKeyExchangeMode> modes;
        private ushort totalLength;
        private int modesLength;

        /// <summary>
        /// ctor pro validni ClientHello data
        /// </summary>
        /// <param name="keModes">List of supported key exchange modes</param>
        /// <param name="data">Message source.</param>
        public PskKeyExchangeModesExtension(gplik<PskKeyExchangeMode> keModes, hbord data)
            : base(hknxx.ipsax, data)
        {
            // Only the arngb state is rejected here; other states pass through unchecked.
            if (keModes.arngb) throw new ArgumentException("keModes");

            this.modes = keModes;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PskKeyExchangeModesExtension"/> class by parsing <paramref name="rawExtensionContentData"/>.
        /// </summary>
        /// <param name="rawExtensionContentData">Raw extension content data to be parsed.</param>
        public PskKeyExchangeModesExtension(supgy<byte> rawExtensionContentData, hbord data) : base(hknxx.ipsax, rawExtensionContentData, data) { Parse(); }

        /// <summary> Gets supported modes. </summary>
        /// <value> Supported key exchange modes. </value>
        public gplik<PskKeyExchangeMode> Modes => modes;

        /// <summary>
        ///  psk_ke Proposal that the client is willing to perform PSK key establishment using PSK-only key schedule (without the Diffie-Hellman shared secret).
        /// </summary>
        public bool SupportsPskOnly() => Contains(PskKeyExchangeMode.PskKe);

        /// <summary>
        /// psk_dhe_ke Proposal that the client is willing to perform PSK key establishment using PSK-DHE key schedule (with the Diffie-Hellman shared secret).
        /// </summary>
        public bool SupportsPskDhe() => Contains(PskKeyExchangeMode.PskDheKe);


        private bool Contains(PskKeyExchangeMode mode)
        {
            if (modes.ugpij) return modes.oreul == mode;
            foreach (var item in modes.itptk)
                if (item == mode) return true;
            return false;
        }

        /// <summary>
        /// Parses the extension data.
        /// </summary>
        private void Parse()
        {
            using (var bigEndianDataReader = pdvwg.xgssu.ghxnx(srhwh))
            {
                var vectorSerializedSize = bigEndianDataReader.cslix();
                // At least the 1-byte count must be present.
                if (vectorSerializedSize < 1) nizjk();

                // The second field is a one-byte length; since each mode is one byte, it is also
                // the number of modes.
                var vectorItemsCount = bigEndianDataReader.xkfob();

                // A count of 1 is stored in single-item form; any other count, including 0, is
                // read as a list.
                modes = (vectorItemsCount == 1) ? (gplik<PskKeyExchangeMode>)ReadMode(bigEndianDataReader) : (gplik<PskKeyExchangeMode>)dauak.jsvmf(bigEndianDataReader, ModeReader, vectorItemsCount);

                if (!dauak.ujszk(bigEndianDataReader)) nizjk();
            }
        }

        /// <summary>
        /// Reads a single mode; throws <see cref="Tls13SyntaxException"/> when the value is undefined.
        /// </summary>
        /// <param name="bigEndianDataReader"></param>
        /// <returns></returns>
        private static PskKeyExchangeMode ReadMode(apdrh bigEndianDataReader)
        {
            PskKeyExchangeMode keMode = (PskKeyExchangeMode)bigEndianDataReader.xkfob();
            // Undefined mode values are rejected here, not ignored.
            if (!bjusw.vcksk(keMode)) throw new Tls13SyntaxException(buqhy.hzwmp(UndefinedModeMessage, keMode));

            return keMode;
        }

        #region Implementation of IEquatable<PskKeyExchangeModesExtension>

        /// <inheritdoc />
        public bool Equals(PskKeyExchangeModesExtension other) => this.Modes.Equals(other.Modes);

        #endregion


        /// <inheritdoc />
        public override bool Equals(object obj) => !ReferenceEquals(null, obj) && obj is PskKeyExchangeModesExtension modesExtension && Equals(modesExtension);

        /// <inheritdoc />
        public override int GetHashCode() => this.Modes.GetHashCode();


        #region IItemHandshakeSerializableSize protected impl

        /// <inheritdoc />
        protected override ushort nklvt()
        {
            this.modesLength = this.Modes.dpitr;
            // One byte per mode plus the 1-byte count: 2 modes give a total of 3.
            this.totalLength = (ushort)(this.modesLength + 1);

            return this.totalLength;
        }

        /// <summary>
        /// Writes the extension content to the stream.
        /// </summary>
        /// <param name="streamPacket"></param>
        protected override void lrukx(hhquf streamPacket)
        {
            // Uses the cached values from nklvt, so nklvt has to run before this.
            streamPacket.mzeua(this.totalLength);
            streamPacket.yqvca((byte)this.modesLength);

            using (var enumerator = this.modes.wyujb())
            {
                while (enumerator.MoveNext())
                    streamPacket.yqvca((byte)enumerator.Current);
            }
        }
        #endregion

        [oasrs] private static Func<apdrh, PskKeyExchangeMode> ModeReader = ReadMode;
    }
}
