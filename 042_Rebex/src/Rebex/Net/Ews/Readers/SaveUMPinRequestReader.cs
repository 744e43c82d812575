/*
 * Reads a SaveUMPinRequest from XML. PinInfo is parsed by PinInfoReader over a subtree of its
 * element. UserUMMailboxPolicyGuid is copied out as raw text. Any other element or attribute name
 * goes to the shared BaseRequestReader, which walks the nodes of the base request type. GetReader
 * reuses one cached reader per element name.
 */
using System.Xml;

namespace Rebex.Net.Ews.Readers
{
    internal class SaveUMPinRequestReader : ElementReader<SaveUMPinRequest>
    {
        /// <summary>
        /// Reads the elements inherited from the base request type.
        /// </summary>
        private BaseRequestReader baseRequestReader;

        /// <summary>
        /// Set from ReaderCache each time a PinInfo element is met, so it is null until one has
        /// been read.
        /// </summary>
        private PinInfoReader pinInfoReader;

        public static SaveUMPinRequestReader GetReader(string elementName)
        {
            var reader = ReaderCache.Find<SaveUMPinRequestReader>(elementName);
            if (reader == null)
            {
                reader = new SaveUMPinRequestReader(elementName);
                ReaderCache.Add(reader);
            }

            return reader;
        }

        public SaveUMPinRequestReader(string elementName) : base(elementName)
        {
            // The null name gives the BaseRequestReader instance shared across request readers.
            this.baseRequestReader = BaseRequestReader.GetReader(null);
        }

        public override void ReadContent(XmlReader xmlRdr, SaveUMPinRequest retval)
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
                        case "PinInfo":
                            // ReadSubtree confines PinInfoReader to this element. The matching
                            // SkipToEndOf call then moves xmlRdr in step with what the sub-reader
                            // consumed.
                            this.pinInfoReader = PinInfoReader.GetReader("PinInfo");
                            retval.PinInfo = this.pinInfoReader.Read(xmlRdr.ReadSubtree());
                            SkipToEndOf(xmlRdr, "PinInfo");
                            break;
                        // The value is kept as a string. No GUID parsing or format check happens
                        // here, and a self-closing element leaves the property unchanged.
                        case "UserUMMailboxPolicyGuid":
                            // Read string value
                            if (!xmlRdr.IsEmptyElement)
                            {
                                xmlRdr.Read();
                                retval.UserUMMailboxPolicyGuid = xmlRdr.Value;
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
