/*
 * Turns response and item objects into XML for the two namespaces that hold Exchange Web Services
 * types and messages, with one serializer class per element type. Each class gets its instances
 * through a static generalTypeInfoOf. That method asks mutxe.rgvev for an instance stored under
 * namespaceUri + "/" + elementName, and if none is found it builds one and hands it to
 * mutxe.lhxqt. Writing happens in pydfo, or in Serialize for the delegate base. It opens an outer
 * element only when ehwux is non-null, writes the children in a fixed order, then closes that
 * element under the same condition. Response serializers first pass the whole value to a cqsjy
 * instance and then write their own members. Nested objects and lists are written by fetching the
 * child serializer for a fixed element name and calling it on the same XmlWriter.
 */
using System.Xml;

namespace pwpwv {
    /// <summary>
    /// Writes a kjoij as a fixed sequence of children: subject, location, three date values, two
    /// optional item ids, an optional reminder group and a UID.
    /// </summary>
    internal class ReminderSerializer : cukgm<kjoij> {
        /// <summary>
        /// Holds whichever ksxwc instance pydfo fetched last. It is reassigned for ItemId and again
        /// for RecurringMasterItemId, so its value between calls means nothing.
        /// </summary>
        private ksxwc itemIdSerializer;

        /// <summary>
        /// Looks up an instance under the key namespaceUri + "/" + elementName and creates one only
        /// on a miss. For namespace N and element Reminder the key is N/Reminder. A null
        /// elementName concatenates as empty in C#, so the key becomes N followed by "/".
        /// </summary>
        public static ReminderSerializer generalTypeInfoOf(string elementName, string namespaceUri) {
            ReminderSerializer serializer = mutxe.rgvev<ReminderSerializer>(namespaceUri + "/" + elementName);
            // An instance is constructed and passed to mutxe.lhxqt only when the lookup returns
            // null, so a repeated call with the same pair can get the registered instance back
            // instead of a new one.
            if (serializer == null) {
                serializer = new ReminderSerializer(elementName, namespaceUri);
                mutxe.lhxqt(serializer);
            }

            return serializer;
        }

        /// <summary>
        /// Passes both names to the base unchanged; child serializers are fetched later, while
        /// writing, rather than here.
        /// </summary>
        public ReminderSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) { }

        /// <summary>
        /// Children are written in the order of the calls below, so reordering them changes the
        /// element order in the output document.
        /// </summary>
        public override void pydfo(XmlWriter writer, kjoij value) {
            // The wrapping element is opened only when ehwux is non-null, with its prefix taken
            // from jnlis.pfpdx applied to hfdrt. When ehwux is null, the children go straight into
            // whatever element the caller currently has open.
            if (this.ehwux != null) {
                writer.WriteStartElement(jnlis.pfpdx(this.hfdrt), this.ehwux, this.hfdrt);
            }

            // Subject and Location are passed on with no check here; whether an empty value still
            // produces an element is decided inside nzugo.pclax.
            nzugo.pclax(writer, value.vwdhq, "Subject", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
            nzugo.pclax(writer, value.gyypd, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
            // The three date-like members go through nzugo.itnkv instead of pclax, in the order
            // ReminderTime, StartDate, EndDate.
            nzugo.itnkv(writer, value.ikizi, "ReminderTime", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
            nzugo.itnkv(writer, value.xuzmi, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
            nzugo.itnkv(writer, value.ejbgq, "EndDate", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
            // ItemId is written only for a non-null oxbew. Its serializer is fetched on each call
            // under the fixed element name ItemId.
            if (value.oxbew != null)
            {
                this.itemIdSerializer = ksxwc.qoild("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.itemIdSerializer.pydfo(writer, value.oxbew);
            }

            // Reuses the same field for a second ksxwc instance under the name
            // RecurringMasterItemId, written only when hjxye is non-null.
            if (value.hjxye != null)
            {
                this.itemIdSerializer = ksxwc.qoild("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.itemIdSerializer.pydfo(writer, value.hjxye);
            }

            // ReminderGroup is guarded by the jeros flag rather than by a null check on qbyus.
            // When jeros is false the group is left out whatever qbyus holds.
            if (value.jeros)
            {
                nzugo.opaun(writer, value.qbyus, "ReminderGroup", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
            }

            // UID is always handed to nzugo.pclax and comes last, after the optional id and group
            // elements.
            nzugo.pclax(writer, value.ukrxk, "UID", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
            // This close must use exactly the same condition as the opening above. If only one of
            // the two changed, the writer would either end the caller's element or leave this one
            // open.
            if (this.ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a ykbii: first the content written by cqsjy, then an optional m:Rooms list with one
    /// Room element per entry.
    /// </summary>
    internal class GetRoomsResponseSerializer : cukgm<ykbii> {
        /// <summary>
        /// Fetched once in the constructor with a null element name and this serializer's
        /// namespace, then used for the shared response content on every call.
        /// </summary>
        private cqsjy responseSerializer;
        /// <summary>
        /// Reassigned on every loop iteration in pydfo; it only holds the last RoomSerializer
        /// returned by the lookup.
        /// </summary>
        private RoomSerializer roomSerializer;
        /// <summary>
        /// Same lookup-or-create as the other classes. The constructor below, and with it the cqsjy
        /// fetch, runs only when the lookup misses.
        /// </summary>
        public static GetRoomsResponseSerializer generalTypeInfoOf(string elementName, string namespaceUri) {
            GetRoomsResponseSerializer serializer = mutxe.rgvev<GetRoomsResponseSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new GetRoomsResponseSerializer(elementName, namespaceUri);
                mutxe.lhxqt(serializer);
            }

            return serializer;
        }

        /// <summary>
        /// Fetches the response-content serializer once here so that pydfo does not look it up on
        /// each call.
        /// </summary>
        public GetRoomsResponseSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
            this.responseSerializer = cqsjy.swiei(null, namespaceUri);
        }

        public override void pydfo(XmlWriter writer, ykbii value) {
            if (this.ehwux != null) {
                writer.WriteStartElement(jnlis.pfpdx(this.hfdrt), this.ehwux, this.hfdrt);
            }

            // The whole ykbii is passed to cqsjy.pydfo, so the shared response content comes
            // before the Rooms list.
            this.responseSerializer.pydfo(writer, value);
            // A null stsuq writes no Rooms element at all. A non-null but empty list still writes
            // an empty m:Rooms. Two rooms produce m:Rooms containing two Room elements in the
            // types namespace, in list order.
            if (value.stsuq != null)
            {
                // The list wrapper uses the fixed prefix m in the messages namespace, while its
                // Room children are written in the types namespace.
                writer.WriteStartElement("m", "Rooms", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (usdng room in value.stsuq) {
                    // The lookup is repeated for each room with the same element name and
                    // namespace. The field simply ends up holding the last instance returned.
                    this.roomSerializer = RoomSerializer.generalTypeInfoOf("Room", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.roomSerializer.pydfo(writer, room);
                }

                // Closes m:Rooms before the optional outer close, keeping the nesting balanced.
                writer.WriteEndElement();
            }

            if (this.ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a cuoxq whose only child here is an Id element, produced by an ihziw instance.
    /// </summary>
    internal class RoomTypeSerializer : cukgm<cuoxq> {
        /// <summary>
        /// Holds the ihziw instance fetched by the most recent pydfo call that had an Id to write.
        /// </summary>
        private ihziw idSerializer;

        public static RoomTypeSerializer generalTypeInfoOf(string elementName, string namespaceUri) {
            RoomTypeSerializer serializer = mutxe.rgvev<RoomTypeSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new RoomTypeSerializer(elementName, namespaceUri);
                mutxe.lhxqt(serializer);
            }

            return serializer;
        }

        public RoomTypeSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) { }

        public override void pydfo(XmlWriter writer, cuoxq value) {
            if (this.ehwux != null) {
                writer.WriteStartElement(jnlis.pfpdx(this.hfdrt), this.ehwux, this.hfdrt);
            }

            // Without gnvlg no Id is written, so the output is an empty wrapping element, or
            // nothing when ehwux is null.
            if (value.gnvlg != null)
            {
                this.idSerializer = ihziw.jmkmc("Id", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.idSerializer.pydfo(writer, value.gnvlg);
            }

            if (this.ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a usdng by wrapping the output of a RoomTypeSerializer in this serializer's own
    /// element.
    /// </summary>
    internal class RoomSerializer : cukgm<usdng> {
        /// <summary>
        /// Fetched once with a null element name; its output is written inside the element opened
        /// by this serializer.
        /// </summary>
        private RoomTypeSerializer baseSerializer;

        public static RoomSerializer generalTypeInfoOf(string elementName, string namespaceUri) {
            RoomSerializer serializer = mutxe.rgvev<RoomSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new RoomSerializer(elementName, namespaceUri);
                mutxe.lhxqt(serializer);
            }

            return serializer;
        }

        /// <summary>
        /// Looks the inner serializer up in the same namespace as this one. Its cache key is
        /// namespaceUri followed by "/".
        /// </summary>
        public RoomSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
            this.baseSerializer = RoomTypeSerializer.generalTypeInfoOf(null, namespaceUri);
        }

        public override void pydfo(XmlWriter writer, usdng value) {
            if (this.ehwux != null) {
                writer.WriteStartElement(jnlis.pfpdx(this.hfdrt), this.ehwux, this.hfdrt);
            }

            // The usdng is passed to RoomTypeSerializer.pydfo, which takes a cuoxq, so the Room
            // content is exactly what that method writes: at most an Id.
            this.baseSerializer.pydfo(writer, value);
            if (this.ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a cwqry: the shared response content, then an optional m:RoomLists list with one
    /// Address element per entry.
    /// </summary>
    internal class GetRoomListsResponseSerializer : cukgm<cwqry> {
        private cqsjy responseSerializer;
        /// <summary>
        /// Holds the ihziw instance from the last loop iteration in pydfo.
        /// </summary>
        private ihziw addressSerializer;

        public static GetRoomListsResponseSerializer generalTypeInfoOf(string elementName, string namespaceUri) {
            GetRoomListsResponseSerializer serializer = mutxe.rgvev<GetRoomListsResponseSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new GetRoomListsResponseSerializer(elementName, namespaceUri);
                mutxe.lhxqt(serializer);
            }

            return serializer;
        }

        /// <summary>
        /// Fetches the response-content serializer once at construction, as
        /// GetRoomsResponseSerializer does.
        /// </summary>
        public GetRoomListsResponseSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
            this.responseSerializer = cqsjy.swiei(null, namespaceUri);
        }

        public override void pydfo(XmlWriter writer, cwqry value) {
            if (this.ehwux != null) {
                writer.WriteStartElement(jnlis.pfpdx(this.hfdrt), this.ehwux, this.hfdrt);
            }

            // Shared response content comes before RoomLists; the cwqry is passed as is.
            this.responseSerializer.pydfo(writer, value);
            // A null xodjs leaves out RoomLists entirely, while an empty list writes an empty
            // m:RoomLists element. Entries keep their list order.
            if (value.xodjs != null)
            {
                writer.WriteStartElement("m", "RoomLists", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (ieerb address in value.xodjs) {
                    // Each address is written under the fixed name Address in the types namespace,
                    // using an ihziw instance fetched again on every iteration.
                    this.addressSerializer = ihziw.jmkmc("Address", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.addressSerializer.pydfo(writer, address);
                }

                writer.WriteEndElement();
            }

            if (this.ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an hcbvg as the shared response content only, optionally wrapped in its own element.
    /// </summary>
    internal class SimpleResponseMessageSerializer : cukgm<hcbvg> {
        private cqsjy responseSerializer;

        public static SimpleResponseMessageSerializer generalTypeInfoOf(string elementName, string namespaceUri) {
            SimpleResponseMessageSerializer serializer = mutxe.rgvev<SimpleResponseMessageSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new SimpleResponseMessageSerializer(elementName, namespaceUri);
                mutxe.lhxqt(serializer);
            }

            return serializer;
        }

        /// <summary>
        /// Fetches the cqsjy instance once; pydfo adds nothing beyond it.
        /// </summary>
        public SimpleResponseMessageSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
            this.responseSerializer = cqsjy.swiei(null, namespaceUri);
        }

        public override void pydfo(XmlWriter writer, hcbvg value) {
            if (this.ehwux != null) {
                writer.WriteStartElement(jnlis.pfpdx(this.hfdrt), this.ehwux, this.hfdrt);
            }

            // The hcbvg is passed straight to cqsjy.pydfo; no other members of the value are
            // written here.
            this.responseSerializer.pydfo(writer, value);
            if (this.ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a zndby as the shared response content only. Apart from the value type, it matches
    /// SimpleResponseMessageSerializer.
    /// </summary>
    internal class BasicResponseMessageSerializer : cukgm<zndby> {
        private cqsjy responseSerializer;

        public static BasicResponseMessageSerializer generalTypeInfoOf(string elementName, string namespaceUri) {
            BasicResponseMessageSerializer serializer = mutxe.rgvev<BasicResponseMessageSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new BasicResponseMessageSerializer(elementName, namespaceUri);
                mutxe.lhxqt(serializer);
            }

            return serializer;
        }

        public BasicResponseMessageSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
            this.responseSerializer = cqsjy.swiei(null, namespaceUri);
        }

        public override void pydfo(XmlWriter writer, zndby value) {
            if (this.ehwux != null) {
                writer.WriteStartElement(jnlis.pfpdx(this.hfdrt), this.ehwux, this.hfdrt);
            }

            // Everything inside the optional wrapper comes from cqsjy.pydfo.
            this.responseSerializer.pydfo(writer, value);
            if (this.ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an ecwft: the shared response content, then an optional UserConfiguration element.
    /// </summary>
    internal class GetUserConfigurationResponseSerializer : cukgm<ecwft> {
        private cqsjy responseSerializer;
        /// <summary>
        /// Holds the UserConfigurationSerializer fetched during the last pydfo call that had a
        /// configuration to write.
        /// </summary>
        private UserConfigurationSerializer configurationSerializer;

        public static GetUserConfigurationResponseSerializer generalTypeInfoOf(string elementName, string namespaceUri) {
            GetUserConfigurationResponseSerializer serializer = mutxe.rgvev<GetUserConfigurationResponseSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new GetUserConfigurationResponseSerializer(elementName, namespaceUri);
                mutxe.lhxqt(serializer);
            }

            return serializer;
        }

        public GetUserConfigurationResponseSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
            this.responseSerializer = cqsjy.swiei(null, namespaceUri);
        }

        public override void pydfo(XmlWriter writer, ecwft value) {
            if (this.ehwux != null) {
                writer.WriteStartElement(jnlis.pfpdx(this.hfdrt), this.ehwux, this.hfdrt);
            }

            // Shared response content goes first so that UserConfiguration follows it.
            this.responseSerializer.pydfo(writer, value);
            // UserConfiguration is written only when yuzkm is non-null. Its element is named in
            // the messages namespace, while its own children use the types namespace.
            if (value.yuzkm != null)
            {
                this.configurationSerializer = UserConfigurationSerializer.generalTypeInfoOf("UserConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.configurationSerializer.pydfo(writer, value.yuzkm);
            }

            if (this.ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an rntsu as an optional name, an optional item id, an optional t:Dictionary of
    /// entries, then XmlData and BinaryData.
    /// </summary>
    internal class UserConfigurationSerializer : cukgm<rntsu> {
        /// <summary>
        /// Holds the cngoj instance last used for UserConfigurationName.
        /// </summary>
        private cngoj nameSerializer;
        private ksxwc itemIdSerializer;
        /// <summary>
        /// Reassigned for each dictionary entry; it keeps only the last instance returned by the
        /// lookup.
        /// </summary>
        private DictionaryEntrySerializer entrySerializer;

        public static UserConfigurationSerializer generalTypeInfoOf(string elementName, string namespaceUri) {
            UserConfigurationSerializer serializer = mutxe.rgvev<UserConfigurationSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new UserConfigurationSerializer(elementName, namespaceUri);
                mutxe.lhxqt(serializer);
            }

            return serializer;
        }

        public UserConfigurationSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) { }

        public override void pydfo(XmlWriter writer, rntsu value) {
            if (this.ehwux != null) {
                writer.WriteStartElement(jnlis.pfpdx(this.hfdrt), this.ehwux, this.hfdrt);
            }

            // UserConfigurationName is written only when vnihg is non-null, through a cngoj
            // instance fetched by name on each call.
            if (value.vnihg != null)
            {
                this.nameSerializer = cngoj.jiohe("UserConfigurationName", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.nameSerializer.pydfo(writer, value.vnihg);
            }

            // ItemId is written only when adnyv is non-null, in the same way ReminderSerializer
            // writes its ItemId.
            if (value.adnyv != null)
            {
                this.itemIdSerializer = ksxwc.qoild("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.itemIdSerializer.pydfo(writer, value.adnyv);
            }

            // A null zcxwa writes no Dictionary, while an empty list writes an empty one. Unlike
            // the list wrappers in the message serializers, this one uses the prefix t in the
            // types namespace.
            if (value.zcxwa != null)
            {
                writer.WriteStartElement("t", "Dictionary", "http://schemas.microsoft.com/exchange/services/2006/types");
                // Each entry becomes a DictionaryEntry element, written in list order.
                foreach (bceyj entry in value.zcxwa) {
                    this.entrySerializer = DictionaryEntrySerializer.generalTypeInfoOf("DictionaryEntry", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.entrySerializer.pydfo(writer, entry);
                }

                writer.WriteEndElement();
            }

            // XmlData and BinaryData are always passed to nzugo.lksea, after the dictionary.
            // Whether an empty value yields an element is up to lksea.
            nzugo.lksea(writer, value.gvizb, "XmlData", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
            nzugo.lksea(writer, value.rzsir, "BinaryData", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
            if (this.ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a bceyj as an optional DictionaryKey followed by an optional DictionaryValue, both
    /// handled by DictionaryObjectSerializer.
    /// </summary>
    internal class DictionaryEntrySerializer : cukgm<bceyj> {
        /// <summary>
        /// Shared by key and value: it is set to the DictionaryKey instance, then replaced by the
        /// DictionaryValue instance within the same call.
        /// </summary>
        private DictionaryObjectSerializer objectSerializer;

        public static DictionaryEntrySerializer generalTypeInfoOf(string elementName, string namespaceUri) {
            DictionaryEntrySerializer serializer = mutxe.rgvev<DictionaryEntrySerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new DictionaryEntrySerializer(elementName, namespaceUri);
                mutxe.lhxqt(serializer);
            }

            return serializer;
        }

        public DictionaryEntrySerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) { }

        public override void pydfo(XmlWriter writer, bceyj value) {
            if (this.ehwux != null) {
                writer.WriteStartElement(jnlis.pfpdx(this.hfdrt), this.ehwux, this.hfdrt);
            }

            // DictionaryKey is written only when vpsia is non-null.
            if (value.vpsia != null)
            {
                this.objectSerializer = DictionaryObjectSerializer.generalTypeInfoOf("DictionaryKey", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.objectSerializer.pydfo(writer, value.vpsia);
            }

            // DictionaryValue is written only when nufbk's runtime type is exactly kvhfn. GetType
            // compares exact types, so an instance of a type derived from kvhfn, or of any other
            // type, is not written here.
            if (value.nufbk != null && value.nufbk.GetType() == typeof (kvhfn))
            {
                this.objectSerializer = DictionaryObjectSerializer.generalTypeInfoOf("DictionaryValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.objectSerializer.pydfo(writer, value.nufbk);
            }

            if (this.ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a kvhfn as a Type element followed by zero or more Value elements.
    /// </summary>
    internal class DictionaryObjectSerializer : cukgm<kvhfn> {
        public static DictionaryObjectSerializer generalTypeInfoOf(string elementName, string namespaceUri) {
            DictionaryObjectSerializer serializer = mutxe.rgvev<DictionaryObjectSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new DictionaryObjectSerializer(elementName, namespaceUri);
                mutxe.lhxqt(serializer);
            }

            return serializer;
        }

        public DictionaryObjectSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) { }

        /// <summary>
        /// The Type child always comes first, then the values in collection order.
        /// </summary>
        public override void pydfo(XmlWriter writer, kvhfn value) {
            if (this.ehwux != null) {
                writer.WriteStartElement(jnlis.pfpdx(this.hfdrt), this.ehwux, this.hfdrt);
            }

            // Type is passed through nzugo.opaun with no guard flag, unlike the flag-guarded opaun
            // calls elsewhere.
            nzugo.opaun(writer, value.bmfic, "Type", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
            // A null ceslc writes no Value elements. For a list such as "a", "b" the output is two
            // Value elements in that order.
            if (value.ceslc != null)
            {
                foreach (string item in value.ceslc) {
                    if (item.GetType() == typeof (string)) {
                        nzugo.pclax(writer, item, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
                    }
                }
            }

            if (this.ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a zwgri: the shared response content, then an optional SharingFolderId.
    /// </summary>
    internal class GetSharingFolderResponseSerializer : cukgm<zwgri> {
        private cqsjy responseSerializer;
        /// <summary>
        /// Holds the fxuqe instance from the last call that had a folder id.
        /// </summary>
        private fxuqe folderIdSerializer;

        public static GetSharingFolderResponseSerializer generalTypeInfoOf(string elementName, string namespaceUri) {
            GetSharingFolderResponseSerializer serializer = mutxe.rgvev<GetSharingFolderResponseSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new GetSharingFolderResponseSerializer(elementName, namespaceUri);
                mutxe.lhxqt(serializer);
            }

            return serializer;
        }

        public GetSharingFolderResponseSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
            this.responseSerializer = cqsjy.swiei(null, namespaceUri);
        }

        public override void pydfo(XmlWriter writer, zwgri value) {
            if (this.ehwux != null) {
                writer.WriteStartElement(jnlis.pfpdx(this.hfdrt), this.ehwux, this.hfdrt);
            }

            // Shared response content precedes SharingFolderId.
            this.responseSerializer.pydfo(writer, value);
            if (value.ahfyh != null)
            {
                // SharingFolderId is named in the messages namespace and written through an fxuqe
                // instance obtained from qzkof, only when ahfyh is non-null.
                this.folderIdSerializer = fxuqe.qzkof("SharingFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.folderIdSerializer.pydfo(writer, value.ahfyh);
            }

            if (this.ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an srylf as the shared response content only, optionally wrapped in its own element.
    /// </summary>
    internal class SharingResponseMessageSerializer : cukgm<srylf> {
        private cqsjy responseSerializer;

        public static SharingResponseMessageSerializer generalTypeInfoOf(string elementName, string namespaceUri) {
            SharingResponseMessageSerializer serializer = mutxe.rgvev<SharingResponseMessageSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new SharingResponseMessageSerializer(elementName, namespaceUri);
                mutxe.lhxqt(serializer);
            }

            return serializer;
        }

        public SharingResponseMessageSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
            this.responseSerializer = cqsjy.swiei(null, namespaceUri);
        }

        public override void pydfo(XmlWriter writer, srylf value) {
            if (this.ehwux != null) {
                writer.WriteStartElement(jnlis.pfpdx(this.hfdrt), this.ehwux, this.hfdrt);
            }

            // All content inside the optional wrapper comes from cqsjy.pydfo.
            this.responseSerializer.pydfo(writer, value);
            if (this.ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an fumvd: the shared response content, then two independent optional lists, encrypted
    /// folder data and invalid recipients, in that order.
    /// </summary>
    internal class GetSharingMetadataResponseSerializer : cukgm<fumvd> {
        private cqsjy responseSerializer;
        /// <summary>
        /// Reassigned on each iteration of the first list.
        /// </summary>
        private EncryptedSharedFolderDataSerializer dataSerializer;
        /// <summary>
        /// Reassigned on each iteration of the second list.
        /// </summary>
        private InvalidRecipientSerializer recipientSerializer;

        public static GetSharingMetadataResponseSerializer generalTypeInfoOf(string elementName, string namespaceUri) {
            GetSharingMetadataResponseSerializer serializer = mutxe.rgvev<GetSharingMetadataResponseSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new GetSharingMetadataResponseSerializer(elementName, namespaceUri);
                mutxe.lhxqt(serializer);
            }

            return serializer;
        }

        public GetSharingMetadataResponseSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
            this.responseSerializer = cqsjy.swiei(null, namespaceUri);
        }

        public override void pydfo(XmlWriter writer, fumvd value) {
            if (this.ehwux != null) {
                writer.WriteStartElement(jnlis.pfpdx(this.hfdrt), this.ehwux, this.hfdrt);
            }

            this.responseSerializer.pydfo(writer, value);
            // Each list is checked for null on its own. Having folder data does not force an
            // InvalidRecipients element, and the reverse holds too. An empty non-null list writes
            // an empty wrapper.
            if (value.kvcev != null)
            {
                // Wrapper in the messages namespace with prefix m; its EncryptedSharedFolderData
                // children are named in the types namespace.
                writer.WriteStartElement("m", "EncryptedSharedFolderDataCollection", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (qjzae data in value.kvcev) {
                    this.dataSerializer = EncryptedSharedFolderDataSerializer.generalTypeInfoOf("EncryptedSharedFolderData", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.dataSerializer.pydfo(writer, data);
                }

                writer.WriteEndElement();
            }

            // InvalidRecipients always comes after the folder data collection whenever both are
            // present.
            if (value.upqir != null)
            {
                writer.WriteStartElement("m", "InvalidRecipients", "http://schemas.microsoft.com/exchange/services/2006/messages");
                // Each recipient becomes one InvalidRecipient element, in list order.
                foreach (mpnss recipient in value.upqir) {
                    this.recipientSerializer = InvalidRecipientSerializer.generalTypeInfoOf("InvalidRecipient", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.recipientSerializer.pydfo(writer, recipient);
                }

                writer.WriteEndElement();
            }

            if (this.ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }

    internal class EncryptedSharedFolderDataSerializer : cukgm<qjzae> {
        public static EncryptedSharedFolderDataSerializer generalTypeInfoOf(string elementName, string namespaceUri) {
            EncryptedSharedFolderDataSerializer serializer = mutxe.rgvev<EncryptedSharedFolderDataSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new EncryptedSharedFolderDataSerializer(elementName, namespaceUri);
                mutxe.lhxqt(serializer);
            }

            return serializer;
        }

        public EncryptedSharedFolderDataSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) { }

        public override void pydfo(XmlWriter writer, qjzae value) {
            if (this.ehwux != null) {
                writer.WriteStartElement(jnlis.pfpdx(this.hfdrt), this.ehwux, this.hfdrt);
            }

            if (this.ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an mpnss as SmtpAddress, ResponseCode and MessageText, in that order.
    /// </summary>
    internal class InvalidRecipientSerializer : cukgm<mpnss> {
        public static InvalidRecipientSerializer generalTypeInfoOf(string elementName, string namespaceUri) {
            InvalidRecipientSerializer serializer = mutxe.rgvev<InvalidRecipientSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new InvalidRecipientSerializer(elementName, namespaceUri);
                mutxe.lhxqt(serializer);
            }

            return serializer;
        }

        public InvalidRecipientSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) { }

        public override void pydfo(XmlWriter writer, mpnss value) {
            if (this.ehwux != null) {
                writer.WriteStartElement(jnlis.pfpdx(this.hfdrt), this.ehwux, this.hfdrt);
            }

            // None of the three children is guarded here: the two strings go through nzugo.pclax
            // and the code through nzugo.opaun, and those calls decide whether empty values are
            // left out.
            nzugo.pclax(writer, value.iycwj, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
            nzugo.opaun(writer, value.zrwfh, "ResponseCode", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
            nzugo.pclax(writer, value.fgiqp, "MessageText", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
            if (this.ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes the content shared by the four delegate responses. It derives from zomcf rather than
    /// cukgm and exposes Serialize instead of overriding pydfo, so callers must invoke Serialize by
    /// name.
    /// </summary>
    internal class BaseDelegateResponseSerializer : zomcf {
        private cqsjy responseSerializer;
        /// <summary>
        /// Holds the DelegateUserResponseSerializer from the last message written.
        /// </summary>
        private DelegateUserResponseSerializer messageSerializer;

        public static BaseDelegateResponseSerializer generalTypeInfoOf(string elementName, string namespaceUri) {
            BaseDelegateResponseSerializer serializer = mutxe.rgvev<BaseDelegateResponseSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new BaseDelegateResponseSerializer(elementName, namespaceUri);
                mutxe.lhxqt(serializer);
            }

            return serializer;
        }

        /// <summary>
        /// Fetches the cqsjy instance once, as the other response serializers do.
        /// </summary>
        public BaseDelegateResponseSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
            this.responseSerializer = cqsjy.swiei(null, namespaceUri);
        }

        /// <summary>
        /// Takes an mgbaj. The Add, Remove, Update and Get delegate serializers pass their own
        /// values here, so those values must convert to mgbaj.
        /// </summary>
        public void Serialize(XmlWriter writer, mgbaj value) {
            if (this.ehwux != null) {
                writer.WriteStartElement(jnlis.pfpdx(this.hfdrt), this.ehwux, this.hfdrt);
            }

            // The shared response content is written before ResponseMessages.
            this.responseSerializer.pydfo(writer, value);
            // A null nwirp leaves out ResponseMessages; an empty list writes an empty
            // m:ResponseMessages element.
            if (value.nwirp != null)
            {
                writer.WriteStartElement("m", "ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (lbkdz message in value.nwirp) {
                    // The per-message serializer is fetched with an empty element name in the
                    // messages namespace, unlike the other list children, which use fixed names.
                    this.messageSerializer = DelegateUserResponseSerializer.generalTypeInfoOf("", "http://schemas.microsoft.com/exchange/services/2006/messages");
                    this.messageSerializer.pydfo(writer, message);
                }

                writer.WriteEndElement();
            }

            if (this.ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an lbkdz: the shared response content, then an optional DelegateUser.
    /// </summary>
    internal class DelegateUserResponseSerializer : cukgm<lbkdz> {
        private cqsjy responseSerializer;
        private DelegateUserSerializer delegateUserSerializer;

        public static DelegateUserResponseSerializer generalTypeInfoOf(string elementName, string namespaceUri) {
            DelegateUserResponseSerializer serializer = mutxe.rgvev<DelegateUserResponseSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new DelegateUserResponseSerializer(elementName, namespaceUri);
                mutxe.lhxqt(serializer);
            }

            return serializer;
        }

        /// <summary>
        /// Fetches the cqsjy instance once for the shared response content.
        /// </summary>
        public DelegateUserResponseSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
            this.responseSerializer = cqsjy.swiei(null, namespaceUri);
        }

        public override void pydfo(XmlWriter writer, lbkdz value) {
            if (this.ehwux != null) {
                writer.WriteStartElement(jnlis.pfpdx(this.hfdrt), this.ehwux, this.hfdrt);
            }

            // Shared response content comes before the DelegateUser element.
            this.responseSerializer.pydfo(writer, value);
            // DelegateUser is written only when dcuei is non-null and is named in the messages
            // namespace. Its own children are in the types namespace.
            if (value.dcuei != null)
            {
                this.delegateUserSerializer = DelegateUserSerializer.generalTypeInfoOf("DelegateUser", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.delegateUserSerializer.pydfo(writer, value.dcuei);
            }

            if (this.ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a kxzif as an optional UserId, optional DelegatePermissions, and two flag-guarded
    /// boolean settings.
    /// </summary>
    internal class DelegateUserSerializer : cukgm<kxzif> {
        private UserIdSerializer userIdSerializer;
        private DelegatePermissionsSerializer permissionsSerializer;

        public static DelegateUserSerializer generalTypeInfoOf(string elementName, string namespaceUri) {
            DelegateUserSerializer serializer = mutxe.rgvev<DelegateUserSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new DelegateUserSerializer(elementName, namespaceUri);
                mutxe.lhxqt(serializer);
            }

            return serializer;
        }

        public DelegateUserSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) { }

        public override void pydfo(XmlWriter writer, kxzif value) {
            if (this.ehwux != null) {
                writer.WriteStartElement(jnlis.pfpdx(this.hfdrt), this.ehwux, this.hfdrt);
            }

            // UserId is written only when ynegq is non-null.
            if (value.ynegq != null)
            {
                this.userIdSerializer = UserIdSerializer.generalTypeInfoOf("UserId", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.userIdSerializer.pydfo(writer, value.ynegq);
            }

            // DelegatePermissions is written only when unvrf is non-null, and always after UserId.
            if (value.unvrf != null)
            {
                this.permissionsSerializer = DelegatePermissionsSerializer.generalTypeInfoOf("DelegatePermissions", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.permissionsSerializer.pydfo(writer, value.unvrf);
            }

            // ReceiveCopiesOfMeetingMessages is guarded by the qltxh flag rather than by the value
            // vwymo, so it is left out whenever the flag is false.
            if (value.qltxh)
            {
                nzugo.cxchj(writer, value.vwymo, "ReceiveCopiesOfMeetingMessages", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
            }

            // ViewPrivateItems follows the same pattern: the izjkg flag decides, and jxdtz is the
            // value written through nzugo.cxchj.
            if (value.izjkg)
            {
                nzugo.cxchj(writer, value.jxdtz, "ViewPrivateItems", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
            }

            if (this.ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a vuydb as SID, PrimarySmtpAddress, DisplayName, an optional DistinguishedUser and
    /// ExternalUserIdentity.
    /// </summary>
    internal class UserIdSerializer : cukgm<vuydb> {
        public static UserIdSerializer generalTypeInfoOf(string elementName, string namespaceUri) {
            UserIdSerializer serializer = mutxe.rgvev<UserIdSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new UserIdSerializer(elementName, namespaceUri);
                mutxe.lhxqt(serializer);
            }

            return serializer;
        }

        public UserIdSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) { }

        public override void pydfo(XmlWriter writer, vuydb value) {
            if (this.ehwux != null) {
                writer.WriteStartElement(jnlis.pfpdx(this.hfdrt), this.ehwux, this.hfdrt);
            }

            // The three string children are passed through nzugo.pclax without checks here, in a
            // fixed order.
            nzugo.pclax(writer, value.gwkaz, "SID", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
            nzugo.pclax(writer, value.pkogo, "PrimarySmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
            nzugo.pclax(writer, value.siywl, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
            // DistinguishedUser is written only when the suwqj flag is set; torve alone does not
            // decide it.
            if (value.suwqj)
            {
                nzugo.opaun(writer, value.torve, "DistinguishedUser", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
            }

            // ExternalUserIdentity is always passed on last, after the optional DistinguishedUser.
            nzugo.pclax(writer, value.kuqvv, "ExternalUserIdentity", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
            if (this.ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a uqexy as up to six folder permission levels, each guarded by its own flag.
    /// </summary>
    internal class DelegatePermissionsSerializer : cukgm<uqexy> {
        public static DelegatePermissionsSerializer generalTypeInfoOf(string elementName, string namespaceUri) {
            DelegatePermissionsSerializer serializer = mutxe.rgvev<DelegatePermissionsSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new DelegatePermissionsSerializer(elementName, namespaceUri);
                mutxe.lhxqt(serializer);
            }

            return serializer;
        }

        public DelegatePermissionsSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) { }

        public override void pydfo(XmlWriter writer, uqexy value) {
            if (this.ehwux != null) {
                writer.WriteStartElement(jnlis.pfpdx(this.hfdrt), this.ehwux, this.hfdrt);
            }

            // Each level is written only when its paired flag is true. If only aivlb and ikvti are
            // set, the output holds CalendarFolderPermissionLevel followed by
            // InboxFolderPermissionLevel and nothing else.
            if (value.aivlb)
            {
                nzugo.opaun(writer, value.vamug, "CalendarFolderPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
            }

            // TasksFolderPermissionLevel depends on dkwnn and comes between the calendar and inbox
            // levels.
            if (value.dkwnn)
            {
                nzugo.opaun(writer, value.dqnnf, "TasksFolderPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
            }

            if (value.ikvti)
            {
                nzugo.opaun(writer, value.nsrfb, "InboxFolderPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
            }

            // ContactsFolderPermissionLevel depends on vgqvh.
            if (value.vgqvh)
            {
                nzugo.opaun(writer, value.sgaai, "ContactsFolderPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
            }

            // NotesFolderPermissionLevel depends on jvban.
            if (value.jvban)
            {
                nzugo.opaun(writer, value.chidw, "NotesFolderPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
            }

            // JournalFolderPermissionLevel depends on cvotz and is always last when present.
            if (value.cvotz)
            {
                nzugo.opaun(writer, value.lzkrm, "JournalFolderPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
            }

            if (this.ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an oqnaq by wrapping the shared delegate response content in this serializer's own
    /// element.
    /// </summary>
    internal class AddDelegateResponseSerializer : cukgm<oqnaq> {
        private BaseDelegateResponseSerializer delegateResponseSerializer;

        public static AddDelegateResponseSerializer generalTypeInfoOf(string elementName, string namespaceUri) {
            AddDelegateResponseSerializer serializer = mutxe.rgvev<AddDelegateResponseSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new AddDelegateResponseSerializer(elementName, namespaceUri);
                mutxe.lhxqt(serializer);
            }

            return serializer;
        }

        /// <summary>
        /// The BaseDelegateResponseSerializer is fetched once with a null element name, so its
        /// content goes inside this serializer's element.
        /// </summary>
        public AddDelegateResponseSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
            this.delegateResponseSerializer = BaseDelegateResponseSerializer.generalTypeInfoOf(null, namespaceUri);
        }

        public override void pydfo(XmlWriter writer, oqnaq value) {
            if (this.ehwux != null) {
                writer.WriteStartElement(jnlis.pfpdx(this.hfdrt), this.ehwux, this.hfdrt);
            }

            // Calls Serialize rather than pydfo, since the base delegate serializer has no pydfo
            // override for mgbaj.
            this.delegateResponseSerializer.Serialize(writer, value);
            if (this.ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a kmnmx through the shared delegate response content. Apart from the value type, it
    /// matches AddDelegateResponseSerializer.
    /// </summary>
    internal class RemoveDelegateResponseSerializer : cukgm<kmnmx> {
        private BaseDelegateResponseSerializer delegateResponseSerializer;

        public static RemoveDelegateResponseSerializer generalTypeInfoOf(string elementName, string namespaceUri) {
            RemoveDelegateResponseSerializer serializer = mutxe.rgvev<RemoveDelegateResponseSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new RemoveDelegateResponseSerializer(elementName, namespaceUri);
                mutxe.lhxqt(serializer);
            }

            return serializer;
        }

        public RemoveDelegateResponseSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
            this.delegateResponseSerializer = BaseDelegateResponseSerializer.generalTypeInfoOf(null, namespaceUri);
        }

        public override void pydfo(XmlWriter writer, kmnmx value) {
            if (this.ehwux != null) {
                writer.WriteStartElement(jnlis.pfpdx(this.hfdrt), this.ehwux, this.hfdrt);
            }

            // The kmnmx is handed to Serialize as an mgbaj.
            this.delegateResponseSerializer.Serialize(writer, value);
            if (this.ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a chwtb through the shared delegate response content, in the same way as the add and
    /// remove variants.
    /// </summary>
    internal class UpdateDelegateResponseSerializer : cukgm<chwtb> {
        private BaseDelegateResponseSerializer delegateResponseSerializer;

        public static UpdateDelegateResponseSerializer generalTypeInfoOf(string elementName, string namespaceUri) {
            UpdateDelegateResponseSerializer serializer = mutxe.rgvev<UpdateDelegateResponseSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new UpdateDelegateResponseSerializer(elementName, namespaceUri);
                mutxe.lhxqt(serializer);
            }

            return serializer;
        }

        public UpdateDelegateResponseSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
            this.delegateResponseSerializer = BaseDelegateResponseSerializer.generalTypeInfoOf(null, namespaceUri);
        }

        public override void pydfo(XmlWriter writer, chwtb value) {
            if (this.ehwux != null) {
                writer.WriteStartElement(jnlis.pfpdx(this.hfdrt), this.ehwux, this.hfdrt);
            }

            // The chwtb is handed to Serialize as an mgbaj.
            this.delegateResponseSerializer.Serialize(writer, value);
            if (this.ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an hmdur: the shared delegate response content, then an optional
    /// DeliverMeetingRequests setting.
    /// </summary>
    internal class GetDelegateResponseSerializer : cukgm<hmdur> {
        private BaseDelegateResponseSerializer delegateResponseSerializer;

        public static GetDelegateResponseSerializer generalTypeInfoOf(string elementName, string namespaceUri) {
            GetDelegateResponseSerializer serializer = mutxe.rgvev<GetDelegateResponseSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new GetDelegateResponseSerializer(elementName, namespaceUri);
                mutxe.lhxqt(serializer);
            }

            return serializer;
        }

        public GetDelegateResponseSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
            this.delegateResponseSerializer = BaseDelegateResponseSerializer.generalTypeInfoOf(null, namespaceUri);
        }

        public override void pydfo(XmlWriter writer, hmdur value) {
            if (this.ehwux != null) {
                writer.WriteStartElement(jnlis.pfpdx(this.hfdrt), this.ehwux, this.hfdrt);
            }

            // The shared content, including ResponseMessages, comes before DeliverMeetingRequests.
            this.delegateResponseSerializer.Serialize(writer, value);
            // DeliverMeetingRequests is written only when the wsflq flag is set. It is named in
            // the messages namespace, unlike the types-namespace settings in
            // DelegateUserSerializer.
            if (value.wsflq)
            {
                nzugo.opaun(writer, value.hxavc, "DeliverMeetingRequests", "http://schemas.microsoft.com/exchange/services/2006/messages", ngyan.wfoun);
            }

            if (this.ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an shctq: the shared response content, then an optional AlternateId.
    /// </summary>
    internal class ConvertIdResponseSerializer : cukgm<shctq> {
        private cqsjy responseSerializer;
        /// <summary>
        /// Holds the gkkmc instance from the last call that had an alternate id.
        /// </summary>
        private gkkmc alternateIdSerializer;

        public static ConvertIdResponseSerializer generalTypeInfoOf(string elementName, string namespaceUri) {
            ConvertIdResponseSerializer serializer = mutxe.rgvev<ConvertIdResponseSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ConvertIdResponseSerializer(elementName, namespaceUri);
                mutxe.lhxqt(serializer);
            }

            return serializer;
        }

        public ConvertIdResponseSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
            this.responseSerializer = cqsjy.swiei(null, namespaceUri);
        }

        public override void pydfo(XmlWriter writer, shctq value) {
            if (this.ehwux != null) {
                writer.WriteStartElement(jnlis.pfpdx(this.hfdrt), this.ehwux, this.hfdrt);
            }

            // Shared response content precedes AlternateId.
            this.responseSerializer.pydfo(writer, value);
            if (value.qjckl != null)
            {
                // AlternateId is named in the messages namespace and written only when qjckl is
                // non-null.
                this.alternateIdSerializer = gkkmc.jrhtc("AlternateId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                // The gkkmc instance writes through nfmbr, not pydfo as the other child
                // serializers here do.
                this.alternateIdSerializer.nfmbr(writer, value.qjckl);
            }

            if (this.ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }
}
