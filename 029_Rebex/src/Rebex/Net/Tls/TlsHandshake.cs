/*
 * Models the small TLS records that are not handshake messages: an alert and a change-cipher-spec
 * message. Both are built on a base that knows its record content type and serialises itself. A
 * caller reads DataLength, provides that many bytes and calls Write, or lets GetBytes do both.
 * Subclasses must write exactly DataLength bytes starting at the offset. Alert also classifies
 * received alerts as errors or non-error warnings and formats them for display.
 */
using AlertDescription = global::ollck.AlertDescription;
using AlertLevel = global::Rebex.Net.Tls13.AlertProtocol.AlertLevel;
using TlsContentType = global::Rebex.Networking.Internal.TlsContentType;
namespace Rebex.Net.Tls
{
    /// <summary>
    /// Base of a message carried in a single record of the given content type.
    /// </summary>
    internal abstract class TlsMessage
    {
        /// <summary>
        /// Set once by the constructor and never changed afterwards.
        /// </summary>
        private TlsContentType _contentType;

        public abstract int DataLength { get; }

        /// <summary>
        /// Writes exactly DataLength bytes at offset; the caller must supply a buffer with that
        /// much room.
        /// </summary>
        public abstract void Write(byte[] buffer, int offset);

        public TlsContentType ContentType
        {
            get { return _contentType; }
        }

        /// <summary>
        /// Allocates a buffer of exactly DataLength bytes and serialises into it from offset zero.
        /// </summary>
        public byte[] GetBytes()
        {
            byte[] data = new byte[DataLength];
            Write(data, 0);
            return data;
        }

        public TlsMessage(TlsContentType contentType)
        {
            _contentType = contentType;
        }
    }

    /// <summary>
    /// Provides an Alert message.
    /// </summary>
    internal class Alert : TlsMessage
    {
        /// <summary>
        /// Level and description are kept as raw bytes, so values that match no enum member survive
        /// unchanged.
        /// </summary>
        private byte _level;
        private byte _description;

        public byte Level
        {
            get { return _level; }
        }

        public byte Description
        {
            get { return _description; }
        }

        /// <summary>
        /// Any level other than Warning counts as an error; a warning is not an error only for the
        /// listed descriptions, and every other warning description is still treated as one.
        /// </summary>
        public bool IsError
        {
            get
            {
                if (_level != (byte)AlertLevel.Warning)
                {
                    return true;
                }

                switch ((AlertDescription)_description)
                {
                    case AlertDescription.CloseNotify:
                    case AlertDescription.BadCertificate:
                    case AlertDescription.UnsupportedCertificate:
                    case AlertDescription.CertificateRevoked:
                    case AlertDescription.CertificateExpired:
                    case AlertDescription.CertificateUnknown:
                    case AlertDescription.DecryptError:
                    case AlertDescription.UserCanceled:
                    case AlertDescription.NoRenegotiation:
                        return false;
                    default:
                        return true;
                }
            }
        }

        public bool IsCloseNotify
        {
            // Looks at the description byte alone, so a close-notify sent at fatal level is
            // reported as close-notify too.
            get { return _description == 0; }
        }

        public override int DataLength { get { return 2; } }

        /// <summary>
        /// Wire form is two bytes: level first, then description.
        /// </summary>
        public override void Write(byte[] buffer, int offset)
        {
            buffer[offset] = _level;
            buffer[offset + 1] = _description;
        }

        public Alert(AlertLevel level, AlertDescription description) : base(TlsContentType.Alert)
        {
            _level = (byte)level;
            _description = (byte)description;
        }

        /// <summary>
        /// Takes raw bytes, for example as read from a record, without checking them against the
        /// enums.
        /// </summary>
        public Alert(byte level, byte description) : base(TlsContentType.Alert)
        {
            _level = level;
            _description = description;
        }

        public override string ToString()
        {
            AlertLevel level = (AlertLevel)_level;
            string description = GetDescriptionName((AlertDescription)_description);
            // Warnings omit the level name; other levels, including unknown ones, are prefixed
            // with GetLevelName.
            if (level == AlertLevel.Warning)
                return "" + description;

            return GetLevelName(level) + "" + description;
        }

        public static string GetLevelName(AlertLevel level)
        {
            if (level == AlertLevel.Warning)
                return "";
            if (level == AlertLevel.Fatal)
                return "";
            return "";
        }

        /// <summary>
        /// Unknown description codes fall to the default case instead of throwing.
        /// </summary>
        public static string GetDescriptionName(AlertDescription description)
        {
            switch (description)
            {
                case AlertDescription.CloseNotify:
                    return "";
                case AlertDescription.UnexpectedMessage:
                    return "";
                case AlertDescription.BadRecordMac:
                    return "";
                case AlertDescription.DecryptionFailed:
                    return "";
                case AlertDescription.RecordOverflow:
                    return "";
                case AlertDescription.DecompressionFailure:
                    return "";
                case AlertDescription.HandshakeFailure:
                    return "";
                case AlertDescription.NoCertificate:
                    return "";
                case AlertDescription.BadCertificate:
                    return "";
                case AlertDescription.UnsupportedCertificate:
                    return "";
                case AlertDescription.CertificateRevoked:
                    return "";
                case AlertDescription.CertificateExpired:
                    return "";
                case AlertDescription.CertificateUnknown:
                    return "";
                case AlertDescription.IllegalParameter:
                    return "";
                case AlertDescription.UnknownCa:
                    return "";
                case AlertDescription.AccessDenied:
                    return "";
                case AlertDescription.DecodeError:
                    return "";
                case AlertDescription.DecryptError:
                    return "";
                case AlertDescription.ExportRestriction:
                    return "";
                case AlertDescription.ProtocolVersion:
                    return "";
                case AlertDescription.InsufficientSecurity:
                    return "";
                case AlertDescription.InternalError:
                    return "";
                case AlertDescription.UserCanceled:
                    return "";
                case AlertDescription.NoRenegotiation:
                    return "";
                default:
                    return "";
            }
        }
    }

	/// <summary>
	/// Provides a ChangeCipherSpec message.
	/// </summary>
	internal class ChangeCipherSpec : TlsMessage
	{
		/// <summary>
		/// The body is a single byte.
		/// </summary>
		public override int DataLength { get { return 1; } }

		public override void Write(byte[] buffer, int offset)
		{
			// TLS defines the change-cipher-spec body as the single value 1.
			buffer[offset] = 1;
		}

		public ChangeCipherSpec() : base(TlsContentType.ChangeCipherSpec)
		{
		}
	}
}
