/*
 * Writes response messages as XML, with one serializer class per response type, all following the
 * same pattern. Each serializer comes from a static GetInstance that looks in SerializerCache
 * under a key made from namespace and element name, and only on a miss builds and registers a new
 * one. Every ResponseMessageNN serializer hands its content to a BaseResponseMessageSerializer
 * fetched with a null element name, so the base writes only the ResponseMessages child into
 * whatever element the outer serializer has opened. A null element name on any serializer
 * suppresses its own start and end tags. Warning 1591, about missing XML documentation on visible
 * members, is switched off for the whole file and restored at its end.
 */
#pragma warning disable 1591

namespace Rebex.Ews.Serialization {
    using System.Xml.Serialization;
    using System.Xml;
    using System.Xml.Schema;
    
    /// <summary>
    /// Writes the content shared by all response messages: an optional wrapper element named
    /// ElementName in NamespaceUri, and inside it the ResponseMessages collection when present. The
    /// serializers below each hold one with a null element name, so in that role it writes the
    /// collection alone and leaves the enclosing tags to them. Example: with element Foo and a
    /// non-null collection, it writes a Foo start tag, then the collection as
    /// ResponseMessageArraySerializer writes it, then the Foo end tag. With ResponseMessages null
    /// it writes an empty Foo element.
    /// </summary>
    internal class BaseResponseMessageSerializer : XmlTypeSerializer<BaseResponseMessage> {

        /// <summary>
        /// Holds the array serializer fetched during the most recent Serialize call that had a
        /// non-null ResponseMessages. It is not set in the constructor, so it stays null until such
        /// a call, and it is reassigned on each one.
        /// </summary>
        private ResponseMessageArraySerializer responseMessagesSerializer;

        /// <summary>
        /// Returns the serializer for this element name and namespace, creating it on the first
        /// request. The lookup key joins namespace and element name with a slash, and string
        /// concatenation turns a null part into an empty one. So namespace N with element name null
        /// gives the key N/, which is what every derived serializer below asks for.
        /// </summary>
        public static BaseResponseMessageSerializer GetInstance(string elementName, string namespaceUri) {
            BaseResponseMessageSerializer serializer = SerializerCache.Find<BaseResponseMessageSerializer>(namespaceUri + "/" + elementName);
            // On a miss the new instance is registered, so later calls with the same arguments
            // reuse it instead of building another.
            if (serializer == null) {
                serializer = new BaseResponseMessageSerializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Only passes element name and namespace to the base class. Unlike the derived
        /// serializers, it prepares no nested serializer here and fetches the array serializer
        /// inside Serialize instead. An instance built by calling this constructor directly is not
        /// added to the cache by this code.
        /// </summary>
        public BaseResponseMessageSerializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
        }

        /// <summary>
        /// value must not be null, because its ResponseMessages property is read without a check.
        /// The start and end tags are guarded by the same ElementName test, so while the name stays
        /// unchanged they are written as a pair or not at all.
        /// </summary>
        public override void Serialize(System.Xml.XmlWriter writer, BaseResponseMessage value) {
            if ((ElementName != null)) {
                // The wrapper's prefix comes from XmlNamespaces.GetPrefix for this serializer's
                // own namespace. That namespace may differ from the fixed one used for the child
                // collection.
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // A null collection writes nothing here, so the wrapper, if any, stays empty. An empty
            // but non-null collection is still handed to the array serializer.
            if ((value.ResponseMessages != null)) {
                // The collection element is always named ResponseMessages in the fixed messages
                // namespace, whatever this serializer's own NamespaceUri is. The instance comes
                // from ResponseMessageArraySerializer.GetInstance on every call that reaches this
                // line.
                responseMessagesSerializer = ResponseMessageArraySerializer.GetInstance("ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
                responseMessagesSerializer.Serialize(writer, value.ResponseMessages);
            }
            // Closes the wrapper opened above. It must come after the collection so that the
            // collection is written as the wrapper's child.
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes a ResponseMessage01 in three steps: opens its own element when ElementName is set,
    /// lets the shared base serializer write the ResponseMessages content, then closes the element.
    /// With element name Foo in namespace N, the output is a Foo element in N whose only child is
    /// ResponseMessages in the messages namespace.
    /// </summary>
    internal class ResponseMessage01Serializer : XmlTypeSerializer<ResponseMessage01> {

        /// <summary>
        /// Base content writer taken from the cache with a null element name. It therefore adds no
        /// tags of its own, and its output nests inside this serializer's element.
        /// </summary>
        private BaseResponseMessageSerializer baseSerializer;

        /// <summary>
        /// The first call for a given namespace and element name builds and registers the
        /// serializer, and later calls with the same pair return that object. For namespace N and
        /// element Foo the key is N/Foo.
        /// </summary>
        public static ResponseMessage01Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage01Serializer serializer = SerializerCache.Find<ResponseMessage01Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage01Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage01Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            // This runs before GetInstance registers this instance. On first use, the base
            // serializer for N/ therefore enters the cache ahead of this one.
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage01 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // The value is passed where a BaseResponseMessage is expected. The base reads only its
            // ResponseMessages, and a null value would fail at that read.
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage02, delegating in the same way as the other ResponseMessageNN
    /// serializers. Nothing of the value beyond what the base reads is written, so two values that
    /// differ only in other members serialize identically.
    /// </summary>
    internal class ResponseMessage02Serializer : XmlTypeSerializer<ResponseMessage02> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage02Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage02Serializer serializer = SerializerCache.Find<ResponseMessage02Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage02Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage02Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            // For a null element name the key is just the namespace followed by a slash. This
            // serializer therefore gets the same cached base as every other serializer here built
            // for the same namespace.
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage02 value) {
            // When ElementName is null, nothing is opened here either, so the output is the bare
            // ResponseMessages element. That form lets an outer writer place the content inside an
            // element of its own.
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage03. Its output is the optional wrapper with the base content
    /// inside it, in that nesting order.
    /// </summary>
    internal class ResponseMessage03Serializer : XmlTypeSerializer<ResponseMessage03> {

        private BaseResponseMessageSerializer baseSerializer;

        /// <summary>
        /// A null namespaceUri is concatenated as an empty string, so namespace null with element
        /// Foo gives the key /Foo instead of throwing here.
        /// </summary>
        public static ResponseMessage03Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage03Serializer serializer = SerializerCache.Find<ResponseMessage03Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage03Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage03Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage03 value) {
            // Only a null ElementName skips the wrapper. An empty string is not null and is passed
            // on to WriteStartElement as the local name.
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage04. Example: with element name Bar and a value whose
    /// ResponseMessages is null, Bar is opened, the base writes nothing, and Bar is closed, giving
    /// an empty Bar element.
    /// </summary>
    internal class ResponseMessage04Serializer : XmlTypeSerializer<ResponseMessage04> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage04Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage04Serializer serializer = SerializerCache.Find<ResponseMessage04Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage04Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// GetInstance also goes through this public constructor. An instance built directly here
        /// is not placed in the cache by this code.
        /// </summary>
        public ResponseMessage04Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage04 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // The base output must fall between the start and end tags. Moving this call outside
            // them would leave the collection as a sibling of the wrapper instead of its child.
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage05, a thin wrapper whose only work of its own is the optional
    /// enclosing element.
    /// </summary>
    internal class ResponseMessage05Serializer : XmlTypeSerializer<ResponseMessage05> {

        /// <summary>
        /// Set once in the constructor and never reassigned, so every Serialize call on this
        /// instance goes through the same base serializer.
        /// </summary>
        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage05Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage05Serializer serializer = SerializerCache.Find<ResponseMessage05Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage05Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage05Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        /// <summary>
        /// No type attribute or extra element is written for the concrete type. The element name
        /// chosen at GetInstance time is therefore the only thing that sets this output apart from
        /// that of the other response types.
        /// </summary>
        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage05 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage06. In nested use, an outer writer may already have opened an
    /// element and fetched this serializer with a null element name. The ResponseMessages child is
    /// then written straight into that open element.
    /// </summary>
    internal class ResponseMessage06Serializer : XmlTypeSerializer<ResponseMessage06> {

        private BaseResponseMessageSerializer baseSerializer;

        /// <summary>
        /// Find runs first. Only when it returns null is a new serializer built and handed to
        /// SerializerCache.Add.
        /// </summary>
        public static ResponseMessage06Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage06Serializer serializer = SerializerCache.Find<ResponseMessage06Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage06Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage06Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            // The base is requested with the same namespace but no element name, so its cache
            // entry belongs to this serializer's namespace. The collection it writes uses the
            // fixed messages namespace regardless.
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage06 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage07. With namespace N and element Baz it writes a Baz start tag
    /// in N, using the prefix that XmlNamespaces.GetPrefix gives for N, then ResponseMessages if
    /// present, then the end tag.
    /// </summary>
    internal class ResponseMessage07Serializer : XmlTypeSerializer<ResponseMessage07> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage07Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage07Serializer serializer = SerializerCache.Find<ResponseMessage07Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage07Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage07Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage07 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // Delegating keeps the collection logic in one place. A change to how the base writes
            // ResponseMessages changes the output of all these serializers together.
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage08. Two GetInstance calls with the same element name and
    /// namespace yield one object, while a different element name yields a separate cached
    /// serializer with its own wrapper name.
    /// </summary>
    internal class ResponseMessage08Serializer : XmlTypeSerializer<ResponseMessage08> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage08Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage08Serializer serializer = SerializerCache.Find<ResponseMessage08Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage08Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage08Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            // Each construction asks the cache again. After the first time, the base for this
            // namespace is already registered, so no new base is built.
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage08 value) {
            if ((ElementName != null)) {
                // Mirrors the start-tag check: the end tag is skipped exactly when no start tag
                // was written, which keeps the writer's element nesting balanced.
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage09. It holds no per-call state, only the element name,
    /// namespace and base reference fixed at construction.
    /// </summary>
    internal class ResponseMessage09Serializer : XmlTypeSerializer<ResponseMessage09> {

        private BaseResponseMessageSerializer baseSerializer;

        /// <summary>
        /// Element names are part of the key, so asking for element Foo and element Bar in
        /// namespace N caches two instances, under N/Foo and N/Bar.
        /// </summary>
        public static ResponseMessage09Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage09Serializer serializer = SerializerCache.Find<ResponseMessage09Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage09Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage09Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage09 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // A value whose ResponseMessages is null still gets the wrapper when ElementName is
            // set. Only the inner collection is left out.
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage10, following the same open, delegate and close sequence as
    /// the classes around it.
    /// </summary>
    internal class ResponseMessage10Serializer : XmlTypeSerializer<ResponseMessage10> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage10Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage10Serializer serializer = SerializerCache.Find<ResponseMessage10Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage10Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage10Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            // The base is fetched here rather than in Serialize, so its cache lookup happens once
            // per instance instead of once per call.
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage10 value) {
            // The prefix is looked up on every call instead of being stored. The prefix written is
            // whatever XmlNamespaces.GetPrefix returns at that moment.
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage11. If this serializer's element name and the value's
    /// ResponseMessages are both null, Serialize writes nothing at all to the writer.
    /// </summary>
    internal class ResponseMessage11Serializer : XmlTypeSerializer<ResponseMessage11> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage11Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage11Serializer serializer = SerializerCache.Find<ResponseMessage11Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage11Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage11Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            // Passing null instead of an element name keeps the base from wrapping its output a
            // second time. With a name, the base would write a second element of that name inside
            // this one, around the collection.
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage11 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // The writer is passed through unchanged, so the base writes at the writer's current
            // position, inside the element opened just above.
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage12. Its output depends only on ElementName, NamespaceUri and
    /// the value's ResponseMessages.
    /// </summary>
    internal class ResponseMessage12Serializer : XmlTypeSerializer<ResponseMessage12> {

        private BaseResponseMessageSerializer baseSerializer;

        /// <summary>
        /// Find is called with this class as its type argument, so its result can be used directly
        /// as this serializer type. A non-null result ends the lookup.
        /// </summary>
        public static ResponseMessage12Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage12Serializer serializer = SerializerCache.Find<ResponseMessage12Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage12Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage12Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage12 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // A null value is not checked here. It reaches the base, which reads
            // value.ResponseMessages and would throw a NullReferenceException.
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage13. Example: with ElementName null and a value holding
    /// messages, no wrapper is written, only the ResponseMessages element as the array serializer
    /// writes it.
    /// </summary>
    internal class ResponseMessage13Serializer : XmlTypeSerializer<ResponseMessage13> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage13Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage13Serializer serializer = SerializerCache.Find<ResponseMessage13Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage13Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage13Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            // The namespaceUri given to this constructor is also the one used for the base lookup.
            // The same type built for two namespaces N1 and N2 therefore uses two bases, keyed N1/
            // and N2/.
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage13 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage14. The start-element call passes prefix, local name and
    /// namespace together, so the wrapper is written qualified by NamespaceUri.
    /// </summary>
    internal class ResponseMessage14Serializer : XmlTypeSerializer<ResponseMessage14> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage14Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage14Serializer serializer = SerializerCache.Find<ResponseMessage14Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage14Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage14Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            // Construction touches the shared cache: it may add a base serializer there even if
            // this instance is never used for writing.
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage14 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage15. Writing the same value twice produces the same XML twice.
    /// The only field changed during Serialize is in the base, where the array serializer reference
    /// is refreshed.
    /// </summary>
    internal class ResponseMessage15Serializer : XmlTypeSerializer<ResponseMessage15> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage15Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage15Serializer serializer = SerializerCache.Find<ResponseMessage15Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage15Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage15Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage15 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // Because the work goes through the base, the array serializer is looked up again on
            // every call, inside the base's Serialize, and is not kept by this class.
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage16, differing from the classes around it only in the value
    /// type it accepts.
    /// </summary>
    internal class ResponseMessage16Serializer : XmlTypeSerializer<ResponseMessage16> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage16Serializer GetInstance(string elementName, string namespaceUri) {
            // The key string holds no type name, only namespace and element name. The generic
            // argument to Find names the type expected back.
            ResponseMessage16Serializer serializer = SerializerCache.Find<ResponseMessage16Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage16Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage16Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        /// <summary>
        /// Writes at most one element of its own and never calls Flush or Close on the writer.
        /// Finishing the document is left to the caller.
        /// </summary>
        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage16 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage17. With element Foo and an empty but non-null collection, Foo
    /// is written and the empty collection is still passed to the array serializer inside it.
    /// </summary>
    internal class ResponseMessage17Serializer : XmlTypeSerializer<ResponseMessage17> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage17Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage17Serializer serializer = SerializerCache.Find<ResponseMessage17Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage17Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage17Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            // This is the same base that every serializer here built for this namespace receives.
            // There is no separate base per response type.
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage17 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage18. It writes no attributes on its element, so the wrapper's
    /// only content is the child written by the base.
    /// </summary>
    internal class ResponseMessage18Serializer : XmlTypeSerializer<ResponseMessage18> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage18Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage18Serializer serializer = SerializerCache.Find<ResponseMessage18Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage18Serializer(elementName, namespaceUri);
                // Registration follows construction, so the constructor's own base lookup has
                // finished before this instance can be found in the cache.
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage18Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage18 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage19. Fetched with element name Foo in N, it writes one Foo
    /// element per Serialize call. Writing several values means calling it once per value.
    /// </summary>
    internal class ResponseMessage19Serializer : XmlTypeSerializer<ResponseMessage19> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage19Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage19Serializer serializer = SerializerCache.Find<ResponseMessage19Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage19Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage19Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            // The base is kept in a field so that Serialize can use it without going back to the
            // cache.
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage19 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage20, with the same nesting as the others: the wrapper outside,
    /// ResponseMessages inside.
    /// </summary>
    internal class ResponseMessage20Serializer : XmlTypeSerializer<ResponseMessage20> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage20Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage20Serializer serializer = SerializerCache.Find<ResponseMessage20Serializer>(namespaceUri + "/" + elementName);
            // A miss here leads to construction, which may in turn miss for the base. Both are
            // then registered, base first.
            if (serializer == null) {
                serializer = new ResponseMessage20Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage20Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage20 value) {
            // The wrapper tag is the first thing written for this value. Any attribute on it would
            // have to be written right after this line and before the base call, because XmlWriter
            // accepts attributes only before element content.
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage21. The ElementName test runs here and again in the base. The
    /// base was requested with a null name, so only this class decides whether a wrapper appears.
    /// </summary>
    internal class ResponseMessage21Serializer : XmlTypeSerializer<ResponseMessage21> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage21Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage21Serializer serializer = SerializerCache.Find<ResponseMessage21Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage21Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage21Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage21 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // Because the base was requested with a null element name, its own ElementName check
            // skips its wrapper.
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage22. GetInstance, the constructor and Serialize are the whole
    /// type; it has no reading code.
    /// </summary>
    internal class ResponseMessage22Serializer : XmlTypeSerializer<ResponseMessage22> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage22Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage22Serializer serializer = SerializerCache.Find<ResponseMessage22Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage22Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage22Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            // The namespace argument selects the base's cache entry. With a null element name, the
            // base writes no element in that namespace itself.
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage22 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage23. With element name Qux in namespace N and a value holding
    /// messages, it writes a Qux start tag, then ResponseMessages in the fixed messages namespace,
    /// then the Qux end tag.
    /// </summary>
    internal class ResponseMessage23Serializer : XmlTypeSerializer<ResponseMessage23> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage23Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage23Serializer serializer = SerializerCache.Find<ResponseMessage23Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage23Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage23Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage23 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // Everything the array serializer writes ends up here, inside the open wrapper, one
            // level deeper than where this call started.
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage24. Two instances for the same namespace but different element
    /// names share one base serializer and still write different wrapper tags.
    /// </summary>
    internal class ResponseMessage24Serializer : XmlTypeSerializer<ResponseMessage24> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage24Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage24Serializer serializer = SerializerCache.Find<ResponseMessage24Serializer>(namespaceUri + "/" + elementName);
            // A non-null result from Find is returned as it is, with no check of its element name
            // or namespace.
            if (serializer == null) {
                serializer = new ResponseMessage24Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage24Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage24 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage25. An exception from the base propagates before the end tag
    /// is written, so the element opened here remains open in the writer.
    /// </summary>
    internal class ResponseMessage25Serializer : XmlTypeSerializer<ResponseMessage25> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage25Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage25Serializer serializer = SerializerCache.Find<ResponseMessage25Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage25Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage25Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            // The base obtained here is shared with other serializers. This constructor only
            // stores the reference and does not alter the base.
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage25 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage26. The namespace passed to GetInstance decides the wrapper's
    /// namespace and prefix, and also which cached base is used.
    /// </summary>
    internal class ResponseMessage26Serializer : XmlTypeSerializer<ResponseMessage26> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage26Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage26Serializer serializer = SerializerCache.Find<ResponseMessage26Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage26Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage26Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage26 value) {
            // XmlNamespaces.GetPrefix supplies the prefix written on the wrapper, while the
            // element itself is qualified by NamespaceUri.
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage27, used like the others: obtain it through GetInstance, then
    /// call Serialize with an XmlWriter positioned where the element belongs.
    /// </summary>
    internal class ResponseMessage27Serializer : XmlTypeSerializer<ResponseMessage27> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage27Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage27Serializer serializer = SerializerCache.Find<ResponseMessage27Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage27Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage27Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage27 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // The base reads value.ResponseMessages, and nothing else of this value is consulted.
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage28. Example: fetched with a null element in N and given a
    /// value with null ResponseMessages, it writes nothing, since neither the wrapper nor the
    /// collection applies.
    /// </summary>
    internal class ResponseMessage28Serializer : XmlTypeSerializer<ResponseMessage28> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage28Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage28Serializer serializer = SerializerCache.Find<ResponseMessage28Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage28Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage28Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage28 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage29. If nothing throws, each Serialize call leaves the writer
    /// at the same nesting depth it started at.
    /// </summary>
    internal class ResponseMessage29Serializer : XmlTypeSerializer<ResponseMessage29> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage29Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage29Serializer serializer = SerializerCache.Find<ResponseMessage29Serializer>(namespaceUri + "/" + elementName);
            // Only a null return counts as a miss. Any serializer found is reused in whatever
            // state it holds.
            if (serializer == null) {
                serializer = new ResponseMessage29Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage29Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage29 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage30. It adds only the element wrapper to the base content.
    /// </summary>
    internal class ResponseMessage30Serializer : XmlTypeSerializer<ResponseMessage30> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage30Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage30Serializer serializer = SerializerCache.Find<ResponseMessage30Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage30Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage30Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            // The base is fetched once per instance. Since GetInstance also caches this instance,
            // the base lookup for a given key normally runs once.
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage30 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage31. A caller that wants the bare collection without a wrapper
    /// can request it with a null element name.
    /// </summary>
    internal class ResponseMessage31Serializer : XmlTypeSerializer<ResponseMessage31> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage31Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage31Serializer serializer = SerializerCache.Find<ResponseMessage31Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage31Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage31Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage31 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // The writer must be able to accept element content here, because the base may write
            // the ResponseMessages element at this point.
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage32. With ElementName set, this class issues one
    /// WriteStartElement and one WriteEndElement per call.
    /// </summary>
    internal class ResponseMessage32Serializer : XmlTypeSerializer<ResponseMessage32> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage32Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage32Serializer serializer = SerializerCache.Find<ResponseMessage32Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage32Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage32Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage32 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage33. It matches the other ResponseMessageNN serializers except
    /// for the value type in its signatures.
    /// </summary>
    internal class ResponseMessage33Serializer : XmlTypeSerializer<ResponseMessage33> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage33Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage33Serializer serializer = SerializerCache.Find<ResponseMessage33Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage33Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage33Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage33 value) {
            // ElementName is fixed at construction but is still tested on every call.
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage34. Example: GetInstance(Foo, N) called twice returns one
    /// serializer, while GetInstance(null, N) returns one that writes only the collection.
    /// </summary>
    internal class ResponseMessage34Serializer : XmlTypeSerializer<ResponseMessage34> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage34Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage34Serializer serializer = SerializerCache.Find<ResponseMessage34Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage34Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage34Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            // Creating this serializer for a namespace not seen before also creates and caches the
            // base for that namespace.
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage34 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage35. All content beyond the wrapper comes from the base, so the
    /// only child it writes is ResponseMessages.
    /// </summary>
    internal class ResponseMessage35Serializer : XmlTypeSerializer<ResponseMessage35> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage35Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage35Serializer serializer = SerializerCache.Find<ResponseMessage35Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage35Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage35Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage35 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // If ResponseMessages is null, the writer receives only this method's start and end
            // tags, or nothing when ElementName is null.
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializer for ResponseMessage36. Like the others, it writes no attributes or text of its
    /// own, only the optional element and the content handed to the base.
    /// </summary>
    internal class ResponseMessage36Serializer : XmlTypeSerializer<ResponseMessage36> {

        private BaseResponseMessageSerializer baseSerializer;

        public static ResponseMessage36Serializer GetInstance(string elementName, string namespaceUri) {
            ResponseMessage36Serializer serializer = SerializerCache.Find<ResponseMessage36Serializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessage36Serializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ResponseMessage36Serializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            // The base is requested with this serializer's namespace, so its cache key is that
            // namespace followed by a slash.
            baseSerializer = BaseResponseMessageSerializer.GetInstance(null, namespaceUri);
        }

        public override void Serialize(System.Xml.XmlWriter writer, ResponseMessage36 value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ((ElementName != null)) {
                // The wrapper is closed last, after the base content, so a call with a name
                // produces one complete element.
                writer.WriteEndElement();
            }
        }
    }
}

#pragma warning restore 1591
