/*
 * Writes an element with no content through an XmlWriter, and hands out instances keyed by
 * namespace URI and local name.
 */
namespace advmj;

internal class EmptyElementDefinition : vkrgc
{
    public static EmptyElementDefinition GetOrCreate(string localName, string namespaceUri)
    {
        // The key joins namespace and local name with a slash, e.g. "urn:x" and "item" give
        // "urn:x/item".
        var doc = ogcse.wighd<EmptyElementDefinition>($"{namespaceUri}/{localName}");
        if (doc is null)
        {
            doc = new EmptyElementDefinition(localName, namespaceUri);
            ogcse.hmdac(doc);
        }
        return doc;
    }

    public EmptyElementDefinition(string localName, string namespaceUri)
     : base(localName, namespaceUri)
    {
    }

    public void Write(System.Xml.XmlWriter xw, pzzgf doc)
    {
        if (ozxbh is not null)
        {
            // The arguments fill the prefix, local name and namespace slots, so ozxbh is the local
            // name and jnmvw the namespace.
            xw.WriteStartElement(enezq.fcgkt(jnmvw), ozxbh!, jnmvw);
        }
        if (ozxbh is not null)
        {
            xw.WriteEndElement();
        }
    }
}
