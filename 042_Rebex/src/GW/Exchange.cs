/*
 * Writes Exchange-style XML for mail rule actions, folder targets and message tracking reports.
 * Each serializer is obtained through a static Create that looks in SerializerCache under the key
 * namespace + "/" + element name, and builds and registers a new one only when the lookup returns
 * null. Serialize wraps its output in its own element only when ElementName is non-null. Inside,
 * it writes child values in a fixed order and hands nested objects to other serializers fetched
 * through Create. Members are skipped when an object or array is null or when the matching
 * *Specified flag is false. Serializers created with a null element name write only their
 * children, which lets derived types reuse a base serializer inside their own element.
 */
using System.Xml;

namespace GW
{
  #region Serializers

  /// <summary>
  /// Elements written with the "t" prefix use Types and those with the "m" prefix use Messages, so
  /// the prefix literal and the constant must be changed together.
  /// </summary>
  internal static class ExchangeNamespaces
  {
    public const string Types = "http://schemas.microsoft.com/exchange/services/2006/types";
    public const string Messages = "http://schemas.microsoft.com/exchange/services/2006/messages";
  }

  /// <summary>
  /// Writes the optional actions of a mail rule, each as its own child element, skipping every
  /// action that is absent.
  /// </summary>
  internal class RuleActionsSerializer : XmlElementSerializer<RuleActions>
  {
    /// <summary>
    /// These fields hold only the serializer most recently fetched through Create. Each use
    /// reassigns them, so they carry nothing from one Serialize call to the next.
    /// </summary>
    private TargetFolderIdSerializer folderSerializer;
    private EmailAddressSerializer addressSerializer;
    private ItemIdSerializer itemIdSerializer;

    /// <summary>
    /// The cache key joins namespace and element name, so Create("CopyToFolder", Types) and
    /// Create("MoveToFolder", Types) give two separate cached instances, while a repeated call with
    /// the same pair returns the first one. Calling the constructor directly bypasses the cache and
    /// registers nothing.
    /// </summary>
    public static RuleActionsSerializer Create(string elementName, string xmlNamespace){
      var serializer = SerializerCache.Get<RuleActionsSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null){
        serializer = new RuleActionsSerializer(elementName, xmlNamespace);
        SerializerCache.Add(serializer);
      }
      return serializer;
    }

    public RuleActionsSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace){
    }

    /// <summary>
    /// The actions argument is dereferenced without a check, so it must not be null. Children come
    /// out in the order of the statements below, and reordering them changes the XML produced.
    /// </summary>
    public override void Serialize(XmlWriter writer, RuleActions actions){
      // The prefix is looked up from the serializer's own namespace, whereas the child elements
      // below always use the literal "t" with the Types namespace.
      if (ElementName != null)
        writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);

      // A null array writes nothing, while an empty array still writes an empty AssignCategories
      // element. Each entry becomes one String child.
      if (actions.AssignCategories != null){
        writer.WriteStartElement("t", "AssignCategories", ExchangeNamespaces.Types);
        foreach (string category in actions.AssignCategories)
          XmlWriterHelper.WriteString(writer, category, "String", ExchangeNamespaces.Types, ValueWriteMode.Optional);
        writer.WriteEndElement();
      }

      // CopyToFolder and MoveToFolder share the folderSerializer field but ask Create for
      // different element names, so they get different cached instances.
      if (actions.CopyToFolder != null){
        folderSerializer = TargetFolderIdSerializer.Create("CopyToFolder", ExchangeNamespaces.Types);
        folderSerializer.Serialize(writer, actions.CopyToFolder);
      }

      // The flag, not the value, decides whether Delete appears, so a specified false is still
      // written as an element.
      if (actions.DeleteSpecified)
        XmlWriterHelper.WriteBoolean(writer, actions.Delete, "Delete", ExchangeNamespaces.Types, ValueWriteMode.Optional);

      // Both forward lists go through WriteAddresses, which does its own null check and so needs
      // none here.
      WriteAddresses(writer, "ForwardAsAttachmentToRecipients", actions.ForwardAsAttachmentToRecipients);
      WriteAddresses(writer, "ForwardToRecipients", actions.ForwardToRecipients);

      if (actions.MarkImportanceSpecified)
        XmlWriterHelper.WriteEnum(writer, actions.MarkImportance, "MarkImportance", ExchangeNamespaces.Types, ValueWriteMode.Optional);

      if (actions.MarkAsReadSpecified)
        XmlWriterHelper.WriteBoolean(writer, actions.MarkAsRead, "MarkAsRead", ExchangeNamespaces.Types, ValueWriteMode.Optional);

      if (actions.MoveToFolder != null){
        folderSerializer = TargetFolderIdSerializer.Create("MoveToFolder", ExchangeNamespaces.Types);
        folderSerializer.Serialize(writer, actions.MoveToFolder);
      }

      if (actions.PermanentDeleteSpecified)
        XmlWriterHelper.WriteBoolean(writer, actions.PermanentDelete, "PermanentDelete", ExchangeNamespaces.Types, ValueWriteMode.Optional);

      WriteAddresses(writer, "RedirectToRecipients", actions.RedirectToRecipients);
      WriteAddresses(writer, "SendSMSAlertToRecipients", actions.SendSMSAlertToRecipients);

      // The reply message is written as an item id under the ServerReplyWithMessage element name
      // rather than as a full message.
      if (actions.ServerReplyWithMessage != null){
        itemIdSerializer = ItemIdSerializer.Create("ServerReplyWithMessage", ExchangeNamespaces.Types);
        itemIdSerializer.Serialize(writer, actions.ServerReplyWithMessage);
      }

      if (actions.StopProcessingRulesSpecified)
        XmlWriterHelper.WriteBoolean(writer, actions.StopProcessingRules, "StopProcessingRules", ExchangeNamespaces.Types, ValueWriteMode.Optional);

      // This guard must stay identical to the one that opened the element, or the start and end
      // calls will no longer pair up.
      if (ElementName != null)
        writer.WriteEndElement();
    }

    /// <summary>
    /// A null array returns without writing. An empty array writes an empty wrapper element, and
    /// otherwise each entry becomes an Address child under the wrapper named by elementName.
    /// </summary>
    private void WriteAddresses(XmlWriter writer, string elementName, EmailAddress[] addresses){
      if (addresses == null)
        return;
      writer.WriteStartElement("t", elementName, ExchangeNamespaces.Types);
      foreach (EmailAddress address in addresses){
        addressSerializer = EmailAddressSerializer.Create("Address", ExchangeNamespaces.Types);
        addressSerializer.Serialize(writer, address);
      }
      writer.WriteEndElement();
    }
  }

  /// <summary>
  /// Writes whichever one of three folder identifier kinds the target holds, under that kind's own
  /// element name.
  /// </summary>
  internal class TargetFolderIdSerializer : XmlElementSerializer<TargetFolderId>
  {
    private FolderIdSerializer folderIdSerializer;
    private AddressListIdSerializer addressListIdSerializer;
    private DistinguishedFolderIdSerializer distinguishedFolderIdSerializer;

    public static TargetFolderIdSerializer Create(string elementName, string xmlNamespace){
      var serializer = SerializerCache.Get<TargetFolderIdSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null){
        serializer = new TargetFolderIdSerializer(elementName, xmlNamespace);
        SerializerCache.Add(serializer);
      }
      return serializer;
    }

    public TargetFolderIdSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace){
    }

    /// <summary>
    /// The target itself must be non-null, but a null Item is allowed and leaves only the wrapper
    /// element, if any.
    /// </summary>
    public override void Serialize(XmlWriter writer, TargetFolderId target){
      if (ElementName != null)
        writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);

      if (target.Item != null){
        // The comparison is on the exact runtime type, so an object whose type derives from one of
        // these three matches none of the checks and writes nothing. Because a value has only one
        // runtime type, at most one of the three blocks runs.
        if (target.Item.GetType() == typeof(FolderId)){
          folderIdSerializer = FolderIdSerializer.Create("FolderId", ExchangeNamespaces.Types);
          // The cast goes through object so the compiler accepts the conversion whatever the
          // declared type of Item is.
          folderIdSerializer.Serialize(writer, (FolderId)(object)target.Item);
        }
        if (target.Item.GetType() == typeof(AddressListId)){
          addressListIdSerializer = AddressListIdSerializer.Create("AddressListId", ExchangeNamespaces.Types);
          addressListIdSerializer.Serialize(writer, (AddressListId)(object)target.Item);
        }
        if (target.Item.GetType() == typeof(DistinguishedFolderId)){
          distinguishedFolderIdSerializer = DistinguishedFolderIdSerializer.Create("DistinguishedFolderId", ExchangeNamespaces.Types);
          distinguishedFolderIdSerializer.Serialize(writer, (DistinguishedFolderId)(object)target.Item);
        }
      }

      if (ElementName != null)
        writer.WriteEndElement();
    }
  }

  /// <summary>
  /// Writes a folder target followed by a required Name child inside one element.
  /// </summary>
  internal class NamedTargetFolderIdSerializer : XmlElementSerializer<NamedTargetFolderId>
  {
    private TargetFolderIdSerializer baseSerializer;

    public static NamedTargetFolderIdSerializer Create(string elementName, string xmlNamespace){
      var serializer = SerializerCache.Get<NamedTargetFolderIdSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null){
        serializer = new NamedTargetFolderIdSerializer(elementName, xmlNamespace);
        SerializerCache.Add(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// The base serializer is fetched once here with a null element name. Because concatenating
    /// null in C# yields an empty string, its cache key is namespace + "/". With no element name,
    /// it writes the folder id straight into this serializer's element instead of nesting its own
    /// wrapper.
    /// </summary>
    public NamedTargetFolderIdSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace){
      baseSerializer = TargetFolderIdSerializer.Create(null, xmlNamespace);
    }

    public override void Serialize(XmlWriter writer, NamedTargetFolderId target){
      if (ElementName != null)
        writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);

      // Passing target here compiles only because NamedTargetFolderId converts to TargetFolderId.
      // The folder id is written before Name, and that order is what appears in the output.
      baseSerializer.Serialize(writer, target);
      XmlWriterHelper.WriteString(writer, target.Name, "Name", ExchangeNamespaces.Types, ValueWriteMode.Required);

      if (ElementName != null)
        writer.WriteEndElement();
    }
  }

  /// <summary>
  /// Writes a message tracking report response, starting with the common response fields and then
  /// its own optional parts.
  /// </summary>
  internal class GetMessageTrackingReportResponseMessageSerializer : XmlElementSerializer<GetMessageTrackingReportResponseMessage>
  {
    private ResponseMessageSerializer baseSerializer;
    private MessageTrackingReportSerializer reportSerializer;
    private TrackingPropertiesArraySerializer errorsSerializer;
    private TrackingPropertySerializer propertySerializer;

    public static GetMessageTrackingReportResponseMessageSerializer Create(string elementName, string xmlNamespace){
      var serializer = SerializerCache.Get<GetMessageTrackingReportResponseMessageSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null){
        serializer = new GetMessageTrackingReportResponseMessageSerializer(elementName, xmlNamespace);
        SerializerCache.Add(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// As with the named folder target, the base response serializer is created with a null element
    /// name so its fields land directly inside this element.
    /// </summary>
    public GetMessageTrackingReportResponseMessageSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace){
      baseSerializer = ResponseMessageSerializer.Create(null, xmlNamespace);
    }

    public override void Serialize(XmlWriter writer, GetMessageTrackingReportResponseMessage response){
      if (ElementName != null)
        writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);

      // The common response fields are written first, ahead of every member specific to this
      // response.
      baseSerializer.Serialize(writer, response);

      if (response.MessageTrackingReport != null){
        // The report element is placed in the Messages namespace, unlike the report's own
        // children, which use Types.
        reportSerializer = MessageTrackingReportSerializer.Create("MessageTrackingReport", ExchangeNamespaces.Messages);
        reportSerializer.Serialize(writer, response.MessageTrackingReport);
      }

      if (response.Diagnostics != null){
        // The Diagnostics wrapper is in the Messages namespace, but each String child inside it is
        // written in the Types namespace.
        writer.WriteStartElement("m", "Diagnostics", ExchangeNamespaces.Messages);
        foreach (string diagnostic in response.Diagnostics)
          XmlWriterHelper.WriteString(writer, diagnostic, "String", ExchangeNamespaces.Types, ValueWriteMode.Optional);
        writer.WriteEndElement();
      }

      if (response.Errors != null){
        writer.WriteStartElement("m", "Errors", ExchangeNamespaces.Messages);
        // Each error set is delegated to the properties-array serializer, fetched once per loop
        // pass from the cache.
        foreach (TrackingPropertiesArray error in response.Errors){
          errorsSerializer = TrackingPropertiesArraySerializer.Create("", ExchangeNamespaces.Types);
          errorsSerializer.Serialize(writer, error);
        }
        writer.WriteEndElement();
      }

      if (response.Properties != null){
        writer.WriteStartElement("m", "Properties", ExchangeNamespaces.Messages);
        // Every property is written as a TrackingPropertyType element in the Types namespace,
        // inside an m:Properties wrapper.
        foreach (TrackingProperty property in response.Properties){
          propertySerializer = TrackingPropertySerializer.Create("TrackingPropertyType",
            ExchangeNamespaces.Types);
          propertySerializer.Serialize(writer, property);
        }
        writer.WriteEndElement();
      }

      if (ElementName != null)
        writer.WriteEndElement();
    }
  }

  /// <summary>
  /// Writes one tracking report: sender addresses, subject, submit time, original recipients,
  /// per-recipient events and extra properties, in that order.
  /// </summary>
  internal class MessageTrackingReportSerializer : XmlElementSerializer<MessageTrackingReport>
  {
    /// <summary>
    /// The same field is reused for Sender, PurportedSender and each Address. Every use fetches a
    /// differently named instance, so the field only holds whichever was fetched last.
    /// </summary>
    private EmailAddressSerializer addressSerializer;
    private RecipientTrackingEventSerializer eventSerializer;
    private TrackingPropertySerializer propertySerializer;

    public static MessageTrackingReportSerializer Create(string elementName, string xmlNamespace){
      var serializer = SerializerCache.Get<MessageTrackingReportSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null){
        serializer = new MessageTrackingReportSerializer(elementName, xmlNamespace);
        SerializerCache.Add(serializer);
      }
      return serializer;
    }

    public MessageTrackingReportSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace){
    }

    public override void Serialize(XmlWriter writer, MessageTrackingReport report){
      if (ElementName != null)
        writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);

      if (report.Sender != null){
        addressSerializer = EmailAddressSerializer.Create("Sender", ExchangeNamespaces.Types);
        addressSerializer.Serialize(writer, report.Sender);
      }

      if (report.PurportedSender != null){
        addressSerializer = EmailAddressSerializer.Create("PurportedSender", ExchangeNamespaces.Types);
        addressSerializer.Serialize(writer, report.PurportedSender);
      }

      // Subject is passed to the helper without a null check here, unlike the object members
      // above. Optional is the write mode given.
      XmlWriterHelper.WriteString(writer, report.Subject, "Subject", ExchangeNamespaces.Types, ValueWriteMode.Optional);

      // SubmitTime is written only when its flag is set, whereas the event Date below carries no
      // such flag.
      if (report.SubmitTimeSpecified)
        XmlWriterHelper.WriteDateTime(writer, report.SubmitTime, "SubmitTime", ExchangeNamespaces.Types, ValueWriteMode.Optional);

      if (report.OriginalRecipients != null){
        writer.WriteStartElement("t", "OriginalRecipients", ExchangeNamespaces.Types);
        foreach (EmailAddress recipient in report.OriginalRecipients){
          addressSerializer = EmailAddressSerializer.Create("Address", ExchangeNamespaces.Types);
          addressSerializer.Serialize(writer, recipient);
        }
        writer.WriteEndElement();
      }

      // A null event list writes nothing. Otherwise each event becomes a RecipientTrackingEvent
      // child under the wrapper.
      if (report.RecipientTrackingEvents != null){
        writer.WriteStartElement("t", "RecipientTrackingEvents", ExchangeNamespaces.Types);
        foreach (RecipientTrackingEvent trackingEvent in report.RecipientTrackingEvents){
          eventSerializer = RecipientTrackingEventSerializer.Create("RecipientTrackingEvent", ExchangeNamespaces.Types);
          eventSerializer.Serialize(writer, trackingEvent);
        }
        writer.WriteEndElement();
      }

      if (report.Properties != null){
        writer.WriteStartElement("t", "Properties", ExchangeNamespaces.Types);
        foreach (TrackingProperty property in report.Properties){
          propertySerializer = TrackingPropertySerializer.Create("TrackingPropertyType",
            ExchangeNamespaces.Types);
          propertySerializer.Serialize(writer, property);
        }
        writer.WriteEndElement();
      }

      if (ElementName != null)
        writer.WriteEndElement();
    }
  }

  /// <summary>
  /// Writes one delivery event for one recipient, with its status, description, raw data strings,
  /// server and path details, and properties.
  /// </summary>
  internal class RecipientTrackingEventSerializer : XmlElementSerializer<RecipientTrackingEvent>
  {
    private EmailAddressSerializer addressSerializer;
    private TrackingPropertySerializer propertySerializer;

    public static RecipientTrackingEventSerializer Create(string elementName, string xmlNamespace){
      var serializer = SerializerCache.Get<RecipientTrackingEventSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null){
        serializer = new RecipientTrackingEventSerializer(elementName, xmlNamespace);
        SerializerCache.Add(serializer);
      }
      return serializer;
    }

    public RecipientTrackingEventSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace){
    }

    public override void Serialize(XmlWriter writer, RecipientTrackingEvent trackingEvent){
      if (ElementName != null)
        writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);

      // Date is written with no Specified check, so it is handed to the helper on every call.
      XmlWriterHelper.WriteDateTime(writer, trackingEvent.Date, "Date", ExchangeNamespaces.Types, ValueWriteMode.Optional);

      if (trackingEvent.Recipient != null){
        addressSerializer = EmailAddressSerializer.Create("Recipient", ExchangeNamespaces.Types);
        addressSerializer.Serialize(writer, trackingEvent.Recipient);
      }

      XmlWriterHelper.WriteString(writer, trackingEvent.DeliveryStatus, "DeliveryStatus", ExchangeNamespaces.Types, ValueWriteMode.Optional);
      XmlWriterHelper.WriteString(writer, trackingEvent.EventDescription, "EventDescription", ExchangeNamespaces.Types, ValueWriteMode.Optional);

      // Each EventData entry becomes a String child in the Types namespace. An empty array still
      // writes an empty EventData element.
      if (trackingEvent.EventData != null){
        writer.WriteStartElement("t", "EventData", ExchangeNamespaces.Types);
        foreach (string data in trackingEvent.EventData)
          XmlWriterHelper.WriteString(writer, data, "String", ExchangeNamespaces.Types, ValueWriteMode.Optional);
        writer.WriteEndElement();
      }

      XmlWriterHelper.WriteString(writer, trackingEvent.Server, "Server", ExchangeNamespaces.Types, ValueWriteMode.Optional);
      XmlWriterHelper.WriteString(writer, trackingEvent.InternalId, "InternalId", ExchangeNamespaces.Types, ValueWriteMode.Optional);

      // Both recipient flags are emitted only when their Specified companion is true, so a false
      // value is written only when it is marked as specified.
      if (trackingEvent.BccRecipientSpecified)
        XmlWriterHelper.WriteBoolean(writer, trackingEvent.BccRecipient, "BccRecipient", ExchangeNamespaces.Types, ValueWriteMode.Optional);

      if (trackingEvent.HiddenRecipientSpecified)
        XmlWriterHelper.WriteBoolean(writer, trackingEvent.HiddenRecipient, "HiddenRecipient", ExchangeNamespaces.Types, ValueWriteMode.Optional);

      XmlWriterHelper.WriteString(writer, trackingEvent.UniquePathId, "UniquePathId", ExchangeNamespaces.Types, ValueWriteMode.Optional);
      XmlWriterHelper.WriteString(writer, trackingEvent.RootAddress, "RootAddress", ExchangeNamespaces.Types, ValueWriteMode.Optional);

      if (trackingEvent.Properties != null){
        writer.WriteStartElement("t", "Properties", ExchangeNamespaces.Types);
        foreach (TrackingProperty property in trackingEvent.Properties){
          propertySerializer = TrackingPropertySerializer.Create("TrackingPropertyType",
            ExchangeNamespaces.Types);
          propertySerializer.Serialize(writer, property);
        }
        writer.WriteEndElement();
      }

      if (ElementName != null)
        writer.WriteEndElement();
    }
  }

  /// <summary>
  /// Writes a single name/value pair as two optional string children, with no nested serializers.
  /// </summary>
  internal class TrackingPropertySerializer : XmlElementSerializer<TrackingProperty>
  {
    public static TrackingPropertySerializer Create(string elementName, string xmlNamespace){
      var serializer = SerializerCache.Get<TrackingPropertySerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null){
        serializer = new TrackingPropertySerializer(elementName, xmlNamespace);
        SerializerCache.Add(serializer);
      }
      return serializer;
    }

    public TrackingPropertySerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace){
    }

    public override void Serialize(XmlWriter writer, TrackingProperty property){
      if (ElementName != null)
        writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);

      XmlWriterHelper.WriteString(writer, property.Name, "Name", ExchangeNamespaces.Types, ValueWriteMode.Optional);
      XmlWriterHelper.WriteString(writer, property.Value, "Value", ExchangeNamespaces.Types, ValueWriteMode.Optional);

      if (ElementName != null)
        writer.WriteEndElement();
    }
  }

  /// <summary>
  /// Writes every entry of a tracking properties array as a TrackingPropertyType element.
  /// </summary>
  internal class TrackingPropertiesArraySerializer : XmlElementSerializer<TrackingPropertiesArray>
  {
    private TrackingPropertySerializer propertySerializer;

    public static TrackingPropertiesArraySerializer Create(string elementName, string xmlNamespace){
      var serializer = SerializerCache.Get<TrackingPropertiesArraySerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null){
        serializer = new TrackingPropertiesArraySerializer(elementName, xmlNamespace);
        SerializerCache.Add(serializer);
      }
      return serializer;
    }

    public TrackingPropertiesArraySerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace){
    }

    public override void Serialize(XmlWriter writer, TrackingPropertiesArray properties){
      if (ElementName != null)
        writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);

      // A null Items array writes nothing besides the optional wrapper. Every non-null array entry
      // must itself be non-null, since GetType is called on it.
      if (properties.Items != null){
        foreach (TrackingProperty property in properties.Items){
          // The exact-type test skips any entry whose runtime type is derived from
          // TrackingProperty, so only plain TrackingProperty instances are written.
          if (property.GetType() == typeof(TrackingProperty)){
            propertySerializer = TrackingPropertySerializer.Create("TrackingPropertyType", ExchangeNamespaces.Types);
            propertySerializer.Serialize(writer, property);
          }
        }
      }

      if (ElementName != null)
        writer.WriteEndElement();
    }
  }

  #endregion
}
