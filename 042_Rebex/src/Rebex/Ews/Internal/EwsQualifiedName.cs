/*
 * Gives shared qualified XML names: Get looks one up in EwsNameCache by a
 * namespace-plus-local-name key, creating and adding one on a miss, and an instance can write
 * itself as an empty element.
 */
using System.Xml;
using System.Net.Security;
using System.Net.Mail;

namespace Rebex.Ews.Internal
{
    internal class EwsQualifiedName : EwsQualifiedNameBase
    {
        public static EwsQualifiedName Get(string localName, string namespaceUri)
        {
            // For localName "Item" and namespaceUri "urn:x" the key is "urn:x/Item".
            EwsQualifiedName result = EwsNameCache.Find<EwsQualifiedName>(namespaceUri + "/" + localName);
            if (result == null)
            {
                result = new EwsQualifiedName(localName, namespaceUri);
                EwsNameCache.Add(result);
            }
            return result;
        }
        public EwsQualifiedName(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }
        public void WriteEmptyElement(XmlWriter writer, EwsSerializationContext context)
        {
            // With a null LocalName nothing is written; both guards keep start and end paired.
            if (LocalName != null)
            {
                writer.WriteStartElement(EwsNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            if (LocalName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
