/*
 * Writes one calendar permission entry. A nameless mromy writes the common permission fields
 * inline, then ReadItems follows if lhoew is set, then CalendarPermissionLevel, which has no
 * presence flag and is passed to the writer on every call.
 */
using System.Xml;
namespace rtuin
{
	internal class jwhom : fsdzc<mowob>
	{
		private mromy basePermissionSerializer;

		public static jwhom mitnk(string elementName, string xmlNamespace)
		{
			jwhom cached = wdrjs.pbdvx<jwhom>(xmlNamespace + "/" + elementName);
			jwhom result;
			if (cached != null)
			{
				result = cached;
			}
			else
			{
				result = new jwhom(elementName, xmlNamespace);
				wdrjs.qcusm(result);
			}
			return result;
		}

		public jwhom(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			basePermissionSerializer = mromy.cntcp(null, xmlNamespace);
		}

		public override void yybsn(XmlWriter writer, mowob value)
		{
			string localName = roqst;
			if (localName != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
			}
			// mowob values are accepted where czdje expects gffli, so the shared fields come from
			// the same code used for ordinary permissions.
			basePermissionSerializer.czdje(writer, value);
			if (value.lhoew)
			{
				vjliv.oiknc(writer, value.wvuwl, "ReadItems", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			vjliv.oiknc(writer, value.ovaso, "CalendarPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			if (roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
