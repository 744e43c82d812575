/*
 * Writes an element with no content: a start tag and its end tag when vldsf is set, nothing
 * otherwise. Writers are reused per namespace and name.
 */
using System.Xml;

namespace snsrg
{
	internal class EmptyElementWriter : hovin
	{
		public static EmptyElementWriter GetOrCreate(string name, string namespaceUri)
		{
			// The lookup key joins namespace and name, so "urn:x" and "Foo" give "urn:x/Foo".
			EmptyElementWriter writer = lqjbm.rgdlf<EmptyElementWriter>(namespaceUri + "/" + name);
			if (writer == null)
			{
				writer = new EmptyElementWriter(name, namespaceUri);
				lqjbm.uqhxb(writer);
			}
			return writer;
		}

		public EmptyElementWriter(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, ubbvc value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			// Same test as the start tag, so the tags always come as a pair.
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
