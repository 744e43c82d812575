/*
 * Reads a ResetUMMailboxRequest. Its one field, KeepProperties, is parsed by hand from the
 * element's text node. Every other element or attribute name is handed to the shared
 * BaseRequestReader, which walks the nodes of the base request type. GetReader returns the
 * instance that ReaderCache holds for the element name and creates it on first use.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews.Readers
{
    internal class ResetUMMailboxRequestReader : ElementReader<ResetUMMailboxRequest>
    {
        /// <summary>
        /// Reads the elements inherited from the base request type.
        /// </summary>
        private BaseRequestReader baseRequestReader;

        public static ResetUMMailboxRequestReader GetReader(string elementName)
        {
            var reader = ReaderCache.Find<ResetUMMailboxRequestReader>(elementName);
            if (reader == null)
            {
                reader = new ResetUMMailboxRequestReader(elementName);
                ReaderCache.Add(reader);
            }

            return reader;
        }

        public ResetUMMailboxRequestReader(string elementName) : base(elementName)
        {
            // Fetched under a null name, so this reader shares the cached BaseRequestReader.
            this.baseRequestReader = BaseRequestReader.GetReader(null);
        }

        public override void ReadContent(XmlReader xmlRdr, ResetUMMailboxRequest retval)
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
                        // A self-closing KeepProperties element leaves the property as it was.
                        // Otherwise Read moves onto the text node inside.
                        case "KeepProperties":
                            // Read boolean value
                            if (!xmlRdr.IsEmptyElement)
                            {
                                xmlRdr.Read();
                                // Whitespace is trimmed first, so " 1 " gives true, "0" gives
                                // false and "false" reaches Convert.ToBoolean and gives false.
                                // Text such as "yes" makes Convert.ToBoolean throw a
                                // FormatException.
                                string val = xmlRdr.Value.Trim();
                                // "1" and "0" are read first; Convert.ToBoolean accepts only
                                // "True" or "False" in any letter case.
                                retval.KeepProperties = val == "1"
                                    || (val != "0" && Convert.ToBoolean(val));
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
