/*
 * Writes a calendar-folder value in the same shape as the contacts folder. Its PermissionSet goes
 * through univn, so the entries inside are calendar permissions rather than folder permissions. A
 * nameless yyuig first writes the shared folder fields inline.
 */
using System.Xml;
namespace rtuin
{
	internal class nzfhr : fsdzc<klwmk>
	{
		private yyuig baseFolderSerializer;

		private univn permissionSetSerializer;

		public static nzfhr qsfhu(string elementName, string xmlNamespace)
		{
			nzfhr cached = wdrjs.pbdvx<nzfhr>(xmlNamespace + "/" + elementName);
			nzfhr result;
			if (cached != null)
			{
				result = cached;
			}
			else
			{
				result = new nzfhr(elementName, xmlNamespace);
				wdrjs.qcusm(result);
			}
			return result;
		}

		public nzfhr(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseFolderSerializer = yyuig.nvjzf(null, xmlNamespace);
		}

		public override void yybsn(XmlWriter writer, klwmk value)
		{
			string localName = roqst;
			if (localName != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
			}
			baseFolderSerializer.jblix(writer, value);
			// sptsk gates SharingEffectiveRights; when it is false the element is omitted and
			// cdvsq is ignored.
			if (value.sptsk)
			{
				vjliv.oiknc(writer, value.cdvsq, "SharingEffectiveRights", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.mhokv != null)
			{
				permissionSetSerializer = univn.hzfqg("PermissionSet", "http://schemas.microsoft.com/exchange/services/2006/types");
				permissionSetSerializer.yybsn(writer, value.mhokv);
			}
			if (roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
