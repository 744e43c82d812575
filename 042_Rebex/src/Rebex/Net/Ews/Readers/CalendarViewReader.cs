/*
 * Fills a CalendarView from XML in a single loop over the element's nodes. StartDate and EndDate
 * are parsed as date-times straight from the reader. Every other element or attribute name is
 * handed to the shared BasePagingReader, so fields of the paging base type land on the same
 * object. GetReader reuses one instance per element name through ReaderCache.
 */
using System.Xml;

namespace Rebex.Net.Ews.Readers
{
    internal class CalendarViewReader : ElementReader<CalendarView>
    {
        /// <summary>
        /// Reads the elements inherited from the base paging type.
        /// </summary>
        private BasePagingReader basePagingReader;

        public static CalendarViewReader GetReader(string elementName)
        {
            var reader = ReaderCache.Find<CalendarViewReader>(elementName);
            if (reader == null)
            {
                reader = new CalendarViewReader(elementName);
                ReaderCache.Add(reader);
            }

            return reader;
        }

        public CalendarViewReader(string elementName) : base(elementName)
        {
            // The paging reader is fetched with a null name, so view readers built this way get
            // the instance cached under that name rather than one each.
            this.basePagingReader = BasePagingReader.GetReader(null);
        }

        public override void ReadContent(XmlReader xmlRdr, CalendarView retval)
        {
            if (StartReading(xmlRdr))
            {
                ReadNext(xmlRdr);
            }

            do
            {
                // Only element and attribute nodes are matched by name. Text, whitespace and
                // end-tag nodes skip the switch and go straight to the advance step.
                if (xmlRdr.NodeType == XmlNodeType.Element || xmlRdr.NodeType == XmlNodeType.Attribute)
                {
                    switch (xmlRdr.LocalName)
                    {
                        case "StartDate":
                            // Read date value
                            retval.StartDate = xmlRdr.ReadContentAsDateTime();
                            break;
                        case "EndDate":
                            // Read date value
                            retval.EndDate = xmlRdr.ReadContentAsDateTime();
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
