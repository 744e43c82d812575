/*
 * Fills a FractionalPageView by walking its child nodes. Numerator and Denominator are read as
 * integers, and all other element or attribute names go to the shared BasePagingReader for the
 * paging base fields. The reader itself comes from ReaderCache through GetReader, one instance per
 * element name.
 */
using System.Xml;

namespace Rebex.Net.Ews.Readers
{
    internal class FractionalPageViewReader : ElementReader<FractionalPageView>
    {
        /// <summary>
        /// Reads the elements inherited from the base paging type.
        /// </summary>
        private BasePagingReader basePagingReader;

        public static FractionalPageViewReader GetReader(string elementName)
        {
            var reader = ReaderCache.Find<FractionalPageViewReader>(elementName);
            if (reader == null)
            {
                reader = new FractionalPageViewReader(elementName);
                ReaderCache.Add(reader);
            }

            return reader;
        }

        public FractionalPageViewReader(string elementName) : base(elementName)
        {
            // The null name picks the paging reader instance cached under that key, so this reader
            // and the other view readers use the same object.
            this.basePagingReader = BasePagingReader.GetReader(null);
        }

        public override void ReadContent(XmlReader xmlRdr, FractionalPageView retval)
        {
            if (StartReading(xmlRdr))
            {
                ReadNext(xmlRdr);
            }

            do
            {
                if (xmlRdr.NodeType == XmlNodeType.Element || xmlRdr.NodeType == XmlNodeType.Attribute)
                {
                    switch (xmlRdr.LocalName)
                    {
                        // ReadContentAsInt parses the text as an xsd int. Non-numeric text or a
                        // value outside the Int32 range makes it throw instead of storing a
                        // partial or clamped number.
                        case "Numerator":
                            // Read integer value
                            retval.Numerator = xmlRdr.ReadContentAsInt();
                            break;
                        case "Denominator":
                            // Read integer value
                            retval.Denominator = xmlRdr.ReadContentAsInt();
                            break;
                        default:
                            this.basePagingReader.ReadBaseContent(xmlRdr, retval);
                            break;
                    }
                }

                if (AdvanceAfterElement)
                {
                    ReadNext(xmlRdr);
                }
            }
            while (IsInElement(xmlRdr));
        }
    }
}
