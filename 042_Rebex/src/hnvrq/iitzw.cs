/*
 * Writes an empty element named rsqso in namespace vornh, and reuses instances through a kkzhh
 * lookup keyed by name and namespace.
 */
using System.Xml;
using System.Xml.Schema;

namespace hnvrq
{
	internal class iitzw : wsyut
	{
		public void mnhso(XmlWriter writer, abpcl value)
		{
			if (rsqso != null)
			{
				writer.WriteStartElement(dezow.otbwo(vornh), rsqso, vornh);
			}
			if (rsqso != null)
			{
				writer.WriteEndElement();
			}
		}

		public static iitzw wrtfi(string namespaceUri, string localName)
		{
			// Key joins local name, slash and namespace: "item" and "urn:a" give "item/urn:a", and
			// the same pair returns the stored instance.
			iitzw element = kkzhh.yypwn<iitzw>(localName + "/" + namespaceUri);
			if (element == null)
			{
				element = new iitzw(namespaceUri, localName);
				kkzhh.emmdr(element);
			}
			return element;
		}

		public iitzw(string namespaceUri, string localName)
		// propagate base
		: base(namespaceUri, localName)
		{
		}
	}
}
