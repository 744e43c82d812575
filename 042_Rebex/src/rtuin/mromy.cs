/*
 * Writes the fields common to both permission kinds. jwhom and mtffs use it with a null element
 * name, so its output merges into their elements. The UserId child is written when pdzpi is not
 * null, and each other optional value is paired with a bool field and written only when that flag
 * is set.
 */
using System.Xml;
namespace rtuin
{
	internal class mromy : oniah
	{
		private qkxhb userIdSerializer;

		public static mromy cntcp(string elementName, string xmlNamespace)
		{
			mromy cached = wdrjs.pbdvx<mromy>(xmlNamespace + "/" + elementName);
			mromy result;
			if (cached != null)
			{
				result = cached;
			}
			else
			{
				result = new mromy(elementName, xmlNamespace);
				wdrjs.qcusm(result);
			}
			return result;
		}

		public mromy(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		/// <summary>
		/// Takes the base type gffli, so callers pass their own permission subtypes; the order of
		/// the blocks below is the order of elements in the output.
		/// </summary>
		public void czdje(XmlWriter writer, gffli value)
		{
			string localName = roqst;
			if (localName != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
			}
			if (value.pdzpi != null)
			{
				userIdSerializer = qkxhb.vsibl("UserId", "http://schemas.microsoft.com/exchange/services/2006/types");
				userIdSerializer.yybsn(writer, value.pdzpi);
			}
			// For example, with ejcml false CanCreateItems is left out entirely, even if gpups is
			// true.
			if (value.ejcml)
			{
				vjliv.eycbg(writer, value.gpups, "CanCreateItems", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.wuqbk)
			{
				vjliv.eycbg(writer, value.vvela, "CanCreateSubFolders", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.xoqpr)
			{
				vjliv.eycbg(writer, value.nraje, "IsFolderOwner", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.xpdsk)
			{
				vjliv.eycbg(writer, value.lgqwr, "IsFolderVisible", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.ieblu)
			{
				vjliv.eycbg(writer, value.djuiq, "IsFolderContact", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.lqcjl)
			{
				vjliv.oiknc(writer, value.ibiqr, "EditItems", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.nebdd)
			{
				vjliv.oiknc(writer, value.ryfsh, "DeleteItems", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
