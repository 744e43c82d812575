/*
 * Writes an XML element with no content, and reuses one descriptor per namespace and local name by
 * looking it up before creating and registering it.
 */
using chfvc;
using System.Xml;
using cysag;
using mynwa;
using uvoen;

namespace chfvc
{
	internal class EmptyElementDescriptor : wphvo
	{
		public static EmptyElementDescriptor GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key joins namespace and name with a slash, so "urn:a" and "x" give
			// "urn:a/x".
			EmptyElementDescriptor descriptor = whlsz.dwime<EmptyElementDescriptor>(namespaceUri + "/" + localName);
			if (descriptor == null)
			{
				descriptor = new EmptyElementDescriptor(localName, namespaceUri);
				whlsz.arodq(descriptor);
			}
			return descriptor;
		}

		public EmptyElementDescriptor(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, ysfhx context)
		{
			if (nipwp != null)
			{
				// Nothing is written between start and end, so the element is empty; a null nipwp
				// writes nothing.
				writer.WriteStartElement(yxmdm.wwugt(srsbv), nipwp, srsbv);
			}
			if (nipwp != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
