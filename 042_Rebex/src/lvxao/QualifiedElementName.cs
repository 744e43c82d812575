/*
 * Looks up an element name under a key built from the namespace and the local name, creating one
 * and passing it to xpast.sqtpb when the lookup returns null, and writes itself as an XML element
 * with no content.
 */
using System.Xml;
using Rebex;
using Rebex.Net;
namespace lvxao
{
    internal class QualifiedElementName : omdvo
    {
        public static QualifiedElementName GetOrCreate(string localName, string namespaceUri)
        {
            // For namespace "urn:a" and local name "b" the key is "urn:a/b".
            QualifiedElementName result = xpast.rustw<QualifiedElementName>(namespaceUri + "/" + localName);
            if (result == null)
            {
                result = new QualifiedElementName(localName, namespaceUri);
                xpast.sqtpb(result);
            }
            return result;
        }

        public QualifiedElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void WriteElement(XmlWriter writer, jfwrt context)
        {
            // When deqia is null nothing is written; otherwise the matching check below closes the
            // element just opened.
            if (deqia != null)
            {
                writer.WriteStartElement(sphqa.nhaxu(ykwbj), deqia, ykwbj);
            }
            if (deqia != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
