/*
 * Represents an XML element named by local name and namespace URI, reusing cached instances and
 * writing itself as an empty element.
 */
namespace Rebex.Ews.Elements
{
    using System.Xml;

    internal class Account : ElementBase
    {
        public static Account GetOrCreate(string localName, string namespaceUri)
        {
            // The lookup key joins namespace URI and local name with a slash, so "urn:x" and
            // "Account" give "urn:x/Account".
            Account account = ElementCache.Find<Account>(namespaceUri + "/" + localName);
            if (account == null)
            {
                account = new Account(localName, namespaceUri);
                ElementCache.Add(account);
            }
            return account;
        }

        public Account(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void WriteXml(XmlWriter writer, WriteContext context)
        {
            // Both tags depend on a non-null local name, so a null name writes nothing at all.
            if (this.LocalName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(this.NamespaceUri), this.LocalName, this.NamespaceUri);
            }
            if (this.LocalName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
