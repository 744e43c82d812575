/*
 * Models outgoing TLS record bodies that serialize themselves into bytes. Each subclass reports
 * its size through SerializationLength and writes exactly that many bytes in WriteRecord.
 * MakeBytes ties the two together by allocating a buffer of that size and writing at offset zero.
 * TlsAlert holds a raw level and description byte and classifies and names them.
 * TlsChangeCipherSpec is a fixed one-byte body shared through a single instance.
 */
using TlsAlertDescription = global::Rebex.Networking.Internal.TlsAlertDescription;
namespace Rebex.Net
{
	/// <summary>
	/// Base class of TLS protocol messages that can be serialized into a byte array.
	/// </summary>
	internal abstract class TlsRecord
	{
		/// <summary>
		/// Set once by the constructor and exposed read-only through Protocol.
		/// </summary>
		private TlsRecordType recordType;

		/// <summary>
		/// Gets the length of the serialized message.
		/// </summary>
		public abstract int SerializationLength
		{
			get;
		}

		/// <summary>
		/// Writes <see cref="Rebex.Net.TlsRecord.SerializationLength"/> bytes of this message into the <paramref name="data"/>.
		/// </summary>
		/// <param name="data">Output destination.</param>
		/// <param name="offset">Offset into <paramref name="data"/>.</param>
		public abstract void WriteRecord(byte[] data, int offset);

		/// <summary>
		/// Gets the content type of the message.
		/// </summary>
		/// <value>The protocol.</value>
		public TlsRecordType Protocol
		{
			get
			{
				return recordType;
			}
		}

		/// <summary>
		/// Depends on WriteRecord staying within SerializationLength; writing past it throws, and
		/// writing less leaves zero bytes at the end.
		/// </summary>
		public byte[] MakeBytes()
		{
			int len = SerializationLength;

			byte[] data = new byte[len];

			WriteRecord(data, 0);

			return data;
		}

		public TlsRecord(TlsRecordType rectype)
		{
			recordType = rectype;
		}
	}

	/// <summary>
	/// TLS alert message.
	/// </summary>
	internal class TlsAlert : TlsRecord
	{
		/// <summary>
		/// Kept as raw bytes so that values outside the enums, taken by the byte constructor, are
		/// preserved unchanged.
		/// </summary>
		private byte level;
		private byte description;

		public byte Level
		{
			get
			{
				return level;
			}
		}

		public byte Description
		{
			get
			{
				return description;
			}
		}

		/// <summary>
		/// True if the alert terminates the connection.
		/// </summary>
		public bool IsFatal
		{
			get
			{
				// Any level other than Warning is fatal, including unknown or unspecified levels.
				if (level != (byte)TlsAlertLevel.Warning)
				{
					return true;
				}

				// A warning is non-fatal only for the listed descriptions; for example, a warning
				// carrying HandshakeFailure still counts as fatal.
				switch ((TlsAlertDescription)description)
				{
					case TlsAlertDescription.CloseNotify:
					case TlsAlertDescription.BadCertificate:
					case TlsAlertDescription.UnsupportedCertificate:
					case TlsAlertDescription.CertificateRevoked:
					case TlsAlertDescription.CertificateExpired:
					case TlsAlertDescription.CertificateUnknown:
					case TlsAlertDescription.DecryptError:
					case TlsAlertDescription.UserCanceled:
					case TlsAlertDescription.NoRenegotiation:
						return false;

					default:
						return true;
				}
			}
		}

		/// <summary>
		/// True if the alert is a close notification.
		/// </summary>
		public bool IsCloseNotify
		{
			get
			{
				// Looks only at the description byte, so a close notify counts at any level.
				return description == 0;
			}
		}

		public override int SerializationLength
		{
			get
			{
				return 2;
			}
		}

		public override void WriteRecord(byte[] data, int offset)
		{
			// Level byte first, then description, matching the two bytes reported by
			// SerializationLength.
			data[offset] = level;
			data[offset + 1] = description;
		}

		public TlsAlert(TlsAlertLevel level, TlsAlertDescription description) : base(TlsRecordType.Alert)
		{
			this.level = (byte)level;
			this.description = (byte)description;
		}

		/// <summary>
		/// Stores the bytes as given without checking them against the enums, so ToString and
		/// IsFatal must cope with unknown values.
		/// </summary>
		public TlsAlert(byte level, byte description) : base(TlsRecordType.Alert)
		{
			this.level = level;
			this.description = description;
		}

		public override string ToString()
		{
			TlsAlertLevel alertLevel = (TlsAlertLevel)level;
			string name = GetDescriptionName((TlsAlertDescription)description);

			// An unspecified level prints without a level word; otherwise, for example, Fatal with
			// BadCertificate gives "Fatal alert: Bad certificate".
			if (alertLevel == TlsAlertLevel.Unspecified)
			{
				return "Alert: " + name;
			}

			return GetLevelName(alertLevel) + " alert: " + name;
		}

		public static string GetLevelName(TlsAlertLevel level)
		{
			string name;
			if (level == TlsAlertLevel.Warning)
			{
				name = "Warning";
			}
			else if (level == TlsAlertLevel.Fatal)
			{
				name = "Fatal";
			}
			else
			{
				// Any level other than Warning and Fatal, Unspecified included, is named
				// "Unknown".
				name = "Unknown";
			}
			return name;
		}

		public static string GetDescriptionName(TlsAlertDescription description)
		{
			switch (description)
			{
				case TlsAlertDescription.CloseNotify:
					return "Close notify";
				case TlsAlertDescription.UnexpectedMessage:
					return "Unexpected message";
				case TlsAlertDescription.BadRecordMac:
					return "Bad record MAC";
				case TlsAlertDescription.DecryptionFailed:
					return "Decryption failed";
				case TlsAlertDescription.RecordOverflow:
					return "Record overflow";
				case TlsAlertDescription.DecompressionFailure:
					return "Decompression failure";
				case TlsAlertDescription.HandshakeFailure:
					return "Handshake failure";
				case TlsAlertDescription.NoCertificate:
					return "No certificate";
				case TlsAlertDescription.BadCertificate:
					return "Bad certificate";
				case TlsAlertDescription.UnsupportedCertificate:
					return "Unsupported certificate";
				case TlsAlertDescription.CertificateRevoked:
					return "Certificate revoked";
				case TlsAlertDescription.CertificateExpired:
					return "Certificate expired";
				case TlsAlertDescription.CertificateUnknown:
					return "Certificate unknown";
				case TlsAlertDescription.IllegalParameter:
					return "Illegal parameter";
				case TlsAlertDescription.UnknownCa:
					return "Unknown CA";
				case TlsAlertDescription.AccessDenied:
					return "Access denied";
				case TlsAlertDescription.DecodeError:
					return "Decode error";
				case TlsAlertDescription.DecryptError:
					return "Decrypt error";
				case TlsAlertDescription.ExportRestriction:
					return "Export restriction";
				case TlsAlertDescription.ProtocolVersion:
					return "Protocol version";
				case TlsAlertDescription.InsufficientSecurity:
					return "Insufficient security";
				case TlsAlertDescription.InternalError:
					return "Internal error";
				case TlsAlertDescription.UserCanceled:
					return "User canceled";
				case TlsAlertDescription.NoRenegotiation:
					return "No renegotiation";
				default:
					// Descriptions not listed above, including raw bytes with no enum member, fall
					// back to this text.
					return "Unknown alert";
			}
		}
	}

	/// <summary>
	/// TLS change cipher spec message.
	/// </summary>
	internal class TlsChangeCipherSpec : TlsRecord
	{
		public override int SerializationLength
		{
			get
			{
				return 1;
			}
		}

		public override void WriteRecord(byte[] data, int offset)
		{
			// The body is always the single byte 1.
			data[offset] = 1;
		}

		public TlsChangeCipherSpec() : base(TlsRecordType.ChangeCipherSpec)
		{
		}

		/// <summary>
		/// Shared instance; the class holds no state beyond its record type, so one object can be
		/// serialized repeatedly.
		/// </summary>
		public static readonly TlsChangeCipherSpec Instance = new TlsChangeCipherSpec();
	}
}
