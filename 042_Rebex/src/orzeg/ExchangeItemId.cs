/*
 * Returns a cached identifier for an id and change key pair, creating and registering one on a
 * miss, and writes it as an empty XML element.
 */
using System.Xml;

namespace orzeg
{
	internal class ExchangeItemId : fquqz
	{
		public static ExchangeItemId GetOrCreate(string id, string changeKey)
		{
			// The lookup key is changeKey, a slash, then id, so "ck" and "42" give "ck/42".
			ExchangeItemId result = cxmnr.mwvgw<ExchangeItemId>(changeKey + "/" + id);
			if (result == null)
			{
				result = new ExchangeItemId(id, changeKey);
				cxmnr.bcqtk(result);
			}
			return result;
		}

		public ExchangeItemId(string paramValue, string paramValue2)
			: base(paramValue, paramValue2)
		{
		}

		public void WriteTo(XmlWriter paramXmlWriter, eldot paramContext)
		{
			if (this.ipicf != null)
			{
				// The element's local name is ipicf and its namespace is dfmtu; nothing is written
				// when ipicf is null.
				paramXmlWriter.WriteStartElement(mgayq.jcrvp(this.dfmtu), this.ipicf, this.dfmtu);
			}
			if (this.ipicf != null)
			{
				paramXmlWriter.WriteEndElement();
			}
		}
	}
}
