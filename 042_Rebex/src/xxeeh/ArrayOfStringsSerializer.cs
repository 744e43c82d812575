/*
 * Writes a ueatv's wunzc strings to XML as a run of String elements in the Exchange types
 * namespace, inside a wrapper element named by zimpc when one is set. GetInstance takes an
 * instance from zisuh by namespace and name key, and builds and registers one only when that
 * lookup returns null.
 */
using System.Xml;
using xxeeh;

namespace xxeeh;


internal class ArrayOfStringsSerializer : sqdeb<ueatv>
{
    public static ArrayOfStringsSerializer GetInstance(string elementName, string xmlNamespace)
    {
        // The key joins the namespace and the element name with a slash, so "urn:a" and "B" give
        // "urn:a/B". A null result means zisuh holds no instance for that pair yet.
        var serializer = zisuh.wrqqn<ArrayOfStringsSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null)
        {
            serializer = new ArrayOfStringsSerializer(elementName, xmlNamespace);
            zisuh.gbcdu(serializer);
        }

        return serializer;
    }

    public ArrayOfStringsSerializer(string elementName, string xmlNamespace)
        : base(elementName, xmlNamespace)
    {
    }

    public override void mrrhq(XmlWriter _xmlWriter, ueatv _value)
    {
        // When zimpc is null, no wrapper is written and the items go straight into whatever
        // element the caller has open.
        if (zimpc != null) _xmlWriter.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);

        // A null wunzc writes nothing here, while an empty one writes only the wrapper.
        if (_value.wunzc != null)
            foreach (var item in _value.wunzc)
                ylrii.zvqnb(_xmlWriter, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);

        if (zimpc != null) _xmlWriter.WriteEndElement();
    }
}
