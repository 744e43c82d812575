/*
 * Writes an esbnk value as XML, with instances obtained through GetSerializer, which looks one up
 * in the vodre cache under the namespace URI plus "/" plus the element name and creates and
 * registers it on a miss. Write puts value.ktnks out as an "Order" element in the Exchange types
 * namespace, wrapped in an outer element only when mfpqy is set.
 */
using System.Xml;

namespace aoeen
{
	using Rebex;
	using Rebex.Mime.Headers;
	using Rebex.IO;
	using Rebex.Security.Certificates;
	using Rebex.Net;

	internal class FieldOrderSerializer : aopuy
	{
		public static FieldOrderSerializer GetSerializer(string elementName, string namespaceUri)
		{
			// For element "Order" in namespace "ns" the cache key is "ns/Order".
			FieldOrderSerializer serializer = vodre.shmiv<FieldOrderSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new FieldOrderSerializer(elementName, namespaceUri);
				vodre.fiqxt(serializer);
			}
			return serializer;
		}
		
		public FieldOrderSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, esbnk value)
		{
			if (mfpqy != null)
			{
				writer.WriteStartElement(xmzcm.abtqr(rwbjf), mfpqy, rwbjf);
			}
			fyqsz.vbdqa(writer, value.ktnks, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", kpafn.ffocj);
			// Checks the same condition as the start so the wrapper element is always closed when
			// it was opened.
			if (mfpqy != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
