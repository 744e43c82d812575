/*
 * Looks up ElementName instances through nycrd by a namespace-and-local-name key, creating one
 * when absent, and writes an empty element to an XmlWriter.
 */
using System.Xml;

namespace sqjia
{
    internal class ElementName : behys
    {

		public static ElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and local name with a slash, so "urn:a" and "b" give
			// "urn:a/b".
			ElementName name = nycrd.kxgaq<ElementName>(namespaceUri + "/" + localName);
			if (name == null)
			{
				name = new ElementName(localName, namespaceUri);
				nycrd.pefix(name);
			}
			return name;
		}

        public ElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void WriteEmpty(XmlWriter writer, fdnxb context)
        {
			// When riokc is null, both start and end are skipped and nothing is written.
			if (riokc != null)
			{
				writer.WriteStartElement(bvcda.zpjtx(tvbfh), riokc, tvbfh);
			}
			if (riokc != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
