/*
 * Turns the XML of a series of request elements into their request objects: mailbox search, inbox
 * rule reads and updates, message tracking reports, service configuration, reminders, room lists,
 * team mailboxes and user configuration. Each reader is fetched through XmlElementReaderCache by
 * element name, and its Read method walks the element's nodes in a do/while loop, matching element
 * and attribute local names to request properties. Simple children are read from their text node
 * and converted with System.Convert or a type-specific converter. Nested objects go to another
 * cached reader over a ReadSubtree view, and repeated children are collected into lists that end
 * up as arrays. Every name a reader does not match is passed, with the same request object, to a
 * BaseRequestTypeReader fetched under a null name, which fills the fields the requests have in
 * common.
 */
using System;
using System.Collections.Generic;
using System.Xml;
namespace Rebex.Exchange
{
    /// <summary>
    /// Reader for a mailbox search request: it collects the target mailboxes, keyword, sender,
    /// recipient and item-kind lists, an optional date range and three optional boolean switches,
    /// and hands every other name to the base request reader.
    /// </summary>
    internal class SearchMailboxesTypeReader : XmlElementReader<SearchMailboxesType>
    {
        /// <summary>
        /// Fetched once in the constructor and used for every name the switch below does not list,
        /// so the common request fields are read by the same reader for every call.
        /// </summary>
        private BaseRequestTypeReader baseReader;
        /// <summary>
        /// Set again from the cache each time a UserMailbox child appears; it only carries that
        /// reference and holds no parse state between calls.
        /// </summary>
        private UserMailboxTypeReader userMailboxReader;
        /// <summary>
        /// Public, but a reader built directly with this constructor is not registered in the
        /// cache; only GetReader registers the new instance.
        /// </summary>
        public SearchMailboxesTypeReader(string name)
            : base(name)
        {
            // Each request reader in this file asks for the base reader under the same null name
            // instead of its own element name.
            baseReader = BaseRequestTypeReader.GetReader(null);
        }
        /// <summary>
        /// Returns the reader the cache already holds for this name, and only when the lookup comes
        /// back null builds one and registers it, so a later call with the same name can find that
        /// instance instead of creating another.
        /// </summary>
        public static SearchMailboxesTypeReader GetReader(string name)
        {
            SearchMailboxesTypeReader instance = XmlElementReaderCache.Find<SearchMailboxesTypeReader>(name);
            if (instance == null)
            {
                instance = new SearchMailboxesTypeReader(name);
                XmlElementReaderCache.Register(instance);
            }
            return instance;
        }
        /// <summary>
        /// Fills request in place from the nodes of one element, in document order. The do/while
        /// handles the current node before ReadNextNode is asked to advance, so the node the reader
        /// starts on after the opening check is matched too. Each case assigns a property, and a
        /// repeated child overwrites the earlier value.
        /// </summary>
        public override void Read(XmlReader reader, SearchMailboxesType request)
        {
            // This check runs before any node is matched, so whatever node SkipNode moves past
            // here is never handed to the name switch below.
            if (IsStartOfElement(reader)) SkipNode(reader);
            do
            {
                // Only element and attribute nodes are dispatched. Text, whitespace, comments and
                // end tags fall straight through to the MustSkip check and the advance.
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                    case XmlNodeType.Attribute:
                        // LocalName drops any namespace prefix, so for example t:Keywords and
                        // m:Keywords both land in the Keywords case.
                        switch (reader.LocalName)
                        {
                            case "Mailboxes":
                                // ReadSubtree returns a reader confined to the Mailboxes element
                                // and its descendants, so the inner loop stops at that element's
                                // end and cannot consume the following sibling fields.
                                XmlReader mailboxReader = reader.ReadSubtree();
                                // A new list is made for each Mailboxes element. An element with
                                // no UserMailbox children therefore gives an empty array rather
                                // than null, and a second Mailboxes element replaces the first
                                // array instead of adding to it.
                                List<UserMailboxType> mailboxes = new List<UserMailboxType>();
                                while (ReadSubtreeNode(mailboxReader))
                                {
                                    switch (reader.NodeType)
                                    {
                                        case XmlNodeType.Element:
                                            switch (mailboxReader.LocalName)
                                            {
                                                case "UserMailbox":
                                                    // The UserMailbox reader is looked up under the
                                                    // child's element name and parsed over that child's
                                                    // own subtree. Appending keeps the mailboxes in the
                                                    // order they appear in the XML.
                                                    userMailboxReader = UserMailboxTypeReader.GetReader("UserMailbox");
                                                    mailboxes.Add(userMailboxReader.Read(mailboxReader.ReadSubtree()));
                                                    EndElement(reader, "UserMailbox");
                                                    break;
                                            }
                                            break;
                                    }
                                    // Every pass of the inner loop ends with SkipNode on the
                                    // subtree reader, whether or not the node matched. Children
                                    // with any other local name add nothing to the list.
                                    SkipNode(mailboxReader);
                                }
                                // ToArray copies the collected items, so the request gets its own
                                // fixed-size array, in document order.
                                request.Mailboxes = mailboxes.ToArray();
                                break;
                            case "Keywords":
                                // The keyword list follows the same subtree pattern as Mailboxes,
                                // but each item is a plain string rather than a nested object.
                                XmlReader keywordReader = reader.ReadSubtree();
                                List<string> keywords = new List<string>();
                                while (ReadSubtreeNode(keywordReader))
                                {
                                    switch (reader.NodeType)
                                    {
                                        case XmlNodeType.Element:
                                            switch (keywordReader.LocalName)
                                            {
                                                // One Read call moves from the String start tag to
                                                // its text node. That node's Value is stored as it
                                                // is, with no trimming or conversion.
                                                case "String":
                                                    keywordReader.Read();
                                                    keywords.Add(keywordReader.Value);
                                                    break;
                                            }
                                            break;
                                    }
                                    SkipNode(keywordReader);
                                }
                                request.Keywords = keywords.ToArray();
                                break;
                            // An empty Language element leaves the property untouched, so it keeps
                            // whatever value the request object already had. The same early break
                            // appears in every scalar case below.
                            case "Language":
                                if (reader.IsEmptyElement)
                                {
                                    break;
                                }
                                // Read steps from the start tag onto the content node, and Value
                                // is taken from there, so the element's text becomes the property
                                // unchanged.
                                reader.Read();
                                request.Language = reader.Value;
                                break;
                            case "Senders":
                                // Senders and Recipients share the same shape: each SmtpAddress
                                // child contributes its text, in order, and other children are
                                // ignored.
                                XmlReader senderReader = reader.ReadSubtree();
                                List<string> senders = new List<string>();
                                while (ReadSubtreeNode(senderReader))
                                {
                                    switch (reader.NodeType)
                                    {
                                        case XmlNodeType.Element:
                                            switch (senderReader.LocalName)
                                            {
                                                case "SmtpAddress":
                                                    senderReader.Read();
                                                    senders.Add(senderReader.Value);
                                                    break;
                                            }
                                            break;
                                    }
                                    SkipNode(senderReader);
                                }
                                request.Senders = senders.ToArray();
                                break;
                            case "Recipients":
                                XmlReader recipientReader = reader.ReadSubtree();
                                List<string> recipients = new List<string>();
                                while (ReadSubtreeNode(recipientReader))
                                {
                                    switch (reader.NodeType)
                                    {
                                        case XmlNodeType.Element:
                                            switch (recipientReader.LocalName)
                                            {
                                                case "SmtpAddress":
                                                    recipientReader.Read();
                                                    recipients.Add(recipientReader.Value);
                                                    break;
                                            }
                                            break;
                                    }
                                    SkipNode(recipientReader);
                                }
                                request.Recipients = recipients.ToArray();
                                break;
                            case "FromDate":
                                if (reader.IsEmptyElement)
                                {
                                    break;
                                }
                                reader.Read();
                                // Convert.ToDateTime parses with the current culture's rules. Text
                                // it cannot parse throws FormatException, which leaves Read
                                // without catching it.
                                request.FromDate = System.Convert.ToDateTime(reader.Value);
                                // The Specified flag is raised only after the conversion has
                                // succeeded, so a failed parse never leaves the flag true next to
                                // a default date. This lets a missing or empty element be told
                                // apart from a real value.
                                request.FromDateSpecified = true;
                                break;
                            case "ToDate":
                                if (reader.IsEmptyElement)
                                {
                                    break;
                                }
                                reader.Read();
                                // The same parse-then-flag order as FromDate; the two dates are
                                // read independently, and nothing here checks that ToDate comes
                                // after FromDate.
                                request.ToDate = System.Convert.ToDateTime(reader.Value);
                                request.ToDateSpecified = true;
                                break;
                            case "MessageTypes":
                                // Each SearchItemKind text is mapped by
                                // SearchItemKindTypeConverter to a SearchItemKindType value, and
                                // the array keeps the order in which the kinds appear.
                                XmlReader messageTypeReader = reader.ReadSubtree();
                                List<SearchItemKindType> messageTypes = new List<SearchItemKindType>();
                                while (ReadSubtreeNode(messageTypeReader))
                                {
                                    switch (reader.NodeType)
                                    {
                                        case XmlNodeType.Element:
                                            switch (messageTypeReader.LocalName)
                                            {
                                                case "SearchItemKind":
                                                    messageTypeReader.Read();
                                                    messageTypes.Add(SearchItemKindTypeConverter.Parse(messageTypeReader.Value));
                                                    break;
                                            }
                                            break;
                                    }
                                    SkipNode(messageTypeReader);
                                }
                                request.MessageTypes = messageTypes.ToArray();
                                break;
                            case "SearchDumpster":
                                if (reader.IsEmptyElement)
                                {
                                    break;
                                }
                                reader.Read();
                                // Convert.ToBoolean accepts only True or False in any letter case,
                                // with surrounding whitespace allowed. So true gives true, while
                                // the XML forms 1 and 0 throw FormatException.
                                request.SearchDumpster = System.Convert.ToBoolean(reader.Value);
                                // The flag is set only on the successful path, which lets callers
                                // tell an explicit false apart from an absent element.
                                request.SearchDumpsterSpecified = true;
                                break;
                            case "IncludePersonalArchive":
                                if (reader.IsEmptyElement)
                                {
                                    break;
                                }
                                reader.Read();
                                request.IncludePersonalArchive = System.Convert.ToBoolean(reader.Value);
                                request.IncludePersonalArchiveSpecified = true;
                                break;
                            case "IncludeUnsearchableItems":
                                if (reader.IsEmptyElement)
                                {
                                    break;
                                }
                                reader.Read();
                                request.IncludeUnsearchableItems = System.Convert.ToBoolean(reader.Value);
                                request.IncludeUnsearchableItemsSpecified = true;
                                break;
                            // Names not listed above, attributes included, go to the base request
                            // reader with this same request object, so the fields every request
                            // shares are read in that one place.
                            default:
                                baseReader.Read(reader, request);
                                break;
                        }
                        break;
                }
                // MustSkip is inherited state checked after every node. When it is set, SkipNode
                // moves the reader on before ReadNextNode decides whether the loop goes on.
                if (MustSkip) SkipNode(reader);
            } while (ReadNextNode(reader));
        }
    }
    /// <summary>
    /// Reader for an inbox rule update: it reads the target mailbox address, the optional
    /// blob-removal switch, and an ordered list of delete, set and create rule operations.
    /// </summary>
    internal class UpdateInboxRulesRequestTypeReader : XmlElementReader<UpdateInboxRulesRequestType>
    {
        private BaseRequestTypeReader baseReader;
        /// <summary>
        /// The three operation reader fields are each replaced from the cache when their element
        /// appears. Only the reference is kept, with nothing carried between operations.
        /// </summary>
        private DeleteRuleOperationTypeReader deleteRuleOperationReader;
        private SetRuleOperationTypeReader setRuleOperationReader;
        private CreateRuleOperationTypeReader createRuleOperationReader;
        /// <summary>
        /// Builds an unregistered reader. The cached instance comes from GetReader.
        /// </summary>
        public UpdateInboxRulesRequestTypeReader(string name)
            : base(name)
        {
            baseReader = BaseRequestTypeReader.GetReader(null);
        }
        /// <summary>
        /// Looks up or creates and registers the reader for this name, the same way as every other
        /// GetReader in this file.
        /// </summary>
        public static UpdateInboxRulesRequestTypeReader GetReader(string name)
        {
            UpdateInboxRulesRequestTypeReader instance = XmlElementReaderCache.Find<UpdateInboxRulesRequestTypeReader>(name);
            if (instance == null)
            {
                instance = new UpdateInboxRulesRequestTypeReader(name);
                XmlElementReaderCache.Register(instance);
            }
            return instance;
        }
        /// <summary>
        /// Walks the update request's nodes with the same loop shape as the other readers, so this
        /// method too writes only the properties whose elements appear and hands every other name
        /// to the base reader.
        /// </summary>
        public override void Read(XmlReader reader, UpdateInboxRulesRequestType request)
        {
            if (IsStartOfElement(reader)) SkipNode(reader);
            do
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                    case XmlNodeType.Attribute:
                        {
                            switch (reader.LocalName)
                            {
                                case "MailboxSmtpAddress":
                                    // An empty MailboxSmtpAddress element leaves the address as it
                                    // was; otherwise the text is stored without validation.
                                    if (reader.IsEmptyElement)
                                    {
                                        break;
                                    }
                                    reader.Read();
                                    request.MailboxSmtpAddress = reader.Value;
                                    break;
                                case "RemoveOutlookRuleBlob":
                                    if (reader.IsEmptyElement)
                                    {
                                        break;
                                    }
                                    reader.Read();
                                    // Parsed with Convert.ToBoolean, so only True or False in any
                                    // case is accepted; anything else throws before the Specified
                                    // flag is touched.
                                    request.RemoveOutlookRuleBlob = System.Convert.ToBoolean(reader.Value);
                                    request.RemoveOutlookRuleBlobSpecified = true;
                                    break;
                                case "Operations":
                                    // All operations share one list over one subtree, so deletes,
                                    // sets and creates keep their relative document order in the
                                    // resulting array.
                                    XmlReader operationReader = reader.ReadSubtree();
                                    // An Operations element with no recognised children gives an
                                    // empty array, and a repeated Operations element replaces the
                                    // earlier array.
                                    List<RuleOperationType> operations = new List<RuleOperationType>();
                                    while (ReadSubtreeNode(operationReader))
                                    {
                                        switch (reader.NodeType)
                                        {
                                            case XmlNodeType.Element:
                                                switch (operationReader.LocalName)
                                                {
                                                    case "DeleteRuleOperation":
                                                        deleteRuleOperationReader = DeleteRuleOperationTypeReader.GetReader("DeleteRuleOperation");
                                                        // Each operation reader returns its own concrete
                                                        // type. The cast to RuleOperationType lets all three
                                                        // kinds sit in the same list.
                                                        operations.Add((RuleOperationType)deleteRuleOperationReader.Read(operationReader.ReadSubtree()));
                                                        EndElement(reader, "DeleteRuleOperation");
                                                        break;
                                                    case "SetRuleOperation":
                                                        setRuleOperationReader = SetRuleOperationTypeReader.GetReader("SetRuleOperation");
                                                        // Set operations go through the SetRuleOperation
                                                        // reader cached under that element name, over the
                                                        // child's own subtree.
                                                        operations.Add((RuleOperationType)setRuleOperationReader.Read(operationReader.ReadSubtree()));
                                                        EndElement(reader, "SetRuleOperation");
                                                        break;
                                                    case "CreateRuleOperation":
                                                        createRuleOperationReader = CreateRuleOperationTypeReader.GetReader("CreateRuleOperation");
                                                        // Create operations are handled the same way. Any
                                                        // other child name inside Operations adds nothing.
                                                        operations.Add((RuleOperationType)createRuleOperationReader.Read(operationReader.ReadSubtree()));
                                                        EndElement(reader, "CreateRuleOperation");
                                                        break;
                                                }
                                                break;
                                        }
                                        // Runs after every inner node, matched or not, before
                                        // ReadSubtreeNode is asked for the next one.
                                        SkipNode(operationReader);
                                    }
                                    request.Operations = operations.ToArray();
                                    break;
                                default:
                                    // Names other than the three above go to the shared base
                                    // request reader.
                                    baseReader.Read(reader, request);
                                    break;
                            }
                            break;
                        }
                }
                if (MustSkip) SkipNode(reader);
            } while (ReadNextNode(reader));
        }
    }
    /// <summary>
    /// Reader for an inbox rules query: apart from the common fields handled by the base reader, it
    /// picks up only the mailbox address.
    /// </summary>
    internal class GetInboxRulesRequestTypeReader : XmlElementReader<GetInboxRulesRequestType>
    {
        private BaseRequestTypeReader baseReader;
        public GetInboxRulesRequestTypeReader(string name)
            : base(name)
        {
            // Same null-named base reader as the other request readers.
            baseReader = BaseRequestTypeReader.GetReader(null);
        }
        /// <summary>
        /// Cache lookup first; a new reader is built and registered only when the lookup returns
        /// null.
        /// </summary>
        public static GetInboxRulesRequestTypeReader GetReader(string name)
        {
            GetInboxRulesRequestTypeReader instance = XmlElementReaderCache.Find<GetInboxRulesRequestTypeReader>(name);
            if (instance == null)
            {
                instance = new GetInboxRulesRequestTypeReader(name);
                XmlElementReaderCache.Register(instance);
            }
            return instance;
        }
        /// <summary>
        /// Reads one optional field; every other element or attribute name is passed to the base
        /// reader.
        /// </summary>
        public override void Read(XmlReader reader, GetInboxRulesRequestType request)
        {
            if (IsStartOfElement(reader)) SkipNode(reader);
            do
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                    case XmlNodeType.Attribute:
                        {
                            switch (reader.LocalName)
                            {
                                case "MailboxSmtpAddress":
                                    // With an empty element the address stays unset, so a request
                                    // that omits it and one that sends it empty look the same
                                    // afterwards.
                                    if (reader.IsEmptyElement)
                                    {
                                        break;
                                    }
                                    reader.Read();
                                    // The text is stored exactly as read.
                                    request.MailboxSmtpAddress = reader.Value;
                                    break;
                                default:
                                    baseReader.Read(reader, request);
                                    break;
                            }
                            break;
                        }
                }
                if (MustSkip) SkipNode(reader);
            } while (ReadNextNode(reader));
        }
    }
    /// <summary>
    /// Reader for a message tracking report request: it reads the scope, report template, optional
    /// recipient filter, report id, queue-event switch, diagnostics level and a list of tracking
    /// properties.
    /// </summary>
    internal class GetMessageTrackingReportRequestTypeReader : XmlElementReader<GetMessageTrackingReportRequestType>
    {
        private BaseRequestTypeReader baseReader;
        /// <summary>
        /// Reused for the recipient filter, fetched from the cache under the element name
        /// RecipientFilter.
        /// </summary>
        private EmailAddressTypeReader emailAddressReader;
        private TrackingPropertyTypeReader trackingPropertyReader;
        /// <summary>
        /// Direct construction skips registration; GetReader is the cached path.
        /// </summary>
        public GetMessageTrackingReportRequestTypeReader(string name)
            : base(name)
        {
            baseReader = BaseRequestTypeReader.GetReader(null);
        }
        /// <summary>
        /// Reuses the instance the cache has under this name, and creates and registers one only on
        /// a miss.
        /// </summary>
        public static GetMessageTrackingReportRequestTypeReader GetReader(string name)
        {
            GetMessageTrackingReportRequestTypeReader instance = XmlElementReaderCache.Find<GetMessageTrackingReportRequestTypeReader>(name);
            if (instance == null)
            {
                instance = new GetMessageTrackingReportRequestTypeReader(name);
                XmlElementReaderCache.Register(instance);
            }
            return instance;
        }
        /// <summary>
        /// Same node loop as the other readers: matched names set properties on request, and the
        /// rest go to the base reader.
        /// </summary>
        public override void Read(XmlReader reader, GetMessageTrackingReportRequestType request)
        {
            if (IsStartOfElement(reader)) SkipNode(reader);
            do
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                    case XmlNodeType.Attribute:
                        {
                            switch (reader.LocalName)
                            {
                                case "Scope":
                                    // Scope is kept as a raw string, with no parsing of its value.
                                    if (reader.IsEmptyElement)
                                    {
                                        break;
                                    }
                                    reader.Read();
                                    request.Scope = reader.Value;
                                    break;
                                case "ReportTemplate":
                                    if (reader.IsEmptyElement)
                                    {
                                        break;
                                    }
                                    reader.Read();
                                    // ReportTemplate is mapped by ReportTemplateConverter. Unlike
                                    // the boolean and date fields, no Specified flag is set
                                    // alongside it.
                                    request.ReportTemplate = ReportTemplateConverter.Parse(reader.Value);
                                    break;
                                case "RecipientFilter":
                                    // The EmailAddress reader is cached per element name, so
                                    // RecipientFilter gets its own entry even though the reader
                                    // class is shared with other address fields.
                                    emailAddressReader = EmailAddressTypeReader.GetReader("RecipientFilter");
                                    // The filter is parsed over a subtree bounded to the
                                    // RecipientFilter element, so it cannot read into the next
                                    // sibling field.
                                    request.RecipientFilter = emailAddressReader.Read(reader.ReadSubtree());
                                    EndElement(reader, "RecipientFilter");
                                    break;
                                case "MessageTrackingReportId":
                                    if (reader.IsEmptyElement)
                                    {
                                        break;
                                    }
                                    reader.Read();
                                    // The report id is taken as raw text from the element's
                                    // content node.
                                    request.MessageTrackingReportId = reader.Value;
                                    break;
                                case "ReturnQueueEvents":
                                    if (reader.IsEmptyElement)
                                    {
                                        break;
                                    }
                                    reader.Read();
                                    // Same Boolean parsing rules as elsewhere: True or False only,
                                    // and any other text throws FormatException.
                                    request.ReturnQueueEvents = System.Convert.ToBoolean(reader.Value);
                                    request.ReturnQueueEventsSpecified = true;
                                    break;
                                case "DiagnosticsLevel":
                                    if (reader.IsEmptyElement)
                                    {
                                        break;
                                    }
                                    reader.Read();
                                    // DiagnosticsLevel is kept as a string, not mapped to an
                                    // enumeration.
                                    request.DiagnosticsLevel = reader.Value;
                                    break;
                                case "Properties":
                                    // Tracking properties are collected from the children named
                                    // TrackingPropertyType, in order; an empty Properties element
                                    // gives an empty array.
                                    XmlReader propertyReader = reader.ReadSubtree();
                                    List<TrackingPropertyType> properties = new List<TrackingPropertyType>();
                                    while (ReadSubtreeNode(propertyReader))
                                    {
                                        switch (reader.NodeType)
                                        {
                                            case XmlNodeType.Element:
                                                switch (propertyReader.LocalName)
                                                {
                                                    case "TrackingPropertyType":
                                                        trackingPropertyReader = TrackingPropertyTypeReader.GetReader("TrackingPropertyType");
                                                        // Each property object is parsed over its own
                                                        // subtree by the reader cached under the name
                                                        // TrackingPropertyType.
                                                        properties.Add(trackingPropertyReader.Read(propertyReader.ReadSubtree()));
                                                        EndElement(reader, "TrackingPropertyType");
                                                        break;
                                                }
                                                break;
                                        }
                                        SkipNode(propertyReader);
                                    }
                                    request.Properties = properties.ToArray();
                                    break;
                                default:
                                    // Everything not matched above is handed to the base request
                                    // reader.
                                    baseReader.Read(reader, request);
                                    break;
                            }
                            break;
                        }
                }
                if (MustSkip) SkipNode(reader);
            } while (ReadNextNode(reader));
        }
    }
    /// <summary>
    /// Reader for a message tracking search request: four address fields, scope, domain, subject,
    /// an optional time window, message id, diagnostics level, server hint and a tracking property
    /// list.
    /// </summary>
    internal class FindMessageTrackingReportRequestTypeReader : XmlElementReader<FindMessageTrackingReportRequestType>
    {
        private BaseRequestTypeReader baseReader;
        /// <summary>
        /// One field serves four address elements. It is overwritten with the reader cached under
        /// each element's name just before that element is parsed.
        /// </summary>
        private EmailAddressTypeReader emailAddressReader;
        private TrackingPropertyTypeReader trackingPropertyReader;
        /// <summary>
        /// As with the other readers, this constructor does not register the instance.
        /// </summary>
        public FindMessageTrackingReportRequestTypeReader(string name)
            : base(name)
        {
            baseReader = BaseRequestTypeReader.GetReader(null);
        }
        /// <summary>
        /// Returns the cached reader for this name, or builds and registers one when there is none.
        /// </summary>
        public static FindMessageTrackingReportRequestTypeReader GetReader(string name)
        {
            FindMessageTrackingReportRequestTypeReader instance = XmlElementReaderCache.Find<FindMessageTrackingReportRequestTypeReader>(name);
            if (instance == null)
            {
                instance = new FindMessageTrackingReportRequestTypeReader(name);
                XmlElementReaderCache.Register(instance);
            }
            return instance;
        }
        /// <summary>
        /// Walks the search request's nodes with the same dispatch loop, matching the names listed
        /// below and passing the rest to the base reader.
        /// </summary>
        public override void Read(XmlReader reader, FindMessageTrackingReportRequestType request)
        {
            if (IsStartOfElement(reader)) SkipNode(reader);
            do
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                    case XmlNodeType.Attribute:
                        {
                            switch (reader.LocalName)
                            {
                                case "Scope":
                                    // Scope is stored as text, and an empty element leaves it
                                    // unchanged.
                                    if (reader.IsEmptyElement)
                                    {
                                        break;
                                    }
                                    reader.Read();
                                    request.Scope = reader.Value;
                                    break;
                                case "Domain":
                                    if (reader.IsEmptyElement)
                                    {
                                        break;
                                    }
                                    reader.Read();
                                    // Domain follows the same raw-text rule.
                                    request.Domain = reader.Value;
                                    break;
                                case "Sender":
                                    // Sender, PurportedSender, Recipient and
                                    // FederatedDeliveryMailbox all use the EmailAddress reader
                                    // type, each under its own element name, so each gets its own
                                    // cache entry.
                                    emailAddressReader = EmailAddressTypeReader.GetReader("Sender");
                                    request.Sender = emailAddressReader.Read(reader.ReadSubtree());
                                    EndElement(reader, "Sender");
                                    break;
                                case "PurportedSender":
                                    emailAddressReader = EmailAddressTypeReader.GetReader("PurportedSender");
                                    // The purported sender is kept as a separate property from
                                    // Sender; the two elements are parsed independently.
                                    request.PurportedSender = emailAddressReader.Read(reader.ReadSubtree());
                                    EndElement(reader, "PurportedSender");
                                    break;
                                case "Recipient":
                                    emailAddressReader = EmailAddressTypeReader.GetReader("Recipient");
                                    // Only a single Recipient address is read here. A second
                                    // Recipient element overwrites the first.
                                    request.Recipient = emailAddressReader.Read(reader.ReadSubtree());
                                    EndElement(reader, "Recipient");
                                    break;
                                case "Subject":
                                    if (reader.IsEmptyElement)
                                    {
                                        break;
                                    }
                                    reader.Read();
                                    // Subject text is stored verbatim.
                                    request.Subject = reader.Value;
                                    break;
                                case "StartDateTime":
                                    if (reader.IsEmptyElement)
                                    {
                                        break;
                                    }
                                    reader.Read();
                                    // Parsed with the current culture. Unparseable text throws,
                                    // and the Specified flag is then never set.
                                    request.StartDateTime = System.Convert.ToDateTime(reader.Value);
                                    request.StartDateTimeSpecified = true;
                                    break;
                                case "EndDateTime":
                                    if (reader.IsEmptyElement)
                                    {
                                        break;
                                    }
                                    reader.Read();
                                    // The end of the window is parsed the same way, and nothing
                                    // checks it against StartDateTime.
                                    request.EndDateTime = System.Convert.ToDateTime(reader.Value);
                                    request.EndDateTimeSpecified = true;
                                    break;
                                case "MessageId":
                                    if (reader.IsEmptyElement)
                                    {
                                        break;
                                    }
                                    reader.Read();
                                    // MessageId is kept as raw text.
                                    request.MessageId = reader.Value;
                                    break;
                                case "FederatedDeliveryMailbox":
                                    emailAddressReader = EmailAddressTypeReader.GetReader("FederatedDeliveryMailbox");
                                    // Parsed over a subtree bounded to the
                                    // FederatedDeliveryMailbox element, like the other address
                                    // fields.
                                    request.FederatedDeliveryMailbox = emailAddressReader.Read(reader.ReadSubtree());
                                    EndElement(reader, "FederatedDeliveryMailbox");
                                    break;
                                case "DiagnosticsLevel":
                                    if (reader.IsEmptyElement)
                                    {
                                        break;
                                    }
                                    reader.Read();
                                    // Stored as a string, as in the report request reader.
                                    request.DiagnosticsLevel = reader.Value;
                                    break;
                                case "ServerHint":
                                    if (reader.IsEmptyElement)
                                    {
                                        break;
                                    }
                                    reader.Read();
                                    // ServerHint is stored as text, with no lookup or validation.
                                    request.ServerHint = reader.Value;
                                    break;
                                case "Properties":
                                    // Same collection pattern as the report request: one
                                    // TrackingPropertyType object per matching child, kept in
                                    // order.
                                    XmlReader propertyReader = reader.ReadSubtree();
                                    List<TrackingPropertyType> properties = new List<TrackingPropertyType>();
                                    while (ReadSubtreeNode(propertyReader))
                                    {
                                        switch (reader.NodeType)
                                        {
                                            case XmlNodeType.Element:
                                                switch (propertyReader.LocalName)
                                                {
                                                    case "TrackingPropertyType":
                                                        trackingPropertyReader = TrackingPropertyTypeReader.GetReader("TrackingPropertyType");
                                                        properties.Add(trackingPropertyReader.Read(propertyReader.ReadSubtree()));
                                                        EndElement(reader, "TrackingPropertyType");
                                                        break;
                                                }
                                                break;
                                        }
                                        SkipNode(propertyReader);
                                    }
                                    request.Properties = properties.ToArray();
                                    break;
                                default:
                                    // Unmatched names are passed to the base reader with the same
                                    // request object.
                                    baseReader.Read(reader, request);
                                    break;
                            }
                            break;
                        }
                }
                if (MustSkip) SkipNode(reader);
            } while (ReadNextNode(reader));
        }
    }
    /// <summary>
    /// Reader for a service configuration request: an optional acting-as address, the list of
    /// configuration names requested, and an optional details object.
    /// </summary>
    internal class GetServiceConfigurationTypeReader : XmlElementReader<GetServiceConfigurationType>
    {
        private BaseRequestTypeReader baseReader;
        /// <summary>
        /// Fetched under the name ActingAs when that element appears.
        /// </summary>
        private EmailAddressTypeReader emailAddressReader;
        /// <summary>
        /// Cached under the name ConfigurationRequestDetails and replaced on each occurrence of
        /// that element.
        /// </summary>
        private ConfigurationRequestDetailsTypeReader configurationRequestDetailsReader;
        public GetServiceConfigurationTypeReader(string name)
            : base(name)
        {
            baseReader = BaseRequestTypeReader.GetReader(null);
        }
        /// <summary>
        /// Cache lookup, then create and register on a miss.
        /// </summary>
        public static GetServiceConfigurationTypeReader GetReader(string name)
        {
            GetServiceConfigurationTypeReader instance = XmlElementReaderCache.Find<GetServiceConfigurationTypeReader>(name);
            if (instance == null)
            {
                instance = new GetServiceConfigurationTypeReader(name);
                XmlElementReaderCache.Register(instance);
            }
            return instance;
        }
        /// <summary>
        /// Same dispatch loop: ActingAs, RequestedConfiguration and ConfigurationRequestDetails are
        /// read here, and every other name is passed on.
        /// </summary>
        public override void Read(XmlReader reader, GetServiceConfigurationType request)
        {
            if (IsStartOfElement(reader)) SkipNode(reader);
            do
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                    case XmlNodeType.Attribute:
                        {
                            switch (reader.LocalName)
                            {
                                case "ActingAs":
                                    emailAddressReader = EmailAddressTypeReader.GetReader("ActingAs");
                                    // The address object is built by the EmailAddress reader over
                                    // the ActingAs subtree.
                                    request.ActingAs = emailAddressReader.Read(reader.ReadSubtree());
                                    EndElement(reader, "ActingAs");
                                    break;
                                case "RequestedConfiguration":
                                    // RequestedConfiguration holds a list of ConfigurationName
                                    // children whose text names the configurations wanted.
                                    XmlReader configurationReader = reader.ReadSubtree();
                                    List<ServiceConfigurationType> configurations = new List<ServiceConfigurationType>();
                                    while (ReadSubtreeNode(configurationReader))
                                    {
                                        switch (reader.NodeType)
                                        {
                                            case XmlNodeType.Element:
                                                switch (configurationReader.LocalName)
                                                {
                                                    case "ConfigurationName":
                                                        configurationReader.Read();
                                                        // Each name is mapped by
                                                        // ServiceConfigurationTypeConverter, and the
                                                        // resulting values keep document order in the array.
                                                        configurations.Add(ServiceConfigurationTypeConverter.Parse(configurationReader.Value));
                                                        break;
                                                }
                                                break;
                                        }
                                        SkipNode(configurationReader);
                                    }
                                    // A RequestedConfiguration with no ConfigurationName children
                                    // yields an empty array.
                                    request.RequestedConfiguration = configurations.ToArray();
                                    break;
                                case "ConfigurationRequestDetails":
                                    configurationRequestDetailsReader = ConfigurationRequestDetailsTypeReader.GetReader("ConfigurationRequestDetails");
                                    // The details object is parsed over its own subtree by the
                                    // reader cached under ConfigurationRequestDetails.
                                    request.ConfigurationRequestDetails = configurationRequestDetailsReader.Read(reader.ReadSubtree());
                                    EndElement(reader, "ConfigurationRequestDetails");
                                    break;
                                default:
                                    // Any other name goes to the base reader.
                                    baseReader.Read(reader, request);
                                    break;
                            }
                            break;
                        }
                }
                if (MustSkip) SkipNode(reader);
            } while (ReadNextNode(reader));
        }
    }
    /// <summary>
    /// Reader for a reminder action request: it collects an ordered list of reminder item actions.
    /// </summary>
    internal class PerformReminderActionTypeReader : XmlElementReader<PerformReminderActionType>
    {
        private BaseRequestTypeReader baseReader;
        /// <summary>
        /// Re-fetched from the cache under ReminderItemAction for each action child.
        /// </summary>
        private ReminderItemActionTypeReader reminderItemActionReader;
        public PerformReminderActionTypeReader(string name)
            : base(name)
        {
            baseReader = BaseRequestTypeReader.GetReader(null);
        }
        /// <summary>
        /// Cache lookup by name, with creation and registration only when nothing is found.
        /// </summary>
        public static PerformReminderActionTypeReader GetReader(string name)
        {
            PerformReminderActionTypeReader instance = XmlElementReaderCache.Find<PerformReminderActionTypeReader>(name);
            if (instance == null)
            {
                instance = new PerformReminderActionTypeReader(name);
                XmlElementReaderCache.Register(instance);
            }
            return instance;
        }
        /// <summary>
        /// Only ReminderItemActions is read here; every other element or attribute is passed to the
        /// base reader.
        /// </summary>
        public override void Read(XmlReader reader, PerformReminderActionType request)
        {
            if (IsStartOfElement(reader)) SkipNode(reader);
            do
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                    case XmlNodeType.Attribute:
                        {
                            switch (reader.LocalName)
                            {
                                case "ReminderItemActions":
                                    // The subtree reader confines action parsing to the
                                    // ReminderItemActions element.
                                    XmlReader actionReader = reader.ReadSubtree();
                                    List<ReminderItemActionType> actions = new List<ReminderItemActionType>();
                                    while (ReadSubtreeNode(actionReader))
                                    {
                                        switch (reader.NodeType)
                                        {
                                            case XmlNodeType.Element:
                                                switch (actionReader.LocalName)
                                                {
                                                    case "ReminderItemAction":
                                                        reminderItemActionReader = ReminderItemActionTypeReader.GetReader("ReminderItemAction");
                                                        // Each action object is built over its own subtree
                                                        // and appended, so the order of the actions is
                                                        // preserved.
                                                        actions.Add(reminderItemActionReader.Read(actionReader.ReadSubtree()));
                                                        EndElement(reader, "ReminderItemAction");
                                                        break;
                                                }
                                                break;
                                        }
                                        SkipNode(actionReader);
                                    }
                                    // A repeated ReminderItemActions element replaces the array
                                    // rather than adding to it.
                                    request.ReminderItemActions = actions.ToArray();
                                    break;
                                default:
                                    baseReader.Read(reader, request);
                                    break;
                            }
                            break;
                        }
                }
                if (MustSkip) SkipNode(reader);
            } while (ReadNextNode(reader));
        }
    }
    /// <summary>
    /// Reader for a reminders query: an optional time window, an optional item limit and an
    /// optional reminder type, each with its own Specified flag.
    /// </summary>
    internal class GetRemindersTypeReader : XmlElementReader<GetRemindersType>
    {
        private BaseRequestTypeReader baseReader;
        public GetRemindersTypeReader(string name)
            : base(name)
        {
            // Same null-named base reader as the rest of the file.
            baseReader = BaseRequestTypeReader.GetReader(null);
        }
        /// <summary>
        /// Returns the cached instance, or builds and registers one.
        /// </summary>
        public static GetRemindersTypeReader GetReader(string name)
        {
            GetRemindersTypeReader instance = XmlElementReaderCache.Find<GetRemindersTypeReader>(name);
            if (instance == null)
            {
                instance = new GetRemindersTypeReader(name);
                XmlElementReaderCache.Register(instance);
            }
            return instance;
        }
        /// <summary>
        /// Walks the query's nodes; each recognised optional field is converted and flagged, and
        /// everything else goes to the base reader.
        /// </summary>
        public override void Read(XmlReader reader, GetRemindersType request)
        {
            if (IsStartOfElement(reader)) SkipNode(reader);
            do
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                    case XmlNodeType.Attribute:
                        {
                            switch (reader.LocalName)
                            {
                                case "BeginTime":
                                    if (reader.IsEmptyElement)
                                    {
                                        break;
                                    }
                                    reader.Read();
                                    // Current-culture date parsing; text that fails to parse
                                    // throws and leaves BeginTimeSpecified false.
                                    request.BeginTime = System.Convert.ToDateTime(reader.Value);
                                    request.BeginTimeSpecified = true;
                                    break;
                                case "EndTime":
                                    if (reader.IsEmptyElement)
                                    {
                                        break;
                                    }
                                    reader.Read();
                                    // Same rules for EndTime, which is read independently of
                                    // BeginTime.
                                    request.EndTime = System.Convert.ToDateTime(reader.Value);
                                    request.EndTimeSpecified = true;
                                    break;
                                case "MaxItems":
                                    if (reader.IsEmptyElement)
                                    {
                                        break;
                                    }
                                    reader.Read();
                                    // Convert.ToInt32 reads a signed decimal integer. For example,
                                    // 50 gives 50, 3000000000 is beyond the Int32 range and throws
                                    // OverflowException, and 1.5 throws FormatException.
                                    request.MaxItems = System.Convert.ToInt32(reader.Value);
                                    // The flag is set only after a successful conversion, so an
                                    // absent or empty MaxItems element leaves it false.
                                    request.MaxItemsSpecified = true;
                                    break;
                                case "ReminderType":
                                    if (reader.IsEmptyElement)
                                    {
                                        break;
                                    }
                                    reader.Read();
                                    // ReminderTypeConverter maps the text. Unlike some
                                    // converter-read fields in this file, this one also sets a
                                    // Specified flag.
                                    request.ReminderType = ReminderTypeConverter.Parse(reader.Value);
                                    request.ReminderTypeSpecified = true;
                                    break;
                                default:
                                    baseReader.Read(reader, request);
                                    break;
                            }
                            break;
                        }
                }
                if (MustSkip) SkipNode(reader);
            } while (ReadNextNode(reader));
        }
    }
    /// <summary>
    /// Reader for a room query: apart from the common fields, it reads the room list's address.
    /// </summary>
    internal class GetRoomsTypeReader : XmlElementReader<GetRoomsType>
    {
        private BaseRequestTypeReader baseReader;
        /// <summary>
        /// Fetched under the name RoomList when that element appears.
        /// </summary>
        private EmailAddressTypeReader emailAddressReader;
        public GetRoomsTypeReader(string name)
            : base(name)
        {
            baseReader = BaseRequestTypeReader.GetReader(null);
        }
        /// <summary>
        /// Cache lookup first, then create and register on a miss.
        /// </summary>
        public static GetRoomsTypeReader GetReader(string name)
        {
            GetRoomsTypeReader instance = XmlElementReaderCache.Find<GetRoomsTypeReader>(name);
            if (instance == null)
            {
                instance = new GetRoomsTypeReader(name);
                XmlElementReaderCache.Register(instance);
            }
            return instance;
        }
        /// <summary>
        /// Only RoomList is read here; every other name is passed to the base reader.
        /// </summary>
        public override void Read(XmlReader reader, GetRoomsType request)
        {
            if (IsStartOfElement(reader)) SkipNode(reader);
            do
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                    case XmlNodeType.Attribute:
                        {
                            switch (reader.LocalName)
                            {
                                case "RoomList":
                                    emailAddressReader = EmailAddressTypeReader.GetReader("RoomList");
                                    // The room list address is parsed over the RoomList subtree,
                                    // so its inner nodes are not seen by the outer loop's switch.
                                    request.RoomList = emailAddressReader.Read(reader.ReadSubtree());
                                    EndElement(reader, "RoomList");
                                    break;
                                default:
                                    baseReader.Read(reader, request);
                                    break;
                            }
                            break;
                        }
                }
                if (MustSkip) SkipNode(reader);
            } while (ReadNextNode(reader));
        }
    }
    /// <summary>
    /// Reader for a room list query, which has no fields of its own: every element and attribute
    /// goes to the base request reader.
    /// </summary>
    internal class GetRoomListsTypeReader : XmlElementReader<GetRoomListsType>
    {
        private BaseRequestTypeReader baseReader;
        public GetRoomListsTypeReader(string name)
            : base(name)
        {
            // The base reader is the only collaborator this reader has.
            baseReader = BaseRequestTypeReader.GetReader(null);
        }
        /// <summary>
        /// Same cache-or-create lookup as the other readers.
        /// </summary>
        public static GetRoomListsTypeReader GetReader(string name)
        {
            GetRoomListsTypeReader instance = XmlElementReaderCache.Find<GetRoomListsTypeReader>(name);
            if (instance == null)
            {
                instance = new GetRoomListsTypeReader(name);
                XmlElementReaderCache.Register(instance);
            }
            return instance;
        }
        /// <summary>
        /// Keeps the shared loop so the opening check, MustSkip handling and advancing behave as
        /// they do in every other request reader.
        /// </summary>
        public override void Read(XmlReader reader, GetRoomListsType request)
        {
            if (IsStartOfElement(reader)) SkipNode(reader);
            do
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                    case XmlNodeType.Attribute:
                        // With no name switch, every element or attribute node is handed to the
                        // base reader.
                        baseReader.Read(reader, request);
                        break;
                }
                if (MustSkip) SkipNode(reader);
            } while (ReadNextNode(reader));
        }
    }
    /// <summary>
    /// Reader for a team mailbox unpin request: it reads one address and passes everything else to
    /// the base reader.
    /// </summary>
    internal class UnpinTeamMailboxRequestTypeReader : XmlElementReader<UnpinTeamMailboxRequestType>
    {
        private BaseRequestTypeReader baseReader;
        /// <summary>
        /// Fetched under the name EmailAddress when that element is met.
        /// </summary>
        private EmailAddressTypeReader emailAddressReader;
        public UnpinTeamMailboxRequestTypeReader(string name)
            : base(name)
        {
            baseReader = BaseRequestTypeReader.GetReader(null);
        }
        /// <summary>
        /// Looks up, or creates and registers, the reader for this name.
        /// </summary>
        public static UnpinTeamMailboxRequestTypeReader GetReader(string name)
        {
            UnpinTeamMailboxRequestTypeReader instance = XmlElementReaderCache.Find<UnpinTeamMailboxRequestTypeReader>(name);
            if (instance == null)
            {
                instance = new UnpinTeamMailboxRequestTypeReader(name);
                XmlElementReaderCache.Register(instance);
            }
            return instance;
        }
        /// <summary>
        /// Single-field reader built on the shared node loop.
        /// </summary>
        public override void Read(XmlReader reader, UnpinTeamMailboxRequestType request)
        {
            if (IsStartOfElement(reader)) SkipNode(reader);
            do
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                    case XmlNodeType.Attribute:
                        {
                            switch (reader.LocalName)
                            {
                                case "EmailAddress":
                                    emailAddressReader = EmailAddressTypeReader.GetReader("EmailAddress");
                                    // The address object is parsed over the EmailAddress subtree,
                                    // and a repeated element overwrites it.
                                    request.EmailAddress = emailAddressReader.Read(reader.ReadSubtree());
                                    EndElement(reader, "EmailAddress");
                                    break;
                                default:
                                    baseReader.Read(reader, request);
                                    break;
                            }
                            break;
                        }
                }
                if (MustSkip) SkipNode(reader);
            } while (ReadNextNode(reader));
        }
    }
    /// <summary>
    /// Reader for a team mailbox update request: an address, a site URL string and a lifecycle
    /// state.
    /// </summary>
    internal class SetTeamMailboxRequestTypeReader : XmlElementReader<SetTeamMailboxRequestType>
    {
        private BaseRequestTypeReader baseReader;
        /// <summary>
        /// Shares the cache entry for the name EmailAddress with any other reader that asks for
        /// that name.
        /// </summary>
        private EmailAddressTypeReader emailAddressReader;
        public SetTeamMailboxRequestTypeReader(string name)
            : base(name)
        {
            baseReader = BaseRequestTypeReader.GetReader(null);
        }
        /// <summary>
        /// Cache lookup, with creation and registration on a miss.
        /// </summary>
        public static SetTeamMailboxRequestTypeReader GetReader(string name)
        {
            SetTeamMailboxRequestTypeReader instance = XmlElementReaderCache.Find<SetTeamMailboxRequestTypeReader>(name);
            if (instance == null)
            {
                instance = new SetTeamMailboxRequestTypeReader(name);
                XmlElementReaderCache.Register(instance);
            }
            return instance;
        }
        /// <summary>
        /// Reads the three fields named below and passes every other name to the base reader.
        /// </summary>
        public override void Read(XmlReader reader, SetTeamMailboxRequestType request)
        {
            if (IsStartOfElement(reader)) SkipNode(reader);
            do
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                    case XmlNodeType.Attribute:
                        {
                            switch (reader.LocalName)
                            {
                                case "EmailAddress":
                                    emailAddressReader = EmailAddressTypeReader.GetReader("EmailAddress");
                                    request.EmailAddress = emailAddressReader.Read(reader.ReadSubtree());
                                    EndElement(reader, "EmailAddress");
                                    break;
                                case "SharePointSiteUrl":
                                    if (reader.IsEmptyElement)
                                    {
                                        break;
                                    }
                                    reader.Read();
                                    // The site URL is stored as raw text, without any URL parsing
                                    // or validation.
                                    request.SharePointSiteUrl = reader.Value;
                                    break;
                                case "State":
                                    if (reader.IsEmptyElement)
                                    {
                                        break;
                                    }
                                    reader.Read();
                                    // TeamMailboxLifecycleStateConverter maps the text to a state
                                    // value, and no Specified flag accompanies it.
                                    request.State = TeamMailboxLifecycleStateConverter.Parse(reader.Value);
                                    break;
                                default:
                                    baseReader.Read(reader, request);
                                    break;
                            }
                            break;
                        }
                }
                if (MustSkip) SkipNode(reader);
            } while (ReadNextNode(reader));
        }
    }
    /// <summary>
    /// Reader for a request that carries a whole user configuration object; everything else is
    /// passed to the base reader.
    /// </summary>
    internal class UserConfigurationRequestTypeReader : XmlElementReader<UserConfigurationRequestType>
    {
        private BaseRequestTypeReader baseReader;
        /// <summary>
        /// Fetched under the name UserConfiguration each time that element appears.
        /// </summary>
        private UserConfigurationTypeReader userConfigurationReader;
        public UserConfigurationRequestTypeReader(string name)
            : base(name)
        {
            baseReader = BaseRequestTypeReader.GetReader(null);
        }
        /// <summary>
        /// Returns the cached reader for this name, or creates and registers one.
        /// </summary>
        public static UserConfigurationRequestTypeReader GetReader(string name)
        {
            UserConfigurationRequestTypeReader instance = XmlElementReaderCache.Find<UserConfigurationRequestTypeReader>(name);
            if (instance == null)
            {
                instance = new UserConfigurationRequestTypeReader(name);
                XmlElementReaderCache.Register(instance);
            }
            return instance;
        }
        /// <summary>
        /// Only the UserConfiguration element is parsed here.
        /// </summary>
        public override void Read(XmlReader reader, UserConfigurationRequestType request)
        {
            if (IsStartOfElement(reader)) SkipNode(reader);
            do
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                    case XmlNodeType.Attribute:
                        {
                            switch (reader.LocalName)
                            {
                                case "UserConfiguration":
                                    userConfigurationReader = UserConfigurationTypeReader.GetReader("UserConfiguration");
                                    // The nested configuration is built over its own subtree by
                                    // the UserConfiguration reader.
                                    request.UserConfiguration = userConfigurationReader.Read(reader.ReadSubtree());
                                    EndElement(reader, "UserConfiguration");
                                    break;
                                default:
                                    baseReader.Read(reader, request);
                                    break;
                            }
                            break;
                        }
                }
                if (MustSkip) SkipNode(reader);
            } while (ReadNextNode(reader));
        }
    }
    /// <summary>
    /// Reader for a user configuration fetch request: it reads the configuration's name object and
    /// which of its properties are wanted.
    /// </summary>
    internal class GetUserConfigurationTypeReader : XmlElementReader<GetUserConfigurationType>
    {
        private BaseRequestTypeReader baseReader;
        /// <summary>
        /// Fetched under the name UserConfigurationName when that element is met.
        /// </summary>
        private UserConfigurationNameTypeReader userConfigurationNameReader;
        public GetUserConfigurationTypeReader(string name)
            : base(name)
        {
            baseReader = BaseRequestTypeReader.GetReader(null);
        }
        /// <summary>
        /// Cache-or-create lookup, as in every reader here.
        /// </summary>
        public static GetUserConfigurationTypeReader GetReader(string name)
        {
            GetUserConfigurationTypeReader instance = XmlElementReaderCache.Find<GetUserConfigurationTypeReader>(name);
            if (instance == null)
            {
                instance = new GetUserConfigurationTypeReader(name);
                XmlElementReaderCache.Register(instance);
            }
            return instance;
        }
        /// <summary>
        /// Reads the name object and the property selector; other names go to the base reader.
        /// </summary>
        public override void Read(XmlReader reader, GetUserConfigurationType request)
        {
            if (IsStartOfElement(reader)) SkipNode(reader);
            do
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                    case XmlNodeType.Attribute:
                        {
                            switch (reader.LocalName)
                            {
                                case "UserConfigurationName":
                                    userConfigurationNameReader = UserConfigurationNameTypeReader.GetReader("UserConfigurationName");
                                    // The name object is parsed over the UserConfigurationName
                                    // subtree.
                                    request.UserConfigurationName = userConfigurationNameReader.Read(reader.ReadSubtree());
                                    EndElement(reader, "UserConfigurationName");
                                    break;
                                case "UserConfigurationProperties":
                                    if (reader.IsEmptyElement)
                                    {
                                        break;
                                    }
                                    reader.Read();
                                    // The whole text is passed as one value to
                                    // UserConfigurationPropertyTypeConverter, and no Specified
                                    // flag is set for it.
                                    request.UserConfigurationProperties = UserConfigurationPropertyTypeConverter.Parse(reader.Value);
                                    break;
                                default:
                                    baseReader.Read(reader, request);
                                    break;
                            }
                            break;
                        }
                }
                if (MustSkip) SkipNode(reader);
            } while (ReadNextNode(reader));
        }
    }
    /// <summary>
    /// Reader for a user configuration delete request: it reads only the configuration's name
    /// object.
    /// </summary>
    internal class DeleteUserConfigurationTypeReader : XmlElementReader<DeleteUserConfigurationType>
    {
        private BaseRequestTypeReader baseReader;
        /// <summary>
        /// Fetched under the name UserConfigurationName, the same name the fetch request reader
        /// uses.
        /// </summary>
        private UserConfigurationNameTypeReader userConfigurationNameReader;
        public DeleteUserConfigurationTypeReader(string name)
            : base(name)
        {
            baseReader = BaseRequestTypeReader.GetReader(null);
        }
        /// <summary>
        /// Looks the reader up in the cache and registers a new one only on a miss.
        /// </summary>
        public static DeleteUserConfigurationTypeReader GetReader(string name)
        {
            DeleteUserConfigurationTypeReader instance = XmlElementReaderCache.Find<DeleteUserConfigurationTypeReader>(name);
            if (instance == null)
            {
                instance = new DeleteUserConfigurationTypeReader(name);
                XmlElementReaderCache.Register(instance);
            }
            return instance;
        }
        /// <summary>
        /// Single-field reader: UserConfigurationName is parsed here and everything else goes to
        /// the base reader.
        /// </summary>
        public override void Read(XmlReader reader, DeleteUserConfigurationType request)
        {
            if (IsStartOfElement(reader)) SkipNode(reader);
            do
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                    case XmlNodeType.Attribute:
                        {
                            switch (reader.LocalName)
                            {
                                case "UserConfigurationName":
                                    userConfigurationNameReader = UserConfigurationNameTypeReader.GetReader("UserConfigurationName");
                                    // Parsed over its own subtree, so the name object's inner
                                    // elements never reach this loop's switch.
                                    request.UserConfigurationName = userConfigurationNameReader.Read(reader.ReadSubtree());
                                    EndElement(reader, "UserConfigurationName");
                                    break;
                                default:
                                    baseReader.Read(reader, request);
                                    break;
                            }
                            break;
                        }
                }
                if (MustSkip) SkipNode(reader);
            } while (ReadNextNode(reader));
        }
    }
}
