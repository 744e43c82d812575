/*
 * Writes a contacts-folder value. The shared folder fields are written inline by a nameless yyuig,
 * then SharingEffectiveRights when the vmcit flag is set, then a PermissionSet when ofpzv is
 * present. The order of these calls fixes the order of the child elements.
 */
using System.Xml;
namespace rtuin
{
	internal class ctzzx : fsdzc<hjjrf>
	{
		private yyuig baseFolderSerializer;

		private rxwem permissionSetSerializer;

		public static ctzzx phjpm(string elementName, string xmlNamespace)
		{
			ctzzx cached = wdrjs.pbdvx<ctzzx>(xmlNamespace + "/" + elementName);
			ctzzx result;
			if (cached != null)
			{
				result = cached;
			}
			else
			{
				result = new ctzzx(elementName, xmlNamespace);
				wdrjs.qcusm(result);
			}
			return result;
		}

		public ctzzx(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// With a null element name jblix opens no element of its own, and the cache key
			// becomes the namespace plus a trailing slash.
			baseFolderSerializer = yyuig.nvjzf(null, xmlNamespace);
		}

		public override void yybsn(XmlWriter writer, hjjrf value)
		{
			string localName = roqst;
			if (localName != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
			}
			baseFolderSerializer.jblix(writer, value);
			if (value.vmcit)
			{
				vjliv.oiknc(writer, value.nfvop, "SharingEffectiveRights", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.ofpzv != null)
			{
				permissionSetSerializer = rxwem.qnonm("PermissionSet", "http://schemas.microsoft.com/exchange/services/2006/types");
				permissionSetSerializer.yybsn(writer, value.ofpzv);
			}
			if (roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
