/*
 * Models the certificate status request extension, whose wire form depends on the message that
 * carries it. In a ClientHello it is an OCSP request with empty responder and extension lists. In
 * a ServerHello it is empty. In a Certificate message it carries a status type byte, a 3-byte
 * length and an OCSP response, which is decoded into Response. The parsing constructor picks a
 * parser by parent message type and fails with an internal-error alert for any other type.
 * Serialization always writes the fixed 5-byte request form, and IsEnabled is true only for
 * ClientHello instances.
 */
using System;
using System.Security.Cryptography;
using Rebex.Net.Tls13;
using ExtensionType = global::ollck.ExtensionType;
using AlertDescription = global::Rebex.Net.Tls13.AlertProtocol.AlertDescription;
using AlertLevel = global::Rebex.Net.Tls13.AlertProtocol.AlertLevel;

namespace Rebex.Security.Cryptography
{
    /// <summary>
    ///     Represents a StatusRequest extension (<see cref="ExtensionType.StatusRequest" />).
    /// </summary>
    internal class StatusRequestExtension : TlsExtension, IEquatable<StatusRequestExtension>
    {
        /// <summary>
        /// Size of the request body: 1 status type byte plus two 2-byte list lengths.
        /// </summary>
        public const int StatusRequestDataLength = 5;
        public const int ServerHelloDataLength = 0;
        public const int MinimumCertificateDataLength = 4;
        public const int MaximumExtensionDataSize = 65535;

        /// <summary>
        /// The same 5 bytes as a ushort, passed to the base and used as both the computed and the
        /// written length.
        /// </summary>
        private const ushort StatusRequestExtensionDataSize = 5;
        private const string ErrorInvalidCertificateStatusType = "StatusRequestExtension - Invalid CertificateStatusType.";
        private const string ErrorInvalidOcspResponseLength = "StatusRequestExtension - Invalid OcspResponse length (0 bytes).";
        private const string ErrorOcspResponseParsing = "StatusRequestExtension - An exception occured while parsing OCSP response.";

        /// <summary>
        ///     Creates a status request extension without an OCSP response.
        /// </summary>
        public StatusRequestExtension(MessageType parentMessageType) : base(ExtensionType.StatusRequest, parentMessageType, StatusRequestExtensionDataSize)
        {
            // The request form carries no response.
            Response = Optional<OcspResponse>.None;
        }

        /// <summary>
        ///     Creates a <see cref="StatusRequestExtension" /> extension from the specified array contents.
        /// </summary>
        /// <param name="extensionData">
        ///     The byte array containing the encoded extension.
        /// </param>
        /// <param name="parentMessageType">
        ///     The type of TLS message in which this instance of <see cref="TlsExtension" /> is conveyed. This is important for correct serialization.
        /// </param>
        public StatusRequestExtension(FixedList<byte> extensionData, MessageType parentMessageType) : base(ExtensionType.StatusRequest, extensionData, parentMessageType)
        {
            // Each parser re-reads ExtensionData from the start with its own big-endian reader.
            switch (parentMessageType)
            {
                case MessageType.ClientHello:

                    ParseClientHelloExtension();
                    break;
                case MessageType.Certificate:
                    ParseCertificateExtension();
                    break;
                case MessageType.ServerHello:
                    ParseServerHelloExtension();
                    break;
                default:
                    // Any other parent message type ends in a fatal internal-error alert.
                    throw new Tls13Exception(new TlsAlert(AlertLevel.Fatal, AlertDescription.InternalError));
            }
        }

        /// <summary>
        ///     Creates a status request extension carrying the specified OCSP response.
        /// </summary>
        public StatusRequestExtension(MessageType parentMessageType, OcspResponse ocspResponse) : base(ExtensionType.StatusRequest, parentMessageType, ServerHelloDataLength)
        {
            // The base is given ServerHelloDataLength, which is zero, as the data size for this
            // form.
            Response = ocspResponse;
        }

        /// <summary>
        ///     The certificate status type.
        /// </summary>
        public CertificateStatusType CertificateStatusType => CertificateStatusType.Ocsp;

        /// <summary>
        ///     Gets the OCSP response if the extension is <see cref="MessageType.Certificate" />.
        /// </summary>
        public Optional<OcspResponse> Response { get; private set; }

        /// <summary>
        /// Use this method to determine whether this instance contains an OCSP response that can be obtained by <see cref="Response"/>.
        /// </summary>
        public bool HasOcspResponse => Response.HasValue;

        /// <summary>
        ///     Default status request sent in client hello.
        /// </summary>
        public static StatusRequestExtension DefaultRequest => s_defaultRequest;

        /// <inheritdoc />
        public override bool IsEnabled => base.IsEnabled && ParentMessageType == MessageType.ClientHello;

        /// <inheritdoc />
        public bool Equals(StatusRequestExtension other)
        {
            // Equality combines the base comparison with a value comparison of the optional
            // responses.
            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            if (base.Equals((TlsExtension) other))
                return Response.ValueEquals(other.Response);
            return false;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // The runtime types must match exactly, so an instance of a subclass never equals an
            // instance of this class.
            if (obj.GetType() != GetType())
                return false;
            return Equals((StatusRequestExtension) obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = base.GetHashCode();
                // Mixes the base hash with the response hash, wrapping on overflow.
                hashCode = (hashCode * 397) ^ Response.GetHashCode();
                return hashCode;
            }
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return StringHelper.FormatInvariant("{0}, ParentMessageType: {1}, HasOcspResponse: {2}", base.ToString(), ParentMessageType, HasOcspResponse);
        }

        /// <inheritdoc />
        protected override ushort ComputeDataLength()
        {
            // The length is fixed because the written body never varies: one status type byte plus
            // two zero list lengths.
            return StatusRequestExtensionDataSize;
        }

        /// <inheritdoc />
        protected override void WriteExtensionData(IDataWriter writer)
        {
            // Extension data length
            writer.WriteUInt16(StatusRequestExtensionDataSize);

            // Certificate status type
            writer.WriteByte((byte) CertificateStatusType);

            // Responder ID List length
            writer.WriteUInt16(0);

            // Request extensions
            writer.WriteUInt16(0);
        }

        private void ParseClientHelloExtension()
        {
            using var reader = DataReaderFactory.BigEndian.Create(ExtensionData);

            var extensionLength = reader.ReadUInt16();
            // The length must cover the 5 fixed bytes; the upper bound is the largest 16-bit
            // value.
            if (extensionLength < StatusRequestExtensionDataSize || extensionLength > MaximumExtensionDataSize)
                CreateSyntaxException();

            // Only OCSP is accepted, and a different status type is raised as a semantic error.
            if (reader.ReadByte() != (byte) CertificateStatusType.Ocsp)
                throw new Tls13SemanticException(ErrorInvalidCertificateStatusType);

            var responderIdListLength = reader.ReadUInt16();
            // Responder IDs and request extensions are skipped unread; their lengths serve only to
            // reach the end of the data.
            reader.Skip(responderIdListLength);

            var requestExtensionsListLength = reader.ReadUInt16();
            reader.Skip(requestExtensionsListLength);

            // Lengths that disagree with the data leave bytes behind and fail here.
            if (!TlsDataReader.ValidateIsEmpty(reader))
                CreateSyntaxException();
        }

        private void ParseServerHelloExtension()
        {
            using var reader = DataReaderFactory.BigEndian.Create(ExtensionData);
            // The ServerHello form must declare zero data bytes; nothing after the length is read.
            if (reader.ReadUInt16() != ServerHelloDataLength)
                CreateSyntaxException();
        }

        private void ParseCertificateExtension()
        {
            using var reader = DataReaderFactory.BigEndian.Create(ExtensionData);

            var extensionLength = reader.ReadUInt16();

            // At least 4 bytes are needed: the status type plus the 3-byte response length.
            if (extensionLength < MinimumCertificateDataLength || extensionLength > MaximumExtensionDataSize)
                CreateSyntaxException();

            // status type
            if (reader.ReadByte() != (byte) CertificateStatusType.Ocsp)
                throw new Tls13SemanticException(ErrorInvalidCertificateStatusType);

            // OCSP response might have been empty
            var ocspResLen = TlsDataReader.Read24Bits(reader);
            if ((int) ocspResLen == 0)
                throw new Tls13SemanticException(ErrorInvalidOcspResponseLength);

            // The 24-bit length fits in an int, at most 16777215, so the cast cannot overflow.
            var ocspResponseBuff = reader.ReadBytes((int) ocspResLen);

            try
            {
                // Decoding failures become a fatal bad-certificate-status-response alert, so
                // callers see a TLS exception rather than a cryptographic one.
                Response = OcspResponse.Decode(ocspResponseBuff);
            }
            catch (CryptographicException exn)
            {
                throw new Tls13Exception(ErrorOcspResponseParsing, exn, new TlsAlert(AlertLevel.Fatal, AlertDescription.BadCertificateStatusResponse));
            }

            // Bytes after the response are a syntax error.
            if (!TlsDataReader.ValidateIsEmpty(reader))
                CreateSyntaxException();
        }

        /// <summary>
        /// Shared request instance returned by DefaultRequest, created once with the ClientHello
        /// parent type.
        /// </summary>
        private static readonly StatusRequestExtension s_defaultRequest = new StatusRequestExtension(MessageType.ClientHello);
    }
}
