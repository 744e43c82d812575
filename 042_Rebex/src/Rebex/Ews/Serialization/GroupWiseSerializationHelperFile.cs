/*
 * Turns EWS model objects into XML on an XmlWriter, with one serializer class per model type. Each
 * class is obtained through a static GetInstance that looks in SerializerCache under the key
 * xmlNamespace + "/" + elementName, and on a miss constructs a new instance and registers it with
 * SerializerCache.Add. Serialize opens a wrapper element only when ElementName is non-null. A
 * serializer created with a null name writes its children straight into whatever element the
 * caller already has open, which is how response types reuse ResponseBaseSerializer or
 * BaseEntitySerializer for their shared leading fields. Nested objects and list items go to child
 * serializers fetched through GetInstance when needed, and child elements appear in the order of
 * the write calls.
 */
namespace Rebex.Ews.Serialization
{
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Writes each string in Values as a Value element in the types namespace, in list order,
    /// inside the optional wrapper element.
    /// </summary>
    class PropertyValuesSerializer : XmlElementSerializer<PropertyValues>
    {
        /// <summary>
        /// The cache key joins namespace and element name with a slash: ("Value", types namespace)
        /// gives the types namespace URI followed by "/Value". On a miss a new serializer is built
        /// and handed to SerializerCache.Add, so later lookups find it instead of constructing
        /// another.
        /// </summary>
        public static PropertyValuesSerializer GetInstance(string elementName, string xmlNamespace)
        {
            PropertyValuesSerializer serializer = SerializerCache.Get<PropertyValuesSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new PropertyValuesSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }

            return serializer;
        }

        public PropertyValuesSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        /// <summary>
        /// Start and end of the wrapper are guarded by the same ElementName test, so they are
        /// written either together or not at all, and the writer stays balanced.
        /// </summary>
        public override void Serialize(XmlWriter writer, PropertyValues value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);

            // A null Values list writes no Value children, so the result is an empty wrapper
            // element, or no output at all when ElementName is null.
            if (value.Values != null)
                foreach (string text in value.Values)
                    if (text.GetType() == typeof(string))
                        XmlWriterHelper.WriteString(writer, text, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueMode.Optional);

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }


    /// <summary>
    /// Produces the same output shape as PropertyValuesSerializer: one Value element in the types
    /// namespace per string in Values, in list order, and nothing inside the wrapper when Values is
    /// null.
    /// </summary>
    class DictionaryObjectValuesSerializer : XmlElementSerializer<DictionaryObjectValues>
    {
        public static DictionaryObjectValuesSerializer GetInstance(string elementName, string xmlNamespace)
        {
            DictionaryObjectValuesSerializer serializer = SerializerCache.Get<DictionaryObjectValuesSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new DictionaryObjectValuesSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }

            return serializer;
        }

        public DictionaryObjectValuesSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        /// <summary>
        /// Writes the wrapper start, then the Value children, then the wrapper end. Skipping the
        /// start while keeping the end would unbalance the writer, so both use the same ElementName
        /// check.
        /// </summary>
        public override void Serialize(XmlWriter writer, DictionaryObjectValues value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);

            if (value.Values != null)
                foreach (string text in value.Values)
                    if (text.GetType() == typeof(string))
                        XmlWriterHelper.WriteString(writer, text, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueMode.Optional);

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }


    /// <summary>
    /// Writes a function call as a required Name enum element followed by one Argument element per
    /// FunctionArgument, with no container element around the arguments.
    /// </summary>
    class FunctionCallSerializer : XmlElementSerializer<FunctionCall>
    {
        /// <summary>
        /// Reassigned from the cache for every argument inside Serialize rather than set in the
        /// constructor, so between calls it holds the last serializer fetched.
        /// </summary>
        private FunctionArgumentSerializer argumentSerializer;
        public static FunctionCallSerializer GetInstance(string elementName, string xmlNamespace)
        {
            FunctionCallSerializer serializer = SerializerCache.Get<FunctionCallSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new FunctionCallSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }

            return serializer;
        }

        public FunctionCallSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public override void Serialize(XmlWriter writer, FunctionCall value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);

            // Name is written before any argument, so the Name element always precedes the
            // Argument elements in the output.
            XmlWriterHelper.WriteEnum(writer, value.Name, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueMode.Required);

            // A null Arguments list writes no arguments. The GetType comparison matches only
            // objects whose runtime type is exactly FunctionArgument, so instances of a derived
            // type are passed over and produce no element.
            if (value.Arguments != null)
                foreach (FunctionArgument item in value.Arguments)
                    if (item.GetType() == typeof(FunctionArgument)) {
                        // Every argument becomes an Argument element in the types namespace,
                        // whatever namespace this FunctionCall serializer was created with.
                        argumentSerializer = FunctionArgumentSerializer.GetInstance("Argument", "http://schemas.microsoft.com/exchange/services/2006/types");
                        argumentSerializer.Serialize(writer, item);
                    }

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }


    /// <summary>
    /// Writes a function argument as a single Value string element in the types namespace, inside
    /// the optional wrapper.
    /// </summary>
    class FunctionArgumentSerializer : XmlElementSerializer<FunctionArgument>
    {
        public static FunctionArgumentSerializer GetInstance(string elementName, string xmlNamespace)
        {
            FunctionArgumentSerializer serializer = SerializerCache.Get<FunctionArgumentSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new FunctionArgumentSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }

            return serializer;
        }

        public FunctionArgumentSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public override void Serialize(XmlWriter writer, FunctionArgument value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);

            // Value is passed in Required mode, unlike the Optional strings written by the
            // property value serializers above.
            XmlWriterHelper.WriteString(writer, value.Value, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueMode.Required);

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }


    /// <summary>
    /// Writes a unified messaging properties response as the shared response fields followed by
    /// three properties of its own.
    /// </summary>
    class UnifiedMessagingPropertiesResponseSerializer : XmlElementSerializer<UnifiedMessagingPropertiesResponse>
    {
        /// <summary>
        /// Prepared once in the constructor with a null element name, so the base serializer writes
        /// its children without a wrapper of its own.
        /// </summary>
        private UnifiedMessagingResponseBaseSerializer baseSerializer;
        public static UnifiedMessagingPropertiesResponseSerializer GetInstance(string elementName, string xmlNamespace)
        {
            UnifiedMessagingPropertiesResponseSerializer serializer = SerializerCache.Get<UnifiedMessagingPropertiesResponseSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new UnifiedMessagingPropertiesResponseSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }

            return serializer;
        }

        public UnifiedMessagingPropertiesResponseSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            // With a null elementName the cache key is xmlNamespace + "/", because C# string
            // concatenation treats null as empty. Because this base serializer has no ElementName,
            // its Serialize writes no start or end element.
            baseSerializer = UnifiedMessagingResponseBaseSerializer.GetInstance(null, xmlNamespace);
        }

        public override void Serialize(XmlWriter writer, UnifiedMessagingPropertiesResponse value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);

            // The base fields are written first, inside this element, and UmEnabled,
            // PlayOnPhoneDialString and PlayOnPhoneEnabled follow in that order. Swapping these
            // calls changes the order of the child elements in the document.
            baseSerializer.Serialize(writer, value);
            XmlWriterHelper.WriteBoolean(writer, value.UmEnabled, "UmEnabled", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueMode.Optional);
            XmlWriterHelper.WriteString(writer, value.PlayOnPhoneDialString, "PlayOnPhoneDialString", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueMode.Optional);
            XmlWriterHelper.WriteBoolean(writer, value.PlayOnPhoneEnabled, "PlayOnPhoneEnabled", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueMode.Optional);

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }


    /// <summary>
    /// Writes an element with no content. The value argument is never read, and with a null
    /// ElementName nothing is written at all.
    /// </summary>
    class EmptyElementSerializer : XmlElementSerializer<EmptyElement>
    {
        public static EmptyElementSerializer GetInstance(string elementName, string xmlNamespace)
        {
            EmptyElementSerializer serializer = SerializerCache.Get<EmptyElementSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new EmptyElementSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }

            return serializer;
        }

        public EmptyElementSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public override void Serialize(XmlWriter writer, EmptyElement value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }


    /// <summary>
    /// Writes a response message container: the shared response fields, then a ResponseMessages
    /// element in the messages namespace holding one element per ResponseMessage.
    /// </summary>
    class BaseResponseMessageSerializer : XmlElementSerializer<BaseResponseMessage>
    {
        private ResponseBaseSerializer responseSerializer;
        /// <summary>
        /// Fetched from the cache for each item inside Serialize, not in the constructor, so it
        /// holds the serializer from the last item written.
        /// </summary>
        private ResponseMessageElementSerializer messageSerializer;
        public static BaseResponseMessageSerializer GetInstance(string elementName, string xmlNamespace)
        {
            BaseResponseMessageSerializer serializer = SerializerCache.Get<BaseResponseMessageSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new BaseResponseMessageSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }

            return serializer;
        }

        public BaseResponseMessageSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            // Only the base serializer is prepared here, with a null name so its fields land
            // inside this element. The item serializer is looked up later, inside Serialize.
            responseSerializer = ResponseBaseSerializer.GetInstance(null, xmlNamespace);
        }

        public override void Serialize(XmlWriter writer, BaseResponseMessage value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);

            // Base fields come before the ResponseMessages list, so they appear first among this
            // element's children.
            responseSerializer.Serialize(writer, value);

            // A null list leaves out the ResponseMessages element entirely. An empty list still
            // writes the ResponseMessages start and end with nothing between them.
            if (value.ResponseMessages != null) {
                // The container uses the literal prefix m with the messages namespace instead of
                // asking XmlNamespaces.GetPrefix, as the wrapper elements do.
                writer.WriteStartElement("m", "ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");

                foreach (ResponseMessage item in value.ResponseMessages) {
                    // Each ResponseMessage is handed to the cached item serializer for the
                    // messages namespace and written inside the open ResponseMessages element.
                    messageSerializer = ResponseMessageElementSerializer.GetInstance("", "http://schemas.microsoft.com/exchange/services/2006/messages");
                    messageSerializer.Serialize(writer, item);
                }

                writer.WriteEndElement();
            }

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }


    /// <summary>
    /// Writes a response that lists updated items: the shared response fields, then an
    /// UpdatedItemIds container holding one ItemId element per id.
    /// </summary>
    class UpdatedItemsResponseSerializer : XmlElementSerializer<UpdatedItemsResponse>
    {
        private ResponseBaseSerializer responseSerializer;
        /// <summary>
        /// Reassigned from the cache for each id inside Serialize; the constructor never sets it.
        /// </summary>
        private ItemIdSerializer itemIdSerializer;
        public static UpdatedItemsResponseSerializer GetInstance(string elementName, string xmlNamespace)
        {
            UpdatedItemsResponseSerializer serializer = SerializerCache.Get<UpdatedItemsResponseSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new UpdatedItemsResponseSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }

            return serializer;
        }

        public UpdatedItemsResponseSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            // A null element name makes the base serializer write the shared response fields
            // inline, inside this element.
            responseSerializer = ResponseBaseSerializer.GetInstance(null, xmlNamespace);
        }

        public override void Serialize(XmlWriter writer, UpdatedItemsResponse value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);

            responseSerializer.Serialize(writer, value);

            // A null UpdatedItemIds list omits the container, while an empty list writes an empty
            // UpdatedItemIds element.
            if (value.UpdatedItemIds != null) {
                writer.WriteStartElement("m", "UpdatedItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");

                foreach (ItemId item in value.UpdatedItemIds) {
                    // The ItemId children are in the types namespace, while their UpdatedItemIds
                    // container is in the messages namespace under prefix m.
                    itemIdSerializer = ItemIdSerializer.GetInstance("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    itemIdSerializer.Serialize(writer, item);
                }

                writer.WriteEndElement();
            }

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }


    /// <summary>
    /// Writes a reminders response: the shared response fields, then a Reminders container in the
    /// messages namespace with one Reminder element per entry.
    /// </summary>
    class GetRemindersResponseSerializer : XmlElementSerializer<GetRemindersResponse>
    {
        private ResponseBaseSerializer responseSerializer;
        /// <summary>
        /// Fetched again from the cache on every loop iteration in Serialize.
        /// </summary>
        private ReminderSerializer reminderSerializer;
        public static GetRemindersResponseSerializer GetInstance(string elementName, string xmlNamespace)
        {
            GetRemindersResponseSerializer serializer = SerializerCache.Get<GetRemindersResponseSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new GetRemindersResponseSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }

            return serializer;
        }

        public GetRemindersResponseSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            // Set up once, with a null element name so the response base writes its fields without
            // a wrapper.
            responseSerializer = ResponseBaseSerializer.GetInstance(null, xmlNamespace);
        }

        public override void Serialize(XmlWriter writer, GetRemindersResponse value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);

            responseSerializer.Serialize(writer, value);

            // Null leaves out the Reminders container, while an empty list writes it with no
            // children.
            if (value.Reminders != null) {
                writer.WriteStartElement("m", "Reminders", "http://schemas.microsoft.com/exchange/services/2006/messages");

                foreach (Reminder item in value.Reminders) {
                    // Each reminder is written by ReminderSerializer as a Reminder element in the
                    // types namespace, in list order.
                    reminderSerializer = ReminderSerializer.GetInstance("Reminder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    reminderSerializer.Serialize(writer, item);
                }

                writer.WriteEndElement();
            }

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }


    /// <summary>
    /// Writes one reminder's fields, two nested item ids and an optional group flag, in a fixed
    /// child order.
    /// </summary>
    class ReminderSerializer : XmlElementSerializer<Reminder>
    {
        /// <summary>
        /// Shared by both id fields: Serialize reassigns it before writing ItemId and again before
        /// writing RecurringMasterItemId.
        /// </summary>
        private ItemIdSerializer itemIdSerializer;
        public static ReminderSerializer GetInstance(string elementName, string xmlNamespace)
        {
            ReminderSerializer serializer = SerializerCache.Get<ReminderSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new ReminderSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }

            return serializer;
        }

        public ReminderSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public override void Serialize(XmlWriter writer, Reminder value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);

            // Child order is Subject, Location, ReminderTime, StartDate, EndDate, ItemId,
            // RecurringMasterItemId, ReminderGroup, UID. This order comes only from the sequence
            // of these calls.
            XmlWriterHelper.WriteString(writer, value.Subject, "Subject", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueMode.Optional);
            XmlWriterHelper.WriteString(writer, value.Location, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueMode.Optional);
            XmlWriterHelper.WriteDateTime(writer, value.ReminderTime, "ReminderTime", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueMode.Optional);
            XmlWriterHelper.WriteDateTime(writer, value.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueMode.Optional);
            XmlWriterHelper.WriteDateTime(writer, value.EndDate, "EndDate", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueMode.Optional);

            // Both ids use the ItemIdSerializer type and differ only in element name. Their cache
            // keys therefore differ: the types namespace plus "/ItemId" and plus
            // "/RecurringMasterItemId". Each id is written only when it is non-null.
            if (value.ItemId != null) {
                itemIdSerializer = ItemIdSerializer.GetInstance("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                itemIdSerializer.Serialize(writer, value.ItemId);
            }

            if (value.RecurringMasterItemId != null) {
                itemIdSerializer = ItemIdSerializer.GetInstance("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                itemIdSerializer.Serialize(writer, value.RecurringMasterItemId);
            }

            // ReminderGroup is written only when ReminderGroupSpecified is true. When it is false,
            // no element is written for it, whatever ReminderGroup holds.
            if (value.ReminderGroupSpecified == true)
                XmlWriterHelper.WriteEnum(writer, value.ReminderGroup, "ReminderGroup", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueMode.Optional);

            // The Uid property is written under the element name UID.
            XmlWriterHelper.WriteString(writer, value.Uid, "UID", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueMode.Optional);

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }


    /// <summary>
    /// Writes a rooms response: the shared response fields, then a Rooms container in the messages
    /// namespace holding one Room element per room.
    /// </summary>
    class GetRoomsResponseSerializer : XmlElementSerializer<GetRoomsResponse>
    {
        private ResponseBaseSerializer responseSerializer;
        /// <summary>
        /// Reassigned from the cache for each room inside Serialize.
        /// </summary>
        private RoomSerializer roomSerializer;
        public static GetRoomsResponseSerializer GetInstance(string elementName, string xmlNamespace)
        {
            GetRoomsResponseSerializer serializer = SerializerCache.Get<GetRoomsResponseSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new GetRoomsResponseSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }

            return serializer;
        }

        public GetRoomsResponseSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            // A null name keeps the response base fields inline in this element.
            responseSerializer = ResponseBaseSerializer.GetInstance(null, xmlNamespace);
        }

        public override void Serialize(XmlWriter writer, GetRoomsResponse value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);

            responseSerializer.Serialize(writer, value);

            // A null Rooms list omits the container, while an empty list writes an empty Rooms
            // element.
            if (value.Rooms != null) {
                writer.WriteStartElement("m", "Rooms", "http://schemas.microsoft.com/exchange/services/2006/messages");

                foreach (Room item in value.Rooms) {
                    // Rooms are written in the types namespace under the element name Room, each
                    // through RoomSerializer.
                    roomSerializer = RoomSerializer.GetInstance("Room", "http://schemas.microsoft.com/exchange/services/2006/types");
                    roomSerializer.Serialize(writer, item);
                }

                writer.WriteEndElement();
            }

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }


    /// <summary>
    /// Writes the entity's Id as a nested email address element named Id in the types namespace. A
    /// null Id leaves the wrapper empty, or writes nothing when ElementName is also null.
    /// </summary>
    class BaseEntitySerializer : XmlElementSerializer<BaseEntity>
    {
        /// <summary>
        /// Fetched from the cache inside Serialize, and only when Id is non-null.
        /// </summary>
        private EmailAddressSerializer addressSerializer;
        public static BaseEntitySerializer GetInstance(string elementName, string xmlNamespace)
        {
            BaseEntitySerializer serializer = SerializerCache.Get<BaseEntitySerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new BaseEntitySerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }

            return serializer;
        }

        public BaseEntitySerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public override void Serialize(XmlWriter writer, BaseEntity value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);

            if (value.Id != null) {
                addressSerializer = EmailAddressSerializer.GetInstance("Id", "http://schemas.microsoft.com/exchange/services/2006/types");
                addressSerializer.Serialize(writer, value.Id);
            }

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }


    /// <summary>
    /// Writes a room by delegating all content to BaseEntitySerializer, so a Room element contains
    /// at most the Id address.
    /// </summary>
    class RoomSerializer : XmlElementSerializer<Room>
    {
        private BaseEntitySerializer entitySerializer;
        public static RoomSerializer GetInstance(string elementName, string xmlNamespace)
        {
            RoomSerializer serializer = SerializerCache.Get<RoomSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new RoomSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }

            return serializer;
        }

        public RoomSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            // A null element name makes the entity serializer write Id directly inside the Room
            // element instead of nesting a second wrapper.
            entitySerializer = BaseEntitySerializer.GetInstance(null, xmlNamespace);
        }

        public override void Serialize(XmlWriter writer, Room value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);

            // This serializer adds no fields of its own, so the entity fields are the whole
            // content of the element.
            entitySerializer.Serialize(writer, value);

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }


    /// <summary>
    /// Writes a room lists response: the shared response fields, then a RoomLists container in the
    /// messages namespace with one Address element per EmailAddress.
    /// </summary>
    class GetRoomListsResponseSerializer : XmlElementSerializer<GetRoomListsResponse>
    {
        private ResponseBaseSerializer responseSerializer;
        /// <summary>
        /// Reassigned from the cache on every loop iteration in Serialize.
        /// </summary>
        private EmailAddressSerializer addressSerializer;
        public static GetRoomListsResponseSerializer GetInstance(string elementName, string xmlNamespace)
        {
            GetRoomListsResponseSerializer serializer = SerializerCache.Get<GetRoomListsResponseSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new GetRoomListsResponseSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }

            return serializer;
        }

        public GetRoomListsResponseSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            // A null name keeps the response base fields inline.
            responseSerializer = ResponseBaseSerializer.GetInstance(null, xmlNamespace);
        }

        public override void Serialize(XmlWriter writer, GetRoomListsResponse value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);

            responseSerializer.Serialize(writer, value);

            // A null RoomLists value omits the container, while an empty list writes RoomLists
            // with no children.
            if (value.RoomLists != null) {
                writer.WriteStartElement("m", "RoomLists", "http://schemas.microsoft.com/exchange/services/2006/messages");

                foreach (EmailAddress item in value.RoomLists) {
                    // Each list entry is an email address written as an Address element in the
                    // types namespace.
                    addressSerializer = EmailAddressSerializer.GetInstance("Address", "http://schemas.microsoft.com/exchange/services/2006/types");
                    addressSerializer.Serialize(writer, item);
                }

                writer.WriteEndElement();
            }

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }


    /// <summary>
    /// Writes an acknowledge response whose content is only the shared response fields, inside the
    /// optional wrapper.
    /// </summary>
    class AcknowledgeResponseSerializer : XmlElementSerializer<AcknowledgeResponse>
    {
        private ResponseBaseSerializer responseSerializer;
        public static AcknowledgeResponseSerializer GetInstance(string elementName, string xmlNamespace)
        {
            AcknowledgeResponseSerializer serializer = SerializerCache.Get<AcknowledgeResponseSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new AcknowledgeResponseSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }

            return serializer;
        }

        public AcknowledgeResponseSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            // Built with a null element name so the base fields are written directly inside this
            // element.
            responseSerializer = ResponseBaseSerializer.GetInstance(null, xmlNamespace);
        }

        public override void Serialize(XmlWriter writer, AcknowledgeResponse value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);

            responseSerializer.Serialize(writer, value);

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }


    /// <summary>
    /// Writes a status response made up only of the shared response fields, with the same structure
    /// as AcknowledgeResponseSerializer.
    /// </summary>
    class StatusResponseSerializer : XmlElementSerializer<StatusResponse>
    {
        private ResponseBaseSerializer responseSerializer;
        public static StatusResponseSerializer GetInstance(string elementName, string xmlNamespace)
        {
            StatusResponseSerializer serializer = SerializerCache.Get<StatusResponseSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new StatusResponseSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }

            return serializer;
        }

        public StatusResponseSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            // A null element name means the response base adds no element of its own around its
            // fields.
            responseSerializer = ResponseBaseSerializer.GetInstance(null, xmlNamespace);
        }

        public override void Serialize(XmlWriter writer, StatusResponse value)
        {
            if (ElementName != null)
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);

            responseSerializer.Serialize(writer, value);

            if (ElementName != null)
                writer.WriteEndElement();
        }
    }
}
