/*
 * Returns a ContactSourcesCollection keyed by namespace and local name, fetching it through
 * tnmbt.pefhb or building it and handing it to tnmbt.zahri, and can write itself as an empty XML
 * element.
 */
namespace tlczo;

internal class ContactSourcesCollection : fwdnp
{
    public static ContactSourcesCollection GetOrCreate(string localName, string namespaceUri)
    {
        // The key joins namespace and name with a slash, so "urn:x" and "c" give "urn:x/c".
        ContactSourcesCollection instance = tnmbt.pefhb<ContactSourcesCollection>(namespaceUri + "/" + localName);
        if (instance == null)
        {
            instance = new ContactSourcesCollection(localName, namespaceUri);
            tnmbt.zahri(instance);
        }
        return instance;
    }

    public ContactSourcesCollection(string localName, string namespaceUri)
        : base(localName, namespaceUri)
    {
    }

    public void WriteXml(System.Xml.XmlWriter writer, tiftc context)
    {
        // The start and end writes share this check, so a null wryev writes nothing and otherwise
        // the element stays balanced.
        if (wryev != null)
        {
            writer.WriteStartElement(brmfq.ncoju(flcze), wryev, flcze);
        }
        if (wryev != null)
        {
            writer.WriteEndElement();
        }
    }
}
