using idwzl;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.HandshakeProtocol;
using System;

namespace idwzl
{
    /// <summary>
    /// Represents signature algorithm extensions (<see cref="hknxx.shhvg"/>, <see cref="hknxx.glqye"/>) from ClientHello/Certificate Request messages.
    /// </summary>
    internal class SignatureAlgorithmsExtension : alioc, IEquatable<SignatureAlgorithmsExtension>
    {
        /// <summary> Minimum length of <see cref="SupportedSignatureAlgorithms"/>. </summary>
        public const int MinLength = 2;
        /// <summary> Maximum length of <see cref="SupportedSignatureAlgorithms"/>. </summary>
        public const int MaxLength = 65534; // FFFEh
        [oasrs] private supgy<gxwsi> algorithms;
        private ushort algorithmsLength;
        private ushort totalLength;

        #region constructors 

        /// <summary>
        /// Initializes a new instance of the <see cref="SignatureAlgorithmsExtension"/> class.
        /// </summary>
        /// <param name="extensionType">Extension type. Available values are <see cref="hknxx.shhvg"/> and <see cref="hknxx.glqye"/>.</param>
        /// <param name="supportedSignatureAlgorithms">The algorithms for signatures a client advertised, present or generated in certificate and certificate verify messages.</param>
        /// <exception cref="ArgumentNullException">
        ///     Thrown when one or more required arguments are
        ///     null.
        /// </exception>
        public SignatureAlgorithmsExtension(hknxx extensionType, supgy<gxwsi> supportedSignatureAlgorithms, hbord data)
            : base(extensionType, data)
        {
            // Only the two listed extension types are accepted; the list itself may be empty.
            switch (extensionType)
            {
                case hknxx.shhvg:
                case hknxx.glqye:
                    if (supportedSignatureAlgorithms.ffiau)
                        throw new ArgumentNullException(nameof(supportedSignatureAlgorithms));

                    this.algorithms = supportedSignatureAlgorithms;
                    break;
                default:
                    throw new ArgumentException(nameof(extensionType));
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SignatureAlgorithmsExtension"/> class by parsing <paramref name="extensionRawData"/>.
        /// </summary>
        /// <param name="extensionRawData">Raw extension data to be parsed.</param>
        public SignatureAlgorithmsExtension(hknxx extensionType, supgy<byte> extensionRawData, hbord data) : base(extensionType, extensionRawData, data)
        {
            // Only the two listed extension types are parsed; any other type throws after the base
            // constructor has run.
            switch (extensionType)
            {
                case hknxx.shhvg:
                case hknxx.glqye:
                    Parse();
                    break;
                default:
                    throw new ArgumentException(nameof(extensionType));
            }
        }

        #endregion

        /// <summary> Gets the supported signature algorithms. </summary>
        public supgy<gxwsi> SupportedSignatureAlgorithms => this.algorithms;

        /// <summary>
        /// Parses the extension data.
        /// </summary>
        private void Parse()
        {
            using (var bigEndianDataReader = pdvwg.xgssu.ghxnx(srhwh))
            {
                var vectorSerializedSize = bigEndianDataReader.cslix();

                // The outer length must at least cover the 2-byte inner list length.
                if (vectorSerializedSize < MinLength) nizjk();

                var bytesCount = bigEndianDataReader.cslix();

                // An empty list gets its own error message.
                if (bytesCount == 0) nizjk(null, " Received empty extension.");
                // 65534 is the largest even value a ushort can hold; each algorithm is two bytes,
                // so odd counts are rejected.
                if ((bytesCount < MinLength) || (bytesCount > MaxLength) || (IsOddLength(bytesCount))) nizjk();

                // Example: 8 bytes give 4 algorithms.
                var elementsCount = bytesCount / 2;

                this.algorithms = (supgy<gxwsi>)dauak.jsvmf(bigEndianDataReader, AlgorithmReader, elementsCount);
                // Trailing bytes after the list are rejected.
                if (!dauak.ujszk(bigEndianDataReader)) nizjk();
            }
        }


        #region Implementation of IEquatable<SignatureAlgorithmsExtension>

        /// <inheritdoc />
        public bool Equals(SignatureAlgorithmsExtension other) => this.SupportedSignatureAlgorithms.Equals(other.SupportedSignatureAlgorithms);

        #endregion


        /// <inheritdoc />
        public override bool Equals(object obj) => !ReferenceEquals(null, obj) && obj is SignatureAlgorithmsExtension signatureAlgorithmsExtension && Equals(signatureAlgorithmsExtension);

        /// <inheritdoc />
        public override int GetHashCode() => this.SupportedSignatureAlgorithms.GetHashCode();


        #region Overrides of alioc

        /// <inheritdoc />
        protected override ushort nklvt()
        {
            // Two bytes per algorithm, using MinLength as the element size: 4 algorithms give 8
            // bytes, and the total is 10.
            this.algorithmsLength = (ushort)(this.SupportedSignatureAlgorithms.gecka * MinLength);
            this.totalLength = (ushort)(this.algorithmsLength + MinLength);

            return this.totalLength;
        }

        /// <inheritdoc />
        protected override void lrukx(hhquf streamPacket)
        {
            streamPacket.mzeua(this.totalLength);
            streamPacket.mzeua(this.algorithmsLength);

            using (var enumerator = this.SupportedSignatureAlgorithms.wxdve())
            {
                while (enumerator.MoveNext())
                    streamPacket.mzeua((ushort)enumerator.Current);
            }
        }
        #endregion


        #region Mechanics 

        private static bool IsOddLength(ushort length)
        {
            // Here MinLength is used as the element size of 2 bytes.
            var mod = length % MinLength;
            return mod != 0;
        }

        /// <summary>
        /// Reads a single signature algorithm.
        /// </summary>
        /// <param name="bigEndianDataReader"></param>
        /// <returns></returns>
        private static gxwsi ReadAlgorithm(apdrh bigEndianDataReader) => (gxwsi)bigEndianDataReader.cslix();

        [oasrs] private static Func<apdrh, gxwsi> AlgorithmReader = ReadAlgorithm;
        #endregion
    }
}
