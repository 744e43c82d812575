/*
 * Returns one shared instance per namespace and local name, and writes that name as an XML element
 * with no content.
 */
using System.Xml;
namespace ojexk {
    internal class EmptyElementName : ejeuo {
        public static EmptyElementName GetOrCreate(string localName, string namespaceUri)
        {
            // The lookup key joins namespace and local name with a slash, so "urn:a" and "b" give
            // "urn:a/b".
            EmptyElementName element = mluwk.sivpe<EmptyElementName>(namespaceUri + "/" + localName);
            if (element == default(EmptyElementName))
            {
                element = new EmptyElementName(localName, namespaceUri);
                // Registers the new instance so later calls with the same pair return it.
                mluwk.ipeum(element);
            }
            return element;
        }

        public EmptyElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void WriteEmpty(System.Xml.XmlWriter writer, tiytn context)
        {
            // When mfkyg is null nothing is written, so both checks must stay alike to keep start
            // and end balanced.
            if (mfkyg != null)
            {
                // The prefix comes from aqygr.bisub for the namespace, and mfkyg is passed as the
                // local name.
                writer.WriteStartElement(aqygr.bisub(ycsbe), mfkyg, ycsbe);
            }

            if (mfkyg != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
