/*
 * Writes XML elements through serializers fetched from a shared cache keyed by namespace and
 * element name, creating and registering one on a miss. One serializer may write a
 * MaxEntriesReturned child; the other writes an element with no content.
 */
namespace isowr
{
	internal class MaxEntriesElementSerializer : muxni
	{
		public static MaxEntriesElementSerializer GetInstance(string elementName, string namespaceUri)
		{
			// The key joins namespace and name with a slash, so namespace "urn:x" and name "Item"
			// give "urn:x/Item".
			MaxEntriesElementSerializer serializer = yfhnt.gxscx<MaxEntriesElementSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new MaxEntriesElementSerializer(elementName, namespaceUri);
				yfhnt.vaoey(serializer);
			}
			return serializer;
		}

		public MaxEntriesElementSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}

		public void Serialize(System.Xml.XmlWriter writer, jyhga value)
		{
			// When bmjeo is null no wrapper is written, and the matching null check before
			// WriteEndElement keeps start and end balanced.
			if (bmjeo != null)
			{
				writer.WriteStartElement(rftrk.xdadz(bsotp), bmjeo, bsotp);
			}
			// The child is written only when luacz is set; otherwise the wrapper stays empty.
			if (value.luacz)
			{
				sguic.bkvvj(writer, value.gldkz, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", bfcmd.iespq);
			}
			if (bmjeo != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class EmptyElementSerializer : muxni
	{
		public static EmptyElementSerializer GetInstance(string elementName, string namespaceUri)
		{
			EmptyElementSerializer serializer = yfhnt.gxscx<EmptyElementSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new EmptyElementSerializer(elementName, namespaceUri);
				yfhnt.vaoey(serializer);
			}
			return serializer;
		}

		public EmptyElementSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}

		public void Serialize(System.Xml.XmlWriter writer, otjzb value)
		{
			if (bmjeo != null)
			{
				writer.WriteStartElement(rftrk.xdadz(bsotp), bmjeo, bsotp);
			}
			if (bmjeo != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
