/*
 * Holds an OCSP certificate status as one of three alternatives in an xllkh. Index 0 with an empty
 * vspty is good, 1 with an OcspRevokedInfo is revoked, and 2 with an empty vspty is unknown.
 * Create builds the empty shell for a tag met while reading, and the CreateGood, CreateRevoked and
 * CreateUnknown factories build the same shapes for writing. Every qspwr member forwards to
 * choice.
 */
using System;
using Rebex.Security.Cryptography.Pkcs;
using Rebex.Security.Certificates.Ocsp;

namespace swhhl
{
	internal class OcspCertStatus : qspwr
	{
		private readonly xllkh choice;

		public bool IsGood { get { return Status == OcspCertStatusValue.Good; } }
		public OcspCertStatusValue Status { get { return (OcspCertStatusValue)choice.idvlb; } }
		/// <summary>
		/// Null whenever choice.upwwc is not an OcspRevokedInfo.
		/// </summary>
		public OcspRevokedInfo RevokedInfo { get { return choice.upwwc as OcspRevokedInfo; } }

		private OcspCertStatus(qspwr value, int index, yttwy type)
		{
			choice = new xllkh(value, index, type);
		}

		internal static OcspCertStatus Create(yttwy type, bool constructed, int tag)
		{
			// The type and constructed arguments are ignored, and any tag other than 65536, 65537
			// or 65538 yields null.
			switch (tag)
			{
				case 65536:
					return new OcspCertStatus(new vspty(), 0, yttwy.gmtun);
				case 65537:
					return new OcspCertStatus(new OcspRevokedInfo(), 1, yttwy.qbapg);
				case 65538:
					return new OcspCertStatus(new vspty(), 2, yttwy.gmtun);
				default:
					return null;
			}
		}

		public static OcspCertStatus CreateGood()
		{
			return new OcspCertStatus(new vspty(), 0, yttwy.gmtun);
		}

		public static OcspCertStatus CreateRevoked(RevocationReason reason, DateTime revocationTime)
		{
			return new OcspCertStatus(new OcspRevokedInfo(reason, revocationTime), 1, yttwy.qbapg);
		}

		public static OcspCertStatus CreateUnknown()
		{
			return new OcspCertStatus(new vspty(), 2, yttwy.gmtun);
		}

		void qspwr.fzeuh(yttwy type, bool constructed, int tag) { choice.fzeuh(type, constructed, tag); }
		qspwr qspwr.cvkbv(yttwy type, bool constructed, int tag) { return choice.cvkbv(type, constructed, tag); }
		void qspwr.fpofk() { choice.fpofk(); }
		void qspwr.qxkve(byte[] data, int offset, int count) { choice.qxkve(data, offset, count); }
		void qspwr.htbet(notaa writer) { writer.fplzk(choice); }
	}
}
