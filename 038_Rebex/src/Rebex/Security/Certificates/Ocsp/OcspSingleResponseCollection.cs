/*
 * Holds OCSP single responses as an ASN.1 sequence; while decoding, each child element becomes a
 * new empty OcspSingleResponse, appended in order, for the decoder to fill.
 */
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Asn1;
using Rebex.Security.Certificates.Extensions;

namespace Rebex.Security.Certificates.Ocsp
{
	internal class OcspSingleResponseCollection : CryptographicCollection<OcspSingleResponse>, IAsn1Node
	{
		public OcspSingleResponseCollection()
			: base(Asn1Type.Sequence)
		{
		}

		IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
		{
			var response = new OcspSingleResponse();
			this.Items.Add(response);
			return response;
		}
	}
}
