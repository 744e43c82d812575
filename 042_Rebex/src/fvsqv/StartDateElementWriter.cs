/*
 * Writes an item's start date as a StartDate element in the Exchange types namespace, optionally
 * wrapped in an outer element, and reuses one writer per namespace and local name.
 */
using System.Xml;

namespace fvsqv
{
    class StartDateElementWriter : rmesq
    {
        public static StartDateElementWriter GetInstance(string localName, string namespaceUri)
        {
            StartDateElementWriter instance = gqesh.krvcw<StartDateElementWriter>(namespaceUri + "/" + localName);
            // On a miss, a new writer is built and passed to gqesh.ruimz.
            if (instance == null)
            {
                instance = new StartDateElementWriter(localName, namespaceUri);
                gqesh.ruimz(instance);
            }
            return instance;
        }

        public StartDateElementWriter(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
        }

        public void Write(XmlWriter writer, xdnyd item)
        {
            // The wrapper is opened only when quclf is set, and the end call below follows the
            // same test so the element stays balanced.
            if (quclf != null) { writer.WriteStartElement(ubpoj.jakud(nqeqc), quclf, nqeqc); }

            idfuu.wpvsm(writer, item.cgzpq, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", uefdu.rdhmr);

            if (quclf != null) { writer.WriteEndElement(); }
        }
    }
}
