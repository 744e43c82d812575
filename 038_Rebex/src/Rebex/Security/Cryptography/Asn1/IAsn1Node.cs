/*
 * Methods to begin an ASN.1 node, add child nodes, append bytes, finish it and save it through an
 * Asn1Encoder.
 */
namespace Rebex.Security.Cryptography.Asn1
{
	internal interface IAsn1Node
	{
		void Begin(Asn1Type type, bool constructed, int position);

		IAsn1Node CreateNode(Asn1Type type, bool constructed, int position);

		void GrowNode(byte[] buffer, int offset, int count);

		void Finish();

		void Save(Asn1Encoder output);
	}
}
