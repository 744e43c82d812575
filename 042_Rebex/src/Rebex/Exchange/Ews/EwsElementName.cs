/*
 * Looks up or creates one shared element name per namespace and local name, and writes it as an
 * empty XML element using the prefix mapped to its namespace.
 */
using System.Xml;

namespace Rebex.Exchange.Ews
{
    /// <summary>
    /// Shared qualified EWS element name that can write itself as an empty element.
    /// </summary>
    internal class EwsElementName : EwsQualifiedName
    {
        public static EwsElementName Get(string localName, string ns)
        {
            // The key is the namespace, a slash, then the local name, so "ns" and "Item" give
            // "ns/Item"; on a miss a new name is built and registered.
            EwsElementName name = EwsNameRegistry.Find<EwsElementName>(ns + "/" + localName);
            if (name == null)
            {
                name = new EwsElementName(localName, ns);
                EwsNameRegistry.Register(name);
            }
            return name;
        }

        public EwsElementName(string localName, string ns) : base(localName, ns)
        {
        }

        public void Write(XmlWriter writer, EwsWriteContext context)
        {
            // A null local name writes nothing at all; otherwise the start and end tags are
            // written back to back with no content between.
            if (LocalName != null)
            {
                writer.WriteStartElement(EwsPrefixes.GetPrefix(Namespace), LocalName, Namespace);
            }
            if (LocalName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
