/*
 * Writes an lhmum as a single Count child in the types namespace, optionally inside an outer
 * element named by uhbjz. There is no base serializer and no presence check, so Count is always
 * passed to nvzew.
 */
using System.Xml;

namespace alvodor
{
    class lehgl : nchqh<lhmum>
    {

        public static lehgl yhekd(string elementName, string namespaceUri)
        {
            lehgl instance = cilai.uohqr<lehgl>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new lehgl(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }

        public lehgl(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
        }

        /// <summary>
        /// grrsl and nghzo use this under the element name ConflictResults in the messages
        /// namespace.
        /// </summary>
        public override void jsriw(XmlWriter writer, lhmum value)
        {
            if (uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);

            // Count
            nvzew.xyxyo(
                writer,
                value.hsfby,
                "Count",
                "http://schemas.microsoft.com/exchange/services/2006/types",
                bitfo.rnoyk
            );

            if (uhbjz != null)
                writer.WriteEndElement();
        }
    }
}
