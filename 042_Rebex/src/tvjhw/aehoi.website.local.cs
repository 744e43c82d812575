/*
 * Caches element-name instances by schema and value, and writes each as an empty XML element.
 */
using System.Xml;

namespace tvjhw
{
    internal class QualifiedElementName : nqxhk
    {
        public static QualifiedElementName GetOrCreate(string value, string targetSchema)
        {
            // The lookup key joins schema and value with a slash, so "urn:a" and "item" give
            // "urn:a/item".
            QualifiedElementName instance = fukho.sxcap<QualifiedElementName>(targetSchema + "/" + value);
            if (instance == null)
            {
                instance = new QualifiedElementName(value, targetSchema);
                // Registering the new instance lets later calls with the same key reuse it.
                fukho.wnxxe(instance);
            }
            return instance;
        }
        public QualifiedElementName(string sValue, string sSchema) : base(sValue, sSchema)
        {
        }

        public void WriteElement(System.Xml.XmlWriter xmlWriter, fclhq schemaVersion)
        {
            // When qmhtt is null, nothing is written at all.
            if (qmhtt != null)
                xmlWriter.WriteStartElement(roiif.cjvmw(zksod), qmhtt, zksod);
            if (qmhtt != null)
                xmlWriter.WriteEndElement();
        }
    }
}
