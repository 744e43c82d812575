/*
 * Represents the status_request extension, in which an OCSP status is either asked for or
 * delivered. An instance built without a response always writes a fixed 5-byte request body; one
 * built with an OcspResponse carries it in Response. Received data is checked by three parsers:
 * one for a request body, one for an empty body and one for a response body. The response parser
 * decodes the DER bytes with OcspResponse.Load. Only instances whose SessionOrigin is Parsed
 * report themselves as applicable.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex.Net.Tls13.AlertProtocol;
using ExtensionType = global::ollck.ExtensionType;

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions
{
    /// <summary>
    /// Provides the StatusRequest Extension from TLS 1.3
    /// </summary>
    // https://tools.ietf.org/html/rfc8446#section-4.4.2.1
    internal class StatusRequestExtension : TlsHelloExtension, IEquatable<StatusRequestExtension>
    {
        /// <summary>The exact length of the request data.</summary>
        private const ushort ExactMyMessageDataLength = 5;

        /// <summary>
        /// The 5 bytes are 1 status type byte plus two empty 2-byte list lengths.
        /// </summary>
        public const int MinimumSize = ExactMyMessageDataLength;
        public const int EmptyMyMessageDataLength = 0;
        /// <summary>
        /// The 4 bytes are 1 status type byte plus a 3-byte OCSP response length.
        /// </summary>
        public const int MinimumResponseSize = 4;
        public const int MaximumSize = ushort.MaxValue;

        private const string ExcepionMessageInvalidStatusType = "StatusRequestExtension - Invalid CertificateStatusType.";
        private const string ExceptionMessageInvalidOcspResponseLength = "StatusRequestExtension - Invalid OcspResponse length (0 bytes).";
        private const string ExceptionMessageOcspResponseNotParsed = "StatusRequestExtension - An exception occured while parsing OCSP response.";

        private Optional<OcspResponse> ocspResponse;

        /// <summary>
        /// Request form: there is no response, and the base is given the fixed length 5.
        /// </summary>
        public StatusRequestExtension(TlsSessionOrigin sessionOrigin)
            : base(ExtensionType.StatusRequest, sessionOrigin, ExactMyMessageDataLength)
        {
            Response = Optional<OcspResponse>.None;
        }

        // Creates a new status request extension with given status request.
        public StatusRequestExtension(TlsSessionOrigin sessionOrigin, OcspResponse ocspResponse)
            : base(ExtensionType.StatusRequest, sessionOrigin, EmptyMyMessageDataLength)
        {
            // Response form: the base is given length 0. CalculateMyMessageDataLength still
            // returns 5 whichever constructor ran.
            Response = (Optional<OcspResponse>)ocspResponse;
        }

        public CertificateStatusType StatusType => CertificateStatusType.ocsp;

        public Optional<OcspResponse> Response
        {
            get => ocspResponse;
            private set => ocspResponse = value;
        }

        // Gets boolean value indicating whether this extension stores the status request.
        public bool HoldsStatusRequest => Response.HasValue;

        /// <summary>
        /// Shared request-form instance. Its origin is Configured, so the IsApplicable override
        /// below returns false for it.
        /// </summary>
        public static StatusRequestExtension Empty { get; } = new StatusRequestExtension(TlsSessionOrigin.Configured);

        public override bool IsApplicable => base.IsApplicable && SessionOrigin == TlsSessionOrigin.Parsed;

        /// <summary>
        /// Compares the base extension state first, then the optional responses by value. The
        /// object overload also requires the exact same runtime type.
        /// </summary>
        public bool Equals(StatusRequestExtension other)
        {
            if (other is null)
                return false;

            if (ReferenceEquals(this, other))
                return true;

            if (!base.Equals((TlsHelloExtension)other))
                return false;

            return Response.ValueEquals(other.Response);
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            if (obj.GetType() != GetType())
                return false;

            return Equals((StatusRequestExtension)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return (base.GetHashCode() * 397) ^ Response.GetHashCode();
            }
        }

        public override string ToString()
        {
            return StringUtil.Format(StringResources.Get(37557), base.ToString(), SessionOrigin, HoldsStatusRequest);
        }

        protected override ushort CalculateMyMessageDataLength()
        {
            return ExactMyMessageDataLength;
        }

        // Writes the extension data to given stream, to be sent over the wire.
        protected override void WriteMyMessageDataTo(TlsStreamWriter writer)
        {
            // Produces 7 bytes: the length 5, then the status type byte and two zero list lengths,
            // which make up the 5 counted bytes.
            writer.Write((ushort)ExactMyMessageDataLength); // extension data length
            writer.Write((byte)StatusType); // status_request
            writer.Write((ushort)0); // responder_id_list length
            writer.Write((ushort)0); //    request_extensions length
        }

        private void ParseRequestData()
        {
            using (TlsReader r = TlsReaderPool.Shared.Rent(myData))
            {
                // The outer length must be within 5..65535 and the type byte must be 1. The
                // responder ID list and request extensions are skipped by their own lengths rather
                // than interpreted, and no bytes may remain.
                ushort length = r.ReadUInt16();
                if (length < MinimumSize || length > MaximumSize)
                    ThrowInvalidMyData();

                if (r.ReadByte() != 1)
                    throw new Tls13SemanticException(ExcepionMessageInvalidStatusType);

                ushort responderIdListLength = r.ReadUInt16();
                r.Skip(responderIdListLength);

                ushort requestExtensionsLength = r.ReadUInt16();
                r.Skip(requestExtensionsLength);

                if (!TlsParsing.IsEmpty(r))
                    ThrowInvalidMyData();
            }
        }

        /// <summary>
        /// Accepts only a leading 2-byte length of 0.
        /// </summary>
        private void ParseEmptyData()
        {
            using (TlsReader r = TlsReaderPool.Shared.Rent(myData))
            {
                if (r.ReadUInt16() != 0)
                    ThrowInvalidMyData();
            }
        }

        // RFC 6066 - certificate_status_request
        [SuppressMessage("ReSharper", "HeapView.ClosureAllocation")]
        private void ParseResponseData()
        {
            using (TlsReader r = TlsReaderPool.Shared.Rent(myData))
            {
                // The outer length must be within 4..65535 and the type byte must be 1. A 24-bit
                // response length follows, which may not be 0, and then that many DER bytes.
                ushort certificateStatusListLength = r.ReadUInt16();
                if (certificateStatusListLength < MinimumResponseSize || certificateStatusListLength > MaximumSize)
                    ThrowInvalidMyData();

                if (r.ReadByte() != 1)
                {
                    // error: only the OCSP status type is supported
                    throw new Tls13SemanticException(ExcepionMessageInvalidStatusType);
                }

                UInt24 ocspResponseLength = TlsParsing.ReadUInt24(r);
                if ((int)ocspResponseLength == 0)
                {
                    // error: OCSP response length cannot be zero
                    throw new Tls13SemanticException(ExceptionMessageInvalidOcspResponseLength);
                }

                ArraySlice<byte> derEncodedOcspResponse = r.ReadBytes((int)ocspResponseLength);
                // The bytes are copied into a MemoryStream for OcspResponse.Load. Any failure is
                // rethrown as Tls13Exception carrying a fatal bad_certificate_status_response
                // alert, with the original exception kept as the inner exception.
                try
                {
                    Response = (Optional<OcspResponse>)OcspResponse.Load(new MemoryStream(derEncodedOcspResponse.ToArray()), null);
                }
                catch (Exception ex)
                {
                    throw new Tls13Exception(ExceptionMessageOcspResponseNotParsed, ex, (Optional<Alert>)new Alert(AlertLevel.fatal, AlertDescription.bad_certificate_status_response));
                }

                if (!TlsParsing.IsEmpty(r))
                    ThrowInvalidMyData();
            }
        }
    }
}
