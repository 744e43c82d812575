using System.Xml;

namespace kweew
{
    internal partial class QueryBase
    {
        /// <summary>
        /// Serializes this object as an XML element.
        /// </summary>
        /// <param name="writer">Writer to write the XML record to.</param>
        /// <param name="context">Serialization context.</param>
        public void WriteXml(System.Xml.XmlWriter writer, avgsq context)
        {
            // Writes one empty element, or nothing when rlgsq is null.
            if (rlgsq != null)
            {
                writer.WriteStartElement(ywnyg.dnmte(lsbmw), rlgsq, lsbmw);
            }
            // Using the same test as the start keeps the tags paired.
            if (rlgsq != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
