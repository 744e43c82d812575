using System;




namespace Rebex.Ews.Soap
{
    /// <summary>
    /// Serializer (writer) for the <see cref="T:MapiAccount" /> class.
    /// </summary>
    internal class MapiAccountWriter : XmlElementWriter<MapiAccount>
    {
   
  private BaseRequestWriter baseWriter;

  
    /// <summary>
    /// Gets the cached instance of the serializer, creating and registering a new one when none is cached.
    /// </summary>

    public static MapiAccountWriter GetInstance(string elementName, string xmlNamespace)
    {
        MapiAccountWriter writer = WriterCache.Get<MapiAccountWriter>(xmlNamespace + "/" + elementName);
        if (writer == null)
        {
            writer = new MapiAccountWriter(elementName, xmlNamespace);
            WriterCache.Add(writer);
        }
        return writer;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="MapiAccountWriter"/> class for a specified root element name and namespace.
    /// </summary>
    /// <param name="elementName">Name of root element.</param>
    /// <param name="xmlNamespace">Namespace of root element.</param>
    public MapiAccountWriter(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
    {
   // The base writer is fetched with a null element name. It writes no wrapper of its own, so its
   // content lands inside this writer's element. It is resolved once here and kept for the life of
   // this cached instance.
   baseWriter = BaseRequestWriter.GetInstance(null, xmlNamespace);
    }


    /// <summary>
    /// Serializes an instance to the specified <see cref="T:System.Xml.XmlWriter" /> as the child of the XML element associated with the serializer.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, MapiAccount value)
    {
        var rootName = ElementName;
        // A null ElementName means this writer emits only content, without a start and end tag.
        // This is how other writers embed it as a base. The end tag below checks ElementName
        // again, so both checks must stay in step.
        if (rootName != null)
        {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
        }
        baseWriter.WriteContent(writer, value);
        if (ElementName != null)
        {
            writer.WriteEndElement();
        }
    }

    }

    /// <summary>
    /// Serializer (writer) for the <see cref="T:MapiGroupInfo" /> class.
    /// </summary>
    internal class MapiGroupInfoWriter : XmlElementWriter<MapiGroupInfo>
    {
   
  private BaseRequestWriter baseWriter;

  
    /// <summary>
    /// Gets the cached instance of the serializer, creating and registering a new one when none is cached.
    /// </summary>

    public static MapiGroupInfoWriter GetInstance(string elementName, string xmlNamespace)
    {
        MapiGroupInfoWriter writer = WriterCache.Get<MapiGroupInfoWriter>(xmlNamespace + "/" + elementName);
        if (writer == null)
        {
            writer = new MapiGroupInfoWriter(elementName, xmlNamespace);
            WriterCache.Add(writer);
        }
        return writer;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="MapiGroupInfoWriter"/> class for a specified root element name and namespace.
    /// </summary>
    /// <param name="elementName">Name of root element.</param>
    /// <param name="xmlNamespace">Namespace of root element.</param>
    public MapiGroupInfoWriter(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
    {
   // The base writer has no element name, so this type adds no content beyond what the base
   // writes.
   baseWriter = BaseRequestWriter.GetInstance(null, xmlNamespace);
    }


    /// <summary>
    /// Serializes an instance to the specified <see cref="T:System.Xml.XmlWriter" /> as the child of the XML element associated with the serializer.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, MapiGroupInfo value)
    {
        var rootName = ElementName;
        if (rootName != null)
        {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
        }
        baseWriter.WriteContent(writer, value);
        if (ElementName != null)
        {
            writer.WriteEndElement();
        }
    }

    }

    /// <summary>
    /// Serializer (writer) for the <see cref="T:BaseDeliverReceiptRequest" /> class.
    /// </summary>
    internal class BaseDeliverReceiptRequestWriter : XmlElementWriter<BaseDeliverReceiptRequest>
    {
   
  private BaseRequestWriter baseWriter;

  
    /// <summary>
    /// Gets the cached instance of the serializer, creating and registering a new one when none is cached.
    /// </summary>

    public static BaseDeliverReceiptRequestWriter GetInstance(string elementName, string xmlNamespace)
    {
        BaseDeliverReceiptRequestWriter writer = WriterCache.Get<BaseDeliverReceiptRequestWriter>(xmlNamespace + "/" + elementName);
        if (writer == null)
        {
            writer = new BaseDeliverReceiptRequestWriter(elementName, xmlNamespace);
            WriterCache.Add(writer);
        }
        return writer;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="BaseDeliverReceiptRequestWriter"/> class for a specified root element name and namespace.
    /// </summary>
    /// <param name="elementName">Name of root element.</param>
    /// <param name="xmlNamespace">Namespace of root element.</param>
    public BaseDeliverReceiptRequestWriter(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
    {
   // The base request content is written inline; DeliverMeetingRequests is added after it.
   baseWriter = BaseRequestWriter.GetInstance(null, xmlNamespace);
    }


    /// <summary>
    /// Serializes an instance to the specified <see cref="T:System.Xml.XmlWriter" /> as the child of the XML element associated with the serializer.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, BaseDeliverReceiptRequest value)
    {
        var rootName = ElementName;
        if (rootName != null)
        {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
        }
        baseWriter.WriteContent(writer, value);
        // DeliverMeetingRequests is written only when the Specified flag is set. It follows the
        // base content because element order in the output follows the call order.
        if (value.DeliverMeetingRequestsSpecified)
        {
            // The enum element goes into the messages namespace, whatever namespace this writer
            // was created with.
            XmlValueWriter.WriteEnum(writer, (Enum)value.DeliverMeetingRequests, "DeliverMeetingRequests", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);
        }
        if (ElementName != null)
        {
            writer.WriteEndElement();
        }
    }

    }

    /// <summary>
    /// Serializer (writer) for the <see cref="T:ConvertIdResponseMessage" /> class.
    /// </summary>
    internal class ConvertIdResponseMessageWriter : XmlElementWriter<ConvertIdResponseMessage>
    {
   
  private ResponseMessageWriter baseWriter;
  /// <summary>
  /// This field is filled lazily during Serialize, not in the constructor, and it is overwritten on
  /// each call that has an AlternateId.
  /// </summary>
  private AlternateIdBaseWriter alternateIdWriter;

  
    /// <summary>
    /// Gets the cached instance of the serializer, creating and registering a new one when none is cached.
    /// </summary>

    public static ConvertIdResponseMessageWriter GetInstance(string elementName, string xmlNamespace)
    {
        ConvertIdResponseMessageWriter writer = WriterCache.Get<ConvertIdResponseMessageWriter>(xmlNamespace + "/" + elementName);
        if (writer == null)
        {
            writer = new ConvertIdResponseMessageWriter(elementName, xmlNamespace);
            WriterCache.Add(writer);
        }
        return writer;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ConvertIdResponseMessageWriter"/> class for a specified root element name and namespace.
    /// </summary>
    /// <param name="elementName">Name of root element.</param>
    /// <param name="xmlNamespace">Namespace of root element.</param>
    public ConvertIdResponseMessageWriter(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
    {
   // The base response writer has no element name, so its fields are written straight into this
   // message element.
   baseWriter = ResponseMessageWriter.GetInstance(null, xmlNamespace);
    }


    /// <summary>
    /// Serializes an instance to the specified <see cref="T:System.Xml.XmlWriter" /> as the child of the XML element associated with the serializer.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, ConvertIdResponseMessage value)
    {
        var rootName = ElementName;
        if (rootName != null)
        {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
        }
        // The base response fields are written first, inline, through a writer that has no element
        // name of its own. AlternateId must come after them to keep the element sequence.
        baseWriter.Serialize(writer, value);
        // When AlternateId is null, the element is left out entirely.
        if (value.AlternateId != null)
        {
            // The AlternateId element is always named "AlternateId" in the messages namespace. It
            // is written through WriteValue, not Serialize.
            alternateIdWriter = AlternateIdBaseWriter.GetInstance("AlternateId", "http://schemas.microsoft.com/exchange/services/2006/messages");
            alternateIdWriter.WriteValue(writer, value.AlternateId);
        }
        if (ElementName != null)
        {
            writer.WriteEndElement();
        }
    }

    }

    /// <summary>
    /// Serializer (writer) for the <see cref="T:AlternatePublicFolderId" /> class.
    /// </summary>
    internal class AlternatePublicFolderIdWriter : XmlElementWriter<AlternatePublicFolderId>
    {
   
  private AlternateIdBaseWriter baseWriter;

  
    /// <summary>
    /// Gets the cached instance of the serializer, creating and registering a new one when none is cached.
    /// </summary>

    public static AlternatePublicFolderIdWriter GetInstance(string elementName, string xmlNamespace)
    {
        AlternatePublicFolderIdWriter writer = WriterCache.Get<AlternatePublicFolderIdWriter>(xmlNamespace + "/" + elementName);
        if (writer == null)
        {
            writer = new AlternatePublicFolderIdWriter(elementName, xmlNamespace);
            WriterCache.Add(writer);
        }
        return writer;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AlternatePublicFolderIdWriter"/> class for a specified root element name and namespace.
    /// </summary>
    /// <param name="elementName">Name of root element.</param>
    /// <param name="xmlNamespace">Namespace of root element.</param>
    public AlternatePublicFolderIdWriter(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
    {
   // The base is used through WriteValue, which must write attributes only, because FolderId is
   // written as an attribute afterwards.
   baseWriter = AlternateIdBaseWriter.GetInstance(null, xmlNamespace);
    }


    /// <summary>
    /// Serializes an instance to the specified <see cref="T:System.Xml.XmlWriter" /> as the child of the XML element associated with the serializer.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, AlternatePublicFolderId value)
    {
        var rootName = ElementName;
        if (rootName != null)
        {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
        }
        baseWriter.WriteValue(writer, value);
        // XmlWriter accepts an attribute only while the start tag is still open. The base writer's
        // WriteValue must therefore emit only attributes; if it wrote child content, this
        // attribute write would throw.
        XmlValueWriter.WriteString(writer, value.FolderId, "FolderId", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Attribute);
        if (ElementName != null)
        {
            writer.WriteEndElement();
        }
    }

    }

    /// <summary>
    /// Serializer (writer) for the <see cref="T:AlternatePublicFolderItemId" /> class.
    /// </summary>
    internal class AlternatePublicFolderItemIdWriter : XmlElementWriter<AlternatePublicFolderItemId>
    {
   
  /// <summary>
  /// The base here is the public folder ID writer, so FolderId and its base attributes precede
  /// ItemId on the same tag.
  /// </summary>
  private AlternatePublicFolderIdWriter baseWriter;

  
    /// <summary>
    /// Gets the cached instance of the serializer, creating and registering a new one when none is cached.
    /// </summary>

    public static AlternatePublicFolderItemIdWriter GetInstance(string elementName, string xmlNamespace)
    {
        AlternatePublicFolderItemIdWriter writer = WriterCache.Get<AlternatePublicFolderItemIdWriter>(xmlNamespace + "/" + elementName);
        if (writer == null)
        {
            writer = new AlternatePublicFolderItemIdWriter(elementName, xmlNamespace);
            WriterCache.Add(writer);
        }
        return writer;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AlternatePublicFolderItemIdWriter"/> class for a specified root element name and namespace.
    /// </summary>
    /// <param name="elementName">Name of root element.</param>
    /// <param name="xmlNamespace">Namespace of root element.</param>
    public AlternatePublicFolderItemIdWriter(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
    {
   // This writer is fetched with a null element name so that its Serialize writes only attributes
   // into this writer's start tag.
   baseWriter = AlternatePublicFolderIdWriter.GetInstance(null, xmlNamespace);
    }


    /// <summary>
    /// Serializes an instance to the specified <see cref="T:System.Xml.XmlWriter" /> as the child of the XML element associated with the serializer.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, AlternatePublicFolderItemId value)
    {
        var rootName = ElementName;
        if (rootName != null)
        {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
        }
        baseWriter.Serialize(writer, value);
        // The base Serialize runs with a null element name, so it adds FolderId and the base
        // attributes to this same start tag before ItemId. The same attributes-only rule applies
        // to everything the base writes.
        XmlValueWriter.WriteString(writer, value.ItemId, "ItemId", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Attribute);
        if (ElementName != null)
        {
            writer.WriteEndElement();
        }
    }

    }

    /// <summary>
    /// Serializer (writer) for the <see cref="T:AlternateId" /> class.
    /// </summary>
    internal class AlternateIdWriter : XmlElementWriter<AlternateId>
    {
   
  private AlternateIdBaseWriter baseWriter;

  
    /// <summary>
    /// Gets the cached instance of the serializer, creating and registering a new one when none is cached.
    /// </summary>

    public static AlternateIdWriter GetInstance(string elementName, string xmlNamespace)
    {
        AlternateIdWriter writer = WriterCache.Get<AlternateIdWriter>(xmlNamespace + "/" + elementName);
        if (writer == null)
        {
            writer = new AlternateIdWriter(elementName, xmlNamespace);
            WriterCache.Add(writer);
        }
        return writer;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AlternateIdWriter"/> class for a specified root element name and namespace.
    /// </summary>
    /// <param name="elementName">Name of root element.</param>
    /// <param name="xmlNamespace">Namespace of root element.</param>
    public AlternateIdWriter(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
    {
   // The base attributes are written inline on this element's start tag, ahead of Id and Mailbox.
   baseWriter = AlternateIdBaseWriter.GetInstance(null, xmlNamespace);
    }


    /// <summary>
    /// Serializes an instance to the specified <see cref="T:System.Xml.XmlWriter" /> as the child of the XML element associated with the serializer.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, AlternateId value)
    {
        var rootName = ElementName;
        if (rootName != null)
        {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
        }
        // The base attributes come first, then Id and Mailbox. IsArchive follows only when
        // IsArchiveSpecified is set; otherwise the attribute is left out, not written as false.
        baseWriter.WriteValue(writer, value);
        XmlValueWriter.WriteString(writer, value.Id, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Attribute);
        XmlValueWriter.WriteString(writer, value.Mailbox, "Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Attribute);
        if (value.IsArchiveSpecified)
        {
            XmlValueWriter.WriteBoolean(writer, value.IsArchive, "IsArchive", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Attribute);
        }
        if (ElementName != null)
        {
            writer.WriteEndElement();
        }
    }

    }

    /// <summary>
    /// Serializer (writer) for the <see cref="T:SyncFolderItemsResponseMessage" /> class.
    /// </summary>
    internal class SyncFolderItemsResponseMessageWriter : XmlElementWriter<SyncFolderItemsResponseMessage>
    {
   
  private ResponseMessageWriter baseWriter;
  /// <summary>
  /// This field is filled only when Changes is non-null, so it stays null until the first such
  /// call.
  /// </summary>
  private SyncFolderItemsChangesWriter changesWriter;

  
    /// <summary>
    /// Gets the cached instance of the serializer, creating and registering a new one when none is cached.
    /// </summary>

    public static SyncFolderItemsResponseMessageWriter GetInstance(string elementName, string xmlNamespace)
    {
        SyncFolderItemsResponseMessageWriter writer = WriterCache.Get<SyncFolderItemsResponseMessageWriter>(xmlNamespace + "/" + elementName);
        if (writer == null)
        {
            writer = new SyncFolderItemsResponseMessageWriter(elementName, xmlNamespace);
            WriterCache.Add(writer);
        }
        return writer;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SyncFolderItemsResponseMessageWriter"/> class for a specified root element name and namespace.
    /// </summary>
    /// <param name="elementName">Name of root element.</param>
    /// <param name="xmlNamespace">Namespace of root element.</param>
    public SyncFolderItemsResponseMessageWriter(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
    {
   // Same inline base as the other response messages: no wrapper, content only.
   baseWriter = ResponseMessageWriter.GetInstance(null, xmlNamespace);
    }


    /// <summary>
    /// Serializes an instance to the specified <see cref="T:System.Xml.XmlWriter" /> as the child of the XML element associated with the serializer.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, SyncFolderItemsResponseMessage value)
    {
        var rootName = ElementName;
        if (rootName != null)
        {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
        }
        baseWriter.Serialize(writer, value);
        // SyncState is written without a Specified or null guard. It always follows the base
        // response fields and comes before IncludesLastItemInRange and Changes.
        XmlValueWriter.WriteString(writer, value.SyncState, "SyncState", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);
        // IncludesLastItemInRange appears only when its Specified flag is set. A false value with
        // the flag set is still written.
        if (value.IncludesLastItemInRangeSpecified)
        {
            XmlValueWriter.WriteBoolean(writer, value.IncludesLastItemInRange, "IncludesLastItemInRange", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);
        }
        // A null Changes leaves out the Changes element; an empty one still produces an empty
        // Changes element.
        if (value.Changes != null)
        {
            // The Changes element is named in the messages namespace, while its Create, Update,
            // Delete and ReadFlagChange children use the types namespace.
            changesWriter = SyncFolderItemsChangesWriter.GetInstance("Changes", "http://schemas.microsoft.com/exchange/services/2006/messages");
            changesWriter.Serialize(writer, value.Changes);
        }
        if (ElementName != null)
        {
            writer.WriteEndElement();
        }
    }

    }

    /// <summary>
    /// Serializer (writer) for the <see cref="T:SyncFolderItemsChanges" /> class.
    /// </summary>
    internal class SyncFolderItemsChangesWriter : XmlElementWriter<SyncFolderItemsChanges>
    {
   
  /// <summary>
  /// These fields are reassigned per entry inside the loop and hold only the most recently used
  /// instance.
  /// </summary>
  private SyncFolderItemsDeleteWriter deleteWriter;
  private SyncFolderItemsReadFlagWriter readFlagWriter;
  private SyncFolderItemsCreateOrUpdateWriter createOrUpdateWriter;

  
    /// <summary>
    /// Gets the cached instance of the serializer, creating and registering a new one when none is cached.
    /// </summary>

    public static SyncFolderItemsChangesWriter GetInstance(string elementName, string xmlNamespace)
    {
        SyncFolderItemsChangesWriter writer = WriterCache.Get<SyncFolderItemsChangesWriter>(xmlNamespace + "/" + elementName);
        if (writer == null)
        {
            writer = new SyncFolderItemsChangesWriter(elementName, xmlNamespace);
            WriterCache.Add(writer);
        }
        return writer;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SyncFolderItemsChangesWriter"/> class for a specified root element name and namespace.
    /// </summary>
    /// <param name="elementName">Name of root element.</param>
    /// <param name="xmlNamespace">Namespace of root element.</param>
    public SyncFolderItemsChangesWriter(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
    {
    }


    /// <summary>
    /// Serializes an instance to the specified <see cref="T:System.Xml.XmlWriter" /> as the child of the XML element associated with the serializer.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, SyncFolderItemsChanges value)
    {
        var rootName = ElementName;
        if (rootName != null)
        {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
        }
        // A null Items array writes an empty element and skips the length check against
        // ItemsElementName.
        if (value.Items != null)
        {
            // Items and ItemsElementName are parallel arrays: ItemsElementName[i] names the
            // element for Items[i]. Their lengths must match. The check runs after the start
            // element has already been written, so when it throws, that element is still open on
            // the writer.
            if (value.Items.Length != value.ItemsElementName.Length)
                throw new InvalidOperationException("Element and its metadata element have different lengths.");
            for (int i = 0; i < value.Items.Length; i++)
            {
           // The kind alone picks the element name. There is no default branch, so a kind not
           // listed here writes nothing for that entry, and the loop goes on to the next one.
           switch (value.ItemsElementName[i])
                {
                    // The entries are written in array order, so the order of changes in the
                    // output follows the arrays exactly.
                    case SyncFolderItemsChangeKind.Create:
                        // Create and Update both carry a SyncFolderItemsCreateOrUpdate. The type
                        // check cannot tell them apart; only ItemsElementName decides whether the
                        // element is "Create" or "Update".
                        if (!(value.Items[i] is SyncFolderItemsCreateOrUpdate))
                           throw new InvalidOperationException("Element name does not match its type.");
                        // The instance is looked up on every entry. The cache key includes the
                        // element name, so "Create" and "Update" resolve to two separate
                        // instances. The field only holds whichever one was used last.
                        createOrUpdateWriter = SyncFolderItemsCreateOrUpdateWriter.GetInstance("Create", "http://schemas.microsoft.com/exchange/services/2006/types");
                        createOrUpdateWriter.Serialize(writer, (SyncFolderItemsCreateOrUpdate)value.Items[i]);
                        break;
                    case SyncFolderItemsChangeKind.Delete:
                        if (!(value.Items[i] is SyncFolderItemsDelete))
                           throw new InvalidOperationException("Element name does not match its type.");
                        deleteWriter = SyncFolderItemsDeleteWriter.GetInstance("Delete", "http://schemas.microsoft.com/exchange/services/2006/types");
                        deleteWriter.Serialize(writer, (SyncFolderItemsDelete)value.Items[i]);
                        break;
                    case SyncFolderItemsChangeKind.ReadFlagChange:
                        if (!(value.Items[i] is SyncFolderItemsReadFlag))
                           throw new InvalidOperationException("Element name does not match its type.");
                        readFlagWriter = SyncFolderItemsReadFlagWriter.GetInstance("ReadFlagChange", "http://schemas.microsoft.com/exchange/services/2006/types");
                        readFlagWriter.Serialize(writer, (SyncFolderItemsReadFlag)value.Items[i]);
                        break;
                    case SyncFolderItemsChangeKind.Update:
                        if (!(value.Items[i] is SyncFolderItemsCreateOrUpdate))
                           throw new InvalidOperationException("Element name does not match its type.");
                        createOrUpdateWriter = SyncFolderItemsCreateOrUpdateWriter.GetInstance("Update", "http://schemas.microsoft.com/exchange/services/2006/types");
                        createOrUpdateWriter.Serialize(writer, (SyncFolderItemsCreateOrUpdate)value.Items[i]);
                        break;
                }
            }
        }
        if (ElementName != null)
        {
            writer.WriteEndElement();
        }
    }

    }

    /// <summary>
    /// Serializer (writer) for the <see cref="T:SyncFolderItemsCreateOrUpdate" /> class.
    /// </summary>
    internal class SyncFolderItemsCreateOrUpdateWriter : XmlElementWriter<SyncFolderItemsCreateOrUpdate>
    {
   
  /// <summary>
  /// Each of these fields is set only when an item of exactly the matching type is written, and it
  /// keeps the last instance used.
  /// </summary>
  private PostItemWriter postItemWriter;
  private MeetingCancellationMessageWriter meetingCancellationWriter;
  private TaskItemWriter taskWriter;
  private ContactItemWriter contactWriter;
  private DistributionListWriter distributionListWriter;
  private ItemWriter itemWriter;
  private CalendarItemWriter calendarItemWriter;
  private MeetingMessageWriter meetingMessageWriter;
  private MeetingRequestMessageWriter meetingRequestWriter;
  private MeetingResponseMessageWriter meetingResponseWriter;
  private MessageWriter messageWriter;

  
    /// <summary>
    /// Gets the cached instance of the serializer, creating and registering a new one when none is cached.
    /// </summary>

    public static SyncFolderItemsCreateOrUpdateWriter GetInstance(string elementName, string xmlNamespace)
    {
        SyncFolderItemsCreateOrUpdateWriter writer = WriterCache.Get<SyncFolderItemsCreateOrUpdateWriter>(xmlNamespace + "/" + elementName);
        if (writer == null)
        {
            writer = new SyncFolderItemsCreateOrUpdateWriter(elementName, xmlNamespace);
            WriterCache.Add(writer);
        }
        return writer;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SyncFolderItemsCreateOrUpdateWriter"/> class for a specified root element name and namespace.
    /// </summary>
    /// <param name="elementName">Name of root element.</param>
    /// <param name="xmlNamespace">Namespace of root element.</param>
    public SyncFolderItemsCreateOrUpdateWriter(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
    {
    }


    /// <summary>
    /// Serializes an instance to the specified <see cref="T:System.Xml.XmlWriter" /> as the child of the XML element associated with the serializer.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, SyncFolderItemsCreateOrUpdate value)
    {
        var rootName = ElementName;
        if (rootName != null)
        {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
        }
        // With a null Item, only the empty wrapper element (if ElementName is set) is written.
        if (value.Item != null)
        {
            // The match uses exact runtime type (GetType() ==), not "is". A subclass of any type
            // listed here matches none of the checks, and an empty element is written for it.
            // Because the types are compared exactly, at most one of these blocks runs for a given
            // item.
            if (value.Item.GetType() == typeof(PostItem))
            {
           postItemWriter = PostItemWriter.GetInstance("PostItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                postItemWriter.Serialize(writer, ((PostItem)value.Item));
            }
            if (value.Item.GetType() == typeof(MeetingCancellationMessage))
            {
           meetingCancellationWriter = MeetingCancellationMessageWriter.GetInstance("MeetingCancellation", "http://schemas.microsoft.com/exchange/services/2006/types");
                meetingCancellationWriter.Serialize(writer, ((MeetingCancellationMessage)value.Item));
            }
            if (value.Item.GetType() == typeof(TaskItem))
            {
           taskWriter = TaskItemWriter.GetInstance("Task", "http://schemas.microsoft.com/exchange/services/2006/types");
                taskWriter.Serialize(writer, ((TaskItem)value.Item));
            }
            if (value.Item.GetType() == typeof(ContactItem))
            {
           contactWriter = ContactItemWriter.GetInstance("Contact", "http://schemas.microsoft.com/exchange/services/2006/types");
                contactWriter.Serialize(writer, ((ContactItem)value.Item));
            }
            if (value.Item.GetType() == typeof(DistributionList))
            {
           distributionListWriter = DistributionListWriter.GetInstance("DistributionList", "http://schemas.microsoft.com/exchange/services/2006/types");
                distributionListWriter.Serialize(writer, ((DistributionList)value.Item));
            }
            // The plain Item branch passes value.Item without a cast. It is reached only when the
            // runtime type is exactly Item, so no derived item goes through ItemWriter.
            if (value.Item.GetType() == typeof(Item))
            {
           itemWriter = ItemWriter.GetInstance("Item", "http://schemas.microsoft.com/exchange/services/2006/types");
                itemWriter.Serialize(writer, value.Item);
            }
            if (value.Item.GetType() == typeof(CalendarItem))
            {
           calendarItemWriter = CalendarItemWriter.GetInstance("CalendarItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                calendarItemWriter.Serialize(writer, ((CalendarItem)value.Item));
            }
            if (value.Item.GetType() == typeof(MeetingMessage))
            {
           meetingMessageWriter = MeetingMessageWriter.GetInstance("MeetingMessage", "http://schemas.microsoft.com/exchange/services/2006/types");
                meetingMessageWriter.Serialize(writer, ((MeetingMessage)value.Item));
            }
            if (value.Item.GetType() == typeof(MeetingRequestMessage))
            {
           meetingRequestWriter = MeetingRequestMessageWriter.GetInstance("MeetingRequest", "http://schemas.microsoft.com/exchange/services/2006/types");
                meetingRequestWriter.Serialize(writer, ((MeetingRequestMessage)value.Item));
            }
            if (value.Item.GetType() == typeof(MeetingResponseMessage))
            {
           meetingResponseWriter = MeetingResponseMessageWriter.GetInstance("MeetingResponse", "http://schemas.microsoft.com/exchange/services/2006/types");
                meetingResponseWriter.Serialize(writer, ((MeetingResponseMessage)value.Item));
            }
            if (value.Item.GetType() == typeof(Message))
            {
           messageWriter = MessageWriter.GetInstance("Message", "http://schemas.microsoft.com/exchange/services/2006/types");
                messageWriter.Serialize(writer, ((Message)value.Item));
            }
        }
        if (ElementName != null)
        {
            writer.WriteEndElement();
        }
    }

    }

    /// <summary>
    /// Serializer (writer) for the <see cref="T:SyncFolderItemsDelete" /> class.
    /// </summary>
    internal class SyncFolderItemsDeleteWriter : XmlElementWriter<SyncFolderItemsDelete>
    {
   
  private ItemIdWriter itemIdWriter;

  
    /// <summary>
    /// Gets the cached instance of the serializer, creating and registering a new one when none is cached.
    /// </summary>

    public static SyncFolderItemsDeleteWriter GetInstance(string elementName, string xmlNamespace)
    {
        SyncFolderItemsDeleteWriter writer = WriterCache.Get<SyncFolderItemsDeleteWriter>(xmlNamespace + "/" + elementName);
        if (writer == null)
        {
            writer = new SyncFolderItemsDeleteWriter(elementName, xmlNamespace);
            WriterCache.Add(writer);
        }
        return writer;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SyncFolderItemsDeleteWriter"/> class for a specified root element name and namespace.
    /// </summary>
    /// <param name="elementName">Name of root element.</param>
    /// <param name="xmlNamespace">Namespace of root element.</param>
    public SyncFolderItemsDeleteWriter(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
    {
    }


    /// <summary>
    /// Serializes an instance to the specified <see cref="T:System.Xml.XmlWriter" /> as the child of the XML element associated with the serializer.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, SyncFolderItemsDelete value)
    {
        var rootName = ElementName;
        if (rootName != null)
        {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
        }
        // A null ItemId produces an empty Delete element.
        if (value.ItemId != null)
        {
            itemIdWriter = ItemIdWriter.GetInstance("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
            itemIdWriter.Serialize(writer, value.ItemId);
        }
        if (ElementName != null)
        {
            writer.WriteEndElement();
        }
    }

    }

    /// <summary>
    /// Serializer (writer) for the <see cref="T:SyncFolderItemsReadFlag" /> class.
    /// </summary>
    internal class SyncFolderItemsReadFlagWriter : XmlElementWriter<SyncFolderItemsReadFlag>
    {
   
  private ItemIdWriter itemIdWriter;

  
    /// <summary>
    /// Gets the cached instance of the serializer, creating and registering a new one when none is cached.
    /// </summary>

    public static SyncFolderItemsReadFlagWriter GetInstance(string elementName, string xmlNamespace)
    {
        SyncFolderItemsReadFlagWriter writer = WriterCache.Get<SyncFolderItemsReadFlagWriter>(xmlNamespace + "/" + elementName);
        if (writer == null)
        {
            writer = new SyncFolderItemsReadFlagWriter(elementName, xmlNamespace);
            WriterCache.Add(writer);
        }
        return writer;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SyncFolderItemsReadFlagWriter"/> class for a specified root element name and namespace.
    /// </summary>
    /// <param name="elementName">Name of root element.</param>
    /// <param name="xmlNamespace">Namespace of root element.</param>
    public SyncFolderItemsReadFlagWriter(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
    {
    }


    /// <summary>
    /// Serializes an instance to the specified <see cref="T:System.Xml.XmlWriter" /> as the child of the XML element associated with the serializer.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, SyncFolderItemsReadFlag value)
    {
        var rootName = ElementName;
        if (rootName != null)
        {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
        }
        // A null ItemId leaves out ItemId, but IsRead is still written after it.
        if (value.ItemId != null)
        {
            itemIdWriter = ItemIdWriter.GetInstance("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
            itemIdWriter.Serialize(writer, value.ItemId);
        }
        // IsRead has no Specified flag here, so it is always written, including when false.
        XmlValueWriter.WriteBoolean(writer, value.IsRead, "IsRead", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
        if (ElementName != null)
        {
            writer.WriteEndElement();
        }
    }

    }

    /// <summary>
    /// Serializer (writer) for the <see cref="T:SyncFolderHierarchyResponseMessage" /> class.
    /// </summary>
    internal class SyncFolderHierarchyResponseMessageWriter : XmlElementWriter<SyncFolderHierarchyResponseMessage>
    {
   
  private ResponseMessageWriter baseWriter;
  private SyncFolderHierarchyChangesWriter changesWriter;

  
    /// <summary>
    /// Gets the cached instance of the serializer, creating and registering a new one when none is cached.
    /// </summary>

    public static SyncFolderHierarchyResponseMessageWriter GetInstance(string elementName, string xmlNamespace)
    {
        SyncFolderHierarchyResponseMessageWriter writer = WriterCache.Get<SyncFolderHierarchyResponseMessageWriter>(xmlNamespace + "/" + elementName);
        if (writer == null)
        {
            writer = new SyncFolderHierarchyResponseMessageWriter(elementName, xmlNamespace);
            WriterCache.Add(writer);
        }
        return writer;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SyncFolderHierarchyResponseMessageWriter"/> class for a specified root element name and namespace.
    /// </summary>
    /// <param name="elementName">Name of root element.</param>
    /// <param name="xmlNamespace">Namespace of root element.</param>
    public SyncFolderHierarchyResponseMessageWriter(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
    {
   // The base fields are written inline before SyncState.
   baseWriter = ResponseMessageWriter.GetInstance(null, xmlNamespace);
    }


    /// <summary>
    /// Serializes an instance to the specified <see cref="T:System.Xml.XmlWriter" /> as the child of the XML element associated with the serializer.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, SyncFolderHierarchyResponseMessage value)
    {
        var rootName = ElementName;
        if (rootName != null)
        {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
        }
        baseWriter.Serialize(writer, value);
        // As with the item sync message, SyncState is written unconditionally and right after the
        // base response fields.
        XmlValueWriter.WriteString(writer, value.SyncState, "SyncState", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);
        // IncludesLastFolderInRange is written only when its Specified flag is set.
        if (value.IncludesLastFolderInRangeSpecified)
        {
            XmlValueWriter.WriteBoolean(writer, value.IncludesLastFolderInRange, "IncludesLastFolderInRange", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);
        }
        // A null Changes leaves the Changes element out.
        if (value.Changes != null)
        {
            // The instance comes from the cache under the messages namespace and "Changes".
            changesWriter = SyncFolderHierarchyChangesWriter.GetInstance("Changes", "http://schemas.microsoft.com/exchange/services/2006/messages");
            changesWriter.Serialize(writer, value.Changes);
        }
        if (ElementName != null)
        {
            writer.WriteEndElement();
        }
    }

    }
}
