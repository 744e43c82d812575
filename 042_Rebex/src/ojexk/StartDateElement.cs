/*
 * Writes a source value as a StartDate element in the Exchange types namespace, reusing one
 * instance per namespace and local name.
 */
using System.Xml;

namespace ojexk
{
	internal class StartDateElement:ejeuo
	{ 
		public StartDateElement(string localName, string namespaceUri):base(localName, namespaceUri)
		{
		}
		
		public static StartDateElement GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key joins namespace and local name with a slash, e.g. "urn:a" and "Start"
			// give "urn:a/Start".
			var element = mluwk.sivpe<StartDateElement>(namespaceUri + "/" + localName);
			if (element==null)
			{
				element=new StartDateElement(localName, namespaceUri);
				mluwk.ipeum(element);
			}
			return element;
		}
		public void WriteValue(System.Xml.XmlWriter _writer, nduty source)
		{
            // The wrapper opens only when mfkyg is set; the matching close below uses the same
            // check so the tags stay paired.
            if (mfkyg!=null)_writer.WriteStartElement(aqygr.bisub(ycsbe), mfkyg, ycsbe);
			cygqj.eahgk(_writer, source.dydnw, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", zlrvw.fnxgx);
			if (mfkyg!=null)_writer.WriteEndElement();
		}
	}
}
