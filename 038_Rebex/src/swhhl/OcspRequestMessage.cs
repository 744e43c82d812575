using System;
using System.IO;
using Rebex.Security.Cryptography;

namespace swhhl
{

	// OCSPRequest     ::=     SEQUENCE {
	// 	tbsRequest                  TBSRequest,
	// 	optionalSignature   [0]     EXPLICIT Signature OPTIONAL }
	//
	// TBSRequest      ::=     SEQUENCE {
	// 	version             [0]     EXPLICIT Version DEFAULT v1,
	// 	requestorName       [1]     EXPLICIT GeneralName OPTIONAL,
	// 	requestList                 SEQUENCE OF Request,
	// 	requestExtensions   [2]     EXPLICIT Extensions OPTIONAL }
	//
	// 
	// Request         ::=     SEQUENCE {
	// 	reqCert                     CertID,
	// 	singleRequestExtensions [0] EXPLICIT Extensions OPTIONAL }

	/// <summary>
	/// OCSP request.
	/// </summary>
	internal class OcspRequestMessage : qspwr
	{
		/// <summary>
		/// This holds the TBSRequest as encoded. htbet writes this field, not tbsRequest, so
		/// changes made through Requests or Extensions after construction are not written.
		/// </summary>
		private euybg tbsRequestData;

		public bool IsSigned { get { return signature != null; } }
		public OcspRequestList Requests { get { return tbsRequest.Requests; } }
		public OcspExtensionList Extensions { get { return tbsRequest.Extensions; } }


		/// <summary>
		/// Length of OCSP Nonce value in bytes.
		/// </summary>
		public const int NonceLength = 32;

		OcspTbsRequest tbsRequest;
		OcspRequestSignature signature;     // optional field

		/// <summary>
		/// Creates an empty <see cref="OcspRequestMessage"/> which will
		/// be populated when read from a stream.
		/// </summary>
		public OcspRequestMessage()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OcspRequestMessage"/> class
		/// with a single certificate identifier and optional extensions.
		/// </summary>
		public OcspRequestMessage(etyeq certId, params OcspExtension[] extensions)
			: this(new etyeq[] { certId }, extensions)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OcspRequestMessage"/> class
		/// with a collection of certificate identifiers and optional extensions.
		/// </summary>
		public OcspRequestMessage(etyeq[] certIds, params OcspExtension[] extensions)
		{
			// RequestList needs at least one Request, so an empty or null set of IDs is rejected
			// here.
			if (certIds == null || certIds.Length == 0)
				throw new ArgumentException("Collection cannot be empty.", "certIds");

			this.tbsRequest = new OcspTbsRequest(null, certIds, extensions);
			// The encoding is taken once, right after tbsRequest is built.
			this.tbsRequestData = new euybg(notaa.ddpgu(this.tbsRequest));
		}

		void qspwr.fzeuh(yttwy type, bool constructed, int tag)
		{
			jewlp.jkxus(yttwy.qbapg, type, constructed);
		}

		qspwr qspwr.cvkbv(yttwy type, bool constructed, int tag)
		{
			switch (tag)
			{
				// Case 0 is the untagged tbsRequest; 65536 is the [0] optionalSignature.
				case 0:
					tbsRequestData = new euybg();
					return tbsRequestData;
				case 65536:
					signature = new OcspRequestSignature();
					return new lsnfy(signature, 0);
				default:
					return null;
			}
		}

		void qspwr.fpofk()
		{
			// tbsRequest is decoded from the stored bytes only after the whole message has been
			// read.
			if (tbsRequestData == null)
				throw new System.Security.Cryptography.CryptographicException("TBSRequest not found in OcspRequest.");

			this.tbsRequest = new OcspTbsRequest();
			jewlp.fgyhx(this.tbsRequest, tbsRequestData.nuost);
		}

		void qspwr.qxkve(byte[] data, int offset, int count)
		{

		}

		void qspwr.htbet(notaa writer)
		{
			// The [0] signature is written only when one was read.
			if (signature == null)
				writer.vnppn(tbsRequestData);
			else
				writer.vnppn(tbsRequestData, new lsnfy(signature, 0));
		}

		/// <summary>
		/// Creates an instance of the <see cref="OcspRequestMessage"/> class
		/// using the specified data stream.
		/// </summary>
		/// <param name="data">The data stream containing the OCSP request.</param>
		/// <returns>The decoded OCSP request.</returns>
		public static OcspRequestMessage Load(Stream data)
		{
			// result is filled through the qspwr callbacks while mudti reads the stream.
			OcspRequestMessage result = new OcspRequestMessage();
			using (jewlp writer = new jewlp(result))
				mudti.oiwue(data, writer);

			return result;
		}

		/// <summary>
		/// Creates an instance of nonce.
		/// </summary>
		/// <returns>The nonce.</returns>
		public static byte[] CreateNonce()
		{
			// This returns NonceLength (32) random bytes each time it is called.
			return CryptoHelper.GetRandomBytes(NonceLength);
		}
	}
}
