/*
 * Writes search-related objects to an XmlWriter as elements in the Exchange types namespace:
 * mailbox search scopes, extended attributes, keyword statistics, preview items with their
 * mailbox, and refiner items. Each serializer is obtained through a static Get that returns a
 * shared instance from SerializerCache, or builds and registers one keyed by namespace and element
 * name. Serialize may open an element named after the constructor's element name, then writes the
 * object's fields in a fixed order, then closes that element. Nested objects go to the child
 * serializer fetched for their element name. Callers must pass a non-null value, because every
 * Serialize reads its fields directly.
 */
using System;

namespace Rebex.Ews.Serialization
{
    /// <summary>
    /// Writes a MailboxSearchScope as Mailbox, then SearchScope, then an optional
    /// ExtendedAttributes list, in that order.
    /// </summary>
    internal class MailboxSearchScopeSerializer : XmlObjectSerializer<MailboxSearchScope>
    {
        /// <summary>
        /// Holds whichever ExtendedAttributeSerializer the loop fetched last; it is reassigned for
        /// every item and carries nothing from one Serialize call to the next.
        /// </summary>
        private ExtendedAttributeSerializer extendedAttributeSerializer;
        
        /// <summary>
        /// Returns the cached serializer for this name and namespace, and creates and caches one on
        /// a miss. The key joins namespace and name with a slash, so namespace "ns" and name
        /// "Scope" give "ns/Scope". A null element name concatenates as an empty string, so the key
        /// then ends in the slash.
        /// </summary>
        public static MailboxSearchScopeSerializer Get(string elementName, string xmlNamespace)
        {
            MailboxSearchScopeSerializer cached = SerializerCache.Find<MailboxSearchScopeSerializer>(xmlNamespace + "/" + elementName);
            if (cached == null) {
                MailboxSearchScopeSerializer created = new MailboxSearchScopeSerializer(elementName, xmlNamespace);
                // Registers the new instance so that later calls with the same name and namespace
                // reuse it instead of building another.
                SerializerCache.Add(created);
                return created;
            }
            return cached;
        }

        /// <summary>
        /// Only hands the name and namespace to the base class. A null element name makes Serialize
        /// write bare content with no wrapping element.
        /// </summary>
        public MailboxSearchScopeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void Serialize(System.Xml.XmlWriter writer, MailboxSearchScope value)
        {
            // With a null element name no element is opened here, so the fields land inside
            // whatever element the caller has open. The matching close at the end is skipped by
            // the same test, which keeps start and end calls balanced.
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }

            // Fields are written in call order, so moving a call changes the element order in the
            // produced XML.
            XmlValueWriter.WriteString(writer, value.Mailbox, "Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            XmlValueWriter.WriteEnum(writer, value.SearchScope, "SearchScope", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            // A null array writes nothing at all. An empty array still writes an empty
            // ExtendedAttributes element.
            if (!(value.ExtendedAttributes == null))
            {
                // The wrapper uses the fixed prefix t for the types namespace, whereas the outer
                // element takes its prefix from XmlNamespaces.GetPrefix.
                writer.WriteStartElement("t", "ExtendedAttributes", "http://schemas.microsoft.com/exchange/services/2006/types");
                ExtendedAttribute[] items = value.ExtendedAttributes;
                int index;
                for (index = 0; (index < items.Length); index += 1)
                {
                    ExtendedAttribute item = items[index];
                    // Get runs once per item but returns the same cached instance after the first
                    // call, so each attribute is written as an ExtendedAttribute element.
                    extendedAttributeSerializer = ExtendedAttributeSerializer.Get("ExtendedAttribute", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedAttributeSerializer.Serialize(writer, item);
                }

                writer.WriteEndElement();
            }

            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an ExtendedAttribute as a Name child element followed by a Value child element.
    /// </summary>
    internal class ExtendedAttributeSerializer : XmlObjectSerializer<ExtendedAttribute>
    {
        public static ExtendedAttributeSerializer Get(string elementName, string xmlNamespace)
        {
            ExtendedAttributeSerializer cached = SerializerCache.Find<ExtendedAttributeSerializer>(xmlNamespace + "/" + elementName);
            if (cached == null) {
                ExtendedAttributeSerializer created = new ExtendedAttributeSerializer(elementName, xmlNamespace);
                SerializerCache.Add(created);
                return created;
            }
            return cached;
        }

        public ExtendedAttributeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void Serialize(System.Xml.XmlWriter writer, ExtendedAttribute value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }

            XmlValueWriter.WriteString(writer, value.Name, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            XmlValueWriter.WriteString(writer, value.Value, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes keyword statistics as Keyword, then ItemHits as a 32-bit number, then Size as a
    /// 64-bit number. All three are written without any condition.
    /// </summary>
    internal class KeywordStatisticsSearchResultSerializer : XmlObjectSerializer<KeywordStatisticsSearchResult>
    {
        public static KeywordStatisticsSearchResultSerializer Get(string elementName, string xmlNamespace)
        {
            KeywordStatisticsSearchResultSerializer cached = SerializerCache.Find<KeywordStatisticsSearchResultSerializer>(xmlNamespace + "/" + elementName);
            if (cached == null) {
                KeywordStatisticsSearchResultSerializer created = new KeywordStatisticsSearchResultSerializer(elementName, xmlNamespace);
                SerializerCache.Add(created);
                return created;
            }
            return cached;
        }

        public KeywordStatisticsSearchResultSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void Serialize(System.Xml.XmlWriter writer, KeywordStatisticsSearchResult value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }

            XmlValueWriter.WriteString(writer, value.Keyword, "Keyword", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            XmlValueWriter.WriteInt32(writer, value.ItemHits, "ItemHits", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            XmlValueWriter.WriteInt64(writer, value.Size, "Size", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a SearchPreviewItem, the largest object in this set. Its parts are nested ids and a
    /// mailbox, plain strings, three recipient lists, optional times and flags, and extended
    /// properties, in a fixed order.
    /// </summary>
    internal class SearchPreviewItemSerializer : XmlObjectSerializer<SearchPreviewItem>
    {
        /// <summary>
        /// Shared by the Id and ParentId steps. Each step fetches it again under its own element
        /// name, so the two uses are separate cache entries.
        /// </summary>
        private ItemIdSerializer itemIdSerializer;
        private PreviewItemMailboxSerializer previewItemMailboxSerializer;
        private ExtendedPropertyArraySerializer extendedPropertiesSerializer;
        
        public static SearchPreviewItemSerializer Get(string elementName, string xmlNamespace)
        {
            SearchPreviewItemSerializer cached = SerializerCache.Find<SearchPreviewItemSerializer>(xmlNamespace + "/" + elementName);
            if (cached == null) {
                SearchPreviewItemSerializer created = new SearchPreviewItemSerializer(elementName, xmlNamespace);
                SerializerCache.Add(created);
                return created;
            }
            return cached;
        }

        public SearchPreviewItemSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void Serialize(System.Xml.XmlWriter writer, SearchPreviewItem value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }

            // Reference-typed children are written only when they are non-null. No element marks
            // their absence.
            if (!(value.Id == null))
            {
                itemIdSerializer = ItemIdSerializer.Get("Id", "http://schemas.microsoft.com/exchange/services/2006/types");
                itemIdSerializer.Serialize(writer, value.Id);
            }

            if (!(value.Mailbox == null))
            {
                previewItemMailboxSerializer = PreviewItemMailboxSerializer.Get("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                previewItemMailboxSerializer.Serialize(writer, value.Mailbox);
            }

            if (!(value.ParentId == null))
            {
                // Fetching under "ParentId" replaces the instance the field got for "Id", so the
                // same ItemId shape is written under a different element name.
                itemIdSerializer = ItemIdSerializer.Get("ParentId", "http://schemas.microsoft.com/exchange/services/2006/types");
                itemIdSerializer.Serialize(writer, value.ParentId);
            }

            XmlValueWriter.WriteString(writer, value.ItemClass, "ItemClass", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            XmlValueWriter.WriteString(writer, value.UniqueHash, "UniqueHash", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            XmlValueWriter.WriteString(writer, value.SortValue, "SortValue", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            XmlValueWriter.WriteString(writer, value.OwaLink, "OwaLink", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            XmlValueWriter.WriteString(writer, value.Sender, "Sender", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            // Each recipient list becomes a wrapper element holding one SmtpAddress element per
            // string, so two addresses give ToRecipients with two SmtpAddress children. A null
            // list skips the wrapper; an empty list writes it empty.
            if (!(value.ToRecipients == null))
            {
                writer.WriteStartElement("t", "ToRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");
                string[] toRecipients = value.ToRecipients;
                int toIndex;
                for (toIndex = 0; (toIndex < toRecipients.Length); toIndex += 1)
                {
                    string toAddress = toRecipients[toIndex];
                    XmlValueWriter.WriteString(writer, toAddress, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
                }

                writer.WriteEndElement();
            }

            // Same shape as ToRecipients, under a CcRecipients wrapper.
            if (!(value.CcRecipients == null))
            {
                writer.WriteStartElement("t", "CcRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");
                string[] ccRecipients = value.CcRecipients;
                int ccIndex;
                for (ccIndex = 0; (ccIndex < ccRecipients.Length); ccIndex += 1)
                {
                    string ccAddress = ccRecipients[ccIndex];
                    XmlValueWriter.WriteString(writer, ccAddress, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
                }

                writer.WriteEndElement();
            }

            // Same shape again, under a BccRecipients wrapper.
            if (!(value.BccRecipients == null))
            {
                writer.WriteStartElement("t", "BccRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");
                string[] bccRecipients = value.BccRecipients;
                int bccIndex;
                for (bccIndex = 0; (bccIndex < bccRecipients.Length); bccIndex += 1)
                {
                    string bccAddress = bccRecipients[bccIndex];
                    XmlValueWriter.WriteString(writer, bccAddress, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
                }

                writer.WriteEndElement();
            }

            // Value-typed fields are gated by their Specified flags, because a DateTime, long,
            // enum or bool cannot be null. When the flag is false the element is left out, even if
            // the field holds a value.
            if (value.CreatedTimeSpecified)
            {
                XmlValueWriter.WriteDateTime(writer, value.CreatedTime, "CreatedTime", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            }

            if (value.ReceivedTimeSpecified)
            {
                XmlValueWriter.WriteDateTime(writer, value.ReceivedTime, "ReceivedTime", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            }

            if (value.SentTimeSpecified)
            {
                XmlValueWriter.WriteDateTime(writer, value.SentTime, "SentTime", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            }

            XmlValueWriter.WriteString(writer, value.Subject, "Subject", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            // Size is written only when SizeSpecified is set, while Subject before it and Preview
            // after it are written unconditionally.
            if (value.SizeSpecified)
            {
                XmlValueWriter.WriteInt64(writer, value.Size, "Size", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            }

            XmlValueWriter.WriteString(writer, value.Preview, "Preview", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            if (value.ImportanceSpecified)
            {
                // The enum is written only under its flag, because the field always holds some
                // value even when none was set.
                XmlValueWriter.WriteEnum(writer, value.Importance, "Importance", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            }

            if (value.ReadSpecified)
            {
                XmlValueWriter.WriteBoolean(writer, value.Read, "Read", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            }

            if (value.HasAttachmentSpecified)
            {
                XmlValueWriter.WriteBoolean(writer, value.HasAttachment, "HasAttachment", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            }

            if (!(value.ExtendedProperties == null))
            {
                // Unlike the recipient lists, no wrapper is opened here. The whole array goes to
                // one serializer fetched under the name ExtendedProperties.
                extendedPropertiesSerializer = ExtendedPropertyArraySerializer.Get("ExtendedProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
                extendedPropertiesSerializer.Serialize(writer, value.ExtendedProperties);
            }

            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes the mailbox of a preview item as MailboxId followed by PrimarySmtpAddress.
    /// </summary>
    internal class PreviewItemMailboxSerializer : XmlObjectSerializer<PreviewItemMailbox>
    {
        public static PreviewItemMailboxSerializer Get(string elementName, string xmlNamespace)
        {
            PreviewItemMailboxSerializer cached = SerializerCache.Find<PreviewItemMailboxSerializer>(xmlNamespace + "/" + elementName);
            if (cached == null) {
                PreviewItemMailboxSerializer created = new PreviewItemMailboxSerializer(elementName, xmlNamespace);
                SerializerCache.Add(created);
                return created;
            }
            return cached;
        }

        public PreviewItemMailboxSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void Serialize(System.Xml.XmlWriter writer, PreviewItemMailbox value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }

            XmlValueWriter.WriteString(writer, value.MailboxId, "MailboxId", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            XmlValueWriter.WriteString(writer, value.PrimarySmtpAddress, "PrimarySmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a refiner entry as Name, Value, a 64-bit Count and Token, in that order, with none of
    /// them skipped.
    /// </summary>
    internal class SearchRefinerItemSerializer : XmlObjectSerializer<SearchRefinerItem>
    {
        public static SearchRefinerItemSerializer Get(string elementName, string xmlNamespace)
        {
            SearchRefinerItemSerializer cached = SerializerCache.Find<SearchRefinerItemSerializer>(xmlNamespace + "/" + elementName);
            if (cached == null) {
                SearchRefinerItemSerializer created = new SearchRefinerItemSerializer(elementName, xmlNamespace);
                SerializerCache.Add(created);
                return created;
            }
            return cached;
        }

        public SearchRefinerItemSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void Serialize(System.Xml.XmlWriter writer, SearchRefinerItem value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }

            XmlValueWriter.WriteString(writer, value.Name, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            XmlValueWriter.WriteString(writer, value.Value, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            XmlValueWriter.WriteInt64(writer, value.Count, "Count", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            XmlValueWriter.WriteString(writer, value.Token, "Token", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
