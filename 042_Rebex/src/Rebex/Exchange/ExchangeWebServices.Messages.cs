/*
 * Turns request objects for Exchange Web Services operations into XML through an XmlWriter, with
 * one serializer class per request kind, each deriving from UTE of its request type. A caller gets
 * a serializer through the class's static YB factory. YB asks HO for a shared instance keyed by
 * namespace, slash and element name, and builds and hands a new one to HO.M only when none is
 * found. Each JB call may open the request's own element, then lets the UZE serializer in m_item
 * write from the same value, then writes the request-specific children in a fixed order, and
 * finally closes the element under the same test it was opened with. Nested parts go through
 * further serializers fetched the same way, and list wrappers use the prefix "m" in the messages
 * namespace.
 */
namespace Rebex.Exchange {
    
    
    /// <summary>
    /// Writes a request that marks all items read or unread: ReadFlag, SuppressReadReceipts, then a
    /// FolderIds list that may mix distinguished and plain folder identifiers.
    /// </summary>
    internal class MarkAllItemsAsReadRequestSerializer : UTE<RTW>
    {
        /// <summary>
        /// Fetched once in the constructor with a null element name and reused by every JB call,
        /// unlike the nested serializers below, which are fetched inside JB. JB hands it the whole
        /// request before any request-specific child, so its output comes first inside the element.
        /// </summary>
        private UZE m_item;
        /// <summary>
        /// Assigned inside JB each time a distinguished folder entry is met; it only holds the last
        /// serializer fetched and nothing here reads it outside that step.
        /// </summary>
        private CJE m_distinguishedFolderIdSerializer;
        /// <summary>
        /// Assigned inside JB for each plain folder entry, in the same way as the distinguished
        /// folder field.
        /// </summary>
        private LJE m_folderIdSerializer;
        
        /// <summary>
        /// Passes the element name and namespace on to UTE and fetches the UZE serializer for the
        /// same namespace. A null element name is accepted, and JB then writes no enclosing element
        /// of its own.
        /// </summary>
        public MarkAllItemsAsReadRequestSerializer(string elementName, string ns) : 
                base(elementName, ns)
        {
            m_item = UZE.YB(null, ns);
        }
        
        /// <summary>
        /// Returns a serializer for one element name and namespace pair. The key passed to HO.Q is
        /// the namespace, a slash and the element name; for the messages namespace and the name
        /// MarkAllItemsAsRead it is that namespace URI followed by "/MarkAllItemsAsRead". A null
        /// element name becomes empty in the C# concatenation, so the key is then ns + "/".
        /// </summary>
        public static MarkAllItemsAsReadRequestSerializer YB(string elementName, string ns)
        {
            MarkAllItemsAsReadRequestSerializer o = HO.Q<MarkAllItemsAsReadRequestSerializer>(ns + "/" + elementName);
            // A new instance is built only when HO.Q returns null, and it is passed to HO.M before
            // being returned. How later lookups behave after that depends on HO.
            if ((o == null))
            {
                o = new MarkAllItemsAsReadRequestSerializer(elementName, ns);
                HO.M(o);
            }
            return o;
        }
        
        /// <summary>
        /// Writes value as XML. The start and the end of the enclosing element both depend on
        /// ElementName being non-null, and the two tests must stay identical or the writer is left
        /// with unbalanced elements.
        /// </summary>
        public override void JB(System.Xml.XmlWriter writer, RTW value)
        {
            if ((this.ElementName != null))
            {
                // The prefix is computed by OTE.KV from the namespace, unlike the fixed "m" prefix
                // used for the wrapper elements below.
                writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            m_item.JB(writer, value);
            // ReadFlag and SuppressReadReceipts are written with no gate flag, unlike the optional
            // values elsewhere here, which each come with a boolean that decides whether they are
            // written.
            ValueWriter.J(writer, value.TT, "ReadFlag", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            ValueWriter.J(writer, value.WT, "SuppressReadReceipts", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            // A null DT writes no FolderIds element at all, while an empty, non-null DT writes an
            // empty FolderIds element.
            if ((value.DT != null))
            {
                writer.WriteStartElement("m", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (MCT item in value.DT)
                {
                    // The exact runtime type picks the serializer: an RCT item goes out as
                    // DistinguishedFolderId and a BCT item as FolderId, both in the types
                    // namespace. Because the test is type equality rather than is, an item of any
                    // other type, a subclass of either one included, writes nothing.
                    if ((item.GetType() == typeof(RCT)))
                    {
                        // YB is called for every matching item rather than once before the loop,
                        // so the lookup runs once per entry.
                        m_distinguishedFolderIdSerializer = CJE.YB("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        m_distinguishedFolderIdSerializer.JB(writer, ((RCT)(item)));
                    }
                    if ((item.GetType() == typeof(BCT)))
                    {
                        m_folderIdSerializer = LJE.YB("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        m_folderIdSerializer.JB(writer, ((BCT)(item)));
                    }
                }
                // Closes FolderIds. It sits inside the null check so that it pairs with the start
                // element written above.
                writer.WriteEndElement();
            }
            if ((this.ElementName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes a request for details of non-indexable items: a mailbox list, optional paging values,
    /// a page reference and an optional archive-only flag.
    /// </summary>
    internal class GetNonIndexableItemDetailsRequestSerializer : UTE<PTW>
    {
        /// <summary>
        /// Serves the same role as in the other request serializers: it is fetched in the
        /// constructor and writes first from the whole value.
        /// </summary>
        private UZE m_item;
        
        public GetNonIndexableItemDetailsRequestSerializer(string elementName, string ns) : 
                base(elementName, ns)
        {
            m_item = UZE.YB(null, ns);
        }
        
        /// <summary>
        /// Uses the same lookup-or-create pattern keyed by namespace and element name as the other
        /// factories here.
        /// </summary>
        public static GetNonIndexableItemDetailsRequestSerializer YB(string elementName, string ns)
        {
            GetNonIndexableItemDetailsRequestSerializer o = HO.Q<GetNonIndexableItemDetailsRequestSerializer>(ns + "/" + elementName);
            if ((o == null))
            {
                o = new GetNonIndexableItemDetailsRequestSerializer(elementName, ns);
                HO.M(o);
            }
            return o;
        }
        
        /// <summary>
        /// The order of the calls below is the order of the child elements in the output, so moving
        /// a call reorders the document.
        /// </summary>
        public override void JB(System.Xml.XmlWriter writer, PTW value)
        {
            if ((this.ElementName != null))
            {
                writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            m_item.JB(writer, value);
            // Mailboxes appears only when JT is non-null. Each string becomes a LegacyDN element
            // in the types namespace inside the messages-namespace wrapper, and an empty JT gives
            // an empty Mailboxes element.
            if ((value.JT != null))
            {
                writer.WriteStartElement("m", "Mailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (string item in value.JT)
                {
                    ValueWriter.J(writer, item, "LegacyDN", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                writer.WriteEndElement();
            }
            // LT gates PageSize. With LT false, no PageSize is written whatever YT holds; with LT
            // true, YT is written even when it is zero.
            if (value.LT)
            {
                ValueWriter.J(writer, value.YT, "PageSize", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            // PageItemReference has no gate flag and is handed to ValueWriter.J as it stands.
            ValueWriter.J(writer, value.GT, "PageItemReference", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            // QT gates PageDirection in the same way that LT gates PageSize, so CT is ignored
            // while QT is false.
            if (value.QT)
            {
                ValueWriter.J(writer, value.CT, "PageDirection", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            // FT gates SearchArchiveOnly, so a false HT is sent only when FT is set.
            if (value.FT)
            {
                ValueWriter.J(writer, value.HT, "SearchArchiveOnly", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            if ((this.ElementName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes the statistics form of the non-indexable item request. It is the details request
    /// without the paging values: Mailboxes as LegacyDN strings, then SearchArchiveOnly when FT is
    /// set.
    /// </summary>
    internal class GetNonIndexableItemStatisticsRequestSerializer : UTE<NTW>
    {
        private UZE m_item;
        
        public GetNonIndexableItemStatisticsRequestSerializer(string elementName, string ns) : 
                base(elementName, ns)
        {
            m_item = UZE.YB(null, ns);
        }
        
        /// <summary>
        /// Shares its cache key scheme with every other factory here, so a different element name
        /// or namespace gives a separate instance.
        /// </summary>
        public static GetNonIndexableItemStatisticsRequestSerializer YB(string elementName, string ns)
        {
            GetNonIndexableItemStatisticsRequestSerializer o = HO.Q<GetNonIndexableItemStatisticsRequestSerializer>(ns + "/" + elementName);
            if ((o == null))
            {
                o = new GetNonIndexableItemStatisticsRequestSerializer(elementName, ns);
                HO.M(o);
            }
            return o;
        }
        
        /// <summary>
        /// With ElementName null, the output is just the m_item part, the Mailboxes list and the
        /// optional flag, written straight into whatever element the writer has open.
        /// </summary>
        public override void JB(System.Xml.XmlWriter writer, NTW value)
        {
            if ((this.ElementName != null))
            {
                writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            m_item.JB(writer, value);
            // A null JT writes nothing, and an empty one writes an empty Mailboxes element.
            if ((value.JT != null))
            {
                writer.WriteStartElement("m", "Mailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (string item in value.JT)
                {
                    ValueWriter.J(writer, item, "LegacyDN", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                writer.WriteEndElement();
            }
            // When FT is false, HT is never looked at.
            if (value.FT)
            {
                ValueWriter.J(writer, value.HT, "SearchArchiveOnly", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            if ((this.ElementName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes a hold request: action type, hold identifier, query, mailbox list, language, two
    /// optional flags, hold identity and item hold period, in that order.
    /// </summary>
    internal class SetHoldOnMailboxesRequestSerializer : UTE<XTW>
    {
        private UZE m_item;
        
        public SetHoldOnMailboxesRequestSerializer(string elementName, string ns) : 
                base(elementName, ns)
        {
            m_item = UZE.YB(null, ns);
        }
        
        public static SetHoldOnMailboxesRequestSerializer YB(string elementName, string ns)
        {
            SetHoldOnMailboxesRequestSerializer o = HO.Q<SetHoldOnMailboxesRequestSerializer>(ns + "/" + elementName);
            if ((o == null))
            {
                o = new SetHoldOnMailboxesRequestSerializer(elementName, ns);
                HO.M(o);
            }
            return o;
        }
        
        /// <summary>
        /// Mixes unconditional writes with flag-gated ones; only NT and IT can leave a child out
        /// here, apart from the null check on the mailbox list.
        /// </summary>
        public override void JB(System.Xml.XmlWriter writer, XTW value)
        {
            if ((this.ElementName != null))
            {
                writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            m_item.JB(writer, value);
            // ActionType, HoldId and Query are written with no gate, in this order and before the
            // mailbox list.
            ValueWriter.J(writer, value.MT, "ActionType", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            ValueWriter.J(writer, value.BT, "HoldId", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            ValueWriter.J(writer, value.ST, "Query", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            // The Mailboxes wrapper follows the null-versus-empty rule used throughout: null
            // writes nothing, and empty writes an empty element.
            if ((value.JT != null))
            {
                writer.WriteStartElement("m", "Mailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (string item in value.JT)
                {
                    // Mailbox entries here are named String, not LegacyDN as in the non-indexable
                    // item requests, though both sit in the types namespace.
                    ValueWriter.J(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                writer.WriteEndElement();
            }
            ValueWriter.J(writer, value.RT, "Language", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            // NT gates IncludeNonIndexableItems and IT gates Deduplication. PT and XT are not read
            // when their flag is false.
            if (value.NT)
            {
                ValueWriter.J(writer, value.PT, "IncludeNonIndexableItems", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            if (value.IT)
            {
                ValueWriter.J(writer, value.XT, "Deduplication", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            // InPlaceHoldIdentity and ItemHoldPeriod end the list and have no gate flag.
            ValueWriter.J(writer, value.UT, "InPlaceHoldIdentity", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            ValueWriter.J(writer, value.ZT, "ItemHoldPeriod", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            if ((this.ElementName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes a request to read a hold. After the m_item output, its only child is HoldId.
    /// </summary>
    internal class GetHoldOnMailboxesRequestSerializer : UTE<ITW>
    {
        private UZE m_item;
        
        public GetHoldOnMailboxesRequestSerializer(string elementName, string ns) : 
                base(elementName, ns)
        {
            m_item = UZE.YB(null, ns);
        }
        
        public static GetHoldOnMailboxesRequestSerializer YB(string elementName, string ns)
        {
            GetHoldOnMailboxesRequestSerializer o = HO.Q<GetHoldOnMailboxesRequestSerializer>(ns + "/" + elementName);
            if ((o == null))
            {
                o = new GetHoldOnMailboxesRequestSerializer(elementName, ns);
                HO.M(o);
            }
            return o;
        }
        
        /// <summary>
        /// HoldId is written with no gate, so whatever BT holds is handed to ValueWriter.J.
        /// </summary>
        public override void JB(System.Xml.XmlWriter writer, ITW value)
        {
            if ((this.ElementName != null))
            {
                writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            m_item.JB(writer, value);
            ValueWriter.J(writer, value.BT, "HoldId", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            if ((this.ElementName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes a request for discovery search configuration: SearchId, then two optional flags.
    /// </summary>
    internal class GetDiscoverySearchConfigurationRequestSerializer : UTE<UTW>
    {
        private UZE m_item;
        
        public GetDiscoverySearchConfigurationRequestSerializer(string elementName, string ns) : 
                base(elementName, ns)
        {
            m_item = UZE.YB(null, ns);
        }
        
        public static GetDiscoverySearchConfigurationRequestSerializer YB(string elementName, string ns)
        {
            GetDiscoverySearchConfigurationRequestSerializer o = HO.Q<GetDiscoverySearchConfigurationRequestSerializer>(ns + "/" + elementName);
            if ((o == null))
            {
                o = new GetDiscoverySearchConfigurationRequestSerializer(elementName, ns);
                HO.M(o);
            }
            return o;
        }
        
        /// <summary>
        /// SearchId is always passed to ValueWriter.J. The two flags that follow are independent of
        /// each other.
        /// </summary>
        public override void JB(System.Xml.XmlWriter writer, UTW value)
        {
            if ((this.ElementName != null))
            {
                writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            m_item.JB(writer, value);
            ValueWriter.J(writer, value.AT, "SearchId", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            // KW gates ExpandGroupMembership from OT, and EW gates InPlaceHoldConfigurationOnly
            // from VW.
            if (value.KW)
            {
                ValueWriter.J(writer, value.OT, "ExpandGroupMembership", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            if (value.EW)
            {
                ValueWriter.J(writer, value.VW, "InPlaceHoldConfigurationOnly", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            if ((this.ElementName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes a mailbox search request: search queries, result type, optional preview shape and
    /// sort order, language, optional deduplication and paging.
    /// </summary>
    internal class SearchMailboxesRequestSerializer : UTE<ZTW>
    {
        private UZE m_item;
        /// <summary>
        /// Assigned per query inside JB. Like the two fields after it, it only keeps the last
        /// serializer fetched.
        /// </summary>
        private KHE m_mailboxQuerySerializer;
        /// <summary>
        /// Assigned only when a preview shape is present on the request.
        /// </summary>
        private ZIE m_previewItemShapeSerializer;
        /// <summary>
        /// Assigned only when a sort order is present on the request.
        /// </summary>
        private ZUE m_sortBySerializer;
        
        public SearchMailboxesRequestSerializer(string elementName, string ns) : 
                base(elementName, ns)
        {
            m_item = UZE.YB(null, ns);
        }
        
        public static SearchMailboxesRequestSerializer YB(string elementName, string ns)
        {
            SearchMailboxesRequestSerializer o = HO.Q<SearchMailboxesRequestSerializer>(ns + "/" + elementName);
            if ((o == null))
            {
                o = new SearchMailboxesRequestSerializer(elementName, ns);
                HO.M(o);
            }
            return o;
        }
        
        /// <summary>
        /// Nested parts are fetched inside JB only when their value is present, so a request with
        /// no queries, preview shape or sort order never touches KHE, ZIE or ZUE.
        /// </summary>
        public override void JB(System.Xml.XmlWriter writer, ZTW value)
        {
            if ((this.ElementName != null))
            {
                writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            m_item.JB(writer, value);
            // Each query in TW goes out as a MailboxQuery element in the types namespace inside
            // SearchQueries. A null TW writes nothing, and an empty TW writes an empty wrapper.
            if ((value.TW != null))
            {
                writer.WriteStartElement("m", "SearchQueries", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (YST item in value.TW)
                {
                    m_mailboxQuerySerializer = KHE.YB("MailboxQuery", "http://schemas.microsoft.com/exchange/services/2006/types");
                    m_mailboxQuerySerializer.JB(writer, item);
                }
                writer.WriteEndElement();
            }
            // ResultType is written with no gate and comes between the query list and the optional
            // preview shape.
            ValueWriter.J(writer, value.WW, "ResultType", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            if ((value.DW != null))
            {
                // The preview shape and the sort order are nested serializers named in the
                // messages namespace, unlike MailboxQuery, which is in the types namespace.
                m_previewItemShapeSerializer = ZIE.YB("PreviewItemResponseShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
                m_previewItemShapeSerializer.JB(writer, value.DW);
            }
            if ((value.JW != null))
            {
                m_sortBySerializer = ZUE.YB("SortBy", "http://schemas.microsoft.com/exchange/services/2006/messages");
                m_sortBySerializer.JB(writer, value.JW);
            }
            ValueWriter.J(writer, value.RT, "Language", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            // Deduplication and paging use the same flag-and-value pairs as the other requests
            // (IT/XT, LT/YT, QT/CT). PageItemReference sits between the two paging gates and has
            // none of its own.
            if (value.IT)
            {
                ValueWriter.J(writer, value.XT, "Deduplication", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            if (value.LT)
            {
                ValueWriter.J(writer, value.YT, "PageSize", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            ValueWriter.J(writer, value.GT, "PageItemReference", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            if (value.QT)
            {
                ValueWriter.J(writer, value.CT, "PageDirection", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            if ((this.ElementName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes a request listing searchable mailboxes: SearchFilter, then ExpandGroupMembership when
    /// KW is set.
    /// </summary>
    internal class GetSearchableMailboxesRequestSerializer : UTE<ATW>
    {
        private UZE m_item;
        
        public GetSearchableMailboxesRequestSerializer(string elementName, string ns) : 
                base(elementName, ns)
        {
            m_item = UZE.YB(null, ns);
        }
        
        public static GetSearchableMailboxesRequestSerializer YB(string elementName, string ns)
        {
            GetSearchableMailboxesRequestSerializer o = HO.Q<GetSearchableMailboxesRequestSerializer>(ns + "/" + elementName);
            if ((o == null))
            {
                o = new GetSearchableMailboxesRequestSerializer(elementName, ns);
                HO.M(o);
            }
            return o;
        }
        
        /// <summary>
        /// SearchFilter is written with no gate, and ExpandGroupMembership is written only when KW
        /// is true.
        /// </summary>
        public override void JB(System.Xml.XmlWriter writer, ATW value)
        {
            if ((this.ElementName != null))
            {
                writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            m_item.JB(writer, value);
            ValueWriter.J(writer, value.YW, "SearchFilter", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            if (value.KW)
            {
                ValueWriter.J(writer, value.OT, "ExpandGroupMembership", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            if ((this.ElementName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes a keyword search request with mailbox, keyword, sender, recipient and message kind
    /// lists, an optional date range and three optional flags.
    /// </summary>
    internal class MailboxKeywordSearchRequestSerializer : UTE<OTW>
    {
        private UZE m_item;
        /// <summary>
        /// Reassigned for each mailbox entry inside JB and not read anywhere else here.
        /// </summary>
        private HHE m_userMailboxSerializer;
        
        public MailboxKeywordSearchRequestSerializer(string elementName, string ns) : 
                base(elementName, ns)
        {
            m_item = UZE.YB(null, ns);
        }
        
        public static MailboxKeywordSearchRequestSerializer YB(string elementName, string ns)
        {
            MailboxKeywordSearchRequestSerializer o = HO.Q<MailboxKeywordSearchRequestSerializer>(ns + "/" + elementName);
            if ((o == null))
            {
                o = new MailboxKeywordSearchRequestSerializer(elementName, ns);
                HO.M(o);
            }
            return o;
        }
        
        /// <summary>
        /// The five lists are handled alike: each is skipped when null and gets its own wrapper
        /// when non-null. They are interleaved with Language and the date range in a fixed order.
        /// </summary>
        public override void JB(System.Xml.XmlWriter writer, OTW value)
        {
            if ((this.ElementName != null))
            {
                writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            m_item.JB(writer, value);
            // Mailboxes here holds PST items written as UserMailbox elements through HHE, not
            // plain strings as in the hold and non-indexable requests.
            if ((value.JT != null))
            {
                writer.WriteStartElement("m", "Mailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (PST item in value.JT)
                {
                    m_userMailboxSerializer = HHE.YB("UserMailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                    m_userMailboxSerializer.JB(writer, item);
                }
                writer.WriteEndElement();
            }
            // Keywords, Senders and Recipients all follow the null-versus-empty wrapper rule.
            // Keywords are String elements, and senders and recipients are SmtpAddress elements,
            // all in the types namespace.
            if ((value.LW != null))
            {
                writer.WriteStartElement("m", "Keywords", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (string item in value.LW)
                {
                    ValueWriter.J(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                writer.WriteEndElement();
            }
            // Language is written with no gate and sits between Keywords and Senders.
            ValueWriter.J(writer, value.RT, "Language", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            if ((value.GW != null))
            {
                writer.WriteStartElement("m", "Senders", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (string item in value.GW)
                {
                    ValueWriter.J(writer, item, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                writer.WriteEndElement();
            }
            if ((value.CW != null))
            {
                writer.WriteStartElement("m", "Recipients", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (string item in value.CW)
                {
                    ValueWriter.J(writer, item, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                writer.WriteEndElement();
            }
            // HW gates FromDate and MW gates ToDate separately, so a range open at either end is
            // written by setting just one flag.
            if (value.HW)
            {
                ValueWriter.J(writer, value.QW, "FromDate", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            if (value.MW)
            {
                ValueWriter.J(writer, value.FW, "ToDate", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            // Each SearchItemKindType value becomes a SearchItemKind element in the types
            // namespace. How the enum value is rendered is left to ValueWriter.J.
            if ((value.BW != null))
            {
                writer.WriteStartElement("m", "MessageTypes", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (SearchItemKindType item in value.BW)
                {
                    ValueWriter.J(writer, item, "SearchItemKind", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                writer.WriteEndElement();
            }
            // RW, NW and IW gate SearchDumpster, IncludePersonalArchive and
            // IncludeUnsearchableItems respectively, each independently of the others.
            if (value.RW)
            {
                ValueWriter.J(writer, value.SW, "SearchDumpster", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            if (value.NW)
            {
                ValueWriter.J(writer, value.PW, "IncludePersonalArchive", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            if (value.IW)
            {
                ValueWriter.J(writer, value.XW, "IncludeUnsearchableItems", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            if ((this.ElementName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes an inbox rules update: mailbox address, an optional flag for removing the Outlook
    /// rule blob, and an Operations list that mixes delete, set and create rule operations.
    /// </summary>
    internal class UpdateInboxRulesRequestSerializer : UTE<KWW>
    {
        private UZE m_item;
        /// <summary>
        /// Assigned only when a YKW item is met in the operations list.
        /// </summary>
        private OIE m_deleteRuleSerializer;
        /// <summary>
        /// Assigned only when an LKW item is met in the operations list.
        /// </summary>
        private KUE m_setRuleSerializer;
        /// <summary>
        /// Assigned only when a GKW item is met in the operations list.
        /// </summary>
        private VUE m_createRuleSerializer;
        
        public UpdateInboxRulesRequestSerializer(string elementName, string ns) : 
                base(elementName, ns)
        {
            m_item = UZE.YB(null, ns);
        }
        
        public static UpdateInboxRulesRequestSerializer YB(string elementName, string ns)
        {
            UpdateInboxRulesRequestSerializer o = HO.Q<UpdateInboxRulesRequestSerializer>(ns + "/" + elementName);
            if ((o == null))
            {
                o = new UpdateInboxRulesRequestSerializer(elementName, ns);
                HO.M(o);
            }
            return o;
        }
        
        /// <summary>
        /// The operations keep their list order in the output, because each item is written as it
        /// is met in the loop.
        /// </summary>
        public override void JB(System.Xml.XmlWriter writer, KWW value)
        {
            if ((this.ElementName != null))
            {
                writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            m_item.JB(writer, value);
            ValueWriter.J(writer, value.UW, "MailboxSmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            // AW gates RemoveOutlookRuleBlob, so ZW is sent only when AW is true.
            if (value.AW)
            {
                ValueWriter.J(writer, value.ZW, "RemoveOutlookRuleBlob", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            // A null OW writes no Operations element, and an empty OW writes an empty one.
            if ((value.OW != null))
            {
                writer.WriteStartElement("m", "Operations", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (JKW item in value.OW)
                {
                    // Dispatch is by exact type: YKW goes to DeleteRuleOperation, LKW to
                    // SetRuleOperation and GKW to CreateRuleOperation. An item has one runtime
                    // type, so at most one branch writes it, and an item of any other type writes
                    // nothing.
                    if ((item.GetType() == typeof(YKW)))
                    {
                        m_deleteRuleSerializer = OIE.YB("DeleteRuleOperation", "http://schemas.microsoft.com/exchange/services/2006/types");
                        m_deleteRuleSerializer.JB(writer, ((YKW)(item)));
                    }
                    if ((item.GetType() == typeof(LKW)))
                    {
                        m_setRuleSerializer = KUE.YB("SetRuleOperation", "http://schemas.microsoft.com/exchange/services/2006/types");
                        m_setRuleSerializer.JB(writer, ((LKW)(item)));
                    }
                    if ((item.GetType() == typeof(GKW)))
                    {
                        m_createRuleSerializer = VUE.YB("CreateRuleOperation", "http://schemas.microsoft.com/exchange/services/2006/types");
                        m_createRuleSerializer.JB(writer, ((GKW)(item)));
                    }
                }
                writer.WriteEndElement();
            }
            if ((this.ElementName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes a request for inbox rules. After the m_item output, its only child is
    /// MailboxSmtpAddress.
    /// </summary>
    internal class GetInboxRulesRequestSerializer : UTE<VWW>
    {
        private UZE m_item;
        
        public GetInboxRulesRequestSerializer(string elementName, string ns) : 
                base(elementName, ns)
        {
            m_item = UZE.YB(null, ns);
        }
        
        public static GetInboxRulesRequestSerializer YB(string elementName, string ns)
        {
            GetInboxRulesRequestSerializer o = HO.Q<GetInboxRulesRequestSerializer>(ns + "/" + elementName);
            if ((o == null))
            {
                o = new GetInboxRulesRequestSerializer(elementName, ns);
                HO.M(o);
            }
            return o;
        }
        
        /// <summary>
        /// MailboxSmtpAddress is written with no gate, the same way as in the rules update request.
        /// </summary>
        public override void JB(System.Xml.XmlWriter writer, VWW value)
        {
            if ((this.ElementName != null))
            {
                writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            m_item.JB(writer, value);
            ValueWriter.J(writer, value.UW, "MailboxSmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            if ((this.ElementName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes a request for a message tracking report: scope, template, optional recipient filter,
    /// report identifier, optional queue-event flag, diagnostics level and optional properties.
    /// </summary>
    internal class GetMessageTrackingReportRequestSerializer : UTE<EWW>
    {
        private UZE m_item;
        /// <summary>
        /// Assigned only when a recipient filter is present on the request.
        /// </summary>
        private DJE m_emailAddressSerializer;
        /// <summary>
        /// Reassigned for each tracking property and not read outside the loop.
        /// </summary>
        private VFE m_propertySerializer;
        
        public GetMessageTrackingReportRequestSerializer(string elementName, string ns) : 
                base(elementName, ns)
        {
            m_item = UZE.YB(null, ns);
        }
        
        public static GetMessageTrackingReportRequestSerializer YB(string elementName, string ns)
        {
            GetMessageTrackingReportRequestSerializer o = HO.Q<GetMessageTrackingReportRequestSerializer>(ns + "/" + elementName);
            if ((o == null))
            {
                o = new GetMessageTrackingReportRequestSerializer(elementName, ns);
                HO.M(o);
            }
            return o;
        }
        
        /// <summary>
        /// Scope and ReportTemplate lead the children with no gate, so they are handed to
        /// ValueWriter.J on every call.
        /// </summary>
        public override void JB(System.Xml.XmlWriter writer, EWW value)
        {
            if ((this.ElementName != null))
            {
                writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            m_item.JB(writer, value);
            ValueWriter.J(writer, value.KD, "Scope", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            ValueWriter.J(writer, value.VD, "ReportTemplate", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            // ED goes out through DJE as RecipientFilter in the messages namespace, and a null ED
            // writes nothing.
            if ((value.ED != null))
            {
                m_emailAddressSerializer = DJE.YB("RecipientFilter", "http://schemas.microsoft.com/exchange/services/2006/messages");
                m_emailAddressSerializer.JB(writer, value.ED);
            }
            ValueWriter.J(writer, value.TD, "MessageTrackingReportId", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            // DD gates ReturnQueueEvents, so WD is ignored while DD is false.
            if (value.DD)
            {
                ValueWriter.J(writer, value.WD, "ReturnQueueEvents", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            // DiagnosticsLevel has no gate and comes before the properties list.
            ValueWriter.J(writer, value.JD, "DiagnosticsLevel", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            // A null YD writes no Properties element, and an empty YD writes an empty one.
            if ((value.YD != null))
            {
                writer.WriteStartElement("m", "Properties", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (YRT item in value.YD)
                {
                    // Each property is written as a TrackingPropertyType element.
                    m_propertySerializer = VFE.YB("TrackingPropertyType",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    m_propertySerializer.JB(writer, item);
                }
                writer.WriteEndElement();
            }
            if ((this.ElementName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes a message tracking search: scope, domain, up to four address elements, subject,
    /// optional time window, message identifier, diagnostics level, server hint and optional
    /// properties.
    /// </summary>
    internal class FindMessageTrackingReportRequestSerializer : UTE<TWW>
    {
        private UZE m_item;
        /// <summary>
        /// This one field receives up to four serializers in turn, one per element name (Sender,
        /// PurportedSender, Recipient, FederatedDeliveryMailbox), because YB is keyed by name. Only
        /// the most recent one stays in the field.
        /// </summary>
        private DJE m_emailAddressSerializer;
        private VFE m_propertySerializer;
        
        public FindMessageTrackingReportRequestSerializer(string elementName, string ns) : 
                base(elementName, ns)
        {
            m_item = UZE.YB(null, ns);
        }
        
        public static FindMessageTrackingReportRequestSerializer YB(string elementName, string ns)
        {
            FindMessageTrackingReportRequestSerializer o = HO.Q<FindMessageTrackingReportRequestSerializer>(ns + "/" + elementName);
            if ((o == null))
            {
                o = new FindMessageTrackingReportRequestSerializer(elementName, ns);
                HO.M(o);
            }
            return o;
        }
        
        /// <summary>
        /// Scope and Domain are written with no gate before any of the address elements.
        /// </summary>
        public override void JB(System.Xml.XmlWriter writer, TWW value)
        {
            if ((this.ElementName != null))
            {
                writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            m_item.JB(writer, value);
            ValueWriter.J(writer, value.KD, "Scope", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            ValueWriter.J(writer, value.LD, "Domain", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            // Each address is tested for null on its own. When all four are null, none of those
            // elements appears and the other children are written as usual.
            if ((value.GD != null))
            {
                m_emailAddressSerializer = DJE.YB("Sender", "http://schemas.microsoft.com/exchange/services/2006/messages");
                m_emailAddressSerializer.JB(writer, value.GD);
            }
            if ((value.CD != null))
            {
                m_emailAddressSerializer = DJE.YB("PurportedSender", "http://schemas.microsoft.com/exchange/services/2006/messages");
                m_emailAddressSerializer.JB(writer, value.CD);
            }
            if ((value.QD != null))
            {
                m_emailAddressSerializer = DJE.YB("Recipient", "http://schemas.microsoft.com/exchange/services/2006/messages");
                m_emailAddressSerializer.JB(writer, value.QD);
            }
            // Subject has no gate and sits between the address elements and the optional time
            // window.
            ValueWriter.J(writer, value.HD, "Subject", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            // O gates StartDateTime and VV gates EndDateTime, so either bound can be sent without
            // the other.
            if (value.O)
            {
                ValueWriter.J(writer, value.U, "StartDateTime", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            if (value.VV)
            {
                ValueWriter.J(writer, value.KV, "EndDateTime", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            // MessageId, DiagnosticsLevel and ServerHint are written with no gate flag.
            // FederatedDeliveryMailbox comes between MessageId and DiagnosticsLevel only when MD
            // is non-null.
            ValueWriter.J(writer, value.FD, "MessageId", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            if ((value.MD != null))
            {
                m_emailAddressSerializer = DJE.YB("FederatedDeliveryMailbox", "http://schemas.microsoft.com/exchange/services/2006/messages");
                m_emailAddressSerializer.JB(writer, value.MD);
            }
            ValueWriter.J(writer, value.JD, "DiagnosticsLevel", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            ValueWriter.J(writer, value.BD, "ServerHint", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            // The Properties list follows the same null-versus-empty rule as in the report
            // request.
            if ((value.YD != null))
            {
                writer.WriteStartElement("m", "Properties", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (YRT item in value.YD)
                {
                    // Same element name as in the tracking report request; keep both in step if
                    // the property writer changes.
                    m_propertySerializer = VFE.YB("TrackingPropertyType",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    m_propertySerializer.JB(writer, item);
                }
                writer.WriteEndElement();
            }
            if ((this.ElementName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes a service configuration request: an optional acting-as address, a list of requested
    /// configuration names and optional request details.
    /// </summary>
    internal class GetServiceConfigurationRequestSerializer : UTE<WWW>
    {
        private UZE m_item;
        /// <summary>
        /// Assigned only when an acting-as address is present on the request.
        /// </summary>
        private DJE m_emailAddressSerializer;
        /// <summary>
        /// Assigned only when configuration request details are present on the request.
        /// </summary>
        private EUE m_configurationDetailsSerializer;
        
        public GetServiceConfigurationRequestSerializer(string elementName, string ns) : 
                base(elementName, ns)
        {
            m_item = UZE.YB(null, ns);
        }
        
        public static GetServiceConfigurationRequestSerializer YB(string elementName, string ns)
        {
            GetServiceConfigurationRequestSerializer o = HO.Q<GetServiceConfigurationRequestSerializer>(ns + "/" + elementName);
            if ((o == null))
            {
                o = new GetServiceConfigurationRequestSerializer(elementName, ns);
                HO.M(o);
            }
            return o;
        }
        
        public override void JB(System.Xml.XmlWriter writer, WWW value)
        {
            if ((this.ElementName != null))
            {
                writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            m_item.JB(writer, value);
            // SD goes out through DJE as ActingAs in the messages namespace.
            if ((value.SD != null))
            {
                m_emailAddressSerializer = DJE.YB("ActingAs", "http://schemas.microsoft.com/exchange/services/2006/messages");
                m_emailAddressSerializer.JB(writer, value.SD);
            }
            // Each requested ServiceConfigurationType becomes a ConfigurationName element in the
            // messages namespace, unlike the list items elsewhere here, which sit in the types
            // namespace. A null RD writes no wrapper.
            if ((value.RD != null))
            {
                writer.WriteStartElement("m", "RequestedConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (ServiceConfigurationType item in value.RD)
                {
                    ValueWriter.J(writer, item, "ConfigurationName", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
                }
                writer.WriteEndElement();
            }
            // PD goes out through EUE as ConfigurationRequestDetails. It is written last, after
            // the requested names.
            if ((value.PD != null))
            {
                m_configurationDetailsSerializer = EUE.YB("ConfigurationRequestDetails", "http://schemas.microsoft.com/exchange/services/2006/messages");
                m_configurationDetailsSerializer.JB(writer, value.PD);
            }
            if ((this.ElementName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes a request that acts on reminders: a ReminderItemActions list, with each QKW item
    /// written as a ReminderItemAction element in the types namespace.
    /// </summary>
    internal class PerformReminderActionRequestSerializer : UTE<DWW>
    {
        private UZE m_item;
        /// <summary>
        /// Reassigned for each reminder action inside JB.
        /// </summary>
        private TUE m_reminderActionSerializer;
        
        public PerformReminderActionRequestSerializer(string elementName, string ns) : 
                base(elementName, ns)
        {
            m_item = UZE.YB(null, ns);
        }
        
        public static PerformReminderActionRequestSerializer YB(string elementName, string ns)
        {
            PerformReminderActionRequestSerializer o = HO.Q<PerformReminderActionRequestSerializer>(ns + "/" + elementName);
            if ((o == null))
            {
                o = new PerformReminderActionRequestSerializer(elementName, ns);
                HO.M(o);
            }
            return o;
        }
        
        public override void JB(System.Xml.XmlWriter writer, DWW value)
        {
            if ((this.ElementName != null))
            {
                writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            m_item.JB(writer, value);
            // A null ND writes no wrapper, and an empty ND writes an empty ReminderItemActions
            // element.
            if ((value.ND != null))
            {
                writer.WriteStartElement("m", "ReminderItemActions", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (QKW item in value.ND)
                {
                    m_reminderActionSerializer = TUE.YB("ReminderItemAction", "http://schemas.microsoft.com/exchange/services/2006/types");
                    m_reminderActionSerializer.JB(writer, item);
                }
                writer.WriteEndElement();
            }
            if ((this.ElementName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes a reminders query: an optional time window, item limit and reminder type, each gated
    /// by its own flag.
    /// </summary>
    internal class GetRemindersRequestSerializer : UTE<JWW>
    {
        private UZE m_item;
        
        public GetRemindersRequestSerializer(string elementName, string ns) : 
                base(elementName, ns)
        {
            m_item = UZE.YB(null, ns);
        }
        
        public static GetRemindersRequestSerializer YB(string elementName, string ns)
        {
            GetRemindersRequestSerializer o = HO.Q<GetRemindersRequestSerializer>(ns + "/" + elementName);
            if ((o == null))
            {
                o = new GetRemindersRequestSerializer(elementName, ns);
                HO.M(o);
            }
            return o;
        }
        
        /// <summary>
        /// UD gates BeginTime, AD gates EndTime, KJ gates MaxItems and EJ gates ReminderType. With
        /// all four flags clear, only the m_item output appears inside the element.
        /// </summary>
        public override void JB(System.Xml.XmlWriter writer, JWW value)
        {
            if ((this.ElementName != null))
            {
                writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            m_item.JB(writer, value);
            if (value.UD)
            {
                ValueWriter.J(writer, value.XD, "BeginTime", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            if (value.AD)
            {
                ValueWriter.J(writer, value.ZD, "EndTime", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            // With KJ true, OD is written even if it is zero. With KJ false, it is never read.
            if (value.KJ)
            {
                ValueWriter.J(writer, value.OD, "MaxItems", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            if (value.EJ)
            {
                ValueWriter.J(writer, value.VJ, "ReminderType", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            if ((this.ElementName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes a rooms request that carries a RoomList address through DJE when TJ is non-null.
    /// </summary>
    internal class GetRoomsRequestSerializer : UTE<YWW>
    {
        private UZE m_item;
        private DJE m_emailAddressSerializer;
        
        public GetRoomsRequestSerializer(string elementName, string ns) : 
                base(elementName, ns)
        {
            m_item = UZE.YB(null, ns);
        }
        
        public static GetRoomsRequestSerializer YB(string elementName, string ns)
        {
            GetRoomsRequestSerializer o = HO.Q<GetRoomsRequestSerializer>(ns + "/" + elementName);
            if ((o == null))
            {
                o = new GetRoomsRequestSerializer(elementName, ns);
                HO.M(o);
            }
            return o;
        }
        
        /// <summary>
        /// With TJ null, only the enclosing element, if any, and the m_item output are written.
        /// </summary>
        public override void JB(System.Xml.XmlWriter writer, YWW value)
        {
            if ((this.ElementName != null))
            {
                writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            m_item.JB(writer, value);
            if ((value.TJ != null))
            {
                m_emailAddressSerializer = DJE.YB("RoomList", "http://schemas.microsoft.com/exchange/services/2006/messages");
                m_emailAddressSerializer.JB(writer, value.TJ);
            }
            if ((this.ElementName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes a request for room lists. It has no children of its own, so its output is whatever
    /// UZE writes, wrapped in the enclosing element when ElementName is non-null.
    /// </summary>
    internal class GetRoomListsRequestSerializer : UTE<LWW>
    {
        private UZE m_item;
        
        public GetRoomListsRequestSerializer(string elementName, string ns) : 
                base(elementName, ns)
        {
            m_item = UZE.YB(null, ns);
        }
        
        public static GetRoomListsRequestSerializer YB(string elementName, string ns)
        {
            GetRoomListsRequestSerializer o = HO.Q<GetRoomListsRequestSerializer>(ns + "/" + elementName);
            if ((o == null))
            {
                o = new GetRoomListsRequestSerializer(elementName, ns);
                HO.M(o);
            }
            return o;
        }
        
        public override void JB(System.Xml.XmlWriter writer, LWW value)
        {
            if ((this.ElementName != null))
            {
                writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            m_item.JB(writer, value);
            if ((this.ElementName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes a request that unpins a team mailbox, carrying one EmailAddress element through DJE
    /// when WJ is non-null.
    /// </summary>
    internal class UnpinTeamMailboxRequestSerializer : UTE<GWW>
    {
        private UZE m_item;
        private DJE m_emailAddressSerializer;
        
        public UnpinTeamMailboxRequestSerializer(string elementName, string ns) : 
                base(elementName, ns)
        {
            m_item = UZE.YB(null, ns);
        }
        
        public static UnpinTeamMailboxRequestSerializer YB(string elementName, string ns)
        {
            UnpinTeamMailboxRequestSerializer o = HO.Q<UnpinTeamMailboxRequestSerializer>(ns + "/" + elementName);
            if ((o == null))
            {
                o = new UnpinTeamMailboxRequestSerializer(elementName, ns);
                HO.M(o);
            }
            return o;
        }
        
        public override void JB(System.Xml.XmlWriter writer, GWW value)
        {
            if ((this.ElementName != null))
            {
                writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            m_item.JB(writer, value);
            // EmailAddress sits in the messages namespace here, like the other DJE elements in
            // this file.
            if ((value.WJ != null))
            {
                m_emailAddressSerializer = DJE.YB("EmailAddress", "http://schemas.microsoft.com/exchange/services/2006/messages");
                m_emailAddressSerializer.JB(writer, value.WJ);
            }
            if ((this.ElementName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes a team mailbox update: EmailAddress when WJ is non-null, then SharePointSiteUrl and
    /// State with no gate.
    /// </summary>
    internal class SetTeamMailboxRequestSerializer : UTE<CWW>
    {
        private UZE m_item;
        private DJE m_emailAddressSerializer;
        
        public SetTeamMailboxRequestSerializer(string elementName, string ns) : 
                base(elementName, ns)
        {
            m_item = UZE.YB(null, ns);
        }
        
        public static SetTeamMailboxRequestSerializer YB(string elementName, string ns)
        {
            SetTeamMailboxRequestSerializer o = HO.Q<SetTeamMailboxRequestSerializer>(ns + "/" + elementName);
            if ((o == null))
            {
                o = new SetTeamMailboxRequestSerializer(elementName, ns);
                HO.M(o);
            }
            return o;
        }
        
        public override void JB(System.Xml.XmlWriter writer, CWW value)
        {
            if ((this.ElementName != null))
            {
                writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            m_item.JB(writer, value);
            if ((value.WJ != null))
            {
                m_emailAddressSerializer = DJE.YB("EmailAddress", "http://schemas.microsoft.com/exchange/services/2006/messages");
                m_emailAddressSerializer.JB(writer, value.WJ);
            }
            // SharePointSiteUrl and State are handed to ValueWriter.J even when no EmailAddress
            // was written before them.
            ValueWriter.J(writer, value.DJ, "SharePointSiteUrl", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            ValueWriter.J(writer, value.JJ, "State", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            if ((this.ElementName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes a user configuration request, carrying one UserConfiguration element through WME when
    /// YJ is non-null.
    /// </summary>
    internal class UserConfigurationRequestSerializer : UTE<QWW>
    {
        private UZE m_item;
        private WME m_userConfigurationSerializer;
        
        public UserConfigurationRequestSerializer(string elementName, string ns) : 
                base(elementName, ns)
        {
            m_item = UZE.YB(null, ns);
        }
        
        public static UserConfigurationRequestSerializer YB(string elementName, string ns)
        {
            UserConfigurationRequestSerializer o = HO.Q<UserConfigurationRequestSerializer>(ns + "/" + elementName);
            if ((o == null))
            {
                o = new UserConfigurationRequestSerializer(elementName, ns);
                HO.M(o);
            }
            return o;
        }
        
        public override void JB(System.Xml.XmlWriter writer, QWW value)
        {
            if ((this.ElementName != null))
            {
                writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            m_item.JB(writer, value);
            // With YJ null, the request holds only the m_item output. The element name passed to
            // WME is in the messages namespace.
            if ((value.YJ != null))
            {
                m_userConfigurationSerializer = WME.YB("UserConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages");
                m_userConfigurationSerializer.JB(writer, value.YJ);
            }
            if ((this.ElementName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
}
