/*
 * Reads a GetUMSubscriberCallAnsweringDataRequest by walking the element's children. The Timeout
 * element is copied out as text. Every other element or attribute name goes to the shared
 * BaseRequestReader, which walks the nodes of the base request type. GetReader reuses the instance
 * that ReaderCache holds for the element name.
 */
using System.Xml;

namespace Rebex.Net.Ews.Readers
{
    internal class GetUMSubscriberCallAnsweringDataRequestReader : ElementReader<GetUMSubscriberCallAnsweringDataRequest>
    {
        /// <summary>
        /// Reads the elements inherited from the base request type.
        /// </summary>
        private BaseRequestReader baseRequestReader;

        public static GetUMSubscriberCallAnsweringDataRequestReader GetReader(string elementName)
        {
            var reader = ReaderCache.Find<GetUMSubscriberCallAnsweringDataRequestReader>(elementName);
            if (reader == null)
            {
                reader = new GetUMSubscriberCallAnsweringDataRequestReader(elementName);
                ReaderCache.Add(reader);
            }

            return reader;
        }

        public GetUMSubscriberCallAnsweringDataRequestReader(string elementName) : base(elementName)
        {
            // Fetched under a null name so that one BaseRequestReader instance serves every
            // request reader.
            this.baseRequestReader = BaseRequestReader.GetReader(null);
        }

        public override void ReadContent(XmlReader xmlRdr, GetUMSubscriberCallAnsweringDataRequest retval)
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
                        // For a self-closing Timeout element IsEmptyElement is true, so Timeout
                        // keeps whatever value it had. Otherwise Read steps onto the first child
                        // node and its Value is stored untrimmed. For an open and close tag with
                        // nothing between them, Read lands on the end tag, whose Value is an empty
                        // string.
                        case "Timeout":
                            // Read string value
                            if (!xmlRdr.IsEmptyElement)
                            {
                                xmlRdr.Read();
                                retval.Timeout = xmlRdr.Value;
                            }

                            break;
                        default:
                            this.baseRequestReader.ReadBaseContent(xmlRdr, retval);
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
