/*
 * Writes a jhtih value as an empty XML element. GetOrCreate first looks up a serializer in a
 * shared registry keyed by namespace and name, and builds and registers one only when none is
 * found.
 */
using System.Xml;
using iivul;

namespace iivul
{
	internal class EmptyElementSerializer : epolu
	{
		public static EmptyElementSerializer GetOrCreate(string name, string namespaceUri)
		{
			// The key joins namespace and name with a slash: name "Foo" in namespace "urn:x" gives
			// "urn:x/Foo".
			EmptyElementSerializer serializer = nsyjw.uawbk<EmptyElementSerializer>(namespaceUri + "/" + name);
			if (serializer == null)
			{
				serializer = new EmptyElementSerializer(name, namespaceUri);
				nsyjw.kqdce(serializer);
			}
			return serializer;
		}

		public EmptyElementSerializer(string name, string namespaceUri)
			: base(name, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, jhtih value)
		{
			// When lpcue is null, nothing is written.
			if (lpcue != null)
			{
				writer.WriteStartElement(jyfoi.otyht(cslbf), lpcue, cslbf);
			}
			if (lpcue != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
