/*
 * Looks up or creates a named XML descriptor, then writes a value's StartDate into an Exchange
 * types-namespace element, wrapped in an outer element only when tdhnb is set.
 */
using System.Xml;
using Rebex.Mail;

namespace bnybt
{
	internal class DateTimeData : txbmh
	{
		public static DateTimeData GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and name, e.g. "urn:a" and "Start" give "urn:a/Start"; on
			// null a new instance goes to lnrwg.amtej.
			DateTimeData data = lnrwg.cjxsq<DateTimeData>(namespaceUri + "/" + localName);
			if (data == null)
			{
				data = new DateTimeData(localName, namespaceUri);
				lnrwg.amtej(data);
			}
			return data;
		}

		public DateTimeData(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void WriteValue(XmlWriter writer, jbbnf value)
		{
			// This check matches the one before WriteEndElement, keeping start and end tags
			// paired.
			if (tdhnb != null)
			{
				writer.WriteStartElement(ppisx.xnumq(xfzde), tdhnb, xfzde);
			}
			migig.zftfx(writer, value.jdrsp, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", mefzn.ooqon);
			if (tdhnb != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
