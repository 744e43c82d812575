/*
 * Caches element names by namespace and local name so each pair reuses one instance, and writes an
 * instance as an empty XML element.
 */
using pwpwv;

namespace pwpwv
{
    internal class QualifiedElementName : zomcf
    {
        public QualifiedElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public static QualifiedElementName GetOrCreate(string localName, string namespaceUri)
        {
            // The lookup key joins namespace and local name with a slash, so "urn:a" and "Item"
            // give "urn:a/Item".
            QualifiedElementName elementName = mutxe.rgvev<QualifiedElementName>(namespaceUri + "/" + localName);
            bool flag = elementName == null;
            if (flag)
            {
                // On a miss, the new instance is registered so later calls with the same pair find
                // it.
                elementName = new QualifiedElementName(localName, namespaceUri);
                mutxe.lhxqt(elementName);
            }
            return elementName;
        }

        public void WriteEmptyElement(System.Xml.XmlWriter writer, qzyzd context)
        {
            // When ehwux is null nothing is written. Otherwise a start and end pair is emitted,
            // with ehwux as local name, hfdrt as namespace and jnlis.pfpdx(hfdrt) as prefix.
            bool flag = ehwux != null;
            if (flag)
            {
                writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
            }
            bool flag2 = ehwux != null;
            if (flag2)
            {
                writer.WriteEndElement();
            }
        }
    }
}
