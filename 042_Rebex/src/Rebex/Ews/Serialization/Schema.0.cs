namespace Rebex.Ews.Serialization {

    /// <summary>Schema #0 serializer for <c>http://schemas.microsoft.com/exchange/services/2006/messages:RequestServerVersion</c>.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("rsxs", "4.1.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    [System.Xml.Serialization.XmlRootAttribute("RequestServerVersion", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    internal class RequestServerVersionSerializer : SerializerBase<RequestServerVersion> {

        private ObjectSerializer baseSerializer;

        /// <summary>Returns singleton instance of this serializer.</summary>
        /// <param name="elementName">Optional explicit element name. If missing, the default one is used.</param>
        /// <param name="xmlNamespace">Optional explicit element namespace. If missing, the default one is used.</param>
        public static RequestServerVersionSerializer GetInstance(string elementName, string xmlNamespace)
        {
            // try cache
            var result = SerializerBase.Cache.Get<RequestServerVersionSerializer>((xmlNamespace) + ("/" + (elementName)));
            if (result == null) {

                // create and register a new instance
                result = new RequestServerVersionSerializer(elementName, xmlNamespace);
                SerializerBase.Cache.Register(result);
            }

            return result;
        }

        /// <summary>Constructor.</summary>
        /// <param name="elementName">Element name.</param>
        /// <param name="xmlNamespace">XML namespace.</param>
        public RequestServerVersionSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = ObjectSerializer.GetInstance(null, xmlNamespace);
        }

        /// <summary>Serializes an instance of <see cref="RequestServerVersion"/> to the <paramref name="writer"/>.</summary>
        public override void Serialize(System.Xml.XmlWriter writer, RequestServerVersion value)
        {

            // output packet element
            if (ElementName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
            }

            // write contents
            baseSerializer.Serialize(writer, value);

            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    } // class RequestServerVersionSerializer

    /// <summary>Schema #1 serializer for <c>http://schemas.microsoft.com/exchange/services/2006/messages:ExchangeVersion</c>.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("rsxs", "4.1.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ExchangeVersion", Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal class ExchangeVersionSerializer : SerializerBase<ExchangeVersionType> {

        private AttributedTypeSerializer attributeSerializer;

        /// <summary>Returns singleton instance of this serializer.</summary>
        /// <param name="elementName">Optional explicit element name. If missing, the default one is used.</param>
        /// <param name="xmlNamespace">Optional explicit element namespace. If missing, the default one is used.</param>
        public static ExchangeVersionSerializer GetInstance(string elementName, string xmlNamespace)
        {
            // try cache
            var result = SerializerBase.Cache.Get<ExchangeVersionSerializer>((xmlNamespace) + ("/" + (elementName)));
            if (result == null) {

                // create and register a new instance
                result = new ExchangeVersionSerializer(elementName, xmlNamespace);
                SerializerBase.Cache.Register(result);
            }

            return result;
        }

        /// <summary>Constructor.</summary>
        /// <param name="elementName">Element name.</param>
        /// <param name="xmlNamespace">XML namespace.</param>
        public ExchangeVersionSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            attributeSerializer = AttributedTypeSerializer.GetInstance(null, xmlNamespace);
        }

        /// <summary>Serializes an instance of <see cref="ExchangeVersionType"/> to the <paramref name="writer"/>.</summary>
        public override void Serialize(System.Xml.XmlWriter writer, ExchangeVersionType value)
        {

            // output packet element
            if (ElementName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
            }

            // write contents
            attributeSerializer.WriteContents(writer, value);

            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    } // class ExchangeVersionSerializer

    /// <summary>Schema #2 serializer for <c>http://schemas.microsoft.com/exchange/services/2006/types:Body</c>.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("rsxs", "4.1.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal class BodySerializer : SerializerBase<BodyType> {

        private ExchangeVersionSerializer baseSerializer;
        private BodyContentSerializer newBodyContentSerializer;

        /// <summary>Returns singleton instance of this serializer.</summary>
        /// <param name="elementName">Optional explicit element name. If missing, the default one is used.</param>
        /// <param name="xmlNamespace">Optional explicit element namespace. If missing, the default one is used.</param>
        public static BodySerializer GetInstance(string elementName, string xmlNamespace)
        {
            // try cache
            var result = SerializerBase.Cache.Get<BodySerializer>((xmlNamespace) + ("/" + (elementName)));
            if (result == null) {

                // create and register a new instance
                result = new BodySerializer(elementName, xmlNamespace);
                SerializerBase.Cache.Register(result);
            }

            return result;
        }

        /// <summary>Constructor.</summary>
        /// <param name="elementName">Element name.</param>
        /// <param name="xmlNamespace">XML namespace.</param>
        public BodySerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = ExchangeVersionSerializer.GetInstance(null, xmlNamespace);
        }

        /// <summary>Serializes an instance of <see cref="BodyType"/> to the <paramref name="writer"/>.</summary>
        public override void Serialize(System.Xml.XmlWriter writer, BodyType value)
        {

            // output packet element
            if (ElementName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
            }

            // write contents
            baseSerializer.Serialize(writer, value);

            if (value.NewBodyContent != null) {
                newBodyContentSerializer = BodyContentSerializer.GetInstance("NewBodyContent", "http://schemas.microsoft.com/exchange/services/2006/types");
                newBodyContentSerializer.Serialize(writer, value.NewBodyContent);
            }

            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    } // class BodySerializer

    /// <summary>Schema #3 serializer for <c>http://schemas.microsoft.com/exchange/services/2006/types:FolderId</c>.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("rsxs", "4.1.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("FolderId", Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal class FolderIdSerializer : SerializerBase<FolderIdType> {

        private AttributedTypeSerializer attributeSerializer;

        /// <summary>Returns singleton instance of this serializer.</summary>
        /// <param name="elementName">Optional explicit element name. If missing, the default one is used.</param>
        /// <param name="xmlNamespace">Optional explicit element namespace. If missing, the default one is used.</param>
        public static FolderIdSerializer GetInstance(string elementName, string xmlNamespace)
        {
            // try cache
            var result = SerializerBase.Cache.Get<FolderIdSerializer>((xmlNamespace) + ("/" + (elementName)));
            if (result == null) {

                // create and register a new instance
                result = new FolderIdSerializer(elementName, xmlNamespace);
                SerializerBase.Cache.Register(result);
            }

            return result;
        }

        /// <summary>Constructor.</summary>
        /// <param name="elementName">Element name.</param>
        /// <param name="xmlNamespace">XML namespace.</param>
        public FolderIdSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            attributeSerializer = AttributedTypeSerializer.GetInstance(null, xmlNamespace);
        }

        /// <summary>Serializes an instance of <see cref="FolderIdType"/> to the <paramref name="writer"/>.</summary>
        public override void Serialize(System.Xml.XmlWriter writer, FolderIdType value)
        {

            // output packet element
            if (ElementName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
            }

            // write contents
            attributeSerializer.WriteContents(writer, value);

            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    } // class FolderIdSerializer

    /// <summary>Schema #4 serializer for <c>http://schemas.microsoft.com/exchange/services/2006/types:ItemId</c>.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("rsxs", "4.1.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ItemId", Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal class ItemIdSerializer : SerializerBase<ItemIdType> {

        private AttributedTypeSerializer attributeSerializer;

        /// <summary>Returns singleton instance of this serializer.</summary>
        /// <param name="elementName">Optional explicit element name. If missing, the default one is used.</param>
        /// <param name="xmlNamespace">Optional explicit element namespace. If missing, the default one is used.</param>
        public static ItemIdSerializer GetInstance(string elementName, string xmlNamespace)
        {
            // try cache
            var result = SerializerBase.Cache.Get<ItemIdSerializer>((xmlNamespace) + ("/" + (elementName)));
            if (result == null) {

                // create and register a new instance
                result = new ItemIdSerializer(elementName, xmlNamespace);
                SerializerBase.Cache.Register(result);
            }

            return result;
        }

        /// <summary>Constructor.</summary>
        /// <param name="elementName">Element name.</param>
        /// <param name="xmlNamespace">XML namespace.</param>
        public ItemIdSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            attributeSerializer = AttributedTypeSerializer.GetInstance(null, xmlNamespace);
        }

        /// <summary>Serializes an instance of <see cref="ItemIdType"/> to the <paramref name="writer"/>.</summary>
        public override void Serialize(System.Xml.XmlWriter writer, ItemIdType value)
        {

            // output packet element
            if (ElementName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
            }

            // write contents
            attributeSerializer.WriteContents(writer, value);

            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    } // class ItemIdSerializer

    /// <summary>Schema #5 serializer for <c>http://schemas.microsoft.com/exchange/services/2006/types:Folder</c>.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("rsxs", "4.1.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Folder", Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal class FolderSerializer : SerializerBase<FolderType> {

        private ObjectSerializer baseSerializer;

        /// <summary>Returns singleton instance of this serializer.</summary>
        /// <param name="elementName">Optional explicit element name. If missing, the default one is used.</param>
        /// <param name="xmlNamespace">Optional explicit element namespace. If missing, the default one is used.</param>
        public static FolderSerializer GetInstance(string elementName, string xmlNamespace)
        {
            // try cache
            var result = SerializerBase.Cache.Get<FolderSerializer>((xmlNamespace) + ("/" + (elementName)));
            if (result == null) {

                // create and register a new instance
                result = new FolderSerializer(elementName, xmlNamespace);
                SerializerBase.Cache.Register(result);
            }

            return result;
        }

        /// <summary>Constructor.</summary>
        /// <param name="elementName">Element name.</param>
        /// <param name="xmlNamespace">XML namespace.</param>
        public FolderSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = ObjectSerializer.GetInstance(null, xmlNamespace);
        }

        /// <summary>Serializes an instance of <see cref="FolderType"/> to the <paramref name="writer"/>.</summary>
        public override void Serialize(System.Xml.XmlWriter writer, FolderType value)
        {

            // output packet element
            if (ElementName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
            }

            // write contents
            baseSerializer.Serialize(writer, value);

            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    } // class FolderSerializer

    /// <summary>Schema #6 serializer for <c>http://schemas.microsoft.com/exchange/services/2006/types:PermissionSetType</c>.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("rsxs", "4.1.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PermissionSetType", Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal class PermissionSetSerializer : SerializerBase<PermissionSetType> {

        /// <summary>Returns singleton instance of this serializer.</summary>
        /// <param name="elementName">Optional explicit element name. If missing, the default one is used.</param>
        /// <param name="xmlNamespace">Optional explicit element namespace. If missing, the default one is used.</param>
        public static PermissionSetSerializer GetInstance(string elementName, string xmlNamespace)
        {
            // try cache
            var result = SerializerBase.Cache.Get<PermissionSetSerializer>((xmlNamespace) + ("/" + (elementName)));
            if (result == null) {

                // create and register a new instance
                result = new PermissionSetSerializer(elementName, xmlNamespace);
                SerializerBase.Cache.Register(result);
            }

            return result;
        }

        /// <summary>Constructor.</summary>
        /// <param name="elementName">Element name.</param>
        /// <param name="xmlNamespace">XML namespace.</param>
        public PermissionSetSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        /// <summary>Serializes an instance of <see cref="PermissionSetType"/> to the <paramref name="writer"/>.</summary>
        public override void Serialize(System.Xml.XmlWriter writer, PermissionSetType value)
        {

            // output packet element
            if (ElementName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
            }

            // write contents
            XmlWriterHelper.WriteBoolean(writer, value.CreateAssociated, "CreateAssociated", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
            XmlWriterHelper.WriteBoolean(writer, value.CreateContents, "CreateContents", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
            XmlWriterHelper.WriteBoolean(writer, value.CreateHierarchy, "CreateHierarchy", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
            XmlWriterHelper.WriteBoolean(writer, value.Delete, "Delete", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
            XmlWriterHelper.WriteBoolean(writer, value.Modify, "Modify", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
            XmlWriterHelper.WriteBoolean(writer, value.Read, "Read", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);

            if (value.ViewPrivateItemsSpecified) {
                XmlWriterHelper.WriteBoolean(writer, value.ViewPrivateItems, "ViewPrivateItems", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
            }

            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    } // class PermissionSetSerializer

    /// <summary>Schema #7 serializer for <c>http://schemas.microsoft.com/exchange/services/2006/types:FlagType</c>.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("rsxs", "4.1.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("FlagType", Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal class FlagSerializer : SerializerBase<FlagType> {

        /// <summary>Returns singleton instance of this serializer.</summary>
        /// <param name="elementName">Optional explicit element name. If missing, the default one is used.</param>
        /// <param name="xmlNamespace">Optional explicit element namespace. If missing, the default one is used.</param>
        public static FlagSerializer GetInstance(string elementName, string xmlNamespace)
        {
            // try cache
            var result = SerializerBase.Cache.Get<FlagSerializer>((xmlNamespace) + ("/" + (elementName)));
            if (result == null) {

                // create and register a new instance
                result = new FlagSerializer(elementName, xmlNamespace);
                SerializerBase.Cache.Register(result);
            }

            return result;
        }

        /// <summary>Constructor.</summary>
        /// <param name="elementName">Element name.</param>
        /// <param name="xmlNamespace">XML namespace.</param>
        public FlagSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        /// <summary>Serializes an instance of <see cref="FlagType"/> to the <paramref name="writer"/>.</summary>
        public override void Serialize(System.Xml.XmlWriter writer, FlagType value)
        {

            // output packet element
            if (ElementName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
            }

            // write contents
            XmlWriterHelper.WriteEnum(writer, value.FlagStatus, "FlagStatus", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);

            if (value.StartDateSpecified) {
                XmlWriterHelper.WriteDateTime(writer, value.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
            }

            if (value.DueDateSpecified) {
                XmlWriterHelper.WriteDateTime(writer, value.DueDate, "DueDate", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
            }

            if (value.CompleteDateSpecified) {
                XmlWriterHelper.WriteDateTime(writer, value.CompleteDate, "CompleteDate", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
            }

            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    } // class FlagSerializer

    /// <summary>Schema #8 serializer for <c>http://schemas.microsoft.com/exchange/services/2006/messages:RetrieveItemSuggestionsResponse</c>.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("rsxs", "4.1.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    [System.Xml.Serialization.XmlRootAttribute("RetrieveItemSuggestionsResponse", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    internal class RetrieveItemSuggestionsResponseSerializer : SerializerBase<RetrieveItemSuggestionsResponse> {

        private AddressEntitySerializer addressSerializer;
        private MeetingSuggestionSerializer meetingSuggestionSerializer;
        private TaskSuggestionSerializer taskSuggestionSerializer;
        private EmailAddressEntitySerializer emailAddressSerializer;
        private ContactEntitySerializer contactSerializer;
        private UrlEntitySerializer urlSerializer;
        private PhoneEntitySerializer phoneSerializer;

        /// <summary>Returns singleton instance of this serializer.</summary>
        /// <param name="elementName">Optional explicit element name. If missing, the default one is used.</param>
        /// <param name="xmlNamespace">Optional explicit element namespace. If missing, the default one is used.</param>
        public static RetrieveItemSuggestionsResponseSerializer GetInstance(string elementName, string xmlNamespace)
        {
            // try cache
            var result = SerializerBase.Cache.Get<RetrieveItemSuggestionsResponseSerializer>((xmlNamespace) + ("/" + (elementName)));
            if (result == null) {

                // create and register a new instance
                result = new RetrieveItemSuggestionsResponseSerializer(elementName, xmlNamespace);
                SerializerBase.Cache.Register(result);
            }

            return result;
        }

        /// <summary>Constructor.</summary>
        /// <param name="elementName">Element name.</param>
        /// <param name="xmlNamespace">XML namespace.</param>
        public RetrieveItemSuggestionsResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        /// <summary>Serializes an instance of <see cref="RetrieveItemSuggestionsResponse"/> to the <paramref name="writer"/>.</summary>
        public override void Serialize(System.Xml.XmlWriter writer, RetrieveItemSuggestionsResponse value)
        {

            // output packet element
            if (ElementName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
            }

            if (value.Addresses != null) {
                writer.WriteStartElement("t", "Addresses", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var elem in value.Addresses) {
                    addressSerializer = AddressEntitySerializer.GetInstance("AddressEntity", "http://schemas.microsoft.com/exchange/services/2006/types");
                    addressSerializer.Serialize(writer, elem);
                }

                writer.WriteEndElement();
            }

            if (value.MeetingSuggestions != null) {
                writer.WriteStartElement("t", "MeetingSuggestions", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var elem in value.MeetingSuggestions) {
                    meetingSuggestionSerializer = MeetingSuggestionSerializer.GetInstance("MeetingSuggestion", "http://schemas.microsoft.com/exchange/services/2006/types");
                    meetingSuggestionSerializer.Serialize(writer, elem);
                }

                writer.WriteEndElement();
            }

            if (value.TaskSuggestions != null) {
                writer.WriteStartElement("t", "TaskSuggestions", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var elem in value.TaskSuggestions) {
                    taskSuggestionSerializer = TaskSuggestionSerializer.GetInstance("TaskSuggestion", "http://schemas.microsoft.com/exchange/services/2006/types");
                    taskSuggestionSerializer.Serialize(writer, elem);
                }

                writer.WriteEndElement();
            }

            if (value.EmailAddresses != null) {
                writer.WriteStartElement("t", "EmailAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var elem in value.EmailAddresses) {
                    emailAddressSerializer = EmailAddressEntitySerializer.GetInstance("EmailAddressEntity", "http://schemas.microsoft.com/exchange/services/2006/types");
                    emailAddressSerializer.Serialize(writer, elem);
                }

                writer.WriteEndElement();
            }

            if (value.Contacts != null) {
                writer.WriteStartElement("t", "Contacts", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var elem in value.Contacts) {
                    contactSerializer = ContactEntitySerializer.GetInstance("Contact", "http://schemas.microsoft.com/exchange/services/2006/types");
                    contactSerializer.Serialize(writer, elem);
                }

                writer.WriteEndElement();
            }

            if (value.Urls != null) {
                writer.WriteStartElement("t", "Urls", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var elem in value.Urls) {
                    urlSerializer = UrlEntitySerializer.GetInstance("UrlEntity", "http://schemas.microsoft.com/exchange/services/2006/types");
                    urlSerializer.Serialize(writer, elem);
                }

                writer.WriteEndElement();
            }

            if (value.PhoneNumbers != null) {
                writer.WriteStartElement("t", "PhoneNumbers", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var elem in value.PhoneNumbers) {
                    phoneSerializer = PhoneEntitySerializer.GetInstance("Phone", "http://schemas.microsoft.com/exchange/services/2006/types");
                    phoneSerializer.Serialize(writer, elem);
                }

                writer.WriteEndElement();
            }

            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    } // class RetrieveItemSuggestionsResponseSerializer

    /// <summary>Schema #9 serializer for <c>http://schemas.microsoft.com/exchange/services/2006/types:ArrayOfPositions</c>.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("rsxs", "4.1.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ArrayOfPositions", Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal class ArrayOfPositionsSerializer : SerializerBase<ArrayOfPositionsType> {

        /// <summary>Returns singleton instance of this serializer.</summary>
        /// <param name="elementName">Optional explicit element name. If missing, the default one is used.</param>
        /// <param name="xmlNamespace">Optional explicit element namespace. If missing, the default one is used.</param>
        public static ArrayOfPositionsSerializer GetInstance(string elementName, string xmlNamespace)
        {
            // try cache
            var result = SerializerBase.Cache.Get<ArrayOfPositionsSerializer>((xmlNamespace) + ("/" + (elementName)));
            if (result == null) {

                // create and register a new instance
                result = new ArrayOfPositionsSerializer(elementName, xmlNamespace);
                SerializerBase.Cache.Register(result);
            }

            return result;
        }

        /// <summary>Constructor.</summary>
        /// <param name="elementName">Element name.</param>
        /// <param name="xmlNamespace">XML namespace.</param>
        public ArrayOfPositionsSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        /// <summary>Serializes an instance of <see cref="ArrayOfPositionsType"/> to the <paramref name="writer"/>.</summary>
        public override void Serialize(System.Xml.XmlWriter writer, ArrayOfPositionsType value)
        {

            // output packet element
            if (ElementName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
            }

            if (value.Position != null) {
                foreach (var elem in value.Position) {
                    if (elem.GetType() == typeof(EmailPositionType)) {
                        XmlWriterHelper.WriteEnum(writer, elem, "Position", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
                    }
                }
            }

            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    } // class ArrayOfPositionsSerializer

    /// <summary>Schema #10 serializer for <c>http://schemas.microsoft.com/exchange/services/2006/types:AddressEntity</c>.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("rsxs", "4.1.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AddressEntity", Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal class AddressEntitySerializer : SerializerBase<AddressEntityType> {

        private ArrayOfPositionsSerializer positionsSerializer;

        /// <summary>Returns singleton instance of this serializer.</summary>
        /// <param name="elementName">Optional explicit element name. If missing, the default one is used.</param>
        /// <param name="xmlNamespace">Optional explicit element namespace. If missing, the default one is used.</param>
        public static AddressEntitySerializer GetInstance(string elementName, string xmlNamespace)
        {
            // try cache
            var result = SerializerBase.Cache.Get<AddressEntitySerializer>((xmlNamespace) + ("/" + (elementName)));
            if (result == null) {

                // create and register a new instance
                result = new AddressEntitySerializer(elementName, xmlNamespace);
                SerializerBase.Cache.Register(result);
            }

            return result;
        }

        /// <summary>Constructor.</summary>
        /// <param name="elementName">Element name.</param>
        /// <param name="xmlNamespace">XML namespace.</param>
        public AddressEntitySerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            positionsSerializer = ArrayOfPositionsSerializer.GetInstance(null, xmlNamespace);
        }

        /// <summary>Serializes an instance of <see cref="AddressEntityType"/> to the <paramref name="writer"/>.</summary>
        public override void Serialize(System.Xml.XmlWriter writer, AddressEntityType value)
        {

            // output packet element
            if (ElementName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
            }

            // write contents
            positionsSerializer.Serialize(writer, value);
            XmlWriterHelper.WriteString(writer, value.Address, "Address", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);

            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    } // class AddressEntitySerializer

    /// <summary>Schema #11 serializer for <c>http://schemas.microsoft.com/exchange/services/2006/types:TaskSuggestion</c>.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("rsxs", "4.1.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TaskSuggestion", Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal class TaskSuggestionSerializer : SerializerBase<TaskSuggestionType> {

        private ArrayOfPositionsSerializer positionsSerializer;
        private EmailUserSerializer emailUserSerializer;

        /// <summary>Returns singleton instance of this serializer.</summary>
        /// <param name="elementName">Optional explicit element name. If missing, the default one is used.</param>
        /// <param name="xmlNamespace">Optional explicit element namespace. If missing, the default one is used.</param>
        public static TaskSuggestionSerializer GetInstance(string elementName, string xmlNamespace)
        {
            // try cache
            var result = SerializerBase.Cache.Get<TaskSuggestionSerializer>((xmlNamespace) + ("/" + (elementName)));
            if (result == null) {

                // create and register a new instance
                result = new TaskSuggestionSerializer(elementName, xmlNamespace);
                SerializerBase.Cache.Register(result);
            }

            return result;
        }

        /// <summary>Constructor.</summary>
        /// <param name="elementName">Element name.</param>
        /// <param name="xmlNamespace">XML namespace.</param>
        public TaskSuggestionSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            positionsSerializer = ArrayOfPositionsSerializer.GetInstance(null, xmlNamespace);
        }

        /// <summary>Serializes an instance of <see cref="TaskSuggestionType"/> to the <paramref name="writer"/>.</summary>
        public override void Serialize(System.Xml.XmlWriter writer, TaskSuggestionType value)
        {

            // output packet element
            if (ElementName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
            }

            // write contents
            positionsSerializer.Serialize(writer, value);
            XmlWriterHelper.WriteString(writer, value.TaskString, "TaskString", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);

            if (value.Assignees != null) {
                writer.WriteStartElement("t", "Assignees", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var elem in value.Assignees) {
                    emailUserSerializer = EmailUserSerializer.GetInstance("EmailUser", "http://schemas.microsoft.com/exchange/services/2006/types");
                    emailUserSerializer.Serialize(writer, elem);
                }

                writer.WriteEndElement();
            }

            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    } // class TaskSuggestionSerializer

    /// <summary>Schema #12 serializer for <c>http://schemas.microsoft.com/exchange/services/2006/types:EmailUser</c>.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("rsxs", "4.1.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("EmailUser", Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal class EmailUserSerializer : SerializerBase<EmailUserType> {

        /// <summary>Returns singleton instance of this serializer.</summary>
        /// <param name="elementName">Optional explicit element name. If missing, the default one is used.</param>
        /// <param name="xmlNamespace">Optional explicit element namespace. If missing, the default one is used.</param>
        public static EmailUserSerializer GetInstance(string elementName, string xmlNamespace)
        {
            // try cache
            var result = SerializerBase.Cache.Get<EmailUserSerializer>((xmlNamespace) + ("/" + (elementName)));
            if (result == null) {

                // create and register a new instance
                result = new EmailUserSerializer(elementName, xmlNamespace);
                SerializerBase.Cache.Register(result);
            }

            return result;
        }

        /// <summary>Constructor.</summary>
        /// <param name="elementName">Element name.</param>
        /// <param name="xmlNamespace">XML namespace.</param>
        public EmailUserSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        /// <summary>Serializes an instance of <see cref="EmailUserType"/> to the <paramref name="writer"/>.</summary>
        public override void Serialize(System.Xml.XmlWriter writer, EmailUserType value)
        {

            // output packet element
            if (ElementName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
            }

            // write contents
            XmlWriterHelper.WriteString(writer, value.Name, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
            XmlWriterHelper.WriteString(writer, value.UserId, "UserId", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);

            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    } // class EmailUserSerializer

    /// <summary>Schema #13 serializer for <c>http://schemas.microsoft.com/exchange/services/2006/types:PhoneEntity</c>.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("rsxs", "4.1.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PhoneEntity", Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal class PhoneEntitySerializer : SerializerBase<PhoneEntityType> {

        private ArrayOfPositionsSerializer positionsSerializer;

        /// <summary>Returns singleton instance of this serializer.</summary>
        /// <param name="elementName">Optional explicit element name. If missing, the default one is used.</param>
        /// <param name="xmlNamespace">Optional explicit element namespace. If missing, the default one is used.</param>
        public static PhoneEntitySerializer GetInstance(string elementName, string xmlNamespace)
        {
            // try cache
            var result = SerializerBase.Cache.Get<PhoneEntitySerializer>((xmlNamespace) + ("/" + (elementName)));
            if (result == null) {

                // create and register a new instance
                result = new PhoneEntitySerializer(elementName, xmlNamespace);
                SerializerBase.Cache.Register(result);
            }

            return result;
        }

        /// <summary>Constructor.</summary>
        /// <param name="elementName">Element name.</param>
        /// <param name="xmlNamespace">XML namespace.</param>
        public PhoneEntitySerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            positionsSerializer = ArrayOfPositionsSerializer.GetInstance(null, xmlNamespace);
        }

        /// <summary>Serializes an instance of <see cref="PhoneEntityType"/> to the <paramref name="writer"/>.</summary>
        public override void Serialize(System.Xml.XmlWriter writer, PhoneEntityType value)
        {

            // output packet element
            if (ElementName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
            }

            // write contents
            positionsSerializer.Serialize(writer, value);
            XmlWriterHelper.WriteString(writer, value.OriginalPhoneString, "OriginalPhoneString", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
            XmlWriterHelper.WriteString(writer, value.PhoneString, "PhoneString", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
            XmlWriterHelper.WriteString(writer, value.Type, "Type", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);

            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    } // class PhoneEntitySerializer
} // namespace Rebex.Ews.Serialization
