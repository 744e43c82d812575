/*
 * Reads a NoArgumentRequest, a request type with no members of its own. Each element or attribute
 * node found inside it is forwarded to the shared BaseRequestReader. The loop stops once
 * IsInElement reports the end of the element. Callers obtain the reader through GetReader, which
 * caches it in ReaderCache by element name.
 */
using System.Xml;

namespace Rebex.Net.Ews.Readers
{
    internal class NoArgumentRequestReader : ElementReader<NoArgumentRequest>
    {
        /// <summary>
        /// Reads the elements inherited from the base request type.
        /// </summary>
        private BaseRequestReader baseRequestReader;

        public static NoArgumentRequestReader GetReader(string elementName)
        {
            var reader = ReaderCache.Find<NoArgumentRequestReader>(elementName);
            if (reader == null)
            {
                reader = new NoArgumentRequestReader(elementName);
                ReaderCache.Add(reader);
            }

            return reader;
        }

        public NoArgumentRequestReader(string elementName) : base(elementName)
        {
            // Passing null selects the one BaseRequestReader kept in the cache under that key.
            this.baseRequestReader = BaseRequestReader.GetReader(null);
        }

        public override void ReadContent(XmlReader xmlRdr, NoArgumentRequest retval)
        {
            if (StartReading(xmlRdr))
            {
                ReadNext(xmlRdr);
            }

            do
            {
                // Text and end-tag nodes are not forwarded; only the advance step below moves past
                // them.
                if (xmlRdr.NodeType == XmlNodeType.Element || xmlRdr.NodeType == XmlNodeType.Attribute)
                {
                    this.baseRequestReader.ReadBaseContent(xmlRdr, retval);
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
