/*
 * Represents a TLS alert as a level, a description and a qfqvb source. yfmhb sets the source to
 * ulvpf for the alerts it parses, and the two-argument constructor sets it to lzbpe. The setters
 * are private and only the constructor calls them, so an instance does not change after creation.
 * Equality and hashing use all three parts, and gflcm and ToString give readable text.
 */
using System;

namespace idwzl
{
	internal class hmyfa : IEquatable<hmyfa>
	{
		/// <summary>
		/// Size of an encoded alert: one level byte plus one description byte, which is the layout
		/// ughkx writes and yfmhb requires.
		/// </summary>
		public const int jshsb = 2;

		private const string AlertFormat = "Alert({0}, {1}, {2})";

		private whvgh level;

		private fjxam description;

		private qfqvb source;

		public hmyfa(whvgh alertLevel, fjxam alertDescription)
			: this(alertLevel, alertDescription, qfqvb.lzbpe)
		{
		}

		public hmyfa(whvgh alertLevel, fjxam alertDescription, qfqvb alertSource)
		{
			bjusw.hrbvf(alertLevel);
			bjusw.cxsoh(alertDescription);
			// Level and description are first checked by bjusw, and default(qfqvb) is rejected so
			// that every alert carries an explicit source.
			if (alertSource == default(qfqvb))
			{
				throw new ArgumentException("alertSource");
			}
			nalga = alertLevel;
			hiurn = alertDescription;
			oyhzp = alertSource;
		}

		public whvgh nalga
		{
			get
			{
				return level;
			}
			private set
			{
				level = value;
			}
		}

		public fjxam hiurn
		{
			get
			{
				return description;
			}
			private set
			{
				description = value;
			}
		}

		public qfqvb oyhzp
		{
			get
			{
				return source;
			}
			private set
			{
				source = value;
			}
		}

		public bool whwjk()
		{
			return oyhzp == qfqvb.ulvpf;
		}

		public bool cqgwr()
		{
			return oyhzp == qfqvb.lzbpe;
		}

		public bool Equals(hmyfa other)
		{
			if (object.ReferenceEquals(null, other))
			{
				return false;
			}
			if (object.ReferenceEquals(this, other))
			{
				return true;
			}
			return nalga == other.nalga && hiurn == other.hiurn && oyhzp == other.oyhzp;
		}

		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(null, obj))
			{
				return false;
			}
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			// Requires the exact same runtime type, so an instance of a subclass never equals a
			// plain hmyfa.
			return obj.GetType() == GetType() && Equals((hmyfa)obj);
		}

		public override int GetHashCode()
		{
			// Level and description are truncated to a byte first. Example: level 2, description
			// 40 and source 1 give 794 ^ 40 ^ 1 = 819.
			return (byte)nalga * 397 ^ (byte)hiurn ^ (int)oyhzp;
		}

		public string gflcm()
		{
			switch (hiurn)
			{
			case fjxam.icbwb:
				return "CloseNotify";
			case fjxam.wsbua:
				return "UnexpectedMessage";
			case fjxam.riyun:
				return "BadRecordMac";
			case fjxam.qnhff:
				return "RecordOverflow";
			case fjxam.kbeot:
				return "HandshakeFailure";
			case fjxam.khqst:
				return "BadCertificate";
			case fjxam.ztdjh:
				return "UnsupportedCertificate";
			case fjxam.xziqk:
				return "CertificateRevoked";
			case fjxam.levoz:
				return "CertificateExpired";
			case fjxam.ymmfk:
				return "CertificateUnknown";
			case fjxam.burdg:
				return "IllegalParameter";
			case fjxam.dsdik:
				return "UnknownCa";
			case fjxam.acfyw:
				return "AccessDenied";
			case fjxam.mkltu:
				return "DecodeError";
			case fjxam.glxju:
				return "DecryptError";
			case fjxam.takfe:
				return "ProtocolVersion";
			case fjxam.lutlv:
				return "InsufficientSecurity";
			case fjxam.xixtx:
				return "InternalError";
			case fjxam.rvtwm:
				return "InappropriateFallback";
			case fjxam.oaahw:
				return "UserCanceled";
			case fjxam.gjhnw:
				return "MissingExtension";
			case fjxam.pdnxt:
				return "UnsupportedExtension";
			case fjxam.glxjp:
				return "UnrecognizedName";
			case fjxam.ouycc:
				return "BadCertificateStatusResponse";
			case fjxam.wvoio:
				return "UnknownPskIdentity";
			case fjxam.sbkyy:
				return "CertificateRequired";
			case fjxam.eimsb:
				return "NoApplicationProtocol";
			default:
				// Descriptions without a name fall back to "Unknown" followed by the value,
				// formatted by buqhy.hzwmp.
				return buqhy.hzwmp("Unknown{0}", hiurn);
			}
		}

		public override string ToString()
		{
			// Produces Alert(name, level, source), with the level and source text taken from
			// bjusw.
			return buqhy.zkafa(AlertFormat, gflcm(), bjusw.wwclh(nalga), bjusw.czxtg(oyhzp));
		}
	}
}
