/*
 * Finds an element by a key built from its namespace and name, makes one when the lookup returns
 * null, and writes it as an empty XML element.
 */
using System.Xml;

namespace lorrelor;
internal class QualifiedElement : msgrk {
    public QualifiedElement(string localName, string namespaceUri) : base(localName, namespaceUri)
    {
    }

    public static QualifiedElement GetOrCreate(string localName, string namespaceUri)
    {
        // The key joins URI and name with a slash, so "urn:a" and "item" give "urn:a/item".
        var element = tcryz.nudny<QualifiedElement>(namespaceUri + "/" + localName);
        if (element == null)
        {
            element = new QualifiedElement(localName, namespaceUri);
            tcryz.oxmqn(element);
        }

        return element;
    }

    public void WriteElement(XmlWriter writer, cnqwv context)
    {
        // Null jecum writes nothing; otherwise the start and end pair writes an empty element.
        if (jecum != null) writer.WriteStartElement(fvnpu.maacb(iwwzb), jecum, iwwzb);

        if (jecum != null) writer.WriteEndElement();
    }
}
