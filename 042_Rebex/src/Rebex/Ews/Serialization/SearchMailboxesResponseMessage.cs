/*
 * Writes response messages and their parts to an XmlWriter: searchable-mailbox listings, mailbox
 * statistics search results, and errors from inbox-rule updates. Each serializer is shared through
 * a static Get backed by SerializerCache. The response-message serializers first hand the value to
 * a ResponseMessageSerializer built with a null element name, so the common response fields land
 * inside the same element before the message's own children. Lists are wrapped in an element with
 * prefix m in the messages namespace, and their items go to serializers fetched in the types
 * namespace. Null lists are left out completely.
 */
using System;
using System.ComponentModel;

namespace Rebex.Ews.Serialization
{
    /// <summary>
    /// Writes per-mailbox statistics as MailboxId, DisplayName, and then ItemCount and Size as
    /// 64-bit numbers.
    /// </summary>
    internal class MailboxStatisticsItemSerializer : XmlObjectSerializer<MailboxStatisticsItem>
    {
        /// <summary>
        /// Returns the shared instance keyed by namespace, slash and element name, and creates and
        /// registers one on a miss.
        /// </summary>
        public static MailboxStatisticsItemSerializer Get(string elementName, string xmlNamespace)
        {
            MailboxStatisticsItemSerializer cached = SerializerCache.Find<MailboxStatisticsItemSerializer>(xmlNamespace + "/" + elementName);
            if (cached == null) {
                MailboxStatisticsItemSerializer created = new MailboxStatisticsItemSerializer(elementName, xmlNamespace);
                SerializerCache.Add(created);
                return created;
            }
            return cached;
        }

        public MailboxStatisticsItemSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void Serialize(System.Xml.XmlWriter writer, MailboxStatisticsItem value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }

            XmlValueWriter.WriteString(writer, value.MailboxId, "MailboxId", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            XmlValueWriter.WriteString(writer, value.DisplayName, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            XmlValueWriter.WriteInt64(writer, value.ItemCount, "ItemCount", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            XmlValueWriter.WriteInt64(writer, value.Size, "Size", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a searchable-mailboxes response: the shared response fields first, then the optional
    /// SearchableMailboxes list, then the optional FailedMailboxes list.
    /// </summary>
    internal class GetSearchableMailboxesResponseMessageSerializer : XmlObjectSerializer<GetSearchableMailboxesResponseMessage>
    {
        /// <summary>
        /// Built once in the constructor with a null element name, so it adds the shared response
        /// fields without opening an element of its own.
        /// </summary>
        private ResponseMessageSerializer responseMessageSerializer;
        private SearchableMailboxSerializer searchableMailboxSerializer;
        /// <summary>
        /// Reassigned from the cache for every item in Serialize; it holds no state across calls.
        /// </summary>
        private FailedSearchMailboxSerializer failedMailboxSerializer;
        
        public static GetSearchableMailboxesResponseMessageSerializer Get(string elementName, string xmlNamespace)
        {
            GetSearchableMailboxesResponseMessageSerializer cached = SerializerCache.Find<GetSearchableMailboxesResponseMessageSerializer>(xmlNamespace + "/" + elementName);
            if (cached == null) {
                GetSearchableMailboxesResponseMessageSerializer created = new GetSearchableMailboxesResponseMessageSerializer(elementName, xmlNamespace);
                SerializerCache.Add(created);
                return created;
            }
            return cached;
        }

        public GetSearchableMailboxesResponseMessageSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            // Fetched once here rather than on every call. With the null name the cache key is the
            // namespace followed by a slash, so the response serializers built for the same
            // namespace share this one instance.
            responseMessageSerializer = ResponseMessageSerializer.Get(null, xmlNamespace);
        }

        public override void Serialize(System.Xml.XmlWriter writer, GetSearchableMailboxesResponseMessage value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }

            // Must run before the lists, so that the shared response fields come before
            // SearchableMailboxes and FailedMailboxes in the output. The message itself is passed
            // in, which compiles only because it converts to the type that serializer writes.
            responseMessageSerializer.Serialize(writer, value);
            if (!(value.SearchableMailboxes == null))
            {
                // The wrapper is in the messages namespace with prefix m, while each item is
                // fetched in the types namespace. For example, one mailbox yields
                // SearchableMailboxes containing one SearchableMailbox element.
                writer.WriteStartElement("m", "SearchableMailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages");
                SearchableMailbox[] mailboxes = value.SearchableMailboxes;
                int mailboxIndex;
                for (mailboxIndex = 0; (mailboxIndex < mailboxes.Length); mailboxIndex += 1)
                {
                    SearchableMailbox mailbox = mailboxes[mailboxIndex];
                    searchableMailboxSerializer = SearchableMailboxSerializer.Get("SearchableMailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                    searchableMailboxSerializer.Serialize(writer, mailbox);
                }

                writer.WriteEndElement();
            }

            // Written after the searchable list. A null array omits the element; an empty array
            // writes it with no FailedMailbox children.
            if (!(value.FailedMailboxes == null))
            {
                writer.WriteStartElement("m", "FailedMailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages");
                FailedSearchMailbox[] failedMailboxes = value.FailedMailboxes;
                int failedIndex;
                for (failedIndex = 0; (failedIndex < failedMailboxes.Length); failedIndex += 1)
                {
                    FailedSearchMailbox failedMailbox = failedMailboxes[failedIndex];
                    failedMailboxSerializer = FailedSearchMailboxSerializer.Get("FailedMailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                    failedMailboxSerializer.Serialize(writer, failedMailbox);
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
    /// Writes a statistics-search response: the shared response fields, then at most one
    /// MailboxStatisticsSearchResult.
    /// </summary>
    internal class MailboxStatisticsSearchResponseMessageSerializer : XmlObjectSerializer<MailboxStatisticsSearchResponseMessage>
    {
        private ResponseMessageSerializer responseMessageSerializer;
        private MailboxStatisticsSearchResultSerializer mailboxStatisticsSearchResultSerializer;
        
        public static MailboxStatisticsSearchResponseMessageSerializer Get(string elementName, string xmlNamespace)
        {
            MailboxStatisticsSearchResponseMessageSerializer cached = SerializerCache.Find<MailboxStatisticsSearchResponseMessageSerializer>(xmlNamespace + "/" + elementName);
            if (cached == null) {
                MailboxStatisticsSearchResponseMessageSerializer created = new MailboxStatisticsSearchResponseMessageSerializer(elementName, xmlNamespace);
                SerializerCache.Add(created);
                return created;
            }
            return cached;
        }

        public MailboxStatisticsSearchResponseMessageSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            responseMessageSerializer = ResponseMessageSerializer.Get(null, xmlNamespace);
        }

        public override void Serialize(System.Xml.XmlWriter writer, MailboxStatisticsSearchResponseMessage value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }

            responseMessageSerializer.Serialize(writer, value);
            // The result is a single object, not a list. It is fetched under the messages
            // namespace, unlike its own children, which use the types namespace.
            if (!(value.MailboxStatisticsSearchResult == null))
            {
                mailboxStatisticsSearchResultSerializer = MailboxStatisticsSearchResultSerializer.Get("MailboxStatisticsSearchResult", "http://schemas.microsoft.com/exchange/services/2006/messages");
                mailboxStatisticsSearchResultSerializer.Serialize(writer, value.MailboxStatisticsSearchResult);
            }

            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a statistics result as an optional UserMailbox followed by an optional
    /// KeywordStatisticsSearchResult.
    /// </summary>
    internal class MailboxStatisticsSearchResultSerializer : XmlObjectSerializer<MailboxStatisticsSearchResult>
    {
        private UserMailboxSerializer userMailboxSerializer;
        private KeywordStatisticsSearchResultSerializer keywordStatisticsSerializer;
        
        public static MailboxStatisticsSearchResultSerializer Get(string elementName, string xmlNamespace)
        {
            MailboxStatisticsSearchResultSerializer cached = SerializerCache.Find<MailboxStatisticsSearchResultSerializer>(xmlNamespace + "/" + elementName);
            if (cached == null) {
                MailboxStatisticsSearchResultSerializer created = new MailboxStatisticsSearchResultSerializer(elementName, xmlNamespace);
                SerializerCache.Add(created);
                return created;
            }
            return cached;
        }

        public MailboxStatisticsSearchResultSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void Serialize(System.Xml.XmlWriter writer, MailboxStatisticsSearchResult value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }

            // Either part may be absent. When both are null and an element name is set, the result
            // element is written empty.
            if (!(value.UserMailbox == null))
            {
                userMailboxSerializer = UserMailboxSerializer.Get("UserMailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                userMailboxSerializer.Serialize(writer, value.UserMailbox);
            }

            if (!(value.KeywordStatisticsSearchResult == null))
            {
                keywordStatisticsSerializer = KeywordStatisticsSearchResultSerializer.Get("KeywordStatisticsSearchResult", "http://schemas.microsoft.com/exchange/services/2006/types");
                keywordStatisticsSerializer.Serialize(writer, value.KeywordStatisticsSearchResult);
            }

            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a UserMailbox purely as attributes, Id and IsArchive, with no child elements.
    /// </summary>
    internal class UserMailboxSerializer : XmlObjectSerializer<UserMailbox>
    {
        public static UserMailboxSerializer Get(string elementName, string xmlNamespace)
        {
            UserMailboxSerializer cached = SerializerCache.Find<UserMailboxSerializer>(xmlNamespace + "/" + elementName);
            if (cached == null) {
                UserMailboxSerializer created = new UserMailboxSerializer(elementName, xmlNamespace);
                SerializerCache.Add(created);
                return created;
            }
            return cached;
        }

        public UserMailboxSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void Serialize(System.Xml.XmlWriter writer, UserMailbox value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }

            // Both fields go out as attributes, so they have to follow the start element directly.
            // XmlWriter does not accept attributes once content has been written. With a null
            // element name they would attach to the caller's open element instead.
            XmlValueWriter.WriteString(writer, value.Id, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Attribute);
            XmlValueWriter.WriteBoolean(writer, value.IsArchive, "IsArchive", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Attribute);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an inbox-rule update response: the shared response fields, then an optional list of
    /// rule operation errors.
    /// </summary>
    internal class UpdateInboxRulesResponseMessageSerializer : XmlObjectSerializer<UpdateInboxRulesResponseMessage>
    {
        private ResponseMessageSerializer responseMessageSerializer;
        private RuleOperationErrorSerializer ruleOperationErrorSerializer;
        
        public static UpdateInboxRulesResponseMessageSerializer Get(string elementName, string xmlNamespace)
        {
            UpdateInboxRulesResponseMessageSerializer cached = SerializerCache.Find<UpdateInboxRulesResponseMessageSerializer>(xmlNamespace + "/" + elementName);
            if (cached == null) {
                UpdateInboxRulesResponseMessageSerializer created = new UpdateInboxRulesResponseMessageSerializer(elementName, xmlNamespace);
                SerializerCache.Add(created);
                return created;
            }
            return cached;
        }

        public UpdateInboxRulesResponseMessageSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            responseMessageSerializer = ResponseMessageSerializer.Get(null, xmlNamespace);
        }

        public override void Serialize(System.Xml.XmlWriter writer, UpdateInboxRulesResponseMessage value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }

            // The shared fields come first, so they precede RuleOperationErrors in the output.
            responseMessageSerializer.Serialize(writer, value);
            if (!(value.RuleOperationErrors == null))
            {
                // Each error becomes a RuleOperationError element inside the RuleOperationErrors
                // wrapper with prefix m.
                writer.WriteStartElement("m", "RuleOperationErrors", "http://schemas.microsoft.com/exchange/services/2006/messages");
                RuleOperationError[] errors = value.RuleOperationErrors;
                int index;
                for (index = 0; (index < errors.Length); index += 1)
                {
                    RuleOperationError error = errors[index];
                    ruleOperationErrorSerializer = RuleOperationErrorSerializer.Get("RuleOperationError", "http://schemas.microsoft.com/exchange/services/2006/types");
                    ruleOperationErrorSerializer.Serialize(writer, error);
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
    /// Writes a rule operation error as its OperationIndex followed by an optional ValidationErrors
    /// list.
    /// </summary>
    internal class RuleOperationErrorSerializer : XmlObjectSerializer<RuleOperationError>
    {
        /// <summary>
        /// Reassigned from the cache for every validation error; it holds no state across calls.
        /// </summary>
        private RuleValidationErrorSerializer ruleValidationErrorSerializer;
        public static RuleOperationErrorSerializer Get(string elementName, string xmlNamespace)
        {
            RuleOperationErrorSerializer cached = SerializerCache.Find<RuleOperationErrorSerializer>(xmlNamespace + "/" + elementName);
            if (cached == null) {
                RuleOperationErrorSerializer created = new RuleOperationErrorSerializer(elementName, xmlNamespace);
                SerializerCache.Add(created);
                return created;
            }
            return cached;
        }

        public RuleOperationErrorSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void Serialize(System.Xml.XmlWriter writer, RuleOperationError value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }

            // OperationIndex is written unconditionally as a 32-bit number, before the optional
            // list.
            XmlValueWriter.WriteInt32(writer, value.OperationIndex, "OperationIndex", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            // A null list omits ValidationErrors; an empty list writes the wrapper with no
            // children.
            if (!(value.ValidationErrors == null))
            {
                writer.WriteStartElement("t", "ValidationErrors", "http://schemas.microsoft.com/exchange/services/2006/types");
                RuleValidationError[] errors = value.ValidationErrors;
                int index;
                for (index = 0; (index < errors.Length); index += 1)
                {
                    RuleValidationError error = errors[index];
                    // Items are named Error rather than after their type, so this cache entry is
                    // keyed by the types namespace and "Error".
                    ruleValidationErrorSerializer = RuleValidationErrorSerializer.Get("Error", "http://schemas.microsoft.com/exchange/services/2006/types");
                    ruleValidationErrorSerializer.Serialize(writer, error);
                }

                writer.WriteEndElement();
            }

            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
