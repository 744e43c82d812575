/*
 * Turns fixed strings into enum values through a set of parser classes, each with one static
 * Parse, and writes response objects out as XML through a family of serializers. Each serializer's
 * GetInstance asks UM.J for an instance under the key namespace + "/" + element name. When that
 * returns null, it builds a new serializer and hands it to UM.L. Its XC then opens an element
 * named by ElementName (or none when that is null), writes fields through XmlValueWriter, and
 * calls nested serializers. XmlValueWriter chooses between an element and an attribute by the TSN
 * kind and gets each prefix from XmlNamespaces, whose static maps are filled once with four
 * prefix/namespace pairs.
 */
namespace Rebex.Exchange {
    using System.Xml;

    /// <summary>
    /// Maps the four sort-order strings onto enum members. The instance constructor does nothing,
    /// since every conversion goes through the static Parse.
    /// </summary>
    internal class ConversationNodeSortOrderParser {
        public ConversationNodeSortOrderParser() { }

        /// <summary>
        /// The string switch compares with ordinal, case-sensitive equality on the whole string, so
        /// only the exact spelling matches. For example, "DateOrderAscending" returns
        /// DateOrderAscending, while "dateorderascending" or " DateOrderAscending" with a leading
        /// space falls to the default. A null value matches no case and also reaches the default.
        /// </summary>
        public static ConversationNodeSortOrder Parse(string value) {
            switch (value) {
                case "TreeOrderAscending":
                    return ConversationNodeSortOrder.TreeOrderAscending;

                case "TreeOrderDescending":
                    return ConversationNodeSortOrder.TreeOrderDescending;

                case "DateOrderAscending":
                    return ConversationNodeSortOrder.DateOrderAscending;

                case "DateOrderDescending":
                    return ConversationNodeSortOrder.DateOrderDescending;

                default:
                    // Unknown text is reported as an InvalidOperationException rather than mapped
                    // to a fallback member. The message names the rejected value and the target
                    // enum, and a null value formats as an empty string inside the quotes.
                    throw new System.InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'ConversationNodeSortOrder'.", value));
            }
        }
    }
    internal class SearchPageDirectionTypeParser {
        public SearchPageDirectionTypeParser() { }

        /// <summary>
        /// Accepts only "Previous" and "Next". Any other text, including an empty string, throws
        /// the same kind of exception as every parser here.
        /// </summary>
        public static SearchPageDirectionType Parse(string value) {
            switch (value) {
                case "Previous":
                    return SearchPageDirectionType.Previous;

                case "Next":
                    return SearchPageDirectionType.Next;

                default:
                    throw new System.InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'SearchPageDirectionType'.", value));
            }
        }
    }

    internal class HoldActionTypeParser {
        public HoldActionTypeParser() { }

        /// <summary>
        /// Three spellings are accepted, each the exact member name of HoldActionType.
        /// </summary>
        public static HoldActionType Parse(string value) {
            switch (value) {
                case "Create":
                    return HoldActionType.Create;

                case "Update":
                    return HoldActionType.Update;

                case "Remove":
                    return HoldActionType.Remove;

                default:
                    throw new System.InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'HoldActionType'.", value));
            }
        }
    }

    internal class SearchItemKindTypeParser {
        public SearchItemKindTypeParser() { }

        /// <summary>
        /// Twelve strings are accepted, spelled exactly as in the cases, for example "Im" and
        /// "Rssfeeds" with only the first letter capitalised. So "IM" or "RssFeeds" throw
        /// InvalidOperationException.
        /// </summary>
        public static SearchItemKindType Parse(string value) {
            switch (value) {
                case "Email":
                    return SearchItemKindType.Email;

                case "Meetings":
                    return SearchItemKindType.Meetings;

                case "Tasks":
                    return SearchItemKindType.Tasks;

                case "Notes":
                    return SearchItemKindType.Notes;

                case "Docs":
                    return SearchItemKindType.Docs;

                case "Journals":
                    return SearchItemKindType.Journals;

                case "Contacts":
                    return SearchItemKindType.Contacts;

                case "Im":
                    return SearchItemKindType.Im;

                case "Voicemail":
                    return SearchItemKindType.Voicemail;

                case "Faxes":
                    return SearchItemKindType.Faxes;

                case "Posts":
                    return SearchItemKindType.Posts;

                case "Rssfeeds":
                    return SearchItemKindType.Rssfeeds;

                default:
                    throw new System.InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'SearchItemKindType'.", value));
            }
        }
    }

    internal class MessageTrackingReportTemplateTypeParser {
        public MessageTrackingReportTemplateTypeParser() { }

        /// <summary>
        /// Two values only: "Summary" and "RecipientPath".
        /// </summary>
        public static MessageTrackingReportTemplateType Parse(string value) {
            switch (value) {
                case "Summary":
                    return MessageTrackingReportTemplateType.Summary;

                case "RecipientPath":
                    return MessageTrackingReportTemplateType.RecipientPath;

                default:
                    throw new System.InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'MessageTrackingReportTemplateType'.", value));
            }
        }
    }

    internal class ServiceConfigurationTypeParser {
        public ServiceConfigurationTypeParser() { }

        /// <summary>
        /// Four configuration names are accepted. A combined or list form such as "MailTips
        /// PolicyNudges" is not split and throws as unknown text.
        /// </summary>
        public static ServiceConfigurationType Parse(string value) {
            switch (value) {
                case "MailTips":
                    return ServiceConfigurationType.MailTips;

                case "UnifiedMessagingConfiguration":
                    return ServiceConfigurationType.UnifiedMessagingConfiguration;

                case "ProtectionRules":
                    return ServiceConfigurationType.ProtectionRules;

                case "PolicyNudges":
                    return ServiceConfigurationType.PolicyNudges;

                default:
                    throw new System.InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'ServiceConfigurationType'.", value));
            }
        }
    }

    internal class GetRemindersTypeReminderTypeParser {
        public GetRemindersTypeReminderTypeParser() { }

        /// <summary>
        /// "All" here returns GetRemindersTypeReminderType.All. The same text passed to another
        /// parser maps to that parser's own enum, since each parser knows only its own members.
        /// </summary>
        public static GetRemindersTypeReminderType Parse(string value) {
            switch (value) {
                case "All":
                    return GetRemindersTypeReminderType.All;

                case "Current":
                    return GetRemindersTypeReminderType.Current;

                case "Old":
                    return GetRemindersTypeReminderType.Old;

                default:
                    throw new System.InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'GetRemindersTypeReminderType'.", value));
            }
        }
    }

    internal class TeamMailboxLifecycleStateTypeParser {
        public TeamMailboxLifecycleStateTypeParser() { }

        /// <summary>
        /// Four lifecycle states, with "PendingDelete" written as one word.
        /// </summary>
        public static TeamMailboxLifecycleStateType Parse(string value) {
            switch (value) {
                case "Active":
                    return TeamMailboxLifecycleStateType.Active;

                case "Closed":
                    return TeamMailboxLifecycleStateType.Closed;

                case "Unlinked":
                    return TeamMailboxLifecycleStateType.Unlinked;

                case "PendingDelete":
                    return TeamMailboxLifecycleStateType.PendingDelete;

                default:
                    throw new System.InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'TeamMailboxLifecycleStateType'.", value));
            }
        }
    }

    internal class UserConfigurationPropertyTypeParser {
        public UserConfigurationPropertyTypeParser() { }

        /// <summary>
        /// "All" is accepted as a member of its own, so the result is one enum value and never a
        /// set built from several strings.
        /// </summary>
        public static UserConfigurationPropertyType Parse(string value) {
            switch (value) {
                case "Id":
                    return UserConfigurationPropertyType.Id;

                case "Dictionary":
                    return UserConfigurationPropertyType.Dictionary;

                case "XmlData":
                    return UserConfigurationPropertyType.XmlData;

                case "BinaryData":
                    return UserConfigurationPropertyType.BinaryData;

                case "All":
                    return UserConfigurationPropertyType.All;

                default:
                    throw new System.InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'UserConfigurationPropertyType'.", value));
            }
        }
    }

    internal class SharingDataTypeParser {
        public SharingDataTypeParser() { }

        /// <summary>
        /// Only "Calendar" and "Contacts" are accepted.
        /// </summary>
        public static SharingDataType Parse(string value) {
            switch (value) {
                case "Calendar":
                    return SharingDataType.Calendar;

                case "Contacts":
                    return SharingDataType.Contacts;

                default:
                    throw new System.InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'SharingDataType'.", value));
            }
        }
    }

    internal class SyncFolderItemsScopeTypeParser {
        public SyncFolderItemsScopeTypeParser() { }

        /// <summary>
        /// Two scopes. "NormalAndAssociatedItems" must be written whole, since a partial match on
        /// "NormalItems" doesn't exist in a switch.
        /// </summary>
        public static SyncFolderItemsScopeType Parse(string value) {
            switch (value) {
                case "NormalItems":
                    return SyncFolderItemsScopeType.NormalItems;

                case "NormalAndAssociatedItems":
                    return SyncFolderItemsScopeType.NormalAndAssociatedItems;

                default:
                    throw new System.InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'SyncFolderItemsScopeType'.", value));
            }
        }
    }

    internal class ResolveNamesSearchScopeTypeParser {
        public ResolveNamesSearchScopeTypeParser() { }

        /// <summary>
        /// The four scopes differ only in word order, so "ContactsActiveDirectory" and
        /// "ActiveDirectoryContacts" return different members. Neither "Contacts" nor
        /// "ActiveDirectory" matches the longer strings, because each case needs equality of the
        /// whole string.
        /// </summary>
        public static ResolveNamesSearchScopeType Parse(string value) {
            switch (value) {
                case "ActiveDirectory":
                    return ResolveNamesSearchScopeType.ActiveDirectory;

                case "ActiveDirectoryContacts":
                    return ResolveNamesSearchScopeType.ActiveDirectoryContacts;

                case "Contacts":
                    return ResolveNamesSearchScopeType.Contacts;

                case "ContactsActiveDirectory":
                    return ResolveNamesSearchScopeType.ContactsActiveDirectory;

                default:
                    throw new System.InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'ResolveNamesSearchScopeType'.", value));
            }
        }
    }

    internal class ConversationQueryTraversalTypeParser {
        public ConversationQueryTraversalTypeParser() { }

        /// <summary>
        /// "Shallow" and "Deep" are accepted. The same strings also appear in
        /// FolderQueryTraversalTypeParser, but each maps to its own enum.
        /// </summary>
        public static ConversationQueryTraversalType Parse(string value) {
            switch (value) {
                case "Shallow":
                    return ConversationQueryTraversalType.Shallow;

                case "Deep":
                    return ConversationQueryTraversalType.Deep;

                default:
                    throw new System.InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'ConversationQueryTraversalType'.", value));
            }
        }
    }

    internal class ViewFilterTypeParser {
        public ViewFilterTypeParser() { }

        /// <summary>
        /// Ten filter names are accepted. Both "Clutter" and "NoClutter" are distinct cases, so
        /// neither is read as the negation of the other.
        /// </summary>
        public static ViewFilterType Parse(string value) {
            switch (value) {
                case "All":
                    return ViewFilterType.All;

                case "Flagged":
                    return ViewFilterType.Flagged;

                case "HasAttachment":
                    return ViewFilterType.HasAttachment;

                case "ToOrCcMe":
                    return ViewFilterType.ToOrCcMe;

                case "Unread":
                    return ViewFilterType.Unread;

                case "TaskActive":
                    return ViewFilterType.TaskActive;

                case "TaskOverdue":
                    return ViewFilterType.TaskOverdue;

                case "TaskCompleted":
                    return ViewFilterType.TaskCompleted;

                case "NoClutter":
                    return ViewFilterType.NoClutter;

                case "Clutter":
                    return ViewFilterType.Clutter;

                default:
                    throw new System.InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'ViewFilterType'.", value));
            }
        }
    }

    internal class ItemQueryTraversalTypeParser {
        public ItemQueryTraversalTypeParser() { }

        /// <summary>
        /// Unlike the folder and conversation traversal parsers, "Deep" is not a case here and
        /// throws. "SoftDeleted" and "Associated" are accepted instead.
        /// </summary>
        public static ItemQueryTraversalType Parse(string value) {
            switch (value) {
                case "Shallow":
                    return ItemQueryTraversalType.Shallow;

                case "SoftDeleted":
                    return ItemQueryTraversalType.SoftDeleted;

                case "Associated":
                    return ItemQueryTraversalType.Associated;

                default:
                    throw new System.InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'ItemQueryTraversalType'.", value));
            }
        }
    }

    internal class CalendarItemCreateOrDeleteOperationTypeParser {
        public CalendarItemCreateOrDeleteOperationTypeParser() { }

        /// <summary>
        /// Accepts three of the five strings that CalendarItemUpdateOperationTypeParser accepts.
        /// "SendOnlyToChanged" and "SendToChangedAndSaveCopy" throw here.
        /// </summary>
        public static CalendarItemCreateOrDeleteOperationType Parse(string value) {
            switch (value) {
                case "SendToNone":
                    return CalendarItemCreateOrDeleteOperationType.SendToNone;

                case "SendOnlyToAll":
                    return CalendarItemCreateOrDeleteOperationType.SendOnlyToAll;

                case "SendToAllAndSaveCopy":
                    return CalendarItemCreateOrDeleteOperationType.SendToAllAndSaveCopy;

                default:
                    throw new System.InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'CalendarItemCreateOrDeleteOperationType'.", value));
            }
        }
    }

    internal class AffectedTaskOccurrencesTypeParser {
        public AffectedTaskOccurrencesTypeParser() { }

        /// <summary>
        /// Two values: "AllOccurrences" and "SpecifiedOccurrenceOnly".
        /// </summary>
        public static AffectedTaskOccurrencesType Parse(string value) {
            switch (value) {
                case "AllOccurrences":
                    return AffectedTaskOccurrencesType.AllOccurrences;

                case "SpecifiedOccurrenceOnly":
                    return AffectedTaskOccurrencesType.SpecifiedOccurrenceOnly;

                default:
                    throw new System.InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'AffectedTaskOccurrencesType'.", value));
            }
        }
    }

    internal class ConflictResolutionTypeParser {
        public ConflictResolutionTypeParser() { }

        /// <summary>
        /// Three conflict modes, each matched by its exact member name.
        /// </summary>
        public static ConflictResolutionType Parse(string value) {
            switch (value) {
                case "NeverOverwrite":
                    return ConflictResolutionType.NeverOverwrite;

                case "AutoResolve":
                    return ConflictResolutionType.AutoResolve;

                case "AlwaysOverwrite":
                    return ConflictResolutionType.AlwaysOverwrite;

                default:
                    throw new System.InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'ConflictResolutionType'.", value));
            }
        }
    }

    internal class MessageDispositionTypeParser {
        public MessageDispositionTypeParser() { }

        /// <summary>
        /// Three disposition values, with "SendAndSaveCopy" matched as one whole string.
        /// </summary>
        public static MessageDispositionType Parse(string value) {
            switch (value) {
                case "SaveOnly":
                    return MessageDispositionType.SaveOnly;

                case "SendOnly":
                    return MessageDispositionType.SendOnly;

                case "SendAndSaveCopy":
                    return MessageDispositionType.SendAndSaveCopy;

                default:
                    throw new System.InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'MessageDispositionType'.", value));
            }
        }
    }

    internal class CalendarItemUpdateOperationTypeParser {
        public CalendarItemUpdateOperationTypeParser() { }

        /// <summary>
        /// Five strings are accepted. The two "Changed" forms exist only in this parser, not in the
        /// create/delete one.
        /// </summary>
        public static CalendarItemUpdateOperationType Parse(string value) {
            switch (value) {
                case "SendToNone":
                    return CalendarItemUpdateOperationType.SendToNone;

                case "SendOnlyToAll":
                    return CalendarItemUpdateOperationType.SendOnlyToAll;

                case "SendOnlyToChanged":
                    return CalendarItemUpdateOperationType.SendOnlyToChanged;

                case "SendToAllAndSaveCopy":
                    return CalendarItemUpdateOperationType.SendToAllAndSaveCopy;

                case "SendToChangedAndSaveCopy":
                    return CalendarItemUpdateOperationType.SendToChangedAndSaveCopy;

                default:
                    throw new System.InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'CalendarItemUpdateOperationType'.", value));
            }
        }
    }

    internal class FolderQueryTraversalTypeParser {
        public FolderQueryTraversalTypeParser() { }

        /// <summary>
        /// Three traversal kinds, including "SoftDeleted", which
        /// ConversationQueryTraversalTypeParser does not accept.
        /// </summary>
        public static FolderQueryTraversalType Parse(string value) {
            switch (value) {
                case "Shallow":
                    return FolderQueryTraversalType.Shallow;

                case "Deep":
                    return FolderQueryTraversalType.Deep;

                case "SoftDeleted":
                    return FolderQueryTraversalType.SoftDeleted;

                default:
                    throw new System.InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'FolderQueryTraversalType'.", value));
            }
        }
    }

    internal class ExchangeVersionTypeParser {
        public ExchangeVersionTypeParser() { }

        /// <summary>
        /// Seven version strings are accepted. The service-pack forms use an underscore before SP,
        /// as in the "_SP1" suffix, so a form with a space or dot instead throws.
        /// </summary>
        public static ExchangeVersionType Parse(string value) {
            switch (value) {
                case "Exchange2007":
                    return ExchangeVersionType.Exchange2007;

                case "Exchange2007_SP1":
                    return ExchangeVersionType.Exchange2007_SP1;

                case "Exchange2010":
                    return ExchangeVersionType.Exchange2010;

                case "Exchange2010_SP1":
                    return ExchangeVersionType.Exchange2010_SP1;

                case "Exchange2010_SP2":
                    return ExchangeVersionType.Exchange2010_SP2;

                case "Exchange2013":
                    return ExchangeVersionType.Exchange2013;

                case "Exchange2013_SP1":
                    return ExchangeVersionType.Exchange2013_SP1;

                default:
                    throw new System.InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'ExchangeVersionType'.", value));
            }
        }
    }

    /// <summary>
    /// Holds the element name and namespace given at construction, plus its own XmlValueWriter. All
    /// three setters are private, so the values are fixed once the constructor has run.
    /// </summary>
    internal class ElementSerializer {
        private string elementName;
        private string xmlNamespace;
        private XmlValueWriter valueWriter;

        public ElementSerializer(string elementName, string xmlNamespace) {
            // ValueWriter is assigned first and is never null afterwards. The name and namespace
            // are stored as given, with no checks, so a null name or an unregistered namespace
            // only shows up when code later reads them.
            this.ValueWriter = new XmlValueWriter();
            this.ElementName = elementName;
            this.XmlNamespace = xmlNamespace;
        }

        public string ElementName {
            get { return this.elementName; }
            private set { this.elementName = value; }
        }

        public string XmlNamespace {
            get { return this.xmlNamespace; }
            private set { this.xmlNamespace = value; }
        }

        /// <summary>
        /// Protected so that derived code can write through it. Each instance gets its own
        /// XmlValueWriter, which holds no fields of its own.
        /// </summary>
        protected XmlValueWriter ValueWriter {
            get { return this.valueWriter; }
            private set { this.valueWriter = value; }
        }
    }

    /// <summary>
    /// Writes one value either as an element or as an attribute. Every WriteValue overload brackets
    /// the writer call between WriteStart and WriteEnd with the same kind, so what is opened is
    /// also what gets closed.
    /// </summary>
    internal class XmlValueWriter {
        public XmlValueWriter() { }

        /// <summary>
        /// Writes the text straight into whatever node is currently open, with no element or
        /// attribute around it. XmlWriter escapes characters such as &lt; and &amp; in the process.
        /// </summary>
        public void WriteText(System.Xml.XmlWriter writer, string value) {
            writer.WriteValue(value);
        }

        /// <summary>
        /// For int, long, double and bool, XmlWriter.WriteValue produces the XML Schema text form,
        /// so 42 becomes "42" and true becomes "true". These overloads write even a zero or false
        /// value instead of skipping it.
        /// </summary>
        public void WriteValue(System.Xml.XmlWriter writer, int value, string name, string xmlNamespace, TSN kind) {
            this.WriteStart(writer, name, xmlNamespace, kind);
            writer.WriteValue(value);
            this.WriteEnd(writer, kind);
        }

        public void WriteValue(System.Xml.XmlWriter writer, long value, string name, string xmlNamespace, TSN kind) {
            this.WriteStart(writer, name, xmlNamespace, kind);
            writer.WriteValue(value);
            this.WriteEnd(writer, kind);
        }

        internal void WriteValue(System.Xml.XmlWriter writer, double value, string name, string xmlNamespace, TSN kind) {
            this.WriteStart(writer, name, xmlNamespace, kind);
            writer.WriteValue(value);
            this.WriteEnd(writer, kind);
        }

        public void WriteValue(System.Xml.XmlWriter writer, bool value, string name, string xmlNamespace, TSN kind) {
            this.WriteStart(writer, name, xmlNamespace, kind);
            writer.WriteValue(value);
            this.WriteEnd(writer, kind);
        }

        /// <summary>
        /// XmlConvert with Local mode treats the value as local time, turning a UTC value into
        /// local time first. The resulting text is then written as a plain string.
        /// </summary>
        public void WriteValue(System.Xml.XmlWriter writer, System.DateTime value, string name, string xmlNamespace, TSN kind) {
            this.WriteStart(writer, name, xmlNamespace, kind);
            string text = System.Xml.XmlConvert.ToString(value, System.Xml.XmlDateTimeSerializationMode.Local);
            writer.WriteValue(text);
            this.WriteEnd(writer, kind);
        }

        /// <summary>
        /// A null string writes nothing at all, not even an empty element. An empty string still
        /// produces an empty element or an attribute with an empty value.
        /// </summary>
        public void WriteValue(System.Xml.XmlWriter writer, string value, string name, string xmlNamespace, TSN kind) {
            if (value != null) {
                this.WriteStart(writer, name, xmlNamespace, kind);
                writer.WriteValue(value);
                this.WriteEnd(writer, kind);
            }
        }

        /// <summary>
        /// Both null and a zero-length array skip the node entirely. Otherwise the bytes are
        /// written as base64, so the three bytes 1, 2, 3 become "AQID".
        /// </summary>
        public void WriteValue(System.Xml.XmlWriter writer, byte[] value, string name, string xmlNamespace, TSN kind) {
            if (value != null) {
                if (value.Length > 0) {
                    this.WriteStart(writer, name, xmlNamespace, kind);
                    writer.WriteBase64(value, 0, value.Length);
                    this.WriteEnd(writer, kind);
                }
            }
        }

        /// <summary>
        /// Enum values are always written, with no null or default check. The text for the member
        /// comes from KXX.D.
        /// </summary>
        public void WriteValue(System.Xml.XmlWriter writer, System.Enum value, string name, string xmlNamespace, TSN kind) {
            this.WriteStart(writer, name, xmlNamespace, kind);
            KXX.D(writer, value);
            this.WriteEnd(writer, kind);
        }

        /// <summary>
        /// Writes an empty element carrying an xsi:nil="true" attribute instead of a value, for
        /// example &lt;t:Name xsi:nil="true"/&gt; when the namespace is the types namespace.
        /// </summary>
        public void WriteNil(System.Xml.XmlWriter writer, string name, string xmlNamespace, TSN kind) {
            this.WriteStart(writer, name, xmlNamespace, kind);
            // Writes the nil marker as a "nil" attribute on the element just opened. It must come
            // before any content, because attributes cannot follow text or child elements. The
            // attribute is written with the xsi prefix and the schema-instance namespace.
            writer.WriteStartAttribute(XmlNamespaces.XsiPrefix, "nil", XmlNamespaces.XsiNamespace);
            // WriteValue(true) produces the text "true" as the attribute's value.
            writer.WriteValue(true);
            // TSN.N closes the nil attribute itself. The next call then closes whatever WriteStart
            // opened for kind.
            this.WriteEnd(writer, TSN.N);
            this.WriteEnd(writer, kind);
        }

        /// <summary>
        /// The prefix is looked up before the kind is checked, so even an attribute-kind call
        /// throws when xmlNamespace is not registered. Kind D opens an element with that prefix.
        /// Kind N opens an unqualified attribute by local name only, ignoring prefix and namespace,
        /// so it needs an open element with no content yet. Any other kind writes nothing here.
        /// </summary>
        private void WriteStart(System.Xml.XmlWriter writer, string name, string xmlNamespace, TSN kind) {
            string prefix = XmlNamespaces.GetPrefix(xmlNamespace);
            switch (kind) {
                case TSN.D:
                    writer.WriteStartElement(prefix, name, xmlNamespace);
                    return;

                case TSN.N:
                    writer.WriteStartAttribute(name);
                    return;
            }
        }

        /// <summary>
        /// Must get the same kind as the matching WriteStart. D closes the innermost open element
        /// and N closes the open attribute; any other kind writes nothing.
        /// </summary>
        private void WriteEnd(System.Xml.XmlWriter writer, TSN kind) {
            switch (kind) {
                case TSN.D:
                    writer.WriteEndElement();
                    break;

                case TSN.N:
                    writer.WriteEndAttribute();
                    break;
            }
        }
    }

    /// <summary>
    /// Keeps two static maps in step, one from prefix to namespace and one from namespace to
    /// prefix. Serializers use them to turn a namespace into the prefix placed on element names.
    /// </summary>
    internal class XmlNamespaces {
        public const string XsiPrefix = "xsi";
        public const string SoapPrefix = "soap";
        public const string MessagesPrefix = "m";
        public const string TypesPrefix = "t";
        public const string XsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";
        public const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        public const string MessagesNamespace = "http://schemas.microsoft.com/exchange/services/2006/messages";
        public const string TypesNamespace = "http://schemas.microsoft.com/exchange/services/2006/types";
        private static System.Collections.Generic.Dictionary<string, string> namespacesByPrefix;
        private static System.Collections.Generic.Dictionary<string, string> prefixesByNamespace;

        /// <summary>
        /// Runs once before the class is first used, so the four pairs are present before any
        /// GetPrefix call. The messages and types prefixes are passed as literals equal to
        /// MessagesPrefix and TypesPrefix.
        /// </summary>
        static XmlNamespaces() {
            XmlNamespaces.namespacesByPrefix = new System.Collections.Generic.Dictionary<string, string>();
            XmlNamespaces.prefixesByNamespace = new System.Collections.Generic.Dictionary<string, string>();
            XmlNamespaces.Register(XmlNamespaces.XsiPrefix, XmlNamespaces.XsiNamespace);
            XmlNamespaces.Register(XmlNamespaces.SoapPrefix, XmlNamespaces.SoapNamespace);
            XmlNamespaces.Register("m", XmlNamespaces.MessagesNamespace);
            XmlNamespaces.Register("t", XmlNamespaces.TypesNamespace);
        }

        public XmlNamespaces() { }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a key that is already present. A repeated
        /// prefix fails on the first Add, before either map changes. A new prefix with a repeated
        /// namespace fails on the second Add, after the prefix entry has already been stored.
        /// </summary>
        public static void Register(string prefix, string xmlNamespace) {
            XmlNamespaces.namespacesByPrefix.Add(prefix, xmlNamespace);
            XmlNamespaces.prefixesByNamespace.Add(xmlNamespace, prefix);
        }

        /// <summary>
        /// Keys compare by ordinal, case-sensitive equality, so a namespace that differs only in
        /// case or by a trailing slash counts as unregistered and throws InvalidOperationException.
        /// A null namespace makes ContainsKey throw ArgumentNullException before the message is
        /// built.
        /// </summary>
        public static string GetPrefix(string xmlNamespace) {
            if (!XmlNamespaces.prefixesByNamespace.ContainsKey(xmlNamespace)) {
                throw new System.InvalidOperationException(string.Format("XML namespace '{0}' is not registered.", xmlNamespace));
            }

            return XmlNamespaces.prefixesByNamespace[xmlNamespace];
        }

        /// <summary>
        /// Mirror of GetPrefix. For example, "t" returns the types namespace, while "T" is unknown
        /// and throws.
        /// </summary>
        public static string GetNamespace(string prefix) {
            if (!XmlNamespaces.namespacesByPrefix.ContainsKey(prefix)) {
                throw new System.InvalidOperationException(string.Format("Prefix '{0}' is not registered.", prefix));
            }

            return XmlNamespaces.namespacesByPrefix[prefix];
        }
    }

    /// <summary>
    /// Writes the text taken from value.N, either bare or inside one wrapper element.
    /// </summary>
    internal class TextContentSerializer : NSN<BXX> {
        public TextContentSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }

        /// <summary>
        /// Looks the instance up under the key namespace + "/" + elementName. With a null
        /// elementName the key is the namespace followed by a bare slash, because string
        /// concatenation treats null as empty. When UM.J returns null, a new serializer is built
        /// and passed to UM.L before being returned.
        /// </summary>
        public static TextContentSerializer GetInstance(string elementName, string xmlNamespace) {
            TextContentSerializer serializer = UM.J<TextContentSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new TextContentSerializer(elementName, xmlNamespace);
                UM.L(serializer);
            }

            return serializer;
        }

        /// <summary>
        /// With a null ElementName no element is opened, and the text lands inside the caller's
        /// open element. Otherwise the element is opened with the prefix registered for
        /// XmlNamespace, which throws if that namespace was never registered.
        /// </summary>
        public override void XC(XmlWriter writer, BXX value) {
            if (this.ElementName != null) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }

            this.ValueWriter.WriteText(writer, value.N);
            if (this.ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a single response: it opens its own element when it has a name, then writes value.D
    /// as a ResponseMessage element in the messages namespace.
    /// </summary>
    internal class SingleResponseMessageSerializer : NSN<CXX> {
        private ResponseMessageSerializer responseMessageSerializer;

        public SingleResponseMessageSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }

        /// <summary>
        /// Same lookup-or-create path as TextContentSerializer.GetInstance, keyed by namespace and
        /// element name.
        /// </summary>
        public static SingleResponseMessageSerializer GetInstance(string elementName, string xmlNamespace) {
            SingleResponseMessageSerializer serializer = UM.J<SingleResponseMessageSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new SingleResponseMessageSerializer(elementName, xmlNamespace);
                UM.L(serializer);
            }

            return serializer;
        }

        public override void XC(XmlWriter writer, CXX value) {
            if (this.ElementName != null) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }

            // When value.D is null, nothing is written inside the wrapper, so the output is an
            // empty element, or nothing at all if ElementName is null. The nested serializer is
            // fetched on each call, with a fixed name and namespace that don't depend on this
            // instance's own.
            if (value.D != null) {
                this.responseMessageSerializer = ResponseMessageSerializer.GetInstance("ResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.responseMessageSerializer.XC(writer, value.D);
            }

            if (this.ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    internal class ResponseMessageSerializer : NSN<GXX> {
        private MessageXmlSerializer messageXmlSerializer;

        public ResponseMessageSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }

        public static ResponseMessageSerializer GetInstance(string elementName, string xmlNamespace) {
            ResponseMessageSerializer serializer = UM.J<ResponseMessageSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessageSerializer(elementName, xmlNamespace);
                UM.L(serializer);
            }

            return serializer;
        }

        /// <summary>
        /// ResponseClass is written first because it is an attribute (TSN.N) on the element just
        /// opened, and XmlWriter rejects an attribute once a child element has been written. With a
        /// null ElementName, that attribute goes onto the caller's open element instead.
        /// </summary>
        public override void XC(XmlWriter writer, GXX value) {
            if (this.ElementName != null) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }

            this.ValueWriter.WriteValue(writer, value.A, "ResponseClass", "http://schemas.microsoft.com/exchange/services/2006/messages", TSN.N);
            // The children follow in a fixed order. MessageText comes first, then ResponseCode
            // only when value.T is set, DescriptiveLinkKey only when value.J is set, and
            // MessageXml only when value.L is not null.
            this.ValueWriter.WriteValue(writer, value.D, "MessageText", "http://schemas.microsoft.com/exchange/services/2006/messages", TSN.D);
            if (value.T) {
                this.ValueWriter.WriteValue(writer, value.N, "ResponseCode", "http://schemas.microsoft.com/exchange/services/2006/messages", TSN.D);
            }

            if (value.J) {
                this.ValueWriter.WriteValue(writer, value.O, "DescriptiveLinkKey", "http://schemas.microsoft.com/exchange/services/2006/messages", TSN.D);
            }

            // The MessageXml serializer is fetched here under a fixed name and kept in the field.
            // Its XC writes only its wrapping element, so a non-null value.L shows up as an empty
            // MessageXml element.
            if (value.L != null) {
                this.messageXmlSerializer = MessageXmlSerializer.GetInstance("MessageXml", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.messageXmlSerializer.XC(writer, value.L);
            }

            if (this.ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    internal class MessageXmlSerializer : NSN<PXX> {
        public MessageXmlSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }

        public static MessageXmlSerializer GetInstance(string elementName, string xmlNamespace) {
            MessageXmlSerializer serializer = UM.J<MessageXmlSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new MessageXmlSerializer(elementName, xmlNamespace);
                UM.L(serializer);
            }

            return serializer;
        }

        /// <summary>
        /// Only opens and closes the element named by ElementName, with nothing from value between
        /// them. With a null ElementName the call writes nothing.
        /// </summary>
        public override void XC(XmlWriter writer, PXX value) {
            if (this.ElementName != null) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }

            if (this.ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a response whose common fields come from a nested ResponseMessageSerializer, followed
    /// by six further child elements in the messages namespace.
    /// </summary>
    internal class UMResponseMessageSerializer : NSN<EXX> {
        private ResponseMessageSerializer responseMessageSerializer;

        public UMResponseMessageSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            // The nested serializer is fetched once here with a null element name. Its output
            // therefore has no wrapper of its own and merges into this serializer's element.
            this.responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, xmlNamespace);
        }

        public static UMResponseMessageSerializer GetInstance(string elementName, string xmlNamespace) {
            UMResponseMessageSerializer serializer = UM.J<UMResponseMessageSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new UMResponseMessageSerializer(elementName, xmlNamespace);
                UM.L(serializer);
            }

            return serializer;
        }

        public override void XC(XmlWriter writer, EXX value) {
            if (this.ElementName != null) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }

            // Called first, right after the element is opened, so the ResponseClass attribute from
            // the nested serializer lands on this element before any child. Moving the call below
            // the WriteValue lines would make XmlWriter throw when that attribute is started after
            // content.
            this.responseMessageSerializer.XC(writer, value);
            // All six values are passed on in this order. Whether each one appears depends on the
            // overload chosen for its type; for example, the string and byte[] overloads skip null
            // values.
            this.ValueWriter.WriteValue(writer, value.V, "IsOOF", "http://schemas.microsoft.com/exchange/services/2006/messages", TSN.D);
            this.ValueWriter.WriteValue(writer, value.R, "IsTranscriptionEnabledInMailboxConfig", "http://schemas.microsoft.com/exchange/services/2006/messages", TSN.D);
            this.ValueWriter.WriteValue(writer, value.U, "IsMailboxQuotaExceeded", "http://schemas.microsoft.com/exchange/services/2006/messages", TSN.D);
            this.ValueWriter.WriteValue(writer, value.B, "Greeting", "http://schemas.microsoft.com/exchange/services/2006/messages", TSN.D);
            this.ValueWriter.WriteValue(writer, value.C, "GreetingName", "http://schemas.microsoft.com/exchange/services/2006/messages", TSN.D);
            this.ValueWriter.WriteValue(writer, value.M, "TaskTimedOut", "http://schemas.microsoft.com/exchange/services/2006/messages", TSN.D);
            if (this.ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes the common response fields through a nested ResponseMessageSerializer, then an
    /// optional ClientIntent child.
    /// </summary>
    internal class ClientIntentResponseMessageSerializer : NSN<FXX> {
        private ResponseMessageSerializer responseMessageSerializer;
        private RSN clientIntentSerializer;

        public ClientIntentResponseMessageSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            // As in UMResponseMessageSerializer, a null element name makes the common fields,
            // including the ResponseClass attribute, merge into this serializer's own element.
            this.responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, xmlNamespace);
        }

        public static ClientIntentResponseMessageSerializer GetInstance(string elementName, string xmlNamespace) {
            ClientIntentResponseMessageSerializer serializer = UM.J<ClientIntentResponseMessageSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new ClientIntentResponseMessageSerializer(elementName, xmlNamespace);
                UM.L(serializer);
            }

            return serializer;
        }

        public override void XC(XmlWriter writer, FXX value) {
            if (this.ElementName != null) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }

            // Must stay before the ClientIntent child, for the same reason as in
            // UMResponseMessageSerializer: the ResponseClass attribute has to reach the open
            // element before any child element.
            this.responseMessageSerializer.XC(writer, value);
            // ClientIntent is written only when value.Z is not null, after all the common fields.
            // Its serializer comes from RSN.OC on each call and is then kept in the field.
            if (value.Z != null) {
                this.clientIntentSerializer = RSN.OC("ClientIntent", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.clientIntentSerializer.XC(writer, value.Z);
            }

            if (this.ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
