using idwzl;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.HandshakeProtocol;
using System;

namespace idwzl
{
    /// <summary>
    /// Represents padding (<see cref="hknxx.qasxk"/>) extension from Client Hello message.
    /// </summary>
    internal class PaddingExtension : alioc, IEquatable<PaddingExtension>
    {
        /// <summary>
        /// Counts the 4-byte extension header too: a value of 10 means 6 bytes of padding content,
        /// and 0 means the extension is left out.
        /// </summary>
        private ushort length;

        /// <summary>
        /// Initializes a new instance of the <see cref="PaddingExtension"/> class.
        /// </summary>
        /// <param name="paddingLength">Total length of the extension including its 4-byte header.</param>
        /// <param name="data">Message source.</param>
        public PaddingExtension(ushort paddingLength, hbord data)
            : base(hknxx.qasxk, data)
        {
            length = paddingLength;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PaddingExtension"/> class by parsing <paramref name="rawExtensionContentData"/>.
        /// </summary>
        /// <param name="rawExtensionContentData">Raw extension content data to be parsed.</param>
        /// <param name="data">Message source.</param>
        public PaddingExtension(supgy<byte> rawExtensionContentData, hbord data) : base(hknxx.qasxk, rawExtensionContentData, data) { Parse(); }

        #region Properties

        /// <summary> Gets a value indicating whether this <see cref="PaddingExtension"/> has content. </summary>
        public bool HasContent => length > 0;

        /// <summary> Gets the length of the extension including its 4-byte header. </summary>
        public ushort Length => length;

        /// <summary> Gets total length of the extension. </summary>
        public ushort TotalLength => (HasContent) ? Math.Max((ushort)4, Length) : (ushort)0;

        /// <summary> Gets length of the padding data itself. </summary>
        public ushort ContentLength => ((HasContent) && (4 < Length)) ? (ushort)(Length - 4) : (ushort)0;
        #endregion

        /// <inheritdoc/>
        public override bool qtoxp => HasContent;

        /// <summary>
        /// Sets the extension length.
        /// </summary>
        /// <param name="paddingLength">Total length of the extension including its 4-byte header.</param>
        public void SetLength(ushort paddingLength) => length = paddingLength;


        #region Implementation of IEquatable<PaddingExtension>

        /// <inheritdoc />
        public bool Equals(PaddingExtension other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return base.Equals(other) && length == other.length;
        }

        #endregion


        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((PaddingExtension)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode() => (base.GetHashCode() * 397) ^ length.GetHashCode();


        #region Overrides of alioc

        /// <inheritdoc />
        protected override ushort? zvmez()
        {
            // With no content the base value is dropped, so nothing is written for this extension.
            if (!HasContent) return null;
            return base.zvmez();
        }

        /// <inheritdoc />
        protected override ushort nklvt() => ContentLength;

        /// <inheritdoc />
        protected override void lrukx(hhquf streamPacket)
        {
            // The length is written even when it is zero.
            streamPacket.mzeua(ContentLength);

            if (ContentLength == 0) return;

            var tmp = ypeop<byte>.nzlwx.vabsu(ContentLength);
            // The rented buffer can be longer than requested, so only the first ContentLength
            // bytes are taken.
            var paddingContentData = lpujd.tgfmc(tmp, 0, ContentLength);
            try
            {
                // The content is filled by pncid.nuect before it is written.
                pncid.nuect(paddingContentData);
                pladd.odcxv(streamPacket, paddingContentData);
            }
            finally
            {
                if (!paddingContentData.ffiau)
                    ypeop<byte>.nzlwx.ufrfn(paddingContentData.ayntb, true);
            }
        }
        #endregion

        /// <summary>
        /// Parses the extension data and validates that nothing follows it.
        /// </summary>
        private void Parse()
        {
            using (var bigEndianDataReader = pdvwg.xgssu.ghxnx(srhwh))
            {
                var contentLength = bigEndianDataReader.cslix();

                // The content bytes are skipped, not checked; only their count is kept.
                bigEndianDataReader.zmbrt(contentLength);
                // Adds back the 4-byte header so Length means the same thing whether it was parsed
                // or set in code.
                length = (ushort)(contentLength + 4);

                if (!dauak.ujszk(bigEndianDataReader)) nizjk();
            }
        }
    }
}
