/*
 * Fetches an element type by a namespace-and-name key, creating and registering one when absent,
 * and writes it as a start tag closed at once, so the element has no content.
 */
using System.Xml;

namespace ccwsx
{
	internal class EmptyElementType : ugydj
	{

		public static EmptyElementType GetOrCreate(string name, string namespaceUri)
		{
			// The key joins namespace and name with a slash, so "urn:a" and "b" give "urn:a/b".
			EmptyElementType type = igtto.afuul<EmptyElementType>(namespaceUri + "/" + name);
			if (type == null)
			{
				type = new EmptyElementType(name, namespaceUri);
				igtto.fzwoy(type);
			}
			return type;
		}

		public EmptyElementType(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, geolz context)
		{
			// Nothing is written when udodl is null.
			if (udodl != null)
			{
				writer.WriteStartElement(ywwfn.wtylz(azrfd), udodl, azrfd);
			}
			if (udodl != null)
			{
				writer.WriteEndElement();
			}
		}

	}

}
