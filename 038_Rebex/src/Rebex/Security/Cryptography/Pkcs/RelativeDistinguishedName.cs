/*
 * Represents one name component as a SET of attribute pairs; each decoded child becomes a new
 * AttributeTypeAndValue appended in the order read, ignoring its position.
 */
using Rebex.Security.Cryptography.Asn1;

namespace Rebex.Security.Cryptography.Pkcs
{
	#region RelativeDistinguishedName
	internal class RelativeDistinguishedName : CryptographicCollection<AttributeTypeAndValue>, IAsn1Node
	{
		internal RelativeDistinguishedName()
			: base(Asn1Type.Set)
		{
		}

		IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
		{
			AttributeTypeAndValue atav = new AttributeTypeAndValue();
			Items.Add(atav);
			return atav;
		}
	}
	#endregion
}
