/*
 * Fills a ContactsView by walking its child nodes. InitialName and FinalName, which bound the
 * contact range, are read here as text. Any other element or attribute name is passed to the
 * shared BasePagingReader, which reads the fields of the paging base type into the same object.
 * ReaderCache supplies one reader per element name through GetReader.
 */
using System.Xml;

namespace Rebex.Net.Ews.Readers
{
    internal class ContactsViewReader : ElementReader<ContactsView>
    {
        /// <summary>
        /// Reads the elements inherited from the base paging type.
        /// </summary>
        private BasePagingReader basePagingReader;

        public static ContactsViewReader GetReader(string elementName)
        {
            var reader = ReaderCache.Find<ContactsViewReader>(elementName);
            if (reader == null)
            {
                reader = new ContactsViewReader(elementName);
                ReaderCache.Add(reader);
            }

            return reader;
        }

        public ContactsViewReader(string elementName) : base(elementName)
        {
            // Fetched under a null name, so this reader shares the cached paging reader instead of
            // creating its own.
            this.basePagingReader = BasePagingReader.GetReader(null);
        }

        public override void ReadContent(XmlReader xmlRdr, ContactsView retval)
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
                        // Both names are stored as plain strings with no trimming or checks, and
                        // the ReadContentAsString result is kept as returned.
                        case "InitialName":
                            // Read string value
                            retval.InitialName = xmlRdr.ReadContentAsString();
                            break;
                        case "FinalName":
                            // Read string value
                            retval.FinalName = xmlRdr.ReadContentAsString();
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
