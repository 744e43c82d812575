/*
 * Writes mailbox-search, mailbox-hold, discovery-configuration and non-indexable-statistics
 * response objects as XML through an XmlWriter, one serializer class per object type. Each class
 * is obtained through a static GetSerializer that looks in SerializerCache under the namespace, a
 * slash and the element name, and builds and registers an instance when the lookup returns null.
 * Response-level serializers first pass the whole response to a ResponseMessageSerializer fetched
 * once in their constructor, then hand nested objects to child serializers that they look up in
 * the cache while writing. A null ElementName leaves out a class's own start and end tags, so its
 * children go into whatever element the writer has open. The order of elements in the output is
 * the order of the calls in each Serialize method.
 */
namespace Rebex.Ews.Serialization
{
    /// <summary>
    /// Writes one FailedMailbox as up to four scalar children in the types namespace;
    /// SearchMailboxesResultSerializer uses it for each entry of its FailedMailboxes list, under
    /// the element name "FailedMailbox".
    /// </summary>
    internal class FailedMailboxSerializer : ElementSerializer<FailedMailbox>
    {
        /// <summary>
        /// Returns the instance cached for this namespace and element name, or creates and
        /// registers one on a miss. For example, ("FailedMailbox", types namespace) looks up the
        /// types namespace string followed by "/FailedMailbox". A null element name concatenates as
        /// an empty string, so the key then ends with the slash.
        /// </summary>
        public static FailedMailboxSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            FailedMailboxSerializer serializer = SerializerCache.Get<FailedMailboxSerializer>(xmlNamespace + "/" + elementName);
            // A null result means nothing is cached under this key yet; adding the new instance
            // lets later calls with the same pair reuse it instead of constructing another.
            if (serializer == null)
            {
                serializer = new FailedMailboxSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Calling the constructor directly gives an instance that is not added to SerializerCache;
        /// only GetSerializer registers one.
        /// </summary>
        public FailedMailboxSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }

        /// <summary>
        /// value is dereferenced without a null check. With a non-null ElementName, a null value
        /// therefore fails only after the start tag has already been written.
        /// </summary>
        public override void Serialize(System.Xml.XmlWriter writer, FailedMailbox value)
        {
            // The same ElementName test guards the WriteEndElement at the bottom, so the start and
            // end calls always stay paired. When it is null, the four children are written
            // straight into the caller's open element.
            if (ElementName != null)
                writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);

            // Every field is written in the types namespace with ElementEmitMode.Optional,
            // whatever this serializer's own Namespace is. The order of these calls is the order
            // of the child elements.
            XmlWriterHelper.WriteStringElement(writer, value.Mailbox, "Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);
            // ErrorCode goes through the int writer and IsArchive below through the boolean one;
            // each helper has to match the property it is given.
            XmlWriterHelper.WriteIntElement(writer, value.ErrorCode, "ErrorCode", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);
            XmlWriterHelper.WriteStringElement(writer, value.ErrorMessage, "ErrorMessage", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);
            XmlWriterHelper.WriteBooleanElement(writer, value.IsArchive, "IsArchive", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes a non-indexable item statistics response: first the shared response-message content,
    /// then, if present, a NonIndexableItemStatistics container holding one element per statistic.
    /// </summary>
    internal class GetNonIndexableItemStatisticsResponseSerializer : ElementSerializer<GetNonIndexableItemStatisticsResponse>
    {
        /// <summary>
        /// Set once in the constructor and reused on every Serialize call for the lifetime of this
        /// cached instance.
        /// </summary>
        ResponseMessageSerializer responseSerializer;
        /// <summary>
        /// Assigned again by a cache lookup for every statistic written; Serialize reads it only
        /// right after assigning it.
        /// </summary>
        NonIndexableItemStatisticSerializer statisticSerializer;

        public static GetNonIndexableItemStatisticsResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            GetNonIndexableItemStatisticsResponseSerializer serializer = SerializerCache.Get<GetNonIndexableItemStatisticsResponseSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new GetNonIndexableItemStatisticsResponseSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public GetNonIndexableItemStatisticsResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            // The response-message serializer is requested with a null element name and this
            // serializer's namespace. Its key is therefore the namespace followed by a lone slash,
            // the same key the other response serializers in this file ask for when built with
            // that namespace.
            responseSerializer = ResponseMessageSerializer.GetSerializer(null, xmlNamespace);
        }

        public override void Serialize(System.Xml.XmlWriter writer, GetNonIndexableItemStatisticsResponse value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);

            // The whole response object is handed over, and its content comes first, before the
            // statistics container.
            responseSerializer.Serialize(writer, value);

            // A null list writes nothing at all. An empty but non-null list still writes an empty
            // NonIndexableItemStatistics element.
            if (value.NonIndexableItemStatistics != null)
            {
                // The container uses the fixed prefix "m" and the messages namespace rather than
                // XmlPrefixes, while the items inside it are written in the types namespace.
                writer.WriteStartElement("m", "NonIndexableItemStatistics", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (NonIndexableItemStatistic statistic in value.NonIndexableItemStatistics)
                {
                    // The lookup runs once per item with the same element name and namespace, so
                    // three statistics mean three lookups, and only the first can construct a
                    // serializer.
                    statisticSerializer = NonIndexableItemStatisticSerializer.GetSerializer("NonIndexableItemStatistic", "http://schemas.microsoft.com/exchange/services/2006/types");
                    statisticSerializer.Serialize(writer, statistic);
                }
                writer.WriteEndElement();
            }

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes one NonIndexableItemStatistic as Mailbox, ItemCount and ErrorMessage in that order,
    /// with ItemCount going through the long writer.
    /// </summary>
    internal class NonIndexableItemStatisticSerializer : ElementSerializer<NonIndexableItemStatistic>
    {
        public static NonIndexableItemStatisticSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            NonIndexableItemStatisticSerializer serializer = SerializerCache.Get<NonIndexableItemStatisticSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new NonIndexableItemStatisticSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public NonIndexableItemStatisticSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }

        /// <summary>
        /// Used by the response serializer above with the element name "NonIndexableItemStatistic",
        /// so ElementName is non-null there and each statistic gets its own element.
        /// </summary>
        public override void Serialize(System.Xml.XmlWriter writer, NonIndexableItemStatistic value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);

            XmlWriterHelper.WriteStringElement(writer, value.Mailbox, "Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);
            XmlWriterHelper.WriteLongElement(writer, value.ItemCount, "ItemCount", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);
            XmlWriterHelper.WriteStringElement(writer, value.ErrorMessage, "ErrorMessage", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes a get-hold response: the response-message content, then at most one
    /// MailboxHoldResult. SetHoldOnMailboxesResponseSerializer below has the same layout.
    /// </summary>
    internal class GetHoldOnMailboxesResponseSerializer : ElementSerializer<GetHoldOnMailboxesResponse>
    {
        ResponseMessageSerializer responseSerializer;
        /// <summary>
        /// Assigned only when a hold result is present; for a response without one it keeps
        /// whatever the last call stored.
        /// </summary>
        MailboxHoldResultSerializer holdResultSerializer;

        public static GetHoldOnMailboxesResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            GetHoldOnMailboxesResponseSerializer serializer = SerializerCache.Get<GetHoldOnMailboxesResponseSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new GetHoldOnMailboxesResponseSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public GetHoldOnMailboxesResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            // Fetched the same way as in the other response serializers, so building one of them
            // may construct the shared ResponseMessageSerializer and register it for the others.
            responseSerializer = ResponseMessageSerializer.GetSerializer(null, xmlNamespace);
        }

        public override void Serialize(System.Xml.XmlWriter writer, GetHoldOnMailboxesResponse value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);

            responseSerializer.Serialize(writer, value);

            // The hold result is a single object, not a list, so no container element is written,
            // and nothing at all is written when it is null.
            if (value.MailboxHoldResult != null)
            {
                // Requested in the messages namespace, so the MailboxHoldResult start tag takes
                // the prefix XmlPrefixes gives that namespace, while its children are written in
                // the types namespace.
                holdResultSerializer = MailboxHoldResultSerializer.GetSerializer("MailboxHoldResult", "http://schemas.microsoft.com/exchange/services/2006/messages");
                holdResultSerializer.Serialize(writer, value.MailboxHoldResult);
            }

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes HoldId, Query and then the optional MailboxHoldStatuses list. Both hold response
    /// serializers reach this class with the same element name and namespace, so they share one
    /// cached instance.
    /// </summary>
    internal class MailboxHoldResultSerializer : ElementSerializer<MailboxHoldResult>
    {
        /// <summary>
        /// Assigned afresh from the cache for each status element written.
        /// </summary>
        MailboxHoldStatusSerializer holdStatusSerializer;

        public static MailboxHoldResultSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            MailboxHoldResultSerializer serializer = SerializerCache.Get<MailboxHoldResultSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new MailboxHoldResultSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public MailboxHoldResultSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }

        /// <summary>
        /// The two strings are written before the status list, so they always come first among the
        /// children.
        /// </summary>
        public override void Serialize(System.Xml.XmlWriter writer, MailboxHoldResult value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);

            XmlWriterHelper.WriteStringElement(writer, value.HoldId, "HoldId", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);
            XmlWriterHelper.WriteStringElement(writer, value.Query, "Query", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);

            // A null list writes no MailboxHoldStatuses element. An empty list writes an empty one
            // with the fixed "t" prefix.
            if (value.MailboxHoldStatuses != null)
            {
                writer.WriteStartElement("t", "MailboxHoldStatuses", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (MailboxHoldStatus status in value.MailboxHoldStatuses)
                {
                    // Each status is written as a "MailboxHoldStatus" element in the types
                    // namespace; after the first item, the lookup finds the cached instance.
                    holdStatusSerializer = MailboxHoldStatusSerializer.GetSerializer("MailboxHoldStatus", "http://schemas.microsoft.com/exchange/services/2006/types");
                    holdStatusSerializer.Serialize(writer, status);
                }
                writer.WriteEndElement();
            }

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes one MailboxHoldStatus as Mailbox, Status and AdditionalInfo.
    /// </summary>
    internal class MailboxHoldStatusSerializer : ElementSerializer<MailboxHoldStatus>
    {
        public static MailboxHoldStatusSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            MailboxHoldStatusSerializer serializer = SerializerCache.Get<MailboxHoldStatusSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new MailboxHoldStatusSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public MailboxHoldStatusSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }

        public override void Serialize(System.Xml.XmlWriter writer, MailboxHoldStatus value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);

            XmlWriterHelper.WriteStringElement(writer, value.Mailbox, "Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);
            // Status is the only field here that goes through WriteEnumElement; the text it
            // produces comes from that helper, not from this class.
            XmlWriterHelper.WriteEnumElement(writer, value.Status, "Status", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);
            XmlWriterHelper.WriteStringElement(writer, value.AdditionalInfo, "AdditionalInfo", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes a set-hold response with the same layout as the get-hold one: the response-message
    /// content, then an optional MailboxHoldResult in the messages namespace.
    /// </summary>
    internal class SetHoldOnMailboxesResponseSerializer : ElementSerializer<SetHoldOnMailboxesResponse>
    {
        ResponseMessageSerializer responseSerializer;
        MailboxHoldResultSerializer holdResultSerializer;

        public static SetHoldOnMailboxesResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            SetHoldOnMailboxesResponseSerializer serializer = SerializerCache.Get<SetHoldOnMailboxesResponseSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new SetHoldOnMailboxesResponseSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public SetHoldOnMailboxesResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            // Resolves to the same cache key as in the other response serializers built with this
            // namespace.
            responseSerializer = ResponseMessageSerializer.GetSerializer(null, xmlNamespace);
        }

        public override void Serialize(System.Xml.XmlWriter writer, SetHoldOnMailboxesResponse value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);

            responseSerializer.Serialize(writer, value);

            // A null hold result leaves the response with only its response-message content.
            if (value.MailboxHoldResult != null)
            {
                holdResultSerializer = MailboxHoldResultSerializer.GetSerializer("MailboxHoldResult", "http://schemas.microsoft.com/exchange/services/2006/messages");
                holdResultSerializer.Serialize(writer, value.MailboxHoldResult);
            }

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes a discovery search configuration response: the response-message content, then an
    /// optional DiscoverySearchConfigurations container in the messages namespace.
    /// </summary>
    internal class GetDiscoverySearchConfigurationResponseSerializer : ElementSerializer<GetDiscoverySearchConfigurationResponse>
    {
        ResponseMessageSerializer responseSerializer;
        /// <summary>
        /// Looked up again for each configuration written.
        /// </summary>
        DiscoverySearchConfigurationSerializer configurationSerializer;

        public static GetDiscoverySearchConfigurationResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            GetDiscoverySearchConfigurationResponseSerializer serializer = SerializerCache.Get<GetDiscoverySearchConfigurationResponseSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new GetDiscoverySearchConfigurationResponseSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public GetDiscoverySearchConfigurationResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            responseSerializer = ResponseMessageSerializer.GetSerializer(null, xmlNamespace);
        }

        public override void Serialize(System.Xml.XmlWriter writer, GetDiscoverySearchConfigurationResponse value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);

            responseSerializer.Serialize(writer, value);

            // Null skips the container. An empty list writes an empty
            // DiscoverySearchConfigurations element.
            if (value.DiscoverySearchConfigurations != null)
            {
                writer.WriteStartElement("m", "DiscoverySearchConfigurations", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (DiscoverySearchConfiguration configuration in value.DiscoverySearchConfigurations)
                {
                    // Items are written as "DiscoverySearchConfiguration" elements in the types
                    // namespace, although the container around them uses the messages namespace.
                    configurationSerializer = DiscoverySearchConfigurationSerializer.GetSerializer("DiscoverySearchConfiguration", "http://schemas.microsoft.com/exchange/services/2006/types");
                    configurationSerializer.Serialize(writer, configuration);
                }
                writer.WriteEndElement();
            }

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes one discovery search configuration. The SearchableMailboxes list sits between two
    /// groups of scalar fields, so the output order depends on where that block stands.
    /// </summary>
    internal class DiscoverySearchConfigurationSerializer : ElementSerializer<DiscoverySearchConfiguration>
    {
        /// <summary>
        /// Reassigned from the cache for each searchable mailbox.
        /// </summary>
        SearchableMailboxSerializer mailboxSerializer;

        public static DiscoverySearchConfigurationSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            DiscoverySearchConfigurationSerializer serializer = SerializerCache.Get<DiscoverySearchConfigurationSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new DiscoverySearchConfigurationSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public DiscoverySearchConfigurationSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }

        public override void Serialize(System.Xml.XmlWriter writer, DiscoverySearchConfiguration value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);

            // SearchId and SearchQuery are written before the mailbox list.
            XmlWriterHelper.WriteStringElement(writer, value.SearchId, "SearchId", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);
            XmlWriterHelper.WriteStringElement(writer, value.SearchQuery, "SearchQuery", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);

            // Only a non-null list produces the SearchableMailboxes element; an empty one yields
            // an empty container.
            if (value.SearchableMailboxes != null)
            {
                writer.WriteStartElement("t", "SearchableMailboxes", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (SearchableMailbox mailbox in value.SearchableMailboxes)
                {
                    mailboxSerializer = SearchableMailboxSerializer.GetSerializer("SearchableMailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                    mailboxSerializer.Serialize(writer, mailbox);
                }
                writer.WriteEndElement();
            }

            // These three strings follow the mailbox list; moving them above it would change the
            // order of child elements.
            XmlWriterHelper.WriteStringElement(writer, value.InPlaceHoldIdentity, "InPlaceHoldIdentity", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);
            XmlWriterHelper.WriteStringElement(writer, value.ManagedByOrganization, "ManagedByOrganization", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);
            XmlWriterHelper.WriteStringElement(writer, value.Language, "Language", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes one searchable mailbox as seven optional children, five strings and two booleans, in
    /// the order of the calls below.
    /// </summary>
    internal class SearchableMailboxSerializer : ElementSerializer<SearchableMailbox>
    {
        public static SearchableMailboxSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            SearchableMailboxSerializer serializer = SerializerCache.Get<SearchableMailboxSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new SearchableMailboxSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public SearchableMailboxSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }

        /// <summary>
        /// The element name comes from the caller; DiscoverySearchConfigurationSerializer passes
        /// "SearchableMailbox".
        /// </summary>
        public override void Serialize(System.Xml.XmlWriter writer, SearchableMailbox value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);

            XmlWriterHelper.WriteStringElement(writer, value.Guid, "Guid", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);
            XmlWriterHelper.WriteStringElement(writer, value.PrimarySmtpAddress, "PrimarySmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);
            // IsExternalMailbox and IsMembershipGroup are the only fields written with the boolean
            // helper; all the others are strings.
            XmlWriterHelper.WriteBooleanElement(writer, value.IsExternalMailbox, "IsExternalMailbox", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);
            XmlWriterHelper.WriteStringElement(writer, value.ExternalEmailAddress, "ExternalEmailAddress", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);
            XmlWriterHelper.WriteStringElement(writer, value.DisplayName, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);
            XmlWriterHelper.WriteBooleanElement(writer, value.IsMembershipGroup, "IsMembershipGroup", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);
            XmlWriterHelper.WriteStringElement(writer, value.ReferenceId, "ReferenceId", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes a search-mailboxes response: the response-message content, then at most one
    /// SearchMailboxesResult.
    /// </summary>
    internal class SearchMailboxesResponseSerializer : ElementSerializer<SearchMailboxesResponse>
    {
        ResponseMessageSerializer responseSerializer;
        SearchMailboxesResultSerializer resultSerializer;

        public static SearchMailboxesResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            SearchMailboxesResponseSerializer serializer = SerializerCache.Get<SearchMailboxesResponseSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new SearchMailboxesResponseSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public SearchMailboxesResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            responseSerializer = ResponseMessageSerializer.GetSerializer(null, xmlNamespace);
        }

        public override void Serialize(System.Xml.XmlWriter writer, SearchMailboxesResponse value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);

            responseSerializer.Serialize(writer, value);

            // When the result is null, only the response-message content is written inside this
            // element.
            if (value.SearchMailboxesResult != null)
            {
                // As with the hold result, the result element is requested in the messages
                // namespace, while its children use the types namespace.
                resultSerializer = SearchMailboxesResultSerializer.GetSerializer("SearchMailboxesResult", "http://schemas.microsoft.com/exchange/services/2006/messages");
                resultSerializer.Serialize(writer, value.SearchMailboxesResult);
            }

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes a SearchMailboxesResult: the SearchQueries list, five scalar totals and then five
    /// optional lists, each list wrapped in a "t"-prefixed container. Each list has its own
    /// child-serializer field, which is refilled from the cache for every item.
    /// </summary>
    internal class SearchMailboxesResultSerializer : ElementSerializer<SearchMailboxesResult>
    {
        MailboxQuerySerializer querySerializer;
        KeywordStatSerializer keywordStatSerializer;
        SearchPreviewItemSerializer previewItemSerializer;
        FailedMailboxSerializer failedMailboxSerializer;
        SearchRefinerItemSerializer refinerSerializer;
        MailboxStatisticsItemSerializer mailboxStatSerializer;

        public static SearchMailboxesResultSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            SearchMailboxesResultSerializer serializer = SerializerCache.Get<SearchMailboxesResultSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new SearchMailboxesResultSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public SearchMailboxesResultSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }

        /// <summary>
        /// Sections are written in a fixed order: queries, ResultType, the counts and sizes,
        /// KeywordStats, Items, FailedMailboxes, Refiners, MailboxStats. Each list section is
        /// skipped when its list is null.
        /// </summary>
        public override void Serialize(System.Xml.XmlWriter writer, SearchMailboxesResult value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);

            // The queries come before every scalar field, so ResultType is never the first child
            // when queries are present.
            if (value.SearchQueries != null)
            {
                writer.WriteStartElement("t", "SearchQueries", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (MailboxQuery query in value.SearchQueries)
                {
                    querySerializer = MailboxQuerySerializer.GetSerializer("MailboxQuery", "http://schemas.microsoft.com/exchange/services/2006/types");
                    querySerializer.Serialize(writer, query);
                }
                writer.WriteEndElement();
            }

            // ResultType goes through the enum helper. PageItemCount uses the int writer, while
            // ItemCount, Size and PageItemSize use the long writer.
            XmlWriterHelper.WriteEnumElement(writer, value.ResultType, "ResultType", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);
            XmlWriterHelper.WriteLongElement(writer, value.ItemCount, "ItemCount", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);
            XmlWriterHelper.WriteLongElement(writer, value.Size, "Size", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);
            XmlWriterHelper.WriteIntElement(writer, value.PageItemCount, "PageItemCount", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);
            XmlWriterHelper.WriteLongElement(writer, value.PageItemSize, "PageItemSize", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);

            // A null KeywordStats writes nothing; an empty list writes an empty KeywordStats
            // container.
            if (value.KeywordStats != null)
            {
                writer.WriteStartElement("t", "KeywordStats", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (KeywordStat keywordStat in value.KeywordStats)
                {
                    keywordStatSerializer = KeywordStatSerializer.GetSerializer("KeywordStat", "http://schemas.microsoft.com/exchange/services/2006/types");
                    keywordStatSerializer.Serialize(writer, keywordStat);
                }
                writer.WriteEndElement();
            }

            // Preview items are written as "SearchPreviewItem" elements inside an Items container.
            if (value.Items != null)
            {
                writer.WriteStartElement("t", "Items", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (SearchPreviewItem item in value.Items)
                {
                    previewItemSerializer = SearchPreviewItemSerializer.GetSerializer("SearchPreviewItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                    previewItemSerializer.Serialize(writer, item);
                }
                writer.WriteEndElement();
            }

            // Each entry goes to FailedMailboxSerializer with the element name "FailedMailbox", so
            // ElementName is non-null there and every failed mailbox gets its own element.
            if (value.FailedMailboxes != null)
            {
                writer.WriteStartElement("t", "FailedMailboxes", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (FailedMailbox failedMailbox in value.FailedMailboxes)
                {
                    failedMailboxSerializer = FailedMailboxSerializer.GetSerializer("FailedMailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                    failedMailboxSerializer.Serialize(writer, failedMailbox);
                }
                writer.WriteEndElement();
            }

            // Refiners are written as "Refiner" elements rather than under their type name, so
            // that name is part of the cache key used here.
            if (value.Refiners != null)
            {
                writer.WriteStartElement("t", "Refiners", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (SearchRefinerItem refiner in value.Refiners)
                {
                    refinerSerializer = SearchRefinerItemSerializer.GetSerializer("Refiner", "http://schemas.microsoft.com/exchange/services/2006/types");
                    refinerSerializer.Serialize(writer, refiner);
                }
                writer.WriteEndElement();
            }

            // Mailbox statistics are written as "MailboxStat" elements inside a MailboxStats
            // container; the element name again differs from the type name.
            if (value.MailboxStats != null)
            {
                writer.WriteStartElement("t", "MailboxStats", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (MailboxStatisticsItem mailboxStat in value.MailboxStats)
                {
                    mailboxStatSerializer = MailboxStatisticsItemSerializer.GetSerializer("MailboxStat", "http://schemas.microsoft.com/exchange/services/2006/types");
                    mailboxStatSerializer.Serialize(writer, mailboxStat);
                }
                writer.WriteEndElement();
            }

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes one MailboxQuery: the Query string, then an optional MailboxSearchScopes container
    /// holding one "MailboxSearchScope" element per scope.
    /// </summary>
    internal class MailboxQuerySerializer : ElementSerializer<MailboxQuery>
    {
        /// <summary>
        /// Reassigned by a cache lookup for each scope written.
        /// </summary>
        MailboxSearchScopeSerializer scopeSerializer;

        public static MailboxQuerySerializer GetSerializer(string elementName, string xmlNamespace)
        {
            MailboxQuerySerializer serializer = SerializerCache.Get<MailboxQuerySerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new MailboxQuerySerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public MailboxQuerySerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }

        public override void Serialize(System.Xml.XmlWriter writer, MailboxQuery value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);

            // Query is written before the scopes list, so it is the first child whenever it is
            // emitted.
            XmlWriterHelper.WriteStringElement(writer, value.Query, "Query", "http://schemas.microsoft.com/exchange/services/2006/types", ElementEmitMode.Optional);

            // A null scopes list writes no container; an empty list writes an empty
            // MailboxSearchScopes element.
            if (value.MailboxSearchScopes != null)
            {
                writer.WriteStartElement("t", "MailboxSearchScopes", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (MailboxSearchScope scope in value.MailboxSearchScopes)
                {
                    // The content of each scope comes from MailboxSearchScopeSerializer, looked up
                    // under "MailboxSearchScope" in the types namespace.
                    scopeSerializer = MailboxSearchScopeSerializer.GetSerializer("MailboxSearchScope", "http://schemas.microsoft.com/exchange/services/2006/types");
                    scopeSerializer.Serialize(writer, scope);
                }
                writer.WriteEndElement();
            }

            // Closes this query's element only if it was opened above, which keeps the writer's
            // nesting balanced for the enclosing SearchQueries container.
            if (ElementName != null)
                writer.WriteEndElement();
        }
    }
}
