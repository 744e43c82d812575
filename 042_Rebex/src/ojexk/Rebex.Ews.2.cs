/*
 * Finds an element name in the mluwk store by namespace URI, a slash and the local name, making
 * and registering one if none is found, and writes it as an empty element.
 */
using ojexk;
using System.Xml;

namespace ojexk {
internal class XmlElementName : ejeuo {

public static XmlElementName GetOrCreate(string localName, string namespaceUri) {
    // For local name "item" in namespace "urn:x" the key is "urn:x/item".
    XmlElementName name = mluwk.sivpe<XmlElementName>(namespaceUri + "/" + localName);
    if (name == null) {
        name = new XmlElementName(localName, namespaceUri);
        mluwk.ipeum(name);
    }
    return name;
}

public XmlElementName(string localName, string namespaceUri) : base(localName, namespaceUri) { }
public void WriteEmptyElement(System.Xml.XmlWriter writer, sumia context) {
    if (mfkyg != null) {
        writer.WriteStartElement(aqygr.bisub(ycsbe), mfkyg, ycsbe);
    }
    // Uses the same test as the start tag, so an end tag is only written after a start tag.
    if (mfkyg != null) {
        writer.WriteEndElement();
    }
}

} // class XmlElementName

} // namespace ojexk
