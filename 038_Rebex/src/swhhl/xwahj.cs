/*
 * Models the to-be-signed part of an OCSP request and the optional request signature.
 * OcspTbsRequest is either built from a requestor, certificate IDs and extensions, or created
 * empty and filled by cvkbv while reading. Its fpofk checks that the request list arrived, and its
 * htbet writes the fields back in grammar order, dropping a default version and empty parts.
 * OcspRequestSignature is only filled by reading: it needs an algorithm and a signature value and
 * may carry certificates, and its htbet writes whichever of these are set.
 */
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography.Pkcs;

namespace swhhl
{
	// TBSRequest ::=      SEQUENCE {
	//	version             [0] EXPLICIT Version DEFAULT v1,
	//	requestorName       [1] EXPLICIT GeneralName OPTIONAL,
	//	requestList             SEQUENCE OF Request,
	//	requestExtensions   [2] EXPLICIT Extensions OPTIONAL }
	//
	// 
	// Request ::=         SEQUENCE {
	//	reqCert                     CertID,
	//	singleRequestExtensions [0] EXPLICIT Extensions OPTIONAL }

	internal class OcspTbsRequest : qspwr
	{
		private const int DefaultVersion = 0;

		private zmdbf version;
		private xbkuq requestorName;
		private OcspRequestList requests;
		private OcspExtensionList extensions;

		public OcspRequestList Requests { get { return requests; } }
		public OcspExtensionList Extensions { get { return extensions ?? (extensions = OcspExtensionList.Create()); } }

		internal OcspTbsRequest()
		{

		}

		/// <summary>
		/// Each certificate ID becomes its own OcspSingleRequest, in the order given;
		/// OcspRequestMessage rejects a null or empty certIds array before calling this.
		/// </summary>
		public OcspTbsRequest(xbkuq requestor, etyeq[] certIds, params OcspExtension[] requestExtensions)
		{
			this.requestorName = requestor;

			this.requests = new OcspRequestList();
			foreach (etyeq id in certIds)
				this.requests.Add(new OcspSingleRequest(id));

			// A null or empty extension array leaves extensions null, so no extensions field is
			// written.
			if (requestExtensions != null && requestExtensions.Length > 0)
				this.extensions = OcspExtensionList.Create(requestExtensions);
		}

		void qspwr.fzeuh(yttwy type, bool constructed, int tag)
		{
			jewlp.jkxus(yttwy.qbapg, type, constructed);
		}

		/// <summary>
		/// Each optional field comes back wrapped in lsnfy with the same number htbet writes it
		/// with: 0 for version, 1 for requestorName, 2 for extensions. Tag 0 gives the untagged
		/// request list.
		/// </summary>
		qspwr qspwr.cvkbv(yttwy type, bool constructed, int tag)
		{
			switch (tag)
			{
				case 65536:
					version = new zmdbf();
					return new lsnfy(version, 0);
				case 65537:
					requestorName = new xbkuq();
					return new lsnfy(requestorName, 1);
				case 0:
					requests = new OcspRequestList();
					return requests;
				case 65538:
					extensions = new OcspExtensionList();
					return new lsnfy(extensions, 2);
			}
			return null;
		}

		void qspwr.fpofk()
		{
			if (requests == null)
				throw new System.Security.Cryptography.CryptographicException("RequestList not found in OcspRequest.");

			if (extensions != null)
				extensions.dwpys();
		}

		void qspwr.qxkve(byte[] data, int offset, int count)
		{

		}

		void qspwr.htbet(notaa writer)
		{
			var items = new System.Collections.Generic.List<qspwr>();
			// A version whose nxgwi() is 0 is the DEFAULT and is left out; requests is always
			// written, between requestorName and extensions.
			if (version != null && version.nxgwi() != 0)
				items.Add(new lsnfy(version, 0));

			if (requestorName != null)
				items.Add(new lsnfy(requestorName, 1));

			items.Add(requests);

			if (extensions != null && extensions.Count > 0)
				items.Add(new lsnfy(extensions, 2));

			writer.dzjhl(items);
		}
	}

	// Signature         ::=       SEQUENCE {
	//	signatureAlgorithm      AlgorithmIdentifier,
	//	signature               BIT STRING,
	//	certs               [0] EXPLICIT SEQUENCE OF Certificate OPTIONAL }
	internal class OcspRequestSignature : qspwr
	{
		private AlgorithmIdentifier algorithm;

		private jmmyd signatureValue;

		private CertificateCollection certificates;

		internal OcspRequestSignature()
		{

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
					algorithm = new AlgorithmIdentifier();
					return algorithm;
				case 1:
					signatureValue = new jmmyd();
					return signatureValue;
				case 65536:
					// Certificates are read into a CertificateCollection wrapped in lsnfy with 0,
					// per certs [0] EXPLICIT.
					certificates = new CertificateCollection(false);
					return new lsnfy(certificates, 0); 
			}
			return null;
		}

		void qspwr.fpofk()
		{
			// Certificates are optional, but algorithm and signatureValue must both have been
			// read.
			if (algorithm == null)
				throw new System.Security.Cryptography.CryptographicException("SignatureAlgorithm not found in OcspRequest.");

			if (signatureValue == null)
				throw new System.Security.Cryptography.CryptographicException("Signature not found in OcspRequest.");
		}

		void qspwr.qxkve(byte[] data, int offset, int count)
		{

		}

		void qspwr.htbet(notaa writer)
		{
			// Without certificates, only the algorithm and the signature value are written.
			if (certificates == null || certificates.Count == 0)
				writer.vnppn(algorithm, signatureValue);
			else
				writer.vnppn(algorithm, signatureValue, new lsnfy(certificates, 0));
		}

	}
}
