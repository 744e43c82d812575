/*
 * Turns EWS XML responses into model objects for search previews, refiners, mailbox statistics,
 * searchable-mailbox lists and inbox-rule updates. Each reader takes one element and walks its
 * children by local name, writing the parsed values onto the object it is given. Child elements of
 * a known kind are handed to another reader that is fetched by type and element name. Repeated
 * children are collected into a list and stored as an array. The response readers send any child
 * they do not recognise to a shared ResponseMessageReader, which fills the common response fields
 * on the same object.
 */
namespace Rebex.Net.Ews.Serialization
{
    /// <summary>
    /// Fills a SearchPreviewItem from its XML element. Simple text children are copied as strings,
    /// and typed children are converted. Nested structures go to their own readers, and the
    /// recipient lists are gathered into arrays of SMTP address strings.
    /// </summary>
    internal class SearchPreviewItemReader : EwsElementReader<SearchPreviewItem>
    {
        /// <summary>
        /// Holds whichever ItemIdReader was fetched last. It is reassigned before each use, so the
        /// same field serves both the Id and the ParentId element.
        /// </summary>
        private ItemIdReader itemIdReader;
        private PreviewItemMailboxReader mailboxReader;
        private ExtendedPropertiesReader extendedPropertiesReader;

        /// <summary>
        /// Returns the cached reader for this element name, or creates one and registers it when
        /// Find returns null. Later calls with the same name then get that same instance back.
        /// </summary>
        public static SearchPreviewItemReader GetInstance(string elementName)
        {
            SearchPreviewItemReader reader = ElementReaderCache.Find<SearchPreviewItemReader>(elementName);
            if (reader == null)
            {
                reader = new SearchPreviewItemReader(elementName);
                ElementReaderCache.Add(reader);
            }
            return reader;
        }

        public SearchPreviewItemReader(string elementName) : base(elementName) {}

        /// <summary>
        /// Runs at least one pass for the current node and keeps going while ReadNextSibling
        /// returns true. If ReadStart returns true, the reader is advanced once before the first
        /// pass, so that pass starts on the first child rather than the start tag.
        /// </summary>
        public override void ReadElements(System.Xml.XmlReader reader, SearchPreviewItem item)
        {
            if (ReadStart(reader))
            {
                Advance(reader);
            }
            do
            {
                // A node is matched by local name whether the reader is on an element or on an
                // attribute. An attribute named, for example, Id is therefore handled the same way
                // as an Id element.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    // A name with no case, such as an unknown or newer element, is ignored, and
                    // the loop simply moves on to the next sibling.
                    switch (reader.LocalName)
                    {
                        case "Id":
                            // The same reader type is looked up under "Id" here and under
                            // "ParentId" below. This produces two separate cache entries, one for
                            // each element name.
                            itemIdReader = ItemIdReader.GetInstance("Id");
                            // ReadSubtree gives the nested reader a view of only this element and
                            // its descendants. The outer reader must not be moved until that
                            // nested reader is finished with it.
                            item.Id = itemIdReader.Read(reader.ReadSubtree());
                            // The name passed to EndElement is the same one matched by the case
                            // label. If the element name changes, both must change together.
                            EndElement(reader, "Id");
                            break;
                        case "Mailbox":
                            mailboxReader = PreviewItemMailboxReader.GetInstance("Mailbox");
                            item.Mailbox = mailboxReader.Read(reader.ReadSubtree());
                            EndElement(reader, "Mailbox");
                            break;
                        case "ParentId":
                            itemIdReader = ItemIdReader.GetInstance("ParentId");
                            item.ParentId = itemIdReader.Read(reader.ReadSubtree());
                            EndElement(reader, "ParentId");
                            break;
                        case "ItemClass":
                            // A self-closing element such as <ItemClass/> leaves the property
                            // untouched. An open and close pair with no text inside is different:
                            // Read then lands on the end tag, whose Value is empty, so the
                            // property becomes an empty string.
                            if (!reader.IsEmptyElement)
                            {
                                // Read moves from the start tag onto the text node, and Value then
                                // holds the element's text.
                                reader.Read();
                                item.ItemClass = reader.Value;
                            }
                            break;
                        case "UniqueHash":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.UniqueHash = reader.Value;
                            }
                            break;
                        case "SortValue":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.SortValue = reader.Value;
                            }
                            break;
                        case "OwaLink":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.OwaLink = reader.Value;
                            }
                            break;
                        case "Sender":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.Sender = reader.Value;
                            }
                            break;
                        case "ToRecipients":
                        {
                            // Each SmtpAddress child adds its text to the list, in document order,
                            // and any other child name is skipped. If ToRecipients is absent, the
                            // property is left as it was. If it is present but has no children,
                            // the property becomes a zero-length array.
                            System.Xml.XmlReader toReader = reader.ReadSubtree();
                            var toAddresses = new System.Collections.Generic.List<string>();
                            while (ReadChild(toReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    if (toReader.LocalName == "SmtpAddress")
                                    {
                                        // Moves from the SmtpAddress start tag onto its text, so
                                        // that Value holds the address itself.
                                        toReader.Read();
                                        toAddresses.Add(toReader.Value);
                                    }
                                }
                                Advance(toReader);
                            }
                            item.ToRecipients = toAddresses.ToArray();
                            break;
                        }
                        // Same collection scheme as ToRecipients, but it fills CcRecipients from
                        // its own subtree reader.
                        case "CcRecipients":
                        {
                            System.Xml.XmlReader ccReader = reader.ReadSubtree();
                            var ccAddresses = new System.Collections.Generic.List<string>();
                            while (ReadChild(ccReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    if (ccReader.LocalName == "SmtpAddress")
                                    {
                                        ccReader.Read();
                                        ccAddresses.Add(ccReader.Value);
                                    }
                                }
                                Advance(ccReader);
                            }
                            item.CcRecipients = ccAddresses.ToArray();
                            break;
                        }
                        // Same collection scheme as ToRecipients, but it fills BccRecipients from
                        // its own subtree reader.
                        case "BccRecipients":
                        {
                            System.Xml.XmlReader bccReader = reader.ReadSubtree();
                            var bccAddresses = new System.Collections.Generic.List<string>();
                            while (ReadChild(bccReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    if (bccReader.LocalName == "SmtpAddress")
                                    {
                                        bccReader.Read();
                                        bccAddresses.Add(bccReader.Value);
                                    }
                                }
                                Advance(bccReader);
                            }
                            item.BccRecipients = bccAddresses.ToArray();
                            break;
                        }
                        case "CreatedTime":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Convert.ToDateTime parses using the current culture. An ISO 8601
                                // value ending in Z comes back converted to local time with Kind
                                // Local. Text that cannot be parsed raises a FormatException.
                                item.CreatedTime = System.Convert.ToDateTime(reader.Value);
                                // The Specified flag is set only after a value has been parsed. A
                                // self-closing CreatedTime, or one that is missing altogether,
                                // leaves the flag as it was.
                                item.CreatedTimeSpecified = true;
                            }
                            break;
                        case "ReceivedTime":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.ReceivedTime = System.Convert.ToDateTime(reader.Value);
                                item.ReceivedTimeSpecified = true;
                            }
                            break;
                        case "SentTime":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.SentTime = System.Convert.ToDateTime(reader.Value);
                                item.SentTimeSpecified = true;
                            }
                            break;
                        case "Subject":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.Subject = reader.Value;
                            }
                            break;
                        case "Size":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Convert.ToInt64 turns "2048" into 2048. Non-numeric text raises
                                // a FormatException, and a value beyond the range of a long raises
                                // an OverflowException.
                                item.Size = System.Convert.ToInt64(reader.Value);
                                item.SizeSpecified = true;
                            }
                            break;
                        case "Preview":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.Preview = reader.Value;
                            }
                            break;
                        case "Importance":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // The text is turned into the Importance value by
                                // ImportanceConverter.Parse. ImportanceSpecified is set only once
                                // that call returns.
                                item.Importance = ImportanceConverter.Parse(reader.Value);
                                item.ImportanceSpecified = true;
                            }
                            break;
                        case "Read":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Convert.ToBoolean accepts "true" or "false" in any letter case,
                                // with surrounding spaces allowed. Text such as "1" or "0" raises
                                // a FormatException.
                                item.Read = System.Convert.ToBoolean(reader.Value);
                                item.ReadSpecified = true;
                            }
                            break;
                        case "HasAttachment":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.HasAttachment = System.Convert.ToBoolean(reader.Value);
                                item.HasAttachmentSpecified = true;
                            }
                            break;
                        case "ExtendedProperties":
                            // The whole ExtendedProperties element is handed to its own reader.
                            // The result replaces whatever the item held before.
                            extendedPropertiesReader = ExtendedPropertiesReader.GetInstance("ExtendedProperties");
                            item.ExtendedProperties = extendedPropertiesReader.Read(reader.ReadSubtree());
                            EndElement(reader, "ExtendedProperties");
                            break;
                    }
                }
                // Whether the loop advances after each handled node depends on the base class's
                // AdvanceAfterElement setting. This applies to every branch, including names that
                // were ignored.
                if (AdvanceAfterElement)
                {
                    Advance(reader);
                }
            }
            while (ReadNextSibling(reader));
        }
    }

    /// <summary>
    /// Fills a PreviewItemMailbox from its two text children, MailboxId and PrimarySmtpAddress. Any
    /// other child is ignored.
    /// </summary>
    internal class PreviewItemMailboxReader : EwsElementReader<PreviewItemMailbox>
    {
        /// <summary>
        /// Same cache lookup as the other readers: it reuses the instance registered under this
        /// element name, or creates and adds one.
        /// </summary>
        public static PreviewItemMailboxReader GetInstance(string elementName)
        {
            PreviewItemMailboxReader reader = ElementReaderCache.Find<PreviewItemMailboxReader>(elementName);
            if (reader == null)
            {
                reader = new PreviewItemMailboxReader(elementName);
                ElementReaderCache.Add(reader);
            }
            return reader;
        }

        public PreviewItemMailboxReader(string elementName) : base(elementName) {}

        /// <summary>
        /// Uses the same ReadStart, sibling loop and AdvanceAfterElement pattern as
        /// SearchPreviewItemReader. Each value is copied as a plain string, without conversion.
        /// </summary>
        public override void ReadElements(System.Xml.XmlReader reader, PreviewItemMailbox mailbox)
        {
            if (ReadStart(reader))
            {
                Advance(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    // The local name is captured once so the two comparisons test the same value.
                    // Self-closing children leave their property unchanged.
                    string name = reader.LocalName;
                    if (name == "MailboxId")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            mailbox.MailboxId = reader.Value;
                        }
                    }
                    else if (name == "PrimarySmtpAddress")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            mailbox.PrimarySmtpAddress = reader.Value;
                        }
                    }
                }
                if (AdvanceAfterElement)
                {
                    Advance(reader);
                }
            }
            while (ReadNextSibling(reader));
        }
    }

    /// <summary>
    /// Fills a SearchRefinerItem with its Name, Value, Count and Token. Only Count is converted, to
    /// a long; the other three are copied as strings.
    /// </summary>
    internal class SearchRefinerItemReader : EwsElementReader<SearchRefinerItem>
    {
        public static SearchRefinerItemReader GetInstance(string elementName)
        {
            SearchRefinerItemReader reader = ElementReaderCache.Find<SearchRefinerItemReader>(elementName);
            if (reader == null)
            {
                reader = new SearchRefinerItemReader(elementName);
                ElementReaderCache.Add(reader);
            }
            return reader;
        }

        public SearchRefinerItemReader(string elementName) : base(elementName) {}

        public override void ReadElements(System.Xml.XmlReader reader, SearchRefinerItem refiner)
        {
            if (ReadStart(reader))
            {
                Advance(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Name":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                refiner.Name = reader.Value;
                            }
                            break;
                        case "Value":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                refiner.Value = reader.Value;
                            }
                            break;
                        case "Count":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Count has no Specified flag. A missing or self-closing Count
                                // therefore cannot be told apart from an explicit 0 once the
                                // object is read.
                                refiner.Count = System.Convert.ToInt64(reader.Value);
                            }
                            break;
                        case "Token":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                refiner.Token = reader.Value;
                            }
                            break;
                    }
                }
                if (AdvanceAfterElement)
                {
                    Advance(reader);
                }
            }
            while (ReadNextSibling(reader));
        }
    }

    /// <summary>
    /// Fills a MailboxStatisticsItem with its MailboxId, DisplayName, ItemCount and Size. The two
    /// counts are parsed as 64-bit integers.
    /// </summary>
    internal class MailboxStatisticsItemReader : EwsElementReader<MailboxStatisticsItem>
    {
        public static MailboxStatisticsItemReader GetInstance(string elementName)
        {
            MailboxStatisticsItemReader reader = ElementReaderCache.Find<MailboxStatisticsItemReader>(elementName);
            if (reader == null)
            {
                reader = new MailboxStatisticsItemReader(elementName);
                ElementReaderCache.Add(reader);
            }
            return reader;
        }

        public MailboxStatisticsItemReader(string elementName) : base(elementName) {}

        public override void ReadElements(System.Xml.XmlReader reader, MailboxStatisticsItem statistics)
        {
            if (ReadStart(reader))
            {
                Advance(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "MailboxId":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                statistics.MailboxId = reader.Value;
                            }
                            break;
                        case "DisplayName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                statistics.DisplayName = reader.Value;
                            }
                            break;
                        case "ItemCount":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // A value such as "150" becomes 150. Non-numeric text raises a
                                // FormatException, which stops the rest of this element from being
                                // read.
                                statistics.ItemCount = System.Convert.ToInt64(reader.Value);
                            }
                            break;
                        case "Size":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Size is parsed the same way as ItemCount, and it also has no
                                // Specified flag to mark whether it was present.
                                statistics.Size = System.Convert.ToInt64(reader.Value);
                            }
                            break;
                    }
                }
                if (AdvanceAfterElement)
                {
                    Advance(reader);
                }
            }
            while (ReadNextSibling(reader));
        }
    }

    /// <summary>
    /// Reads a GetSearchableMailboxes response. The two mailbox lists are handled here, and every
    /// other child element is passed to the shared response-message reader.
    /// </summary>
    internal class GetSearchableMailboxesResponseReader : EwsElementReader<GetSearchableMailboxesResponse>
    {
        /// <summary>
        /// Set once in the constructor and used for every child name not handled here.
        /// </summary>
        private ResponseMessageReader responseReader;
        private SearchableMailboxReader searchableMailboxReader;
        private FailedSearchMailboxReader failedMailboxReader;

        public static GetSearchableMailboxesResponseReader GetInstance(string elementName)
        {
            GetSearchableMailboxesResponseReader reader = ElementReaderCache.Find<GetSearchableMailboxesResponseReader>(elementName);
            if (reader == null)
            {
                reader = new GetSearchableMailboxesResponseReader(elementName);
                ElementReaderCache.Add(reader);
            }
            return reader;
        }

        /// <summary>
        /// The shared reader is fetched with a null element name, which gives it a separate cache
        /// entry from any named instance.
        /// </summary>
        public GetSearchableMailboxesResponseReader(string elementName) : base(elementName) { responseReader = ResponseMessageReader.GetInstance(null); }

        public override void ReadElements(System.Xml.XmlReader reader, GetSearchableMailboxesResponse response)
        {
            if (ReadStart(reader))
            {
                Advance(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string name = reader.LocalName;
                    if (name == "SearchableMailboxes")
                    {
                        // Each SearchableMailbox child is read into the list, and other child
                        // names are skipped. A present but empty SearchableMailboxes element
                        // yields a zero-length array.
                        System.Xml.XmlReader mailboxesReader = reader.ReadSubtree();
                        var mailboxes = new System.Collections.Generic.List<SearchableMailbox>();
                        while (ReadChild(mailboxesReader))
                        {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element)
                            {
                                if (mailboxesReader.LocalName == "SearchableMailbox")
                                {
                                    // The cached reader is fetched again for every child. Each
                                    // child's own subtree is parsed, and the result is appended in
                                    // document order.
                                    searchableMailboxReader = SearchableMailboxReader.GetInstance("SearchableMailbox");
                                    mailboxes.Add(searchableMailboxReader.Read(mailboxesReader.ReadSubtree()));
                                    EndElement(reader, "SearchableMailbox");
                                }
                            }
                            Advance(mailboxesReader);
                        }
                        // Three SearchableMailbox children, for example, produce an array of
                        // length 3 in the order they appeared.
                        response.SearchableMailboxes = mailboxes.ToArray();
                    }
                    else if (name == "FailedMailboxes")
                    {
                        // Collects FailedMailbox children in the same way, into FailedMailboxes.
                        System.Xml.XmlReader failedReader = reader.ReadSubtree();
                        var failedMailboxes = new System.Collections.Generic.List<FailedSearchMailbox>();
                        while (ReadChild(failedReader))
                        {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element)
                            {
                                if (failedReader.LocalName == "FailedMailbox")
                                {
                                    failedMailboxReader = FailedSearchMailboxReader.GetInstance("FailedMailbox");
                                    failedMailboxes.Add(failedMailboxReader.Read(failedReader.ReadSubtree()));
                                    EndElement(reader, "FailedMailbox");
                                }
                            }
                            Advance(failedReader);
                        }
                        response.FailedMailboxes = failedMailboxes.ToArray();
                    }
                    else
                    {
                        // The current reader and this same response object are passed on, so the
                        // shared reader reads the common fields in place for any other element.
                        responseReader.ReadElements(reader, response);
                    }
                }
                if (AdvanceAfterElement)
                {
                    Advance(reader);
                }
            }
            while (ReadNextSibling(reader));
        }
    }

    /// <summary>
    /// Reads a mailbox statistics response. The MailboxStatisticsSearchResult child goes to its own
    /// reader, and every other child goes to the shared response-message reader.
    /// </summary>
    internal class MailboxStatisticsResponseReader : EwsElementReader<MailboxStatisticsResponse>
    {
        private ResponseMessageReader responseReader;
        private MailboxStatisticsSearchResultReader searchResultReader;

        public static MailboxStatisticsResponseReader GetInstance(string elementName)
        {
            MailboxStatisticsResponseReader reader = ElementReaderCache.Find<MailboxStatisticsResponseReader>(elementName);
            if (reader == null)
            {
                reader = new MailboxStatisticsResponseReader(elementName);
                ElementReaderCache.Add(reader);
            }
            return reader;
        }

        /// <summary>
        /// The shared ResponseMessageReader is fetched once here, under a null element name.
        /// </summary>
        public MailboxStatisticsResponseReader(string elementName) : base(elementName) { responseReader = ResponseMessageReader.GetInstance(null); }

        public override void ReadElements(System.Xml.XmlReader reader, MailboxStatisticsResponse response)
        {
            if (ReadStart(reader))
            {
                Advance(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    // Only this one name is handled directly. If the element appears more than
                    // once, the last one read replaces the earlier result.
                    if (reader.LocalName == "MailboxStatisticsSearchResult")
                    {
                        searchResultReader = MailboxStatisticsSearchResultReader.GetInstance("MailboxStatisticsSearchResult");
                        response.MailboxStatisticsSearchResult = searchResultReader.Read(reader.ReadSubtree());
                        EndElement(reader, "MailboxStatisticsSearchResult");
                    }
                    else
                    {
                        // Fields common to all responses are read onto the same response object
                        // through the shared reader.
                        responseReader.ReadElements(reader, response);
                    }
                }
                if (AdvanceAfterElement)
                {
                    Advance(reader);
                }
            }
            while (ReadNextSibling(reader));
        }
    }

    /// <summary>
    /// Fills a MailboxStatisticsSearchResult from two nested elements. UserMailbox and
    /// KeywordStatisticsSearchResult are each parsed by their own cached reader.
    /// </summary>
    internal class MailboxStatisticsSearchResultReader : EwsElementReader<MailboxStatisticsSearchResult>
    {
        private UserMailboxReader userMailboxReader;
        private KeywordStatisticsSearchResultReader keywordStatisticsReader;

        public static MailboxStatisticsSearchResultReader GetInstance(string elementName)
        {
            MailboxStatisticsSearchResultReader reader = ElementReaderCache.Find<MailboxStatisticsSearchResultReader>(elementName);
            if (reader == null)
            {
                reader = new MailboxStatisticsSearchResultReader(elementName);
                ElementReaderCache.Add(reader);
            }
            return reader;
        }

        public MailboxStatisticsSearchResultReader(string elementName) : base(elementName) {}

        public override void ReadElements(System.Xml.XmlReader reader, MailboxStatisticsSearchResult result)
        {
            if (ReadStart(reader))
            {
                Advance(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string name = reader.LocalName;
                    // Children other than the two names below are ignored.
                    if (name == "UserMailbox")
                    {
                        userMailboxReader = UserMailboxReader.GetInstance("UserMailbox");
                        result.UserMailbox = userMailboxReader.Read(reader.ReadSubtree());
                        EndElement(reader, "UserMailbox");
                    }
                    else if (name == "KeywordStatisticsSearchResult")
                    {
                        keywordStatisticsReader = KeywordStatisticsSearchResultReader.GetInstance("KeywordStatisticsSearchResult");
                        result.KeywordStatisticsSearchResult = keywordStatisticsReader.Read(reader.ReadSubtree());
                        EndElement(reader, "KeywordStatisticsSearchResult");
                    }
                }
                if (AdvanceAfterElement)
                {
                    Advance(reader);
                }
            }
            while (ReadNextSibling(reader));
        }
    }

    /// <summary>
    /// Fills a UserMailbox with its Id and IsArchive values, reading each directly from the current
    /// node's content.
    /// </summary>
    internal class UserMailboxReader : EwsElementReader<UserMailbox>
    {
        public static UserMailboxReader GetInstance(string elementName)
        {
            UserMailboxReader reader = ElementReaderCache.Find<UserMailboxReader>(elementName);
            if (reader == null)
            {
                reader = new UserMailboxReader(elementName);
                ElementReaderCache.Add(reader);
            }
            return reader;
        }

        public UserMailboxReader(string elementName) : base(elementName) {}

        public override void ReadElements(System.Xml.XmlReader reader, UserMailbox mailbox)
        {
            if (ReadStart(reader))
            {
                Advance(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string name = reader.LocalName;
                    if (name == "Id")
                    {
                        // ReadContentAsString returns the text content at the current position.
                        mailbox.Id = reader.ReadContentAsString();
                    }
                    else if (name == "IsArchive")
                    {
                        // ReadContentAsBoolean uses the XML Schema rules, so it accepts "true",
                        // "false", "1" and "0". This differs from the Convert.ToBoolean calls used
                        // elsewhere in this file.
                        mailbox.IsArchive = reader.ReadContentAsBoolean();
                    }
                }
                if (AdvanceAfterElement)
                {
                    Advance(reader);
                }
            }
            while (ReadNextSibling(reader));
        }
    }

    /// <summary>
    /// Reads an UpdateInboxRules response. The RuleOperationErrors list is handled here, and every
    /// other child is passed to the shared response-message reader.
    /// </summary>
    internal class UpdateInboxRulesResponseReader : EwsElementReader<UpdateInboxRulesResponse>
    {
        private ResponseMessageReader responseReader;
        private RuleOperationErrorReader ruleErrorReader;

        public static UpdateInboxRulesResponseReader GetInstance(string elementName)
        {
            UpdateInboxRulesResponseReader reader = ElementReaderCache.Find<UpdateInboxRulesResponseReader>(elementName);
            if (reader == null)
            {
                reader = new UpdateInboxRulesResponseReader(elementName);
                ElementReaderCache.Add(reader);
            }
            return reader;
        }

        /// <summary>
        /// The shared ResponseMessageReader is fetched under a null name when this reader is built,
        /// and it is then reused for every call.
        /// </summary>
        public UpdateInboxRulesResponseReader(string elementName) : base(elementName) { responseReader = ResponseMessageReader.GetInstance(null); }

        public override void ReadElements(System.Xml.XmlReader reader, UpdateInboxRulesResponse response)
        {
            if (ReadStart(reader))
            {
                Advance(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    // Each RuleOperationError child is parsed by its own cached reader and added
                    // to the list in document order. Other child names are skipped.
                    if (reader.LocalName == "RuleOperationErrors")
                    {
                        System.Xml.XmlReader errorsReader = reader.ReadSubtree();
                        var errors = new System.Collections.Generic.List<RuleOperationError>();
                        while (ReadChild(errorsReader))
                        {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element)
                            {
                                if (errorsReader.LocalName == "RuleOperationError")
                                {
                                    ruleErrorReader = RuleOperationErrorReader.GetInstance("RuleOperationError");
                                    errors.Add(ruleErrorReader.Read(errorsReader.ReadSubtree()));
                                    EndElement(reader, "RuleOperationError");
                                }
                            }
                            Advance(errorsReader);
                        }
                        // A present but empty RuleOperationErrors element gives a zero-length
                        // array. A missing one leaves the property unchanged.
                        response.RuleOperationErrors = errors.ToArray();
                    }
                    else
                    {
                        // The shared reader reads every other element onto the same response
                        // object.
                        responseReader.ReadElements(reader, response);
                    }
                }
                // Same advance step as in the other readers. It runs after each node whether that
                // node was handled here or passed to the shared reader.
                if (AdvanceAfterElement)
                {
                    Advance(reader);
                }
            }
            while (ReadNextSibling(reader));
        }
    }
}
