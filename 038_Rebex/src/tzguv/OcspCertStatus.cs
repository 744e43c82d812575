/*
 * Holds one certificate status as a three-way choice kept in a dltpa. Indexes 0 and 2 carry an
 * empty cknxa with tag class xirut, and index 1 carries an OcspRevokedInfo with class fcdgo. The
 * static factories pick the branch when building, Create picks it while reading, and every xlbgj
 * member then forwards to the dltpa.
 */
namespace tzguv
{
	public class OcspCertStatus : xlbgj
	{
		private readonly dltpa choice;

		public bool IsGood => Value == Rebex.Security.Certificates.Ocsp.OcspCertStatusValue.Good;

		/// <summary>
		/// Value casts fvbdi from the choice. RevokedInfo is null unless the chosen payload is an
		/// OcspRevokedInfo.
		/// </summary>
		public Rebex.Security.Certificates.Ocsp.OcspCertStatusValue Value => (Rebex.Security.Certificates.Ocsp.OcspCertStatusValue)choice.fvbdi;

		public OcspRevokedInfo RevokedInfo => choice.pgzvf as OcspRevokedInfo;

		private OcspCertStatus(xlbgj value, int tag, xkjxt tagClass)
		{
			choice = new dltpa(value, tag, tagClass);
		}

		internal static OcspCertStatus Create(xkjxt tagClass, bool isConstructed, int tag)
		{
			switch (tag)
			{
			// The tag selects the branch: 65536, 65537 and 65538 give indexes 0, 1 and 2. Only
			// 65537 supplies an OcspRevokedInfo to be filled, and any other tag returns null.
			case 65536:
				return new OcspCertStatus(new cknxa(), 0, xkjxt.xirut);
			case 65537:
				return new OcspCertStatus(new OcspRevokedInfo(), 1, xkjxt.fcdgo);
			case 65538:
				return new OcspCertStatus(new cknxa(), 2, xkjxt.xirut);
			}
			return null;
		}

		public static OcspCertStatus Good()
		{
			return new OcspCertStatus(new cknxa(), 0, xkjxt.xirut);
		}

		public static OcspCertStatus Revoked(mqamz reason, System.DateTime revocationTime)
		{
			return new OcspCertStatus(new OcspRevokedInfo(reason, revocationTime), 1, xkjxt.fcdgo);
		}

		public static OcspCertStatus Unknown()
		{
			return new OcspCertStatus(new cknxa(), 2, xkjxt.xirut);
		}

		void xlbgj.nilog(xkjxt tagClass, bool isConstructed, int tag)
		{
			choice.nilog(tagClass, isConstructed, tag);
		}

		xlbgj xlbgj.ecuha(xkjxt tagClass, bool isConstructed, int tag)
		{
			return choice.ecuha(tagClass, isConstructed, tag);
		}

		void xlbgj.hkgcg()
		{
			choice.hkgcg();
		}

		void xlbgj.bgiyw(byte[] buffer, int offset, int count)
		{
			choice.bgiyw(buffer, offset, count);
		}

		void xlbgj.wgofq(nlmwj writer)
		{
			writer.dlaah(choice);
		}
	}
}
