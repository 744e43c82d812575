/*
 * Fills an IndexedPageView by walking its child nodes. Offset is read as an integer, and BasePoint
 * is turned from text into an enumeration value by IndexBasePointParser. All other element or
 * attribute names are passed to the shared BasePagingReader, which reads the paging base fields
 * into the same object. GetReader hands out the reader cached per element name.
 */
using System.Xml;

namespace Rebex.Net.Ews.Readers
{
    internal class IndexedPageViewReader : ElementReader<IndexedPageView>
    {
        /// <summary>
        /// Reads the elements inherited from the base paging type.
        /// </summary>
        private BasePagingReader basePagingReader;

        public static IndexedPageViewReader GetReader(string elementName)
        {
            var reader = ReaderCache.Find<IndexedPageViewReader>(elementName);
            if (reader == null)
            {
                reader = new IndexedPageViewReader(elementName);
                ReaderCache.Add(reader);
            }

            return reader;
        }

        public IndexedPageViewReader(string elementName) : base(elementName)
        {
            // The null name means the same cached paging reader is shared with the other view
            // readers.
            this.basePagingReader = BasePagingReader.GetReader(null);
        }

        public override void ReadContent(XmlReader xmlRdr, IndexedPageView retval)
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
                        // ReadContentAsInt parses xsd int text. Text that is not a number, or that
                        // falls outside Int32, throws instead of being stored.
                        case "Offset":
                            // Read integer value
                            retval.Offset = xmlRdr.ReadContentAsInt();
                            break;
                        // The text-to-enum mapping lives entirely in IndexBasePointParser, which
                        // receives the string unaltered.
                        case "BasePoint":
                            // Read enumeration value
                            string val = xmlRdr.ReadContentAsString();
                            retval.BasePoint = IndexBasePointParser.Parse(val);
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
