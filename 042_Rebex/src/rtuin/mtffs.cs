/*
 * Writes one folder permission entry. The common fields go through a nameless mromy, then
 * ReadItems is written when bsmih is set, then PermissionLevel, which is written on every call
 * without a flag.
 */
using System.Xml;
namespace rtuin
{
	internal class mtffs : fsdzc<xxfld>
	{
		private mromy basePermissionSerializer;

		public static mtffs blqsd(string elementName, string xmlNamespace)
		{
			mtffs cached = wdrjs.pbdvx<mtffs>(xmlNamespace + "/" + elementName);
			mtffs result;
			if (cached != null)
			{
				result = cached;
			}
			else
			{
				result = new mtffs(elementName, xmlNamespace);
				wdrjs.qcusm(result);
			}
			return result;
		}

		public mtffs(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			basePermissionSerializer = mromy.cntcp(null, xmlNamespace);
		}

		public override void yybsn(XmlWriter writer, xxfld value)
		{
			string localName = roqst;
			if (localName != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
			}
			// Must come first so the shared fields precede ReadItems and PermissionLevel inside
			// the same element.
			basePermissionSerializer.czdje(writer, value);
			if (value.bsmih)
			{
				vjliv.oiknc(writer, value.pblec, "ReadItems", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			// Unlike ReadItems, zrdbn has no presence flag paired with it.
			vjliv.oiknc(writer, value.zrdbn, "PermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			if (roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
