/*
 * Interns element name and namespace pairs through a shared cache, and writes them as empty XML
 * elements using the namespace's prefix.
 */
using System.Xml;
using Rebex.Mail;

namespace EwsXml
{
    internal class EwsElementName : EwsNameBase
    {
        public static EwsElementName Get(string name, string ns)
        {
            // The cache key joins namespace and name with a slash, so namespace "m" with name
            // "Item" looks up "m/Item".
            EwsElementName element = EwsNameCache.Find<EwsElementName>(ns + "/" + name);
            if (element == null)
            {
                element = new EwsElementName(name, ns);
                EwsNameCache.Add(element);
            }
            return element;
        }

        public EwsElementName(string name, string ns)
            : base(name, ns)
        {
        }

        public void WriteElement(XmlWriter writer, EwsWriteContext context)
        {
            // A null Name writes nothing; otherwise the start and end tags come back to back,
            // giving an empty element.
            if (Name != null)
            {
                writer.WriteStartElement(EwsNamespaces.GetPrefix(Namespace), Name, Namespace);
            }
            if (Name != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
