/*
 * Keeps one shared element instance per namespace and name, created and registered on first
 * request, and writes it as an empty XML element.
 */
namespace rasnc
{
    internal class QualifiedElement : xmckb
    {
        public static QualifiedElement GetInstance(string name, string namespaceUri)
        {
            // The lookup key joins namespace and name, so "urn:x" and "a" give "urn:x/a".
            QualifiedElement result = ciatp.rnkkh<QualifiedElement>(namespaceUri + "/" + name);
            if (result == null)
            {
                result = new QualifiedElement(name, namespaceUri);
                ciatp.tfkpi(result);
            }

            return result;
        }

        public QualifiedElement(string name, string namespaceUri)
            : base( name, namespaceUri)
        {
        }

        public void WriteTo(System.Xml.XmlWriter writer, zlhzc context)
        {

            if (kplmf != null)
            {
                // The prefix comes from illbb.iaqrm for the namespace, and the end tag written
                // below closes the element right away.
                writer.WriteStartElement(illbb.iaqrm(emarv), kplmf, emarv);
            }


            if (kplmf != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
