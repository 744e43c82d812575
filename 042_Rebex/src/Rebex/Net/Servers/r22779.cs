/*
 * Fills the response to a non-indexable item details request, and its result, from an XmlReader.
 * The response reader handles only the result element, which it hands as a subtree to a cached
 * result reader; every other name goes to a ResponseMessageDeserializer on the same target. The
 * result reader builds two arrays, item details and failed mailboxes, reading each element from
 * its own subtree with another cached deserializer, and ignores any other name.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;

namespace Rebex.Net.Servers {
    internal class GetNonIndexableItemDetailsResponseMessageDeserializer : XmlDeserializer<GetNonIndexableItemDetailsResponseMessage> {
        /// <summary>
        /// Reuses the instance cached under this element name and constructs and registers one only
        /// when the lookup returns null.
        /// </summary>
        public static GetNonIndexableItemDetailsResponseMessageDeserializer GetInstance(string elementName) {
            GetNonIndexableItemDetailsResponseMessageDeserializer instance = DeserializerCache.Find<GetNonIndexableItemDetailsResponseMessageDeserializer>(elementName);
            if (instance == null) {
                instance = new GetNonIndexableItemDetailsResponseMessageDeserializer(elementName);
                DeserializerCache.Register(instance);
            }
            return instance;
        }

        /// <summary>
        /// Fetched once in the constructor with a null element name, this reader receives every
        /// name other than the result element, so the common response members are filled on the
        /// same target.
        /// </summary>
        ResponseMessageDeserializer responseMessageDeserializer;
        /// <summary>
        /// Taken from the cache under NonIndexableItemDetailsResult only when that element is met,
        /// and reassigned each time.
        /// </summary>
        NonIndexableItemDetailResultDeserializer resultDeserializer;

        public GetNonIndexableItemDetailsResponseMessageDeserializer(string elementName) : base(elementName) {
            responseMessageDeserializer = ResponseMessageDeserializer.GetInstance(null);
        }

        public override void ReadContent(XmlReader reader, GetNonIndexableItemDetailsResponseMessage target) {
            if (ReadStart(reader)) {
                ReadNext(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "NonIndexableItemDetailsResult":
                            resultDeserializer = NonIndexableItemDetailResultDeserializer.GetInstance("NonIndexableItemDetailsResult");
                            // The result is built from a subtree of this element and replaces any
                            // earlier result on the target.
                            target.NonIndexableItemDetailsResult = resultDeserializer.Deserialize(reader.ReadSubtree());
                            SkipElement(reader, "NonIndexableItemDetailsResult");
                            break;
                        default:
                            responseMessageDeserializer.ReadContent(reader, target);
                            break;
                    }
                }
                if (ReadNextAfterNode) {
                    ReadNext(reader);
                }
            } while (HasMoreContent(reader));
        }
    }

    /// <summary>
    /// There is no default branch, so elements other than Items and FailedMailboxes are ignored.
    /// </summary>
    internal class NonIndexableItemDetailResultDeserializer : XmlDeserializer<NonIndexableItemDetailResult> {

        /// <summary>
        /// Both child readers are taken from the cache under their element names each time a
        /// matching child is met, not in the constructor.
        /// </summary>
        NonIndexableItemDetailDeserializer itemDetailDeserializer;
        FailedSearchMailboxDeserializer failedMailboxDeserializer;

        public static NonIndexableItemDetailResultDeserializer GetInstance(string elementName) {
            NonIndexableItemDetailResultDeserializer instance = DeserializerCache.Find<NonIndexableItemDetailResultDeserializer>(elementName);
            if (instance == null) {
                instance = new NonIndexableItemDetailResultDeserializer(elementName);
                DeserializerCache.Register(instance);
            }
            return instance;
        }

        public NonIndexableItemDetailResultDeserializer(string elementName) : base(elementName) { }

        public override void ReadContent(XmlReader reader, NonIndexableItemDetailResult target) {
            if (ReadStart(reader)) {
                ReadNext(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Items":
                            // Only NonIndexableItemDetail children are deserialized. An Items
                            // element without them still gives an empty array, not null.
                            XmlReader itemsReader = reader.ReadSubtree();
                            List<NonIndexableItemDetail> items = new List<NonIndexableItemDetail>();
                            while (CanRead(itemsReader)) {
                                switch (reader.NodeType) {
                                    case XmlNodeType.Element:
                                        switch (itemsReader.LocalName) {
                                            case "NonIndexableItemDetail":
                                                itemDetailDeserializer = NonIndexableItemDetailDeserializer.GetInstance("NonIndexableItemDetail");
                                                items.Add(itemDetailDeserializer.Deserialize(itemsReader.ReadSubtree()));
                                                SkipElement(reader, "NonIndexableItemDetail");
                                                break;
                                            default:
                                                break;
                                        }
                                        break;
                                }
                                ReadNext(itemsReader);
                            }
                            target.Items = items.ToArray();
                            break;
                        case "FailedMailboxes":
                            // Failed mailboxes follow the same pattern, reading each FailedMailbox
                            // child from its own subtree. The two lists are built independently,
                            // so one may be an empty array while the other holds entries.
                            XmlReader failedMailboxesReader = reader.ReadSubtree();
                            List<FailedSearchMailbox> failedMailboxes = new List<FailedSearchMailbox>();
                            while (CanRead(failedMailboxesReader)) {
                                switch (reader.NodeType) {
                                    case XmlNodeType.Element:
                                        switch (failedMailboxesReader.LocalName) {
                                            case "FailedMailbox":
                                                failedMailboxDeserializer = FailedSearchMailboxDeserializer.GetInstance("FailedMailbox");
                                                failedMailboxes.Add(failedMailboxDeserializer.Deserialize(failedMailboxesReader.ReadSubtree()));
                                                SkipElement(reader, "FailedMailbox");
                                                break;
                                            default:
                                                break;
                                        }
                                        break;
                                }
                                ReadNext(failedMailboxesReader);
                            }
                            target.FailedMailboxes = failedMailboxes.ToArray();
                            break;
                    }
                }
                // As in the other readers, advancing depends on ReadNextAfterNode, and the body
                // runs at least once before HasMoreContent is first checked.
                if (ReadNextAfterNode) {
                    ReadNext(reader);
                }
            } while (HasMoreContent(reader));
        }
    }
}
