using idwzl;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.HandshakeProtocol;
using System;

namespace idwzl
{
    /// <summary>
    /// Represents pre_shared_key (<see cref="hknxx.ewnon"/>) extension from Client Hello/Server Hello message.
    /// </summary>
    internal class PreSharedKeyExtension : alioc, IEquatable<PreSharedKeyExtension>
    {
        private const int EmptyLength = 0;
        /// <summary>
        /// Client form only; in the server form this stays default and is not valid.
        /// </summary>
        [oasrs] private OfferedPsks offeredPsks;
        [oasrs] private bool isEarlyData;
        [oasrs] private ushort selectedIdentity;
        [oasrs] private bool hasOfferedPsks;
        [oasrs] private bool isServerHello;
        /// <summary>
        /// Cached by nklvt and written again by lrukx, so nklvt has to run first.
        /// </summary>
        private ushort contentLength;

        #region Constructors

        /// <summary>
        /// ctor pro validni ClientHello data
        /// </summary>
        /// <param name="psk">List of offered PSK identities and PSK binders.</param>
        /// <param name="data">Message source.</param>
        /// <param name="isActuallyEarlyOverride">To determine whether the EarlyData is set to false or not.</param>
        public PreSharedKeyExtension(OfferedPsks psk, hbord data, bool isActuallyEarlyOverride)
            : base(hknxx.ewnon, data)
        {
            // Rejects a default OfferedPsks so that Serialize cannot fail later.
            if (!psk.IsValid) throw new ArgumentException("offeredPsks");
            offeredPsks = psk;
            isEarlyData = isActuallyEarlyOverride;
            hasOfferedPsks = true;
            isServerHello = false;
        }

        /// <summary>
        /// ctor pro validni ClientHello data
        /// </summary>
        /// <param name="psk">List of offered PSK identities and PSK binders.</param>
        /// <param name="data">Message source.</param>
        public PreSharedKeyExtension(OfferedPsks psk, hbord data) : this(psk, data, false) { }

        /// <summary>
        /// ctor pro validni ServerHello data
        /// </summary>
        /// <param name="selectedIdentity"></param>
        /// <param name="data"></param>
        public PreSharedKeyExtension(ushort selectedIdentity, hbord data): base(hknxx.ewnon, data)
        {
            // The server form carries only the index of the chosen identity among the ones the
            // client offered.
            this.selectedIdentity = selectedIdentity;
            isServerHello = true;
            hasOfferedPsks = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PreSharedKeyExtension"/> class by parsing <paramref name="rawExtensionData"/>.
        /// </summary>
        /// <param name="rawExtensionData">Raw extension data to be parsed.</param>
        public PreSharedKeyExtension(supgy<byte> rawExtensionData, hbord data) : base(hknxx.ewnon, rawExtensionData, data) { Parse(); }

        #endregion

        /// <summary> Gets psk. </summary>
        /// <value> The list of offered PSK identities and PSK binders. </value>
        public OfferedPsks Psks => offeredPsks;

        /// <summary> Gets selected identity. </summary>
        /// <value> The selected identity. </value>
        public ushort SelectedIdentity => selectedIdentity;

        /// <summary> Gets a value indicating whether this instance has content. </summary>
        /// <value> True if .. is content, false if not. </value>
        public bool HasOfferedPsks => hasOfferedPsks;

        /// <summary> Gets a value indicating whether this instance is server hello. </summary>
        /// <value> True if .. is server hello, false if not. </value>
        public bool IsServerHello => isServerHello;

        /// <summary> Gets a value indicating whether this extension is for early data. </summary>
        /// <value> True if .. is actually early override, false if not. </value>
        public bool IsEarlyData => isEarlyData;


        /// <summary>
        /// Gets the size of the binders part of the offered PSKs, or 0 when there are none.
        /// </summary>
        public int GetOfferedPsksSize()
        {
            // Gives only the binders vector size (2 + binders), not the whole extension.
            return this.HasOfferedPsks ? this.Psks.GetBindersSize() : 0;
        }

        #region Implementation of IEquatable<PreSharedKeyExtension>

        /// <inheritdoc />
        public bool Equals(PreSharedKeyExtension other) => this.SelectedIdentity == other.SelectedIdentity && this.Psks.Equals(other.Psks);
        #endregion


        /// <inheritdoc />
        public override bool Equals(object obj) => !ReferenceEquals(null, obj) && obj is PreSharedKeyExtension preSharedKeyExtension && Equals(preSharedKeyExtension);

        /// <inheritdoc />
        public override int GetHashCode() => (this.Psks.GetHashCode() * 397) ^ this.SelectedIdentity.GetHashCode();


        #region alioc overrides

        /// <summary>
        /// metoda pro zapis hodnot do streamu
        /// </summary>
        /// <param name="streamPacket"></param>
        protected override void lrukx(hhquf streamPacket)
        {
            //header
            streamPacket.mzeua(contentLength);

            if (HasOfferedPsks)
            {
                offeredPsks.Serialize(streamPacket);
                return;
            }

            // The server form writes the 2-byte index straight after the header.
            streamPacket.mzeua(selectedIdentity);
        }

        /// <inheritdoc />
        protected override ushort nklvt()
        {
            if(HasOfferedPsks) contentLength = (ushort)offeredPsks.GetSerializedSize();
            else contentLength = 2;

            return contentLength;
        }
        #endregion

        #region Mechanics 

        /// <summary>
        /// Parses the extension according to the message it was received in.
        /// </summary>
        private void Parse()
        {
            using (var bigEndianDataReader = pdvwg.xgssu.ghxnx(srhwh))
            {
                var extensionSerializedSize = bigEndianDataReader.cslix();

                // Both forms need at least 2 content bytes: a 2-byte index or the 2-byte
                // identities length.
                if (extensionSerializedSize < 2) nizjk();

                // Which layout to read depends on the message source: biuym means client data,
                // anything else is read as the server form.
                if (fwkwj == hbord.biuym)
                    ParseClientHello(bigEndianDataReader);
                else
                    ParseServerHello(bigEndianDataReader);
            }
        }

        /// <summary>
        /// Reads the selected identity when the message source is not <see cref="hbord.biuym"/>.
        /// </summary>
        /// <param name="bigEndianDataReader"></param>
        private void ParseServerHello(apdrh bigEndianDataReader)
        {
            selectedIdentity = bigEndianDataReader.cslix();

            // Trailing bytes after the index are rejected.
            if (!dauak.ujszk(bigEndianDataReader)) nizjk();

            isServerHello = true; hasOfferedPsks = false;
        }
        /// <summary>
        /// Reads the offered PSKs when the message source is <see cref="hbord.biuym"/>.
        /// </summary>
        /// <param name="bigEndianDataReader"></param>
        private void ParseClientHello(apdrh bigEndianDataReader)
        {
            offeredPsks = OfferedPsks.Deserialize(bigEndianDataReader);

            if (!dauak.ujszk(bigEndianDataReader)) nizjk();
            isServerHello = false; hasOfferedPsks = true;
        }
        #endregion
    }
}
