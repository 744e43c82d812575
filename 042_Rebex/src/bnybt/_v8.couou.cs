/*
 * Defines an element with no content, reused by namespace and name, that writes itself as a start
 * tag followed at once by its end tag.
 */
using System.Xml;
using Rebex.Net;

namespace bnybt
{
	internal class EmptyElementDefinition : txbmh
	{
		public static EmptyElementDefinition GetOrCreate(string name, string namespaceUri)
		{
            // The lookup key joins namespace and name with a slash, so namespace "urn:a" and name
            // "b" give "urn:a/b".
            EmptyElementDefinition element = lnrwg.cjxsq<EmptyElementDefinition>(namespaceUri + "/" + name);

			if (element == null)
			{
				element = new EmptyElementDefinition(name, namespaceUri);
				lnrwg.amtej(element);
			}

			return element;
		}

		public EmptyElementDefinition(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, jymmm context)
		{
			// When tdhnb is null, nothing is written.
			if (tdhnb != null)
				writer.WriteStartElement(ppisx.xnumq(xfzde), tdhnb, xfzde);

			if (tdhnb != null)
				writer.WriteEndElement();
		}

	}
}
