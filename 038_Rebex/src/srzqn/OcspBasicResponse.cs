using System;
using System.Security.Cryptography;
using Rebex;
using Rebex.Security.Cryptography;

namespace srzqn
{
	/// <summary>
	/// Represents a certificate status response from the OCSP server.
	/// </summary>
	internal class OcspBasicResponse : xfymm
	{
		/// <summary>
		/// Identifier of this response type, used when the basic response is carried inside an
		/// outer response.
		/// </summary>
		public static readonly gaxzc ResponseTypeOid = (gaxzc)az.br(53);

		private qzqky encodedResponseData;
		private ResponseData responseData;
		private gfihj signatureAlgorithm;
		private hkscd signature;
		private iuhkp certificates;

		/// <summary>
		/// Gets the OCSP response data.
		/// This data is signed by <see cref="hkscd">SignatureValue</see>.
		/// </summary>
		public ResponseData ResponseData
		{
			get { return responseData; }
		}

		/// <summary>
		/// Gets the algorithm used by the server to sign the OCSP response.
		/// </summary>
		public gfihj SignatureAlgorithm
		{
			get { return signatureAlgorithm; }
		}

		/// <summary>
		/// Gets the optional certificates supplied with the OCSP response.
		/// </summary>
		public iuhkp Certificates
		{
			get { return certificates; }
		}

		internal OcspBasicResponse()
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="OcspBasicResponse"/>.
		/// </summary>
		/// <param name="signer">The server certificate.</param>
		/// <param name="responder">The responder identifier containing the name or hash of the server's certificate subject.</param>
		/// <param name="producedAt">The date and time the response was generated.</param>
		/// <param name="responses">The collection of responses for requested certificates.</param>
		/// <param name="extensions">Optional extensions.</param>
		public OcspBasicResponse(zjnno signer, cdzrd responder, DateTime producedAt, SingleResponseCollection responses, params surnj[] extensions)
		{
			responseData = new ResponseData(responder, producedAt, responses, extensions);
			byte[] encoded = qnyvp.calyg(responseData);
			encodedResponseData = new qzqky(encoded);
			signatureAlgorithm = signer.lzadw;
			var signatureBytes = signer.oodbh(encoded);
			signature = new hkscd(signatureBytes, 0);
		}

		/// <summary>
		/// Validates the signature on the response.
		/// </summary>
		/// <param name="validator">The mechanism used for signature validation.</param>
		/// <returns>True if the signature is valid otherwise false.</returns>
		public bool Validate(undim validator)
		{
			if (validator == null)
				throw new ArgumentNullException(az.br(7294));
			jykvc parameters = new jykvc();
			// Verification uses the hash named by the response's own signature algorithm over the
			// encoded bytes, not over a re-encoding of the parsed data.
			parameters.qyjyd = signatureAlgorithm.kbybq(true);
			parameters.ghsji = SignatureFormat.Pkcs;
			return validator.gvlac(encodedResponseData.pgzzr, signature.haozb, parameters);
		}

		/// <summary>
		/// Checks a specified tag and its constructed character.
		/// If the tag is not recognized, return true / false depending on the encoding rules.
		/// If the tag is not expected, raise an exception.
		/// </summary>
		/// <param name="tag">The checked tag.</param>
		/// <param name="constructed">The tag constructed character.</param>
		/// <param name="tagNumber">The tag number.</param>
		public void hymoz(qjhlm tag, bool constructed, int tagNumber)
		{
			snhez.jqxla(qjhlm.cvafz, tag, constructed);
		}

		/// <summary>
		/// Returns an ASN.1 object defined by the specified tag, number and constructed character.
		/// </summary>
		/// <param name="tag">The required tag.</param>
		/// <param name="constructed">The tag constructed character.</param>
		/// <param name="tagNumber">The tag number.</param>
		public xfymm dxkan(qjhlm tag, bool constructed, int tagNumber)
		{
			// Tags 0–2 are the three universal-position fields in order; 65536 is the
			// context-specific [0] wrapper holding the optional certificates.
			switch (tagNumber)
			{
			case 0:
				encodedResponseData = new qzqky();
				return encodedResponseData;
			case 1:
				signatureAlgorithm = new gfihj();
				return signatureAlgorithm;
			case 2:
				signature = new hkscd();
				return signature;
			case 65536:
				certificates = new iuhkp(false);
				return new ipgsx(certificates, 0);
			default:
				return null;
			}
		}

		/// <summary>
		/// Performs validation checking on what was read from the stream.
		/// </summary>
		/// <exception cref="System.Security.Cryptography.CryptographicException">
		/// Thrown when any required field is missing.
		/// </exception>
		public void dxiom()
		{
			if (encodedResponseData == null)
				throw new CryptographicException(az.br(431));
			if (signatureAlgorithm == null)
				throw new CryptographicException(az.br(464));
			if (signature == null)
				throw new CryptographicException(az.br(15));
			// Response data is parsed only after the whole response is read, from the raw captured
			// bytes that the signature covers.
			responseData = new ResponseData();
			snhez.iqeqc(responseData, encodedResponseData.pgzzr);
			if (certificates != null)
				certificates.gxrsq();
		}

		/// <summary>
		/// Does nothing for _OC_SPR_.
		/// </summary>
		public void homwf(byte[] data, int offset, int count)
		{
		}

		/// <summary>
		/// Encodes this instance into the specified encoder.
		/// </summary>
		public void huzkl(qnyvp encoder)
		{
			// The certificates field is omitted when empty so an empty [0] is never encoded.
			if (certificates != null && certificates.Count != 0)
			{
				encoder.rezof(new xfymm[] { encodedResponseData, signatureAlgorithm, signature, new ipgsx(certificates, 0) });
				return;
			}
			encoder.rezof(new xfymm[] { encodedResponseData, signatureAlgorithm, signature });
		}
	}
}
