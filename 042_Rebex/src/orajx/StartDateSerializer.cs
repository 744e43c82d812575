/*
 * Writes a request's ggnef value as an Exchange types StartDate element, optionally inside an
 * outer element, and reuses one instance per namespace and element name.
 */
using System.Xml;

namespace orajx
{
	internal class StartDateSerializer : spxqb
	{
		public static StartDateSerializer GetInstance(string elementName, string namespaceUri)
		{
			// The key joins namespace and name with a slash, so "urn:x" and "A" give "urn:x/A"; on
			// a miss, a new instance is created and registered.
			StartDateSerializer serializer = ozjys.tuzyi<StartDateSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new StartDateSerializer(elementName, namespaceUri);
				ozjys.mzjwl(serializer);
			}
			return serializer;
		}

		public StartDateSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}

		public void Write(XmlWriter xml, jmiqi request)
		{
			// The opening and closing of the wrapper both test lpvts, which keeps them paired.
			if (lpvts != null)
			{
				xml.WriteStartElement(zlufo.lwtct(jqlxc), lpvts, jqlxc);
			}
			ezeqa.lumee(xml, request.ggnef, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", mpmco.bhdpx);
			if (lpvts != null)
			{
				xml.WriteEndElement();
			}
		}
	}
}
