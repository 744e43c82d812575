/*
 * Represents a TLS alert record body of exactly two bytes, level then description, built either
 * from enums or from raw bytes. IsFatal decides how serious the alert is: any level other than
 * Warning is fatal, and at warning level only a fixed set of descriptions is tolerated. ToString
 * combines LevelToString and DescriptionToString, and both helpers fall back to "Unknown" for
 * values they do not recognise.
 */
using Rebex.Net;
using AlertDescription = global::ollck.AlertDescription;
using TlsContentType = global::Rebex.Networking.Internal.TlsContentType;

namespace Rebex.Net.Protocol
{
	internal class TlsAlertRecord : TlsRecord
	{
		private byte _level;

		private byte _description;

		public byte Level => _level;

		public byte Description => _description;

		/// <summary>
		/// Gets whether this alert must be treated as fatal.
		/// </summary>
		public bool IsFatal
		{
			get
			{
				// Any level other than Warning, including raw bytes that match no AlertLevel
				// value, is fatal whatever the description.
				if (_level != (byte)AlertLevel.Warning)
					return true;

				// At warning level only the listed descriptions are non-fatal, and every other
				// description, including unknown bytes, still counts as fatal. For example,
				// Warning with CloseNotify gives false, and Warning with HandshakeFailure gives
				// true.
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
				}

				return true;
			}
		}

		/// <summary>
		/// Gets whether this alert is the <c>close_notify</c> alert.
		/// </summary>
		public bool IsCloseNotify => _description == (byte)AlertDescription.CloseNotify;

		/// <summary>
		/// The length always matches the two bytes that Serialize writes.
		/// </summary>
		public override int Length => 2;

		/// <summary>
		/// Writes the level at offset and the description at offset + 1. The caller must supply at
		/// least two bytes of room from offset.
		/// </summary>
		public override void Serialize(byte[] array, int offset)
		{
			array[offset] = _level;
			array[offset + 1] = _description;
		}

		public TlsAlertRecord(AlertLevel level, AlertDescription description) : base(TlsContentType.Alert)
		{
			_level = (byte)level;
			_description = (byte)description;
		}

		/// <summary>
		/// Keeps the bytes unchecked, so values outside the enums are stored as they are. IsFatal
		/// then treats them as fatal, and ToString reports them as Unknown.
		/// </summary>
		public TlsAlertRecord(byte level, byte description) : base(TlsContentType.Alert)
		{
			_level = level;
			_description = description;
		}

		public override string ToString()
		{
			AlertLevel level = (AlertLevel)_level;
			string description = DescriptionToString((AlertDescription)_description);

			// A level equal to AlertLevel.None gets a different prefix in place of the level name
			// and " alert: ".
			if (level == AlertLevel.None)
				return StringTable.Get(42052) + description;

			return LevelToString(level) + " alert: " + description;
		}

		public static string LevelToString(AlertLevel p0)
		{
			switch (p0)
			{
				case AlertLevel.Warning:
					return "Warning";

				case AlertLevel.Fatal:
					return "Fatal";
			}

			// Any level other than Warning or Fatal, including None and unmatched bytes, is
			// reported as Unknown.
			return "Unknown";
		}

		public static string DescriptionToString(AlertDescription p0)
		{
			switch (p0)
			{
				case AlertDescription.CloseNotify:
					return "CloseNotify";

				case AlertDescription.UnexpectedMessage:
					return "UnexpectedMessage";

				case AlertDescription.BadRecordMac:
					return "BadRecordMac";

				case AlertDescription.DecryptionFailed:
					return "DecryptionFailed";

				case AlertDescription.RecordOverflow:
					return "RecordOverflow";

				case AlertDescription.DecompressionFailure:
					return "DecompressionFailure";

				case AlertDescription.HandshakeFailure:
					return "HandshakeFailure";

				case AlertDescription.NoCertificate:
					return "NoCertificate";

				case AlertDescription.BadCertificate:
					return "BadCertificate";

				case AlertDescription.UnsupportedCertificate:
					return "UnsupportedCertificate";

				case AlertDescription.CertificateRevoked:
					return "CertificateRevoked";

				case AlertDescription.CertificateExpired:
					return "CertificateExpired";

				case AlertDescription.CertificateUnknown:
					return "CertificateUnknown";

				case AlertDescription.IllegalParameter:
					return "IllegalParameter";

				case AlertDescription.UnknownCa:
					// The text uses "CA" in capitals, unlike the enum member name.
					return "UnknownCA";

				case AlertDescription.AccessDenied:
					return "AccessDenied";

				case AlertDescription.DecodeError:
					return "DecodeError";

				case AlertDescription.DecryptError:
					return "DecryptError";

				case AlertDescription.ExportRestriction:
					return "ExportRestriction";

				case AlertDescription.ProtocolVersion:
					return "ProtocolVersion";

				case AlertDescription.InsufficientSecurity:
					return "InsufficientSecurity";

				case AlertDescription.InternalError:
					return "InternalError";

				case AlertDescription.UserCanceled:
					return "UserCanceled";

				case AlertDescription.NoRenegotiation:
					return "NoRenegotiation";
			}

			// An unrecognised description falls back to Unknown rather than throwing.
			return "Unknown";
		}
	}
}
