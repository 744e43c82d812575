/*
 * Caches one element instance per namespace and local name, and writes a request's StartDate
 * value, optionally wrapped in an outer element.
 */
namespace hpeju
{
	internal class StartDateElement : ofyfp
	{
		public static StartDateElement GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key joins namespace and name with a slash, so "urn:a" and "x" give
			// "urn:a/x".
			StartDateElement element = rjlga.yrtoc<StartDateElement>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new StartDateElement(localName, namespaceUri);
				rjlga.ffmgj(element);
			}
			return element;
		}

		public StartDateElement(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void Write(System.Xml.XmlWriter writer, xwcst request)
		{
			// The wrapper is written only when gsdeo is set, and the closing WriteEndElement below
			// repeats the same check so start and end stay paired.
			if (gsdeo != null)
			{
				writer.WriteStartElement(ikdmv.bxteb(govdu), gsdeo, govdu);
			}
			luswg.iovmv(writer, request.zvgyr, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", rwkiv.wjbox);
			if (gsdeo != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
