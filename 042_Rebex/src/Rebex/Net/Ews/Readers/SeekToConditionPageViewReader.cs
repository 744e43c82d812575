/*
 * Fills a SeekToConditionPageView. The Condition element is parsed as a restriction by
 * RestrictionReader over a subtree, and BasePoint is mapped from text to an enumeration by
 * IndexBasePointParser. Every other element or attribute name is handed to the shared
 * BasePagingReader, which reads the paging base fields into the same object. GetReader returns the
 * instance cached per element name.
 */
using System.Xml;

namespace Rebex.Net.Ews.Readers
{
    internal class SeekToConditionPageViewReader : ElementReader<SeekToConditionPageView>
    {
        /// <summary>
        /// Reads the elements inherited from the base paging type.
        /// </summary>
        private BasePagingReader basePagingReader;

        /// <summary>
        /// Holds the restriction reader last fetched for a Condition element. It stays null until
        /// one is met.
        /// </summary>
        private RestrictionReader conditionReader;

        public static SeekToConditionPageViewReader GetReader(string elementName)
        {
            var reader = ReaderCache.Find<SeekToConditionPageViewReader>(elementName);
            if (reader == null)
            {
                reader = new SeekToConditionPageViewReader(elementName);
                ReaderCache.Add(reader);
            }

            return reader;
        }

        public SeekToConditionPageViewReader(string elementName) : base(elementName)
        {
            // The null name selects the paging reader cached under that key, shared with the other
            // view readers.
            this.basePagingReader = BasePagingReader.GetReader(null);
        }

        public override void ReadContent(XmlReader xmlRdr, SeekToConditionPageView retval)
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
                        case "Condition":
                            // A subtree reader keeps RestrictionReader within the Condition
                            // element. SkipToEndOf with the same name then keeps xmlRdr in step
                            // with what the sub-reader consumed.
                            this.conditionReader = RestrictionReader.GetReader("Condition");
                            retval.Condition = this.conditionReader.Read(xmlRdr.ReadSubtree());
                            SkipToEndOf(xmlRdr, "Condition");
                            break;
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
