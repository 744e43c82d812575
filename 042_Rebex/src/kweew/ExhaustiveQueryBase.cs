using System.Xml;

namespace kweew
{
    internal partial class ExhaustiveQueryBase
    {
        /// <summary>
        /// Serializes this object as an XML element.
        /// </summary>
        /// <param name="writer">Writer to write the XML record to.</param>
        /// <param name="context">Serialization context.</param>
        public void WriteXml(System.Xml.XmlWriter writer, ygrvb context)
        {
            // When rlgsq is null no wrapper is opened, so MaxEntriesReturned goes inside whatever
            // element the caller has open.
            if (rlgsq != null)
            {
                writer.WriteStartElement(ywnyg.dnmte(lsbmw), rlgsq, lsbmw);
            }
            if (context.detru)
            {
                eimdx.cqauk(writer, context.jnapx, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", ufggp.xdjoo);
            }
            // This must use the same test as the start so the tags stay paired.
            if (rlgsq != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
