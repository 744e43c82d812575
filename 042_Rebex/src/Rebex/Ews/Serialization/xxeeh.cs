/*
 * Writes Exchange Web Services request and shape objects as XML through an XmlWriter, one
 * serializer class per object type. Every class follows the same pattern. A static Create returns
 * a cached instance keyed by namespace and element name, building and registering one on a miss.
 * Serialize optionally opens a wrapper element, writes inherited content through a helper
 * serializer set up in the constructor, then writes its own fields in a fixed order. Nested
 * objects go to other serializers fetched through their own Create. A null element name leaves out
 * the wrapper, so the content lands inside whatever element the caller has open.
 */
using System.Xml;

namespace Rebex.Ews.Serialization
{
   /// <summary>
   /// Serializes an IndexedPageView as the inherited paging content plus Offset and BasePoint, both
   /// as attributes in the types namespace.
   /// </summary>
   internal class IndexedPageViewSerializer : XmlElementSerializer<IndexedPageView>
   {
      /// <summary>
      /// Created with a null element name and called only through SerializeContent, so its output
      /// goes into the element this class opens rather than into a wrapper of its own.
      /// </summary>
      PagingSerializer pagingSerializer;

      /// <summary>
      /// Returns the serializer for one namespace and element name pair. The cache key is the
      /// namespace, a slash, then the element name, so "ns" and "IndexedPageView" give
      /// "ns/IndexedPageView". A null element name concatenates as empty and gives "ns/".
      /// </summary>
      public static IndexedPageViewSerializer Create(string elementName, string xmlNamespace)
      {
         IndexedPageViewSerializer serializer = SerializerCache.Get<IndexedPageViewSerializer>(xmlNamespace + "/" + elementName);
         // On a cache miss a new instance is built and registered. Add receives only the instance,
         // so the key it is stored under must come from the instance's own name and namespace.
         if (serializer == null)
         {
            serializer = new IndexedPageViewSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
         }
         return serializer;
      }

      /// <summary>
      /// The paging helper is resolved once per instance. Because Create reuses instances, that
      /// lookup runs once per cache key rather than once per Serialize call.
      /// </summary>
      public IndexedPageViewSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
      {
         pagingSerializer = PagingSerializer.Create(null, xmlNamespace);
      }

      public override void Serialize(XmlWriter writer, IndexedPageView value)
      {
         // With a null ElementName no start or end element is written. The caller must already
         // have an element open, or the attributes below have no element to attach to.
         if (ElementName != null)
         {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
         }

         // Inherited paging members are written first, before the Offset and BasePoint values that
         // belong to this type.
         pagingSerializer.SerializeContent(writer, value);
         // Offset and BasePoint are written as attributes after the paging content. XmlWriter
         // rejects attributes once child content has been written to the current element, so the
         // paging content written above must not contain child elements.
         XmlWriteHelper.WriteInt32(writer, value.Offset, "Offset", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Attribute);
         XmlWriteHelper.WriteEnum(writer, value.BasePoint, "BasePoint", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Attribute);
         // Closes the element only when it was opened above, keeping start and end calls paired
         // for both the wrapped and the embedded case.
         if (ElementName != null)
         {
            writer.WriteEndElement();
         }
      }
   }

   /// <summary>
   /// Serializes an UploadItem: CreateAction and an optional IsAssociated as attributes, then
   /// optional parent folder and item ids, then the Data payload as child elements.
   /// </summary>
   internal class UploadItemSerializer : XmlElementSerializer<UploadItem>
   {
      /// <summary>
      /// These fields are reassigned from the cache on every Serialize call that needs them, and
      /// are read only within that call.
      /// </summary>
      FolderIdSerializer parentFolderIdSerializer;
      ItemIdSerializer itemIdSerializer;

      public static UploadItemSerializer Create(string elementName, string xmlNamespace)
      {
         UploadItemSerializer serializer = SerializerCache.Get<UploadItemSerializer>(xmlNamespace + "/" + elementName);
         if (serializer == null)
         {
            serializer = new UploadItemSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
         }
         return serializer;
      }

      public UploadItemSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
      {
      }

      /// <summary>
      /// All attributes are written before any child element, because XmlWriter does not accept
      /// attributes after element content has started.
      /// </summary>
      public override void Serialize(XmlWriter writer, UploadItem value)
      {
         if (ElementName != null)
         {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
         }

         // CreateAction is always written. Its enum value becomes the attribute text through
         // WriteEnum.
         XmlWriteHelper.WriteEnum(writer, value.CreateAction, "CreateAction", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Attribute);
         // IsAssociated is a bool and cannot be null, so the separate Specified flag decides
         // whether the attribute appears. When the flag is false the attribute is omitted rather
         // than written as false.
         if (value.IsAssociatedSpecified)
         {
            XmlWriteHelper.WriteBoolean(writer, value.IsAssociated, "IsAssociated", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Attribute);
         }

         // A null ParentFolderId writes nothing. When it is set, it is written as a ParentFolderId
         // child element in the types namespace.
         if (value.ParentFolderId != null)
         {
            parentFolderIdSerializer = FolderIdSerializer.Create("ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
            parentFolderIdSerializer.Serialize(writer, value.ParentFolderId);
         }

         // ItemId follows the same null check. When both ids are set, ParentFolderId comes first
         // because of the call order here.
         if (value.ItemId != null)
         {
            itemIdSerializer = ItemIdSerializer.Create("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
            itemIdSerializer.Serialize(writer, value.ItemId);
         }

         // Data is always written as a base64-encoded Data element, last among the children, with
         // no null check in this method.
         XmlWriteHelper.WriteBase64(writer, value.Data, "Data", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
         if (ElementName != null)
         {
            writer.WriteEndElement();
         }
      }
   }

   /// <summary>
   /// Serializes a FolderResponseShape: a BaseShape element, then, when present, an
   /// AdditionalProperties element listing each property path with the serializer that matches its
   /// runtime type.
   /// </summary>
   internal class FolderResponseShapeSerializer : XmlElementSerializer<FolderResponseShape>
   {
      /// <summary>
      /// Each of these four fields is assigned from the cache inside the loop for entries of its
      /// type.
      /// </summary>
      IndexedFieldUriSerializer indexedFieldUriSerializer;
      PropertyPathSerializer propertyPathSerializer;
      ExtendedFieldUriSerializer extendedFieldUriSerializer;
      FieldUriSerializer fieldUriSerializer;

      public static FolderResponseShapeSerializer Create(string elementName, string xmlNamespace)
      {
         FolderResponseShapeSerializer serializer = SerializerCache.Get<FolderResponseShapeSerializer>(xmlNamespace + "/" + elementName);
         if (serializer == null)
         {
            serializer = new FolderResponseShapeSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
         }
         return serializer;
      }

      public FolderResponseShapeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
      {
      }

      public override void Serialize(XmlWriter writer, FolderResponseShape value)
      {
         if (ElementName != null)
         {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
         }

         // BaseShape is always written first, as a child element in the types namespace.
         XmlWriteHelper.WriteEnum(writer, value.BaseShape, "BaseShape", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
         // A null AdditionalProperties array writes nothing. An empty array still writes an empty
         // AdditionalProperties element, because the start and end calls sit outside the loop.
         if (value.AdditionalProperties != null)
         {
            // This wrapper uses the literal prefix "t" rather than a prefix looked up from
            // NamespacePrefixes, as the outer element does.
            writer.WriteStartElement("t", "AdditionalProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
            PropertyPath[] paths = value.AdditionalProperties;
            int index = 0;
            // Walks the array in order, so the output keeps the caller's order of paths. A null
            // entry would throw at GetType before any branch runs.
            while (index < paths.Length)
            {
               PropertyPath path = paths[index];
               // The checks compare the exact runtime type, so at most one branch fires per entry.
               // An entry of a type not listed, such as a subclass of one of these four, produces
               // no output and the loop moves on.
               if (path.GetType() == typeof(IndexedFieldUri))
               {
                  indexedFieldUriSerializer = IndexedFieldUriSerializer.Create("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                  indexedFieldUriSerializer.Serialize(writer, (IndexedFieldUri)path);
               }

               // A plain PropertyPath goes through SerializePath rather than Serialize, written
               // under the element name Path.
               if (path.GetType() == typeof(PropertyPath))
               {
                  propertyPathSerializer = PropertyPathSerializer.Create("Path", "http://schemas.microsoft.com/exchange/services/2006/types");
                  propertyPathSerializer.SerializePath(writer, path);
               }

               if (path.GetType() == typeof(ExtendedFieldUri))
               {
                  extendedFieldUriSerializer = ExtendedFieldUriSerializer.Create("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                  extendedFieldUriSerializer.Serialize(writer, (ExtendedFieldUri)path);
               }

               if (path.GetType() == typeof(FieldUri))
               {
                  fieldUriSerializer = FieldUriSerializer.Create("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                  fieldUriSerializer.Serialize(writer, (FieldUri)path);
               }

               // The index advances whether or not a branch matched, so an unmatched entry cannot
               // stall the loop.
               index++;
            }

            // Closes AdditionalProperties. It sits inside the null check, paired with the start
            // written above.
            writer.WriteEndElement();
         }

         if (ElementName != null)
         {
            writer.WriteEndElement();
         }
      }
   }

   /// <summary>
   /// Serializes a GetUMSubscriberCallAnsweringDataRequest: base request content, then a Timeout
   /// element in the messages namespace.
   /// </summary>
   internal class GetUMSubscriberCallAnsweringDataRequestSerializer : XmlElementSerializer<GetUMSubscriberCallAnsweringDataRequest>
   {
      BaseRequestSerializer baseRequestSerializer;

      public static GetUMSubscriberCallAnsweringDataRequestSerializer Create(string elementName, string xmlNamespace)
      {
         GetUMSubscriberCallAnsweringDataRequestSerializer serializer = SerializerCache.Get<GetUMSubscriberCallAnsweringDataRequestSerializer>(xmlNamespace + "/" + elementName);
         if (serializer == null)
         {
            serializer = new GetUMSubscriberCallAnsweringDataRequestSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
         }
         return serializer;
      }

      public GetUMSubscriberCallAnsweringDataRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
      {
         // The base request helper gets a null element name and this serializer's namespace, so
         // base members are written inline in this element.
         baseRequestSerializer = BaseRequestSerializer.Create(null, xmlNamespace);
      }

      public override void Serialize(XmlWriter writer, GetUMSubscriberCallAnsweringDataRequest value)
      {
         if (ElementName != null)
         {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
         }

         // Base request members are written before the type's own Timeout element, so base content
         // always comes first in the output.
         baseRequestSerializer.SerializeContent(writer, value);
         XmlWriteHelper.WriteString(writer, value.Timeout, "Timeout", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);
         if (ElementName != null)
         {
            writer.WriteEndElement();
         }
      }
   }

   /// <summary>
   /// Serializes a MeetingStateRequest: base request content, a GlobalObjectId element, then an
   /// optional StateDefinition element.
   /// </summary>
   internal class MeetingStateRequestSerializer : XmlElementSerializer<MeetingStateRequest>
   {
      BaseRequestSerializer baseRequestSerializer;
      StateDefinitionSerializer stateDefinitionSerializer;

      public static MeetingStateRequestSerializer Create(string elementName, string xmlNamespace)
      {
         MeetingStateRequestSerializer serializer = SerializerCache.Get<MeetingStateRequestSerializer>(xmlNamespace + "/" + elementName);
         if (serializer == null)
         {
            serializer = new MeetingStateRequestSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
         }
         return serializer;
      }

      public MeetingStateRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
      {
         baseRequestSerializer = BaseRequestSerializer.Create(null, xmlNamespace);
      }

      public override void Serialize(XmlWriter writer, MeetingStateRequest value)
      {
         if (ElementName != null)
         {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
         }

         baseRequestSerializer.SerializeContent(writer, value);
         // GlobalObjectId is written on every call. Only StateDefinition below is guarded by a
         // null check.
         XmlWriteHelper.WriteString(writer, value.GlobalObjectId, "GlobalObjectId", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);
         // A null StateDefinition writes nothing. Otherwise it is delegated to the cached
         // StateDefinition serializer in the messages namespace.
         if (value.StateDefinition != null)
         {
            stateDefinitionSerializer = StateDefinitionSerializer.Create("StateDefinition", "http://schemas.microsoft.com/exchange/services/2006/messages");
            stateDefinitionSerializer.Serialize(writer, value.StateDefinition);
         }

         if (ElementName != null)
         {
            writer.WriteEndElement();
         }
      }
   }

   /// <summary>
   /// Serializes a GetUMPinRequest, which has no members beyond the base request. The output is the
   /// optional wrapper around base request content.
   /// </summary>
   internal class GetUMPinRequestSerializer : XmlElementSerializer<GetUMPinRequest>
   {
      BaseRequestSerializer baseRequestSerializer;

      public static GetUMPinRequestSerializer Create(string elementName, string xmlNamespace)
      {
         GetUMPinRequestSerializer serializer = SerializerCache.Get<GetUMPinRequestSerializer>(xmlNamespace + "/" + elementName);
         if (serializer == null)
         {
            serializer = new GetUMPinRequestSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
         }
         return serializer;
      }

      public GetUMPinRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
      {
         baseRequestSerializer = BaseRequestSerializer.Create(null, xmlNamespace);
      }

      public override void Serialize(XmlWriter writer, GetUMPinRequest value)
      {
         if (ElementName != null)
         {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
         }

         // The base request content is the whole body of this element.
         baseRequestSerializer.SerializeContent(writer, value);
         if (ElementName != null)
         {
            writer.WriteEndElement();
         }
      }
   }

   /// <summary>
   /// Serializes an InitUMMailboxRequest: base request content, optional PinInfo, then
   /// UserUMMailboxPolicyGuid.
   /// </summary>
   internal class InitUMMailboxRequestSerializer : XmlElementSerializer<InitUMMailboxRequest>
   {
      BaseRequestSerializer baseRequestSerializer;
      PinInfoSerializer pinInfoSerializer;

      public static InitUMMailboxRequestSerializer Create(string elementName, string xmlNamespace)
      {
         InitUMMailboxRequestSerializer serializer = SerializerCache.Get<InitUMMailboxRequestSerializer>(xmlNamespace + "/" + elementName);
         if (serializer == null)
         {
            serializer = new InitUMMailboxRequestSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
         }
         return serializer;
      }

      public InitUMMailboxRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
      {
         baseRequestSerializer = BaseRequestSerializer.Create(null, xmlNamespace);
      }

      public override void Serialize(XmlWriter writer, InitUMMailboxRequest value)
      {
         if (ElementName != null)
         {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
         }

         baseRequestSerializer.SerializeContent(writer, value);
         // PinInfo is skipped when null. Otherwise it is written as a PinInfo element before the
         // policy guid, which fixes the element order.
         if (value.PinInfo != null)
         {
            pinInfoSerializer = PinInfoSerializer.Create("PinInfo", "http://schemas.microsoft.com/exchange/services/2006/messages");
            pinInfoSerializer.Serialize(writer, value.PinInfo);
         }

         // The policy guid is written as a string element on every call, whether or not PinInfo
         // was present.
         XmlWriteHelper.WriteString(writer, value.UserUMMailboxPolicyGuid, "UserUMMailboxPolicyGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);
         if (ElementName != null)
         {
            writer.WriteEndElement();
         }
      }
   }

   /// <summary>
   /// Serializes a SaveUMPinRequest with the same layout as the InitUMMailboxRequest serializer:
   /// base content, optional PinInfo, then UserUMMailboxPolicyGuid.
   /// </summary>
   internal class SaveUMPinRequestSerializer : XmlElementSerializer<SaveUMPinRequest>
   {
      BaseRequestSerializer baseRequestSerializer;
      PinInfoSerializer pinInfoSerializer;

      public static SaveUMPinRequestSerializer Create(string elementName, string xmlNamespace)
      {
         SaveUMPinRequestSerializer serializer = SerializerCache.Get<SaveUMPinRequestSerializer>(xmlNamespace + "/" + elementName);
         if (serializer == null)
         {
            serializer = new SaveUMPinRequestSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
         }
         return serializer;
      }

      public SaveUMPinRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
      {
         baseRequestSerializer = BaseRequestSerializer.Create(null, xmlNamespace);
      }

      public override void Serialize(XmlWriter writer, SaveUMPinRequest value)
      {
         if (ElementName != null)
         {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
         }

         baseRequestSerializer.SerializeContent(writer, value);
         // PinInfo is optional and is skipped when null, exactly as in the InitUMMailboxRequest
         // serializer.
         if (value.PinInfo != null)
         {
            pinInfoSerializer = PinInfoSerializer.Create("PinInfo", "http://schemas.microsoft.com/exchange/services/2006/messages");
            pinInfoSerializer.Serialize(writer, value.PinInfo);
         }

         XmlWriteHelper.WriteString(writer, value.UserUMMailboxPolicyGuid, "UserUMMailboxPolicyGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);
         if (ElementName != null)
         {
            writer.WriteEndElement();
         }
      }
   }

   /// <summary>
   /// Serializes a ResetUMMailboxRequest: base request content followed by a KeepProperties
   /// element.
   /// </summary>
   internal class ResetUMMailboxRequestSerializer : XmlElementSerializer<ResetUMMailboxRequest>
   {
      BaseRequestSerializer baseRequestSerializer;

      public static ResetUMMailboxRequestSerializer Create(string elementName, string xmlNamespace)
      {
         ResetUMMailboxRequestSerializer serializer = SerializerCache.Get<ResetUMMailboxRequestSerializer>(xmlNamespace + "/" + elementName);
         if (serializer == null)
         {
            serializer = new ResetUMMailboxRequestSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
         }
         return serializer;
      }

      public ResetUMMailboxRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
      {
         baseRequestSerializer = BaseRequestSerializer.Create(null, xmlNamespace);
      }

      public override void Serialize(XmlWriter writer, ResetUMMailboxRequest value)
      {
         if (ElementName != null)
         {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
         }

         baseRequestSerializer.SerializeContent(writer, value);
         // KeepProperties has no Specified flag here, so it is written on every call, including
         // when its value is false.
         XmlWriteHelper.WriteBoolean(writer, value.KeepProperties, "KeepProperties", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);
         if (ElementName != null)
         {
            writer.WriteEndElement();
         }
      }
   }

   /// <summary>
   /// Serializes a DisableUMMailboxRequest, which adds nothing to the base request. The output is
   /// only the base content inside the optional wrapper.
   /// </summary>
   internal class DisableUMMailboxRequestSerializer : XmlElementSerializer<DisableUMMailboxRequest>
   {
      BaseRequestSerializer baseRequestSerializer;

      public static DisableUMMailboxRequestSerializer Create(string elementName, string xmlNamespace)
      {
         DisableUMMailboxRequestSerializer serializer = SerializerCache.Get<DisableUMMailboxRequestSerializer>(xmlNamespace + "/" + elementName);
         if (serializer == null)
         {
            serializer = new DisableUMMailboxRequestSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
         }
         return serializer;
      }

      public DisableUMMailboxRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
      {
         baseRequestSerializer = BaseRequestSerializer.Create(null, xmlNamespace);
      }

      public override void Serialize(XmlWriter writer, DisableUMMailboxRequest value)
      {
         if (ElementName != null)
         {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
         }

         baseRequestSerializer.SerializeContent(writer, value);
         if (ElementName != null)
         {
            writer.WriteEndElement();
         }
      }
   }

   /// <summary>
   /// Serializes a GetUMCallSummaryRequest: base request content, then two guid strings and a
   /// GroupRecordsBy enum, all as elements in the messages namespace.
   /// </summary>
   internal class GetUMCallSummaryRequestSerializer : XmlElementSerializer<GetUMCallSummaryRequest>
   {
      BaseRequestSerializer baseRequestSerializer;

      public static GetUMCallSummaryRequestSerializer Create(string elementName, string xmlNamespace)
      {
         GetUMCallSummaryRequestSerializer serializer = SerializerCache.Get<GetUMCallSummaryRequestSerializer>(xmlNamespace + "/" + elementName);
         if (serializer == null)
         {
            serializer = new GetUMCallSummaryRequestSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
         }
         return serializer;
      }

      public GetUMCallSummaryRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
      {
         baseRequestSerializer = BaseRequestSerializer.Create(null, xmlNamespace);
      }

      public override void Serialize(XmlWriter writer, GetUMCallSummaryRequest value)
      {
         if (ElementName != null)
         {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
         }

         baseRequestSerializer.SerializeContent(writer, value);
         // The element name comes from this string literal, not from the property name. Renaming
         // the property leaves the XML unchanged, and editing the literal changes what is sent.
         XmlWriteHelper.WriteString(writer, value.DialPlanGuid, "DailPlanGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);
         XmlWriteHelper.WriteString(writer, value.GatewayGuid, "GatewayGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);
         // GroupRecordsBy is written last and on every call, since an enum value is never null.
         XmlWriteHelper.WriteEnum(writer, value.GroupRecordsBy, "GroupRecordsBy", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);
         if (ElementName != null)
         {
            writer.WriteEndElement();
         }
      }
   }

   /// <summary>
   /// Serializes a GetUMCallDataRecordsRequest: base content, four optional values controlled by
   /// Specified flags, then a user DN string and a FilterBy enum.
   /// </summary>
   internal class GetUMCallDataRecordsRequestSerializer : XmlElementSerializer<GetUMCallDataRecordsRequest>
   {
      BaseRequestSerializer baseRequestSerializer;

      public static GetUMCallDataRecordsRequestSerializer Create(string elementName, string xmlNamespace)
      {
         GetUMCallDataRecordsRequestSerializer serializer = SerializerCache.Get<GetUMCallDataRecordsRequestSerializer>(xmlNamespace + "/" + elementName);
         if (serializer == null)
         {
            serializer = new GetUMCallDataRecordsRequestSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
         }
         return serializer;
      }

      public GetUMCallDataRecordsRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
      {
         baseRequestSerializer = BaseRequestSerializer.Create(null, xmlNamespace);
      }

      public override void Serialize(XmlWriter writer, GetUMCallDataRecordsRequest value)
      {
         if (ElementName != null)
         {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
         }

         baseRequestSerializer.SerializeContent(writer, value);
         // StartDateTime, EndDateTime, Offset and NumberOfRecords are value types, so each has its
         // own Specified flag. Each value is written only when its flag is true, so any subset can
         // appear, always in this order.
         if (value.StartDateTimeSpecified)
         {
            XmlWriteHelper.WriteDateTime(writer, value.StartDateTime, "StartDateTime", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);
         }

         if (value.EndDateTimeSpecified)
         {
            XmlWriteHelper.WriteDateTime(writer, value.EndDateTime, "EndDateTime", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);
         }

         if (value.OffsetSpecified)
         {
            XmlWriteHelper.WriteInt32(writer, value.Offset, "Offset", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);
         }

         if (value.NumberOfRecordsSpecified)
         {
            XmlWriteHelper.WriteInt32(writer, value.NumberOfRecords, "NumberOfRecords", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);
         }

         // UserLegacyExchangeDN and FilterBy are not gated by flags and are written on every call,
         // after the optional values.
         XmlWriteHelper.WriteString(writer, value.UserLegacyExchangeDN, "UserLegacyExchangeDN", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);
         XmlWriteHelper.WriteEnum(writer, value.FilterBy, "FilterBy", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);
         if (ElementName != null)
         {
            writer.WriteEndElement();
         }
      }
   }

   /// <summary>
   /// Serializes a SaveUMCallDataRecordRequest: base request content, then the optional call data
   /// record.
   /// </summary>
   internal class SaveUMCallDataRecordRequestSerializer : XmlElementSerializer<SaveUMCallDataRecordRequest>
   {
      BaseRequestSerializer baseRequestSerializer;
      CallDataRecordSerializer callDataRecordSerializer;

      public static SaveUMCallDataRecordRequestSerializer Create(string elementName, string xmlNamespace)
      {
         SaveUMCallDataRecordRequestSerializer serializer = SerializerCache.Get<SaveUMCallDataRecordRequestSerializer>(xmlNamespace + "/" + elementName);
         if (serializer == null)
         {
            serializer = new SaveUMCallDataRecordRequestSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
         }
         return serializer;
      }

      public SaveUMCallDataRecordRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
      {
         baseRequestSerializer = BaseRequestSerializer.Create(null, xmlNamespace);
      }

      public override void Serialize(XmlWriter writer, SaveUMCallDataRecordRequest value)
      {
         if (ElementName != null)
         {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
         }

         baseRequestSerializer.SerializeContent(writer, value);
         if (value.CallDataRecord != null)
         {
            // The CallDataRecord property is written under the element name CDRData, so the XML
            // name differs from the property name.
            callDataRecordSerializer = CallDataRecordSerializer.Create("CDRData", "http://schemas.microsoft.com/exchange/services/2006/messages");
            callDataRecordSerializer.Serialize(writer, value.CallDataRecord);
         }

         if (ElementName != null)
         {
            writer.WriteEndElement();
         }
      }
   }

   /// <summary>
   /// Serializes a CompleteFindInGALSpeechRecognitionRequest: base content, an optional
   /// RecognitionId element, then the AudioData payload.
   /// </summary>
   internal class CompleteFindInGALSpeechRecognitionRequestSerializer : XmlElementSerializer<CompleteFindInGALSpeechRecognitionRequest>
   {
      BaseRequestSerializer baseRequestSerializer;
      RecognitionIdSerializer recognitionIdSerializer;

      public static CompleteFindInGALSpeechRecognitionRequestSerializer Create(string elementName, string xmlNamespace)
      {
         CompleteFindInGALSpeechRecognitionRequestSerializer serializer = SerializerCache.Get<CompleteFindInGALSpeechRecognitionRequestSerializer>(xmlNamespace + "/" + elementName);
         if (serializer == null)
         {
            serializer = new CompleteFindInGALSpeechRecognitionRequestSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
         }
         return serializer;
      }

      public CompleteFindInGALSpeechRecognitionRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
      {
         baseRequestSerializer = BaseRequestSerializer.Create(null, xmlNamespace);
      }

      public override void Serialize(XmlWriter writer, CompleteFindInGALSpeechRecognitionRequest value)
      {
         if (ElementName != null)
         {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
         }

         baseRequestSerializer.SerializeContent(writer, value);
         // RecognitionId is written only when non-null. Otherwise the output goes straight from
         // base content to AudioData.
         if (value.RecognitionId != null)
         {
            recognitionIdSerializer = RecognitionIdSerializer.Create("RecognitionId", "http://schemas.microsoft.com/exchange/services/2006/messages");
            recognitionIdSerializer.Serialize(writer, value.RecognitionId);
         }

         // AudioData is always written as a base64 element and closes the content of this request.
         XmlWriteHelper.WriteBase64(writer, value.AudioData, "AudioData", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);
         if (ElementName != null)
         {
            writer.WriteEndElement();
         }
      }
   }

   /// <summary>
   /// Serializes a StartFindInGALSpeechRecognitionRequest: base content, then Culture, TimeZone,
   /// UserObjectGuid and TenantGuid as string elements.
   /// </summary>
   internal class StartFindInGALSpeechRecognitionRequestSerializer : XmlElementSerializer<StartFindInGALSpeechRecognitionRequest>
   {
      BaseRequestSerializer baseRequestSerializer;

      public static StartFindInGALSpeechRecognitionRequestSerializer Create(string elementName, string xmlNamespace)
      {
         StartFindInGALSpeechRecognitionRequestSerializer serializer = SerializerCache.Get<StartFindInGALSpeechRecognitionRequestSerializer>(xmlNamespace + "/" + elementName);
         if (serializer == null)
         {
            serializer = new StartFindInGALSpeechRecognitionRequestSerializer(elementName, xmlNamespace);
            SerializerCache.Add(serializer);
         }
         return serializer;
      }

      public StartFindInGALSpeechRecognitionRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
      {
         baseRequestSerializer = BaseRequestSerializer.Create(null, xmlNamespace);
      }

      public override void Serialize(XmlWriter writer, StartFindInGALSpeechRecognitionRequest value)
      {
         if (ElementName != null)
         {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
         }

         baseRequestSerializer.SerializeContent(writer, value);
         // The four strings are written unconditionally and in this order, which sets their order
         // in the output.
         XmlWriteHelper.WriteString(writer, value.Culture, "Culture", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);
         XmlWriteHelper.WriteString(writer, value.TimeZone, "TimeZone", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);
         XmlWriteHelper.WriteString(writer, value.UserObjectGuid, "UserObjectGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);
         XmlWriteHelper.WriteString(writer, value.TenantGuid, "TenantGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlValueKind.Element);
         if (ElementName != null)
         {
            writer.WriteEndElement();
         }
      }
   }
}
