/*
 * Writes a folder value as XML. The shared folder fields come from a yyuig built with a null
 * element name, so they are written straight into this element with no wrapper of their own. An
 * optional PermissionSet and then an UnreadCount follow, in that fixed order.
 */
using System.Xml;
namespace rtuin
{
	internal class cimgv : fsdzc<kvcix>
	{
		private yyuig baseFolderSerializer;

		private rxwem permissionSetSerializer;

		public static cimgv ettpk(string elementName, string xmlNamespace)
		{
			cimgv cached = wdrjs.pbdvx<cimgv>(xmlNamespace + "/" + elementName);
			cimgv result;
			if (cached != null)
			{
				result = cached;
			}
			else
			{
				result = new cimgv(elementName, xmlNamespace);
				wdrjs.qcusm(result);
			}
			return result;
		}

		public cimgv(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseFolderSerializer = yyuig.nvjzf(null, xmlNamespace);
		}

		public override void yybsn(XmlWriter writer, kvcix value)
		{
			string localName = roqst;
			if (localName != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
			}
			baseFolderSerializer.jblix(writer, value);
			if (value.iavtu != null)
			{
				permissionSetSerializer = rxwem.qnonm("PermissionSet", "http://schemas.microsoft.com/exchange/services/2006/types");
				permissionSetSerializer.yybsn(writer, value.iavtu);
			}
			// The xjwwn flag alone decides this, so a count of zero is still written when the flag
			// is set.
			if (value.xjwwn)
			{
				vjliv.wtpxv(writer, value.sszjr, "UnreadCount", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
