/*
 * Fills a ResponseShape from XML. BaseShape is mapped from text to an enumeration by
 * DefaultShapeNamesParser. The AdditionalProperties element is walked with a subtree reader, and
 * each IndexedFieldURI, ExtendedFieldURI or FieldURI child is read by its own path reader into one
 * list, which is stored as an array. The switch has no default branch and no base reader, so other
 * element names are stepped past without being read.
 */
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Net.Ews.Readers
{
    internal class ResponseShapeReader : ElementReader<ResponseShape>
    {
        /// <summary>
        /// The three path-reader fields hold the readers last fetched from ReaderCache. They are
        /// set inside ReadContent and are null until a matching element has been seen.
        /// </summary>
        private PathToIndexedFieldReader indexedFieldReader;

        private PathToExtendedFieldReader extendedFieldReader;

        private PathToUnindexedFieldReader fieldReader;

        public static ResponseShapeReader GetReader(string elementName)
        {
            var reader = ReaderCache.Find<ResponseShapeReader>(elementName);
            if (reader == null)
            {
                reader = new ResponseShapeReader(elementName);
                ReaderCache.Add(reader);
            }

            return reader;
        }

        public ResponseShapeReader(string elementName) : base(elementName)
        {
        }

        public override void ReadContent(XmlReader xmlRdr, ResponseShape retval)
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
                        // A self-closing BaseShape leaves the property unchanged. Otherwise the
                        // text node's Value is given untrimmed to the parser.
                        case "BaseShape":
                            // Read enumeration value
                            if (!xmlRdr.IsEmptyElement)
                            {
                                xmlRdr.Read();
                                string shape = xmlRdr.Value;
                                retval.BaseShape = DefaultShapeNamesParser.Parse(shape);
                            }

                            break;
                        case "AdditionalProperties":
                            // Read list of property paths
                            XmlReader subtree = xmlRdr.ReadSubtree();
                            // The list starts empty, so an AdditionalProperties element with no
                            // recognised children yields a zero-length array rather than null.
                            List<BasePath> paths = new List<BasePath>();
                            while (MoveToNext(subtree))
                            {
                                if (xmlRdr.NodeType == XmlNodeType.Element)
                                {
                                    // The three readers return different path types, and each
                                    // result is cast to BasePath so that all of them fit in one
                                    // list. Unmatched names are left unread.
                                    switch (subtree.LocalName)
                                    {
                                        case "IndexedFieldURI":
                                            this.indexedFieldReader = PathToIndexedFieldReader.GetReader("IndexedFieldURI");
                                            paths.Add((BasePath)this.indexedFieldReader.Read(subtree.ReadSubtree()));
                                            SkipToEndOf(xmlRdr, "IndexedFieldURI");
                                            break;
                                        case "ExtendedFieldURI":
                                            this.extendedFieldReader = PathToExtendedFieldReader.GetReader("ExtendedFieldURI");
                                            paths.Add((BasePath)this.extendedFieldReader.Read(subtree.ReadSubtree()));
                                            SkipToEndOf(xmlRdr, "ExtendedFieldURI");
                                            break;
                                        case "FieldURI":
                                            this.fieldReader = PathToUnindexedFieldReader.GetReader("FieldURI");
                                            paths.Add((BasePath)this.fieldReader.Read(subtree.ReadSubtree()));
                                            SkipToEndOf(xmlRdr, "FieldURI");
                                            break;
                                    }
                                }

                                // The subtree reader is stepped after every node, matched or not,
                                // so the while loop keeps moving forward.
                                ReadNext(subtree);
                            }

                            // The new array replaces any AdditionalProperties value already on
                            // retval; earlier paths are not merged in.
                            retval.AdditionalProperties = paths.ToArray();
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
