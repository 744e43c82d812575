/*
 * Represents one Request of an OCSP request: a CertID plus optional singleRequestExtensions. The
 * public constructor sets certId for writing. While reading, cvkbv creates certId for tag 0 and,
 * for 65536, an extension list returned wrapped in lsnfy with 0; fpofk then demands that certId
 * was read.
 */
namespace swhhl
{
#pragma warning disable 1591

	// Request ::=         SEQUENCE {
	//	reqCert                     CertID,
	//	singleRequestExtensions [0] EXPLICIT Extensions OPTIONAL }
	//
	// CertID ::=          SEQUENCE {
	//	hashAlgorithm       AlgorithmIdentifier,
	//	issuerNameHash      OCTET STRING, -- Hash of Issuer's DN
	//	issuerKeyHash       OCTET STRING, -- Hash of Issuers public key
	//	serialNumber        CertificateSerialNumber }

	internal class OcspSingleRequest : qspwr
	{
		#region variables
		private etyeq certId;
		#endregion//variables

		#region properties
		public etyeq CertId
		{
			get { return certId; }
		}

		private OcspExtensionList extensions;

		public OcspExtensionList Extensions
		{
			// Created empty on first access; htbet leaves out a null or empty list, so this getter
			// never adds an empty extensions field.
			get { return extensions ?? (extensions = OcspExtensionList.Create()); }
		}
		#endregion//properties

#pragma warning restore 1591

		internal OcspSingleRequest()
		{

		}

		public OcspSingleRequest(etyeq certId)
		{
			this.certId = certId;
		}

		void qspwr.fzeuh(yttwy type, bool constructed, int tag)
		{
			jewlp.jkxus(yttwy.qbapg, type, constructed);
		}

		qspwr qspwr.cvkbv(yttwy type, bool constructed, int tag)
		{
			switch (tag)
			{
				case 0:
					certId = new etyeq();
					return certId;
				case 65536:
					extensions = new OcspExtensionList();
					return new lsnfy(extensions, 0);
			}
			return null;
		}

		void qspwr.fpofk()
		{
			if (certId == null)
				throw new System.Security.Cryptography.CryptographicException("CertID not found in OcspRequest.");

			if (extensions != null)
				extensions.dwpys();
		}

		void qspwr.qxkve(byte[] data, int offset, int count)
		{

		}

		void qspwr.htbet(notaa writer)
		{
			// CertID is always written; extensions follow under lsnfy with 0 only when the list
			// has entries.
			if (extensions == null || extensions.Count == 0)
				writer.vnppn(certId);
			else
				writer.vnppn(certId, new lsnfy(extensions, 0));
		}
	}
}
