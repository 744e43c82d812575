/*
 * Fills an ItemResponseShapeType from the XML that says how items are to be returned: base shape,
 * body formats, HTML handling flags, a body size limit and a list of extra property paths. Each
 * scalar option is read from the node after its start tag. Most options also set a matching
 * Specified flag, so a false or 0 can be told apart from an option that was never sent. The
 * AdditionalProperties list is built from ExtendedFieldURI, FieldURI and IndexedFieldURI children
 * through path readers taken from the reader cache. Create returns the instance cached for the
 * element name, or builds and caches one.
 */
namespace Rebex.Net.Ews.Schemas {
    using System;
    using System.Collections.Generic;
    using System.Xml;

    /// <summary>
    /// Reads the options that shape the items returned by the server.
    /// </summary>
    internal class ItemResponseShapeReader : ElementReader<ItemResponseShapeType> {
        /// <summary>
        /// Path readers are fetched from the cache when their element first appears, so each stays
        /// null before that.
        /// </summary>
        private PathToExtendedFieldReader extendedFieldReader;
        private PathToUnindexedFieldReader fieldReader;
        private PathToIndexedFieldReader indexedFieldReader;

        /// <summary>
        /// Returns the cached reader for this name if there is one; otherwise it builds one and
        /// registers it.
        /// </summary>
        public static ItemResponseShapeReader Create(string elementName) {
            ItemResponseShapeReader reader = ReaderCache.Get<ItemResponseShapeReader>(elementName);
            if (reader == null) {
                reader = new ItemResponseShapeReader(elementName);
                ReaderCache.Add(reader);
            }
            return reader;
        }

        public ItemResponseShapeReader(string elementName) : base(elementName) {
        }

        /// <summary>
        /// Trims first, so " 1 " gives true. The two digit forms are settled without Convert, and
        /// any other text goes to Convert.ToBoolean, which throws FormatException for words such as
        /// "yes". A null value would fail at Trim.
        /// </summary>
        private static bool ParseBoolean(string value) {
            string text = value.Trim();
            return text == "1" || (text != "0" && Convert.ToBoolean(text));
        }

        public override void ReadContent(XmlReader reader, ItemResponseShapeType target) {
            if (IsAtStart(reader)) {
                MoveNext(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "BaseShape":
                            // An empty element such as <BaseShape/> leaves the target untouched.
                            // The same guard opens every scalar case below, so that option's
                            // Specified flag keeps its previous value.
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            // Read moves from the start tag to its content, whose Value holds the
                            // text. BaseShape has no Specified flag to set.
                            reader.Read();
                            target.BaseShape = DefaultShapeNamesParser.Parse(reader.Value);
                            break;
                        case "IncludeMimeContent":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            // ParseBoolean accepts "1" or "0", and "True" or "False" compared
                            // without regard to case.
                            target.IncludeMimeContent = ParseBoolean(reader.Value);
                            target.IncludeMimeContentSpecified = true;
                            break;
                        case "BodyType":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            // BodyType, UniqueBodyType and NormalizedBodyType share this one
                            // parser, and each sets its own Specified flag.
                            target.BodyType = BodyTypeResponseParser.Parse(reader.Value);
                            target.BodyTypeSpecified = true;
                            break;
                        case "UniqueBodyType":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            target.UniqueBodyType = BodyTypeResponseParser.Parse(reader.Value);
                            target.UniqueBodyTypeSpecified = true;
                            break;
                        case "NormalizedBodyType":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            target.NormalizedBodyType = BodyTypeResponseParser.Parse(reader.Value);
                            target.NormalizedBodyTypeSpecified = true;
                            break;
                        case "FilterHtmlContent":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            // FilterHtmlContent, ConvertHtmlCodePageToUTF8, BlockExternalImages
                            // and AddBlankTargetToLinks all use ParseBoolean, so they accept the
                            // same spellings and throw on the same bad ones.
                            target.FilterHtmlContent = ParseBoolean(reader.Value);
                            target.FilterHtmlContentSpecified = true;
                            break;
                        case "ConvertHtmlCodePageToUTF8":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            target.ConvertHtmlCodePageToUTF8 = ParseBoolean(reader.Value);
                            target.ConvertHtmlCodePageToUTF8Specified = true;
                            break;
                        case "InlineImageUrlTemplate":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            // The template text is stored as written, with no parsing and no
                            // Specified flag.
                            target.InlineImageUrlTemplate = reader.Value;
                            break;
                        case "BlockExternalImages":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            target.BlockExternalImages = ParseBoolean(reader.Value);
                            target.BlockExternalImagesSpecified = true;
                            break;
                        case "AddBlankTargetToLinks":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            target.AddBlankTargetToLinks = ParseBoolean(reader.Value);
                            target.AddBlankTargetToLinksSpecified = true;
                            break;
                        case "MaximumBodySize":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            // Convert.ToInt32 allows surrounding white space. It throws
                            // FormatException for non-digits and OverflowException past the Int32
                            // range, as with "3000000000".
                            target.MaximumBodySize = Convert.ToInt32(reader.Value);
                            target.MaximumBodySizeSpecified = true;
                            break;
                        case "AdditionalProperties":
                            // Read through its own subtree reader. A new list per element means
                            // that no children give an empty array, and a repeated
                            // AdditionalProperties replaces the earlier list.
                            XmlReader propertiesReader = reader.ReadSubtree();
                            List<BasePathToElementType> properties = new List<BasePathToElementType>();
                            while (ReadToElement(propertiesReader)) {
                                if (reader.NodeType == XmlNodeType.Element) {
                                    // Path children are kept in document order; any other name has
                                    // no case and is passed over by MoveNext.
                                    switch (propertiesReader.LocalName) {
                                        case "ExtendedFieldURI":
                                            extendedFieldReader = PathToExtendedFieldReader.Create("ExtendedFieldURI");
                                            // The result is cast to the common base type so all
                                            // three path kinds share one array.
                                            properties.Add((BasePathToElementType)extendedFieldReader.Deserialize(propertiesReader.ReadSubtree()));
                                            SkipElement(reader, "ExtendedFieldURI");
                                            break;
                                        case "FieldURI":
                                            fieldReader = PathToUnindexedFieldReader.Create("FieldURI");
                                            properties.Add((BasePathToElementType)fieldReader.Deserialize(propertiesReader.ReadSubtree()));
                                            SkipElement(reader, "FieldURI");
                                            break;
                                        case "IndexedFieldURI":
                                            indexedFieldReader = PathToIndexedFieldReader.Create("IndexedFieldURI");
                                            properties.Add((BasePathToElementType)indexedFieldReader.Deserialize(propertiesReader.ReadSubtree()));
                                            SkipElement(reader, "IndexedFieldURI");
                                            break;
                                    }
                                }
                                MoveNext(propertiesReader);
                            }
                            // Assigned only after the whole AdditionalProperties subtree has been
                            // walked.
                            target.AdditionalProperties = properties.ToArray();
                            break;
                    }
                }
                if (AdvanceEachNode) {
                    MoveNext(reader);
                }
            } while (HasNext(reader));
        }
    }
}
