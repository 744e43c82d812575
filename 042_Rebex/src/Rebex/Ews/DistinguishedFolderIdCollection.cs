/*
 * Reuses one collection per namespace and name through the SharedObject cache, and writes it as an
 * empty XML element when it has a name.
 */
using Rebex.Net;
using System.Xml;

namespace Rebex.Ews
{
    internal class DistinguishedFolderIdCollection : BaseCollection
    {
        public static DistinguishedFolderIdCollection GetInstance(string name, string ns)
        {
            // The cache key joins namespace and name with a slash, so ns "a" and name "b" look up
            // "a/b".
            DistinguishedFolderIdCollection item = SharedObject.Instance<DistinguishedFolderIdCollection>(ns + "/" + name);
            if (item == null)
            {
                item = new DistinguishedFolderIdCollection(name, ns);
                SharedObject.AddInstance(item);
            }

            return item;
        }

        public DistinguishedFolderIdCollection(string name, string ns)
            : base(name, ns)
        {

        }
        public void WriteXml(XmlWriter writer, Namespace nsp)
        {
            // When Name is null, neither tag is written and the output is unchanged.
            if (Name != null)
                writer.WriteStartElement(XmlPrefixes.GetPrefix(NamespaceUri), Name, NamespaceUri);

            if (Name != null)
                writer.WriteEndElement();

        }
    }
}
