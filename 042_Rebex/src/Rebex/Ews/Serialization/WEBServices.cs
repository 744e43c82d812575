namespace Rebex.Ews.Serialization {
    internal class DistributionListTypeSerializer : TypeSerializer<DistributionListType> {
        private ItemIdTypeSerializer itemIdSerializer;
        private ArrayOfExtendedPropertiesSerializer extendedPropertiesSerializer;

        /// <summary>
        /// Gets an instance of DistributionListTypeSerializer class
        /// </summary>
        /// <param name="elementName">name of XML element the class will serialize to / deserialize from</param>
        /// <param name="xmlNamespace">namespace of XML element the class will serialize to / deserialize from</param>
        /// <returns>the class instance</returns>
        public static DistributionListTypeSerializer GetInstance(string elementName, string xmlNamespace) {
            DistributionListTypeSerializer instance = SerializerCache.Get<DistributionListTypeSerializer>(xmlNamespace + "/" + elementName);
            // The lookup and insert are not atomic. Two callers racing here may both construct an
            // instance, and the shown code does not decide which one the cache keeps.
            if (instance == null) {
                instance = new DistributionListTypeSerializer(elementName, xmlNamespace);
                SerializerCache.Add(instance);
            }
            return instance;
        }

        /// <summary>
        /// Constructor of the DistributionListTypeSerializer class
        /// </summary>
        /// <param name="elementName">name of XML element the class will serialize to / deserialize from</param>
        /// <param name="xmlNamespace">namespace of XML element the class will serialize to / deserialize from</param>
        public DistributionListTypeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }

        public override void Serialize(System.Xml.XmlWriter writer, DistributionListType value) {
            // A null ElementName means the caller has already opened the surrounding element. In
            // that case this serializer writes only the content, and the matching end element
            // below is skipped as well.
            if (ElementName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }
            XmlWriterHelper.WriteString(writer, value.DisplayName, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            XmlWriterHelper.WriteString(writer, value.GroupType, "GroupType", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            if (value.ExchangeStoreId != null) {
                itemIdSerializer = ItemIdTypeSerializer.GetInstance("ExchangeStoreId", "http://schemas.microsoft.com/exchange/services/2006/types");
                itemIdSerializer.Serialize(writer, value.ExchangeStoreId);
            }
            // When MemberCorrelationKey is null, the wrapper element is omitted entirely. An empty
            // collection still produces an empty MemberCorrelationKey element.
            if (value.MemberCorrelationKey != null) {
                // The prefix is the fixed "t" here, while the other elements take theirs from
                // XmlPrefixes.GetPrefix.
                writer.WriteStartElement("t", "MemberCorrelationKey", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach(ItemIdType item in value.MemberCorrelationKey) {
                    // Each key is written as an ItemId element. This reassigns the same field that
                    // ExchangeStoreId used, so the field only ever holds the serializer used most
                    // recently.
                    itemIdSerializer = ItemIdTypeSerializer.GetInstance("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    itemIdSerializer.Serialize(writer, item);
                }
                writer.WriteEndElement();
            }
            if (value.ExtendedProperties != null) {
                // The field is filled from the cache on each call rather than in the constructor.
                // A null ExtendedProperties writes no element at all.
                extendedPropertiesSerializer = ArrayOfExtendedPropertiesSerializer.GetInstance("ExtendedProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
                extendedPropertiesSerializer.Serialize(writer, value.ExtendedProperties);
            }
            XmlWriterHelper.WriteString(writer, value.SmtpAddress, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    internal class ArrayOfExtendedPropertiesSerializer : TypeSerializer<ArrayOfExtendedPropertiesType> {
        private ExtendedPropertyTypeSerializer extendedPropertySerializer;

        /// <summary>
        /// Gets an instance of ArrayOfExtendedPropertiesSerializer class
        /// </summary>
        /// <param name="elementName">name of XML element the class will serialize to / deserialize from</param>
        /// <param name="xmlNamespace">namespace of XML element the class will serialize to / deserialize from</param>
        /// <returns>the class instance</returns>
        public static ArrayOfExtendedPropertiesSerializer GetInstance(string elementName, string xmlNamespace) {
            ArrayOfExtendedPropertiesSerializer instance = SerializerCache.Get<ArrayOfExtendedPropertiesSerializer>(xmlNamespace + "/" + elementName);
            if (instance == null) {
                instance = new ArrayOfExtendedPropertiesSerializer(elementName, xmlNamespace);
                SerializerCache.Add(instance);
            }
            return instance;
        }

        /// <summary>
        /// Constructor of the ArrayOfExtendedPropertiesSerializer class
        /// </summary>
        /// <param name="elementName">name of XML element the class will serialize to / deserialize from</param>
        /// <param name="xmlNamespace">namespace of XML element the class will serialize to / deserialize from</param>
        public ArrayOfExtendedPropertiesSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }

        public override void Serialize(System.Xml.XmlWriter writer, ArrayOfExtendedPropertiesType value) {
            if (ElementName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }
            // A null list writes only the wrapper element, and only when ElementName is set. An
            // empty list behaves the same way.
            if (value.ExtendedProperty != null) {
                foreach(ExtendedPropertyType item in value.ExtendedProperty) {
                    // The exact type comparison means only items whose runtime type is
                    // ExtendedPropertyType are written. Instances of any derived type are skipped
                    // silently rather than serialized as the base type.
                    if (item.GetType() == typeof(ExtendedPropertyType)) {
                        extendedPropertySerializer = ExtendedPropertyTypeSerializer.GetInstance("ExtendedProperty", "http://schemas.microsoft.com/exchange/services/2006/types");
                        extendedPropertySerializer.Serialize(writer, item);
                    }
                }
            }
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    internal class ExtendedPropertyTypeSerializer : TypeSerializer<ExtendedPropertyType> {
        private PathToExtendedFieldTypeSerializer extendedFieldUriSerializer;
        private NonEmptyArrayOfPropertyValuesTypeSerializer valuesSerializer;

        /// <summary>
        /// Gets an instance of ExtendedPropertyTypeSerializer class
        /// </summary>
        /// <param name="elementName">name of XML element the class will serialize to / deserialize from</param>
        /// <param name="xmlNamespace">namespace of XML element the class will serialize to / deserialize from</param>
        /// <returns>the class instance</returns>
        public static ExtendedPropertyTypeSerializer GetInstance(string elementName, string xmlNamespace) {
            ExtendedPropertyTypeSerializer instance = SerializerCache.Get<ExtendedPropertyTypeSerializer>(xmlNamespace + "/" + elementName);
            if (instance == null) {
                instance = new ExtendedPropertyTypeSerializer(elementName, xmlNamespace);
                SerializerCache.Add(instance);
            }
            return instance;
        }

        /// <summary>
        /// Constructor of the ExtendedPropertyTypeSerializer class
        /// </summary>
        /// <param name="elementName">name of XML element the class will serialize to / deserialize from</param>
        /// <param name="xmlNamespace">namespace of XML element the class will serialize to / deserialize from</param>
        public ExtendedPropertyTypeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }

        public override void Serialize(System.Xml.XmlWriter writer, ExtendedPropertyType value) {
            if (ElementName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }
            // A null ExtendedFieldURI writes no ExtendedFieldURI child, and the value, if any, is
            // still written after it.
            if (value.ExtendedFieldURI != null) {
                extendedFieldUriSerializer = PathToExtendedFieldTypeSerializer.GetInstance("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                extendedFieldUriSerializer.Serialize(writer, value.ExtendedFieldURI);
            }
            if (value.Item != null) {
                // Item holds either a single string or a NonEmptyArrayOfPropertyValuesType. The
                // exact type checks pick the shape: a string becomes one Value element, and the
                // array becomes a Values element. Any other runtime type, including subclasses,
                // writes neither.
                if (value.Item.GetType() == typeof(string)) {
                    XmlWriterHelper.WriteString(writer, (string)value.Item, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
                }
                if (value.Item.GetType() == typeof(NonEmptyArrayOfPropertyValuesType)) {
                    valuesSerializer = NonEmptyArrayOfPropertyValuesTypeSerializer.GetInstance("Values", "http://schemas.microsoft.com/exchange/services/2006/types");
                    valuesSerializer.Serialize(writer, (NonEmptyArrayOfPropertyValuesType)value.Item);
                }
            }
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// This is the common base for all the field path shapes. It has no fields of its own to write,
    /// and it only contributes an element when it is given a name.
    /// </summary>
    internal class BasePathToElementTypeSerializer : TypeSerializer {

        /// <summary>
        /// Gets an instance of BasePathToElementTypeSerializer class
        /// </summary>
        /// <param name="elementName">name of XML element the class will serialize to / deserialize from</param>
        /// <param name="xmlNamespace">namespace of XML element the class will serialize to / deserialize from</param>
        /// <returns>the class instance</returns>
        public static BasePathToElementTypeSerializer GetInstance(string elementName, string xmlNamespace) {
            BasePathToElementTypeSerializer instance = SerializerCache.Get<BasePathToElementTypeSerializer>(xmlNamespace + "/" + elementName);
            if (instance == null) {
                instance = new BasePathToElementTypeSerializer(elementName, xmlNamespace);
                SerializerCache.Add(instance);
            }
            return instance;
        }

        /// <summary>
        /// Constructor of the BasePathToElementTypeSerializer class
        /// </summary>
        /// <param name="elementName">name of XML element the class will serialize to / deserialize from</param>
        /// <param name="xmlNamespace">namespace of XML element the class will serialize to / deserialize from</param>
        public BasePathToElementTypeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }

        /// <summary>
        /// Serializes BasePathToElementType to an XML writer
        /// </summary>
        /// <param name="writer">XML writer to write the output to</param>
        /// <param name="value">the value to serialize</param>
        public void Serialize(System.Xml.XmlWriter writer, BasePathToElementType value) {
            if (ElementName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    internal class PathToExtendedFieldTypeSerializer : TypeSerializer<PathToExtendedFieldType> {
        private BasePathToElementTypeSerializer baseSerializer;

        /// <summary>
        /// Gets an instance of PathToExtendedFieldTypeSerializer class
        /// </summary>
        /// <param name="elementName">name of XML element the class will serialize to / deserialize from</param>
        /// <param name="xmlNamespace">namespace of XML element the class will serialize to / deserialize from</param>
        /// <returns>the class instance</returns>
        public static PathToExtendedFieldTypeSerializer GetInstance(string elementName, string xmlNamespace) {
            PathToExtendedFieldTypeSerializer instance = SerializerCache.Get<PathToExtendedFieldTypeSerializer>(xmlNamespace + "/" + elementName);
            if (instance == null) {
                instance = new PathToExtendedFieldTypeSerializer(elementName, xmlNamespace);
                SerializerCache.Add(instance);
            }
            return instance;
        }

        /// <summary>
        /// Constructor of the PathToExtendedFieldTypeSerializer class
        /// </summary>
        /// <param name="elementName">name of XML element the class will serialize to / deserialize from</param>
        /// <param name="xmlNamespace">namespace of XML element the class will serialize to / deserialize from</param>
        public PathToExtendedFieldTypeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            // The base path serializer is requested with a null element name, so it opens and
            // closes no element of its own. The attributes written later in Serialize still land
            // on this element's start tag, because no child content is written between them.
            baseSerializer = BasePathToElementTypeSerializer.GetInstance(null, xmlNamespace);
        }

        public override void Serialize(System.Xml.XmlWriter writer, PathToExtendedFieldType value) {
            if (ElementName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }
            // This must stay before the attribute writes. An XmlWriter can only add attributes
            // while the start tag is still open, so if the base serializer ever wrote an element
            // here, the attributes below would throw or end up misplaced.
            baseSerializer.Serialize(writer, value);
            // DistinguishedPropertySetId and PropertyId are value types, so the Specified flags
            // decide whether they are written. Without the flags, a default value could not be
            // told apart from an unset one.
            if (value.DistinguishedPropertySetIdSpecified) {
                XmlWriterHelper.WriteEnum(writer, value.DistinguishedPropertySetId, "DistinguishedPropertySetId", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Attribute);
            }
            // These string attributes go through XmlWriterHelper.WriteString without a null check
            // here, so how a null value is handled is left to that helper.
            XmlWriterHelper.WriteString(writer, value.PropertySetId, "PropertySetId", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Attribute);
            XmlWriterHelper.WriteString(writer, value.PropertyTag, "PropertyTag", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Attribute);
            XmlWriterHelper.WriteString(writer, value.PropertyName, "PropertyName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Attribute);
            if (value.PropertyIdSpecified) {
                XmlWriterHelper.WriteInt32(writer, value.PropertyId, "PropertyId", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Attribute);
            }
            // PropertyType has no Specified flag, so it is always written, even when it holds its
            // default value.
            XmlWriterHelper.WriteEnum(writer, value.PropertyType, "PropertyType", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Attribute);
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    internal class PathToUnindexedFieldTypeSerializer : TypeSerializer<PathToUnindexedFieldType> {
        private BasePathToElementTypeSerializer baseSerializer;

        /// <summary>
        /// Gets an instance of PathToUnindexedFieldTypeSerializer class
        /// </summary>
        /// <param name="elementName">name of XML element the class will serialize to / deserialize from</param>
        /// <param name="xmlNamespace">namespace of XML element the class will serialize to / deserialize from</param>
        /// <returns>the class instance</returns>
        public static PathToUnindexedFieldTypeSerializer GetInstance(string elementName, string xmlNamespace) {
            PathToUnindexedFieldTypeSerializer instance = SerializerCache.Get<PathToUnindexedFieldTypeSerializer>(xmlNamespace + "/" + elementName);
            if (instance == null) {
                instance = new PathToUnindexedFieldTypeSerializer(elementName, xmlNamespace);
                SerializerCache.Add(instance);
            }
            return instance;
        }

        /// <summary>
        /// Constructor of the PathToUnindexedFieldTypeSerializer class
        /// </summary>
        /// <param name="elementName">name of XML element the class will serialize to / deserialize from</param>
        /// <param name="xmlNamespace">namespace of XML element the class will serialize to / deserialize from</param>
        public PathToUnindexedFieldTypeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            // This shares the unnamed base serializer in the same way as the extended field path,
            // so FieldURI is written as an attribute of this element.
            baseSerializer = BasePathToElementTypeSerializer.GetInstance(null, xmlNamespace);
        }

        /// <summary>
        /// Serializes PathToUnindexedFieldType to an XML writer
        /// </summary>
        /// <param name="writer">XML writer to write the output to</param>
        /// <param name="value">the value to serialize</param>
        public override void Serialize(System.Xml.XmlWriter writer, PathToUnindexedFieldType value) {
            if (ElementName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }
            baseSerializer.Serialize(writer, value);
            XmlWriterHelper.WriteEnum(writer, value.FieldURI, "FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Attribute);
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    internal class PathToIndexedFieldTypeSerializer : TypeSerializer<PathToIndexedFieldType> {
        private BasePathToElementTypeSerializer baseSerializer;

        /// <summary>
        /// Gets an instance of PathToIndexedFieldTypeSerializer class
        /// </summary>
        /// <param name="elementName">name of XML element the class will serialize to / deserialize from</param>
        /// <param name="xmlNamespace">namespace of XML element the class will serialize to / deserialize from</param>
        /// <returns>the class instance</returns>
        public static PathToIndexedFieldTypeSerializer GetInstance(string elementName, string xmlNamespace) {
            PathToIndexedFieldTypeSerializer instance = SerializerCache.Get<PathToIndexedFieldTypeSerializer>(xmlNamespace + "/" + elementName);
            if (instance == null) {
                instance = new PathToIndexedFieldTypeSerializer(elementName, xmlNamespace);
                SerializerCache.Add(instance);
            }
            return instance;
        }

        /// <summary>
        /// Constructor of the PathToIndexedFieldTypeSerializer class
        /// </summary>
        /// <param name="elementName">name of XML element the class will serialize to / deserialize from</param>
        /// <param name="xmlNamespace">namespace of XML element the class will serialize to / deserialize from</param>
        public PathToIndexedFieldTypeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            baseSerializer = BasePathToElementTypeSerializer.GetInstance(null, xmlNamespace);
        }

        /// <summary>
        /// Serializes PathToIndexedFieldType to an XML writer
        /// </summary>
        /// <param name="writer">XML writer to write the output to</param>
        /// <param name="value">the value to serialize</param>
        public override void Serialize(System.Xml.XmlWriter writer, PathToIndexedFieldType value) {
            if (ElementName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }
            baseSerializer.Serialize(writer, value);
            // FieldURI comes before FieldIndex. Both are attributes on the same start tag, so
            // their order carries no structural meaning, but the base call must stay ahead of
            // them.
            XmlWriterHelper.WriteEnum(writer, value.FieldURI, "FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Attribute);
            XmlWriterHelper.WriteString(writer, value.FieldIndex, "FieldIndex", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Attribute);
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    internal class PathToBuiltInUnindexedFieldTypeSerializer : TypeSerializer<PathToBuiltInUnindexedFieldType> {
        private BasePathToElementTypeSerializer baseSerializer;

        /// <summary>
        /// Gets an instance of PathToBuiltInUnindexedFieldTypeSerializer class
        /// </summary>
        /// <param name="elementName">name of XML element the class will serialize to / deserialize from</param>
        /// <param name="xmlNamespace">namespace of XML element the class will serialize to / deserialize from</param>
        /// <returns>the class instance</returns>
        public static PathToBuiltInUnindexedFieldTypeSerializer GetInstance(string elementName, string xmlNamespace) {
            PathToBuiltInUnindexedFieldTypeSerializer instance = SerializerCache.Get<PathToBuiltInUnindexedFieldTypeSerializer>(xmlNamespace + "/" + elementName);
            if (instance == null) {
                instance = new PathToBuiltInUnindexedFieldTypeSerializer(elementName, xmlNamespace);
                SerializerCache.Add(instance);
            }
            return instance;
        }

        /// <summary>
        /// Constructor of the PathToBuiltInUnindexedFieldTypeSerializer class
        /// </summary>
        /// <param name="elementName">name of XML element the class will serialize to / deserialize from</param>
        /// <param name="xmlNamespace">namespace of XML element the class will serialize to / deserialize from</param>
        public PathToBuiltInUnindexedFieldTypeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            // The unnamed base instance is shared through the cache with the other path
            // serializers that use the same namespace.
            baseSerializer = BasePathToElementTypeSerializer.GetInstance(null, xmlNamespace);
        }

        /// <summary>
        /// Serializes PathToBuiltInUnindexedFieldType to an XML writer
        /// </summary>
        /// <param name="writer">XML writer to write the output to</param>
        /// <param name="value">the value to serialize</param>
        public override void Serialize(System.Xml.XmlWriter writer, PathToBuiltInUnindexedFieldType value) {
            if (ElementName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }
            baseSerializer.Serialize(writer, value);
            XmlWriterHelper.WriteEnum(writer, value.FieldURI, "FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Attribute);
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// The serializer itself does not enforce the NonEmpty rule. An empty Value collection produces
    /// a Values element with no children.
    /// </summary>
    internal class NonEmptyArrayOfPropertyValuesTypeSerializer : TypeSerializer<NonEmptyArrayOfPropertyValuesType> {

        /// <summary>
        /// Gets an instance of NonEmptyArrayOfPropertyValuesTypeSerializer class
        /// </summary>
        /// <param name="elementName">name of XML element the class will serialize to / deserialize from</param>
        /// <param name="xmlNamespace">namespace of XML element the class will serialize to / deserialize from</param>
        /// <returns>the class instance</returns>
        public static NonEmptyArrayOfPropertyValuesTypeSerializer GetInstance(string elementName, string xmlNamespace) {
            NonEmptyArrayOfPropertyValuesTypeSerializer instance = SerializerCache.Get<NonEmptyArrayOfPropertyValuesTypeSerializer>(xmlNamespace + "/" + elementName);
            if (instance == null) {
                instance = new NonEmptyArrayOfPropertyValuesTypeSerializer(elementName, xmlNamespace);
                SerializerCache.Add(instance);
            }
            return instance;
        }

        /// <summary>
        /// Constructor of the NonEmptyArrayOfPropertyValuesTypeSerializer class
        /// </summary>
        /// <param name="elementName">name of XML element the class will serialize to / deserialize from</param>
        /// <param name="xmlNamespace">namespace of XML element the class will serialize to / deserialize from</param>
        public NonEmptyArrayOfPropertyValuesTypeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }

        public override void Serialize(System.Xml.XmlWriter writer, NonEmptyArrayOfPropertyValuesType value) {
            if (ElementName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }
            if (value.Value != null) {
                foreach(string item in value.Value) {
                    // Items are already typed as string, so this check passes for every non-null
                    // item. Each item becomes its own Value element, in collection order.
                    if (item.GetType() == typeof(string)) {
                        XmlWriterHelper.WriteString(writer, item, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
                    }
                }
            }
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
