/*
 * Fills distribution list objects and their members from an XmlReader.
 * DistributionListDeserializer handles the display name, file-as, contact source and member list,
 * and gives every other name to an ItemDeserializer working on the same target. Each Member child
 * is read by a cached MemberDeserializer, which hands its Mailbox element to a cached
 * EmailAddressDeserializer. All instances come from DeserializerCache through GetInstance, keyed
 * by element name.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;

namespace Rebex.Net.Servers {
    internal class DistributionListDeserializer : XmlDeserializer<DistributionList> {

        /// <summary>
        /// The item reader is fetched once in the constructor with a null element name and receives
        /// every name not matched below. The member reader is fetched from the cache only when a
        /// Member element appears.
        /// </summary>
        ItemDeserializer itemDeserializer;
        MemberDeserializer memberDeserializer;

        /// <summary>
        /// Returns the cached instance for this element name, creating and registering one only
        /// when the lookup returns null.
        /// </summary>
        public static DistributionListDeserializer GetInstance(string elementName) {
            DistributionListDeserializer instance = DeserializerCache.Find<DistributionListDeserializer>(elementName);
            if (instance == null) {
                instance = new DistributionListDeserializer(elementName);
                DeserializerCache.Register(instance);
            }
            return instance;
        }

        public DistributionListDeserializer(string elementName) : base(elementName) {
            itemDeserializer = ItemDeserializer.GetInstance(null);
        }

        public override void ReadContent(XmlReader reader, DistributionList target) {
            if (ReadStart(reader)) {
                ReadNext(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "DisplayName":
                            if (reader.IsEmptyElement) {
                                break;
                            } else {
                                reader.Read();
                                string displayName = reader.Value;
                                target.DisplayName = displayName;
                            }
                            break;
                        case "FileAs":
                            if (reader.IsEmptyElement) {
                                break;
                            } else {
                                reader.Read();
                                string fileAs = reader.Value;
                                target.FileAs = fileAs;
                            }
                            break;
                        case "ContactSource":
                            if (reader.IsEmptyElement) {
                                break;
                            } else {
                                reader.Read();
                                string contactSourceText = reader.Value;
                                // ContactSourceParser.Parse converts the text, and
                                // ContactSourceSpecified is set only after it returns, so a parse
                                // that throws leaves the flag as it was.
                                ContactSourceParser contactSource = ContactSourceParser.Parse(contactSourceText);
                                target.ContactSource = contactSource;
                                target.ContactSourceSpecified = true;
                            }
                            break;
                        case "Members":
                            // Members are collected from a subtree reader limited to this element,
                            // and children with any other name are passed over. The list becomes
                            // an array even when empty, replacing any earlier array.
                            XmlReader membersReader = reader.ReadSubtree();
                            List<Member> members = new List<Member>();
                            while (CanRead(membersReader)) {
                                switch (reader.NodeType) {
                                    case XmlNodeType.Element:
                                        switch (membersReader.LocalName) {
                                            case "Member":
                                                memberDeserializer = MemberDeserializer.GetInstance("Member");
                                                members.Add(memberDeserializer.Deserialize(membersReader.ReadSubtree()));
                                                SkipElement(reader, "Member");
                                                break;
                                            default:
                                                break;
                                        }
                                        break;
                                }
                                ReadNext(membersReader);
                            }
                            target.Members = members.ToArray();
                            break;
                        default:
                            // Every other name goes to the item reader with the same target, so
                            // the inherited item members are filled on this distribution list.
                            itemDeserializer.ReadContent(reader, target);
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
    /// Reads one member's mailbox, status and key. There is no default branch, so any other name is
    /// ignored.
    /// </summary>
    internal class MemberDeserializer : XmlDeserializer<Member> {

        EmailAddressDeserializer emailAddressDeserializer;

        public static MemberDeserializer GetInstance(string elementName) {
            MemberDeserializer instance = DeserializerCache.Find<MemberDeserializer>(elementName);
            if (instance == null) {
                instance = new MemberDeserializer(elementName);
                DeserializerCache.Register(instance);
            }
            return instance;
        }

        public MemberDeserializer(string elementName) : base(elementName) { }

        public override void ReadContent(XmlReader reader, Member target) {
            if (ReadStart(reader)) {
                ReadNext(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Mailbox":
                            // The mailbox is read from its own subtree by an email address reader
                            // cached under the name Mailbox. A repeated Mailbox element overwrites
                            // the earlier one.
                            emailAddressDeserializer = EmailAddressDeserializer.GetInstance("Mailbox");
                            target.Mailbox = emailAddressDeserializer.Deserialize(reader.ReadSubtree());
                            SkipElement(reader, "Mailbox");
                            break;
                        case "Status":
                            if (reader.IsEmptyElement) {
                                break;
                            } else {
                                reader.Read();
                                string statusText = reader.Value;
                                // As with ContactSource, the status is parsed first, and
                                // StatusSpecified is set only after the parse returns.
                                MemberStatusParser status = MemberStatusParser.Parse(statusText);
                                target.Status = status;
                                target.StatusSpecified = true;
                            }
                            break;
                        case "Key":
                            // Key has no empty-element check and is read with ReadContentAsString
                            // from whatever node the reader is on; on an attribute node, that is
                            // the attribute value.
                            string key = reader.ReadContentAsString();
                            target.Key = key;
                            break;
                    }
                }
                if (ReadNextAfterNode) {
                    ReadNext(reader);
                }
            } while (HasMoreContent(reader));
        }
    }
}
