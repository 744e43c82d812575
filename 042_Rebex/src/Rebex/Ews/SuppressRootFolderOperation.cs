/*
 * Writes an empty element named ElementName in Namespace, with the prefix from XmlNamespaceHelper,
 * and GetOrCreate reuses instances held in OperationCache.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Rebex.Ews
{
    class SuppressRootFolderOperation : OperationBase
    {
        public static SuppressRootFolderOperation GetOrCreate(string name, string ns)
        {
            // The lookup key joins namespace and name, so name "Foo" in "urn:x" is looked up as
            // "urn:x/Foo".
            SuppressRootFolderOperation operation = OperationCache.Find<SuppressRootFolderOperation>(ns + "/" + name);

            if(operation == null)
            {
                operation = new SuppressRootFolderOperation(name, ns);
                OperationCache.Add(operation);
            }

            return operation;
        }

        public SuppressRootFolderOperation(string name, string ns)
            : base(name, ns)
        {
        }

        public void WriteBodyXml(System.Xml.XmlWriter writer,EwsWriteContext context)
        {
            // A null ElementName writes nothing, and both checks must agree so start and end stay
            // paired.
            if (ElementName != null)
                writer.WriteStartElement(XmlNamespaceHelper.GetPrefix(Namespace), ElementName, Namespace);

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }
}
