/*
 * Writes response objects to an XmlWriter. ResponseSerializer writes the shared part of a
 * response, its ResponseMessages list, by handing that list to a ResponseMessageListSerializer.
 * Each ResponseNNSerializer writes its own element around a call to a nameless ResponseSerializer
 * for the same namespace, so the typed element directly contains the ResponseMessages element.
 * Every serializer is obtained through a static GetInstance, which looks up a cached instance by
 * namespace and element name and creates and registers one on a miss. A null ElementName makes any
 * of these serializers write only its content, with no element of its own around it.
 */
using System.Xml;
namespace EwsSerialization {
    /// <summary>
    /// Writes the part common to all response types: an optional element of its own and, inside it,
    /// the ResponseMessages list. The wrapper serializers below request it with a null name, so in
    /// that role it adds only the list.
    /// </summary>
    internal class ResponseSerializer : XmlSerializerBase< BaseResponse> {
        /// <summary>
        /// Holds the list serializer fetched by the most recent Serialize call that had a non-null
        /// ResponseMessages. Each such call overwrites it rather than setting it once. Before the
        /// first such call it is null.
        /// </summary>
        private ResponseMessageListSerializer responseMessagesSerializer;
        /// <summary>
        /// Returns the cached serializer for the key ns + "/" + name, creating and registering one
        /// on a miss. With name "Foo" and ns "urn:a" the key is "urn:a/Foo". With a null name, C#
        /// concatenation treats null as empty and the key is "urn:a/", which is the form every
        /// wrapper constructor in this document requests.
        /// </summary>
        public static ResponseSerializer GetInstance(string name, string ns) {
            ResponseSerializer serializer = SerializerCache.Find<ResponseSerializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new ResponseSerializer(name, ns);
                // Registering the new instance lets later calls with the same key reuse it instead
                // of constructing another one. Add receives only the serializer, not the key
                // string.
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        /// <summary>
        /// Passes the name and namespace to the base constructor. Serialize later reads them back
        /// as ElementName and NamespaceUri. Nothing else is prepared here.
        /// </summary>
        public ResponseSerializer(string name, string ns) : base(name, ns) {
        }
        /// <summary>
        /// value must not be null. value.ResponseMessages is read unconditionally, so a null value
        /// throws NullReferenceException, after the start tag if ElementName is set.
        /// </summary>
        public override void Serialize(XmlWriter writer, BaseResponse value) {
            // A null ElementName means the content goes straight into whatever element the writer
            // currently has open, as when a ResponseNNSerializer delegates here. The same test
            // guards WriteEndElement, so start and end stay paired.
            if ( ElementName != null  ) {
                // The prefix comes from the XmlNamespaces lookup for this serializer's namespace.
                // It is passed to XmlWriter.WriteStartElement together with the local name and the
                // namespace URI.
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // A null list writes nothing here. The element is then left empty, or, with no
            // ElementName, the call produces no output at all.
            if ( value.ResponseMessages != null  ) {
                // The list element always uses the local name ResponseMessages in the fixed
                // messages namespace given here, whatever ns this serializer was built with. It is
                // fetched anew through ResponseMessageListSerializer.GetInstance on every call
                // that reaches this line.
                responseMessagesSerializer = ResponseMessageListSerializer.GetInstance("ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
                responseMessagesSerializer.Serialize(writer, value.ResponseMessages);
            }
            if ( ElementName != null  ) {
                // Closes the element opened above. It runs only when that start tag was written,
                // which keeps the output balanced.
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a Response01 as its own element around the shared response content. The typed element
    /// is the only element this class adds; everything inside it comes from the ResponseSerializer.
    /// </summary>
    internal class Response01Serializer : XmlSerializerBase< Response01> {
        /// <summary>
        /// Set once, in the constructor, to the nameless ResponseSerializer for this serializer's
        /// namespace, and used on every Serialize call.
        /// </summary>
        private ResponseSerializer baseSerializer;
        /// <summary>
        /// Follows the same cache pattern as ResponseSerializer.GetInstance, keyed on ns + "/" +
        /// name, but the lookup is made as a Response01Serializer.
        /// </summary>
        public static Response01Serializer GetInstance(string name, string ns) {
            Response01Serializer serializer = SerializerCache.Find<Response01Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response01Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response01Serializer(string name, string ns) : base(name, ns) {
            // Requests the ResponseSerializer with a null name, giving the key ns + "/". For ns
            // "urn:a", every wrapper built with that namespace requests the same key, "urn:a/".
            // The null name also keeps the base from writing a second element inside this one.
            // This runs after base(name, ns), so the field is set before any Serialize call.
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        /// <summary>
        /// For a Response01 named "Foo" in "urn:a" with a non-null list, the output is the Foo
        /// start tag in urn:a, then the ResponseMessages element, then the Foo end tag.
        /// </summary>
        public override void Serialize(XmlWriter writer, Response01 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // value is passed as a BaseResponse, so only what ResponseSerializer writes for a
            // BaseResponse appears; nothing specific to Response01 is written here. A null value
            // throws inside this call.
            baseSerializer.Serialize(writer, value);
            // Uses the same ElementName test as the start tag, so a serializer created with a null
            // name adds no element and simply passes the content through.
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Response02 version of the wrapper pattern. Its element, when named, encloses exactly the
    /// content ResponseSerializer writes for the same object viewed as a BaseResponse.
    /// </summary>
    internal class Response02Serializer : XmlSerializerBase< Response02> {
        private ResponseSerializer baseSerializer;
        public static Response02Serializer GetInstance(string name, string ns) {
            Response02Serializer serializer = SerializerCache.Find<Response02Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response02Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response02Serializer(string name, string ns) : base(name, ns) {
            // The base is requested with a null name under the same ns. Building a
            // Response02Serializer and a Response01Serializer in one namespace therefore asks the
            // cache for the same key.
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response02 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    internal class Response03Serializer : XmlSerializerBase< Response03> {
        /// <summary>
        /// Never reassigned after the constructor, unlike ResponseSerializer's own list field. A
        /// Response03Serializer therefore always delegates to the instance it received when it was
        /// built.
        /// </summary>
        private ResponseSerializer baseSerializer;
        public static Response03Serializer GetInstance(string name, string ns) {
            Response03Serializer serializer = SerializerCache.Find<Response03Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response03Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response03Serializer(string name, string ns) : base(name, ns) {
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        /// <summary>
        /// Response03 output is start tag, shared content, end tag. With a null ElementName, only
        /// the shared content is written, into the writer's current element.
        /// </summary>
        public override void Serialize(XmlWriter writer, Response03 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    internal class Response04Serializer : XmlSerializerBase< Response04> {
        private ResponseSerializer baseSerializer;
        /// <summary>
        /// The lookup key for a Response04Serializer named "Bar" in "urn:b" is "urn:b/Bar". A miss
        /// builds one, and that constructor in turn fetches or builds the nameless
        /// ResponseSerializer for "urn:b".
        /// </summary>
        public static Response04Serializer GetInstance(string name, string ns) {
            Response04Serializer serializer = SerializerCache.Find<Response04Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response04Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response04Serializer(string name, string ns) : base(name, ns) {
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response04 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // Order matters here: the start tag must already be open, so the ResponseMessages
            // element lands inside the Response04 element.
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Serializes Response05 values by wrapping the shared response content. It has no members of
    /// its own beyond the base serializer it delegates to.
    /// </summary>
    internal class Response05Serializer : XmlSerializerBase< Response05> {
        private ResponseSerializer baseSerializer;
        public static Response05Serializer GetInstance(string name, string ns) {
            Response05Serializer serializer = SerializerCache.Find<Response05Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response05Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response05Serializer(string name, string ns) : base(name, ns) {
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        /// <summary>
        /// A Response05 whose ResponseMessages is null produces an empty element when ElementName
        /// is set, and no output when it is not.
        /// </summary>
        public override void Serialize(XmlWriter writer, Response05 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    internal class Response06Serializer : XmlSerializerBase< Response06> {
        private ResponseSerializer baseSerializer;
        /// <summary>
        /// On a cache hit no constructor runs, so no base serializer is fetched again for this
        /// Response06Serializer.
        /// </summary>
        public static Response06Serializer GetInstance(string name, string ns) {
            Response06Serializer serializer = SerializerCache.Find<Response06Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response06Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response06Serializer(string name, string ns) : base(name, ns) {
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response06 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // Everything between the Response06 start and end tags comes from this single call.
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    internal class Response07Serializer : XmlSerializerBase< Response07> {
        private ResponseSerializer baseSerializer;
        public static Response07Serializer GetInstance(string name, string ns) {
            Response07Serializer serializer = SerializerCache.Find<Response07Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response07Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response07Serializer(string name, string ns) : base(name, ns) {
            // The base is looked up rather than created directly, so a Response07Serializer reuses
            // a nameless ResponseSerializer already cached for ns when the cache has one.
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response07 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // Any exception from the shared content, such as one caused by a null value,
            // propagates after the Response07 start tag is written and before WriteEndElement
            // runs.
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a Response08 as an optional element that contains the ResponseMessages list from the
    /// object's BaseResponse part.
    /// </summary>
    internal class Response08Serializer : XmlSerializerBase< Response08> {
        private ResponseSerializer baseSerializer;
        public static Response08Serializer GetInstance(string name, string ns) {
            Response08Serializer serializer = SerializerCache.Find<Response08Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response08Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response08Serializer(string name, string ns) : base(name, ns) {
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response08 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // Only the BaseResponse view of the Response08 is serialized. The inner
            // ResponseMessages element is therefore in the fixed messages namespace, not
            // necessarily in this element's namespace.
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    internal class Response09Serializer : XmlSerializerBase< Response09> {
        private ResponseSerializer baseSerializer;
        /// <summary>
        /// Response09Serializer instances are found under ns + "/" + name. A null name gives ns +
        /// "/", the same string the wrapper constructors use for their base, though here Find is
        /// asked for a Response09Serializer.
        /// </summary>
        public static Response09Serializer GetInstance(string name, string ns) {
            Response09Serializer serializer = SerializerCache.Find<Response09Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response09Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response09Serializer(string name, string ns) : base(name, ns) {
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response09 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // Delegates between the paired start and end writes, keeping the Response09 element as
            // the direct parent of the ResponseMessages element.
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    internal class Response10Serializer : XmlSerializerBase< Response10> {
        /// <summary>
        /// GetInstance never returns null, because a miss constructs a new instance. This field is
        /// therefore never null once the Response10Serializer constructor finishes.
        /// </summary>
        private ResponseSerializer baseSerializer;
        public static Response10Serializer GetInstance(string name, string ns) {
            Response10Serializer serializer = SerializerCache.Find<Response10Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response10Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response10Serializer(string name, string ns) : base(name, ns) {
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        /// <summary>
        /// When ElementName is set, Response10 output places the shared content one level below
        /// this serializer's own element.
        /// </summary>
        public override void Serialize(XmlWriter writer, Response10 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wraps a Response11 in its own element. The content is delegated entirely to the nameless
    /// ResponseSerializer for the same namespace.
    /// </summary>
    internal class Response11Serializer : XmlSerializerBase< Response11> {
        private ResponseSerializer baseSerializer;
        public static Response11Serializer GetInstance(string name, string ns) {
            Response11Serializer serializer = SerializerCache.Find<Response11Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response11Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response11Serializer(string name, string ns) : base(name, ns) {
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response11 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // Passes the writer unchanged, so the base writes into the Response11 element opened
            // just above, or into the caller's element when there is no name.
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Response12 serializer: an optional named element plus the shared ResponseMessages content;
    /// it has no per-type content.
    /// </summary>
    internal class Response12Serializer : XmlSerializerBase< Response12> {
        private ResponseSerializer baseSerializer;
        public static Response12Serializer GetInstance(string name, string ns) {
            Response12Serializer serializer = SerializerCache.Find<Response12Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response12Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response12Serializer(string name, string ns) : base(name, ns) {
            // Fetched once per Response12Serializer instance. Because instances are cached, this
            // lookup happens once per distinct name and namespace key, not once per Serialize
            // call.
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response12 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    internal class Response13Serializer : XmlSerializerBase< Response13> {
        /// <summary>
        /// The base serializer used by every Serialize call on this Response13Serializer; it
        /// carries a null ElementName, so it never opens an element of its own.
        /// </summary>
        private ResponseSerializer baseSerializer;
        public static Response13Serializer GetInstance(string name, string ns) {
            Response13Serializer serializer = SerializerCache.Find<Response13Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response13Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response13Serializer(string name, string ns) : base(name, ns) {
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response13 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // With ElementName "Foo", a Response13 whose list is null yields just an empty Foo
            // element.
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Serializes Response14 by surrounding the shared response content with its element when it
    /// has a name.
    /// </summary>
    internal class Response14Serializer : XmlSerializerBase< Response14> {
        private ResponseSerializer baseSerializer;
        public static Response14Serializer GetInstance(string name, string ns) {
            Response14Serializer serializer = SerializerCache.Find<Response14Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response14Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response14Serializer(string name, string ns) : base(name, ns) {
            // ns is reused unchanged for the base lookup, so the base's NamespaceUri equals this
            // Response14Serializer's namespace even though the base writes no element in it.
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response14 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Response15 wrapper; the only per-instance state is the base serializer reference.
    /// </summary>
    internal class Response15Serializer : XmlSerializerBase< Response15> {
        private ResponseSerializer baseSerializer;
        public static Response15Serializer GetInstance(string name, string ns) {
            Response15Serializer serializer = SerializerCache.Find<Response15Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response15Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response15Serializer(string name, string ns) : base(name, ns) {
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response15 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // The Response15 object is passed as a BaseResponse, so ResponseSerializer sees only
            // its ResponseMessages.
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    internal class Response16Serializer : XmlSerializerBase< Response16> {
        private ResponseSerializer baseSerializer;
        /// <summary>
        /// Find followed by Add on a miss; the new Response15Serializer is registered under its own
        /// name and namespace before it is returned.
        /// </summary>
        public static Response16Serializer GetInstance(string name, string ns) {
            Response16Serializer serializer = SerializerCache.Find<Response16Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response16Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response16Serializer(string name, string ns) : base(name, ns) {
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response16 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // Writes the Response16 content through the shared base. The start-tag check above and
            // the end-tag check below must stay identical for the output to remain well formed.
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a Response17 as an optional element containing the shared ResponseMessages content.
    /// </summary>
    internal class Response17Serializer : XmlSerializerBase< Response17> {
        private ResponseSerializer baseSerializer;
        public static Response17Serializer GetInstance(string name, string ns) {
            Response17Serializer serializer = SerializerCache.Find<Response17Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response17Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response17Serializer(string name, string ns) : base(name, ns) {
            // A null name here, rather than ns or any element name, is what stops the base from
            // emitting a nested element inside the Response17 element.
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response17 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Response18 serializer, built and cached the same way as the other wrappers and delegating
    /// all content to ResponseSerializer.
    /// </summary>
    internal class Response18Serializer : XmlSerializerBase< Response18> {
        private ResponseSerializer baseSerializer;
        public static Response18Serializer GetInstance(string name, string ns) {
            Response18Serializer serializer = SerializerCache.Find<Response18Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response18Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response18Serializer(string name, string ns) : base(name, ns) {
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response18 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // With no ElementName, a Response18 is written as bare ResponseMessages content into
            // the writer's current element.
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    internal class Response19Serializer : XmlSerializerBase< Response19> {
        private ResponseSerializer baseSerializer;
        /// <summary>
        /// A Response19Serializer is built only on a cache miss for ns + "/" + name; otherwise the
        /// registered instance is returned unchanged.
        /// </summary>
        public static Response19Serializer GetInstance(string name, string ns) {
            Response19Serializer serializer = SerializerCache.Find<Response19Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response19Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response19Serializer(string name, string ns) : base(name, ns) {
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response19 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // Delegates to the nameless base so the Response19 element directly contains the
            // ResponseMessages element.
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wraps a Response20 in its own element around the ResponseMessages content supplied by the
    /// base serializer.
    /// </summary>
    internal class Response20Serializer : XmlSerializerBase< Response20> {
        private ResponseSerializer baseSerializer;
        public static Response20Serializer GetInstance(string name, string ns) {
            Response20Serializer serializer = SerializerCache.Find<Response20Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response20Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response20Serializer(string name, string ns) : base(name, ns) {
            // The base is requested with the key ns + "/"; for ns "urn:c" that is "urn:c/", shared
            // with the other wrappers built in that namespace.
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response20 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Response21 serializer; output is its optional element containing whatever the
    /// ResponseSerializer writes.
    /// </summary>
    internal class Response21Serializer : XmlSerializerBase< Response21> {
        private ResponseSerializer baseSerializer;
        public static Response21Serializer GetInstance(string name, string ns) {
            Response21Serializer serializer = SerializerCache.Find<Response21Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response21Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response21Serializer(string name, string ns) : base(name, ns) {
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response21 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // A null Response21 throws here, after the start tag when ElementName is set.
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Serializes Response22 values by delegating to the cached nameless ResponseSerializer inside
    /// its optional element.
    /// </summary>
    internal class Response22Serializer : XmlSerializerBase< Response22> {
        private ResponseSerializer baseSerializer;
        public static Response22Serializer GetInstance(string name, string ns) {
            Response22Serializer serializer = SerializerCache.Find<Response22Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response22Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response22Serializer(string name, string ns) : base(name, ns) {
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response22 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // Only the list from the Response22's BaseResponse part is written; other members of
            // the object are not serialized.
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Response23 wrapper: opens its element when it has a name, delegates, then closes the
    /// element.
    /// </summary>
    internal class Response23Serializer : XmlSerializerBase< Response23> {
        private ResponseSerializer baseSerializer;
        public static Response23Serializer GetInstance(string name, string ns) {
            Response23Serializer serializer = SerializerCache.Find<Response23Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response23Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response23Serializer(string name, string ns) : base(name, ns) {
            // Runs after base(name, ns), so this Response23Serializer has its ElementName and
            // NamespaceUri before the base serializer is fetched.
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response23 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a Response24 around the shared response content from ResponseSerializer.
    /// </summary>
    internal class Response24Serializer : XmlSerializerBase< Response24> {
        private ResponseSerializer baseSerializer;
        public static Response24Serializer GetInstance(string name, string ns) {
            Response24Serializer serializer = SerializerCache.Find<Response24Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response24Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response24Serializer(string name, string ns) : base(name, ns) {
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response24 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // An empty or null ResponseMessages on the Response24 leaves the element with no
            // children.
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Response25 serializer; the same optional element and delegation as the other wrappers.
    /// </summary>
    internal class Response25Serializer : XmlSerializerBase< Response25> {
        private ResponseSerializer baseSerializer;
        public static Response25Serializer GetInstance(string name, string ns) {
            Response25Serializer serializer = SerializerCache.Find<Response25Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response25Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response25Serializer(string name, string ns) : base(name, ns) {
            // Holds the base for the lifetime of this cached Response25Serializer.
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response25 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Serializes Response26 by wrapping the output of the nameless ResponseSerializer for its
    /// namespace.
    /// </summary>
    internal class Response26Serializer : XmlSerializerBase< Response26> {
        private ResponseSerializer baseSerializer;
        public static Response26Serializer GetInstance(string name, string ns) {
            Response26Serializer serializer = SerializerCache.Find<Response26Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response26Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response26Serializer(string name, string ns) : base(name, ns) {
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response26 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // The shared content is written in the fixed messages namespace, whatever namespace
            // the Response26 element uses.
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Response27 wrapper around the ResponseMessages content.
    /// </summary>
    internal class Response27Serializer : XmlSerializerBase< Response27> {
        private ResponseSerializer baseSerializer;
        public static Response27Serializer GetInstance(string name, string ns) {
            Response27Serializer serializer = SerializerCache.Find<Response27Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response27Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response27Serializer(string name, string ns) : base(name, ns) {
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        /// <summary>
        /// For ElementName "Baz" in "urn:d", a Response27 with a list writes Baz in urn:d
        /// containing one ResponseMessages element.
        /// </summary>
        public override void Serialize(XmlWriter writer, Response27 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a Response28 as an optional element that holds the shared response content.
    /// </summary>
    internal class Response28Serializer : XmlSerializerBase< Response28> {
        private ResponseSerializer baseSerializer;
        public static Response28Serializer GetInstance(string name, string ns) {
            Response28Serializer serializer = SerializerCache.Find<Response28Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response28Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response28Serializer(string name, string ns) : base(name, ns) {
            // Lookup instead of construction, so the Response28Serializer shares the base with
            // other wrappers in the same namespace when the cache returns one.
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response28 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Response29 serializer, with all content delegated to ResponseSerializer.
    /// </summary>
    internal class Response29Serializer : XmlSerializerBase< Response29> {
        private ResponseSerializer baseSerializer;
        public static Response29Serializer GetInstance(string name, string ns) {
            Response29Serializer serializer = SerializerCache.Find<Response29Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response29Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response29Serializer(string name, string ns) : base(name, ns) {
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response29 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // The writer position after this call is inside the Response29 element, ready for the
            // matching end tag.
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wraps a Response30 in its element around the shared ResponseMessages output.
    /// </summary>
    internal class Response30Serializer : XmlSerializerBase< Response30> {
        private ResponseSerializer baseSerializer;
        public static Response30Serializer GetInstance(string name, string ns) {
            Response30Serializer serializer = SerializerCache.Find<Response30Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response30Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response30Serializer(string name, string ns) : base(name, ns) {
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response30 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // The Response30 is viewed as a BaseResponse, so only its ResponseMessages reach the
            // output.
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Response31 serializer, obtained through the cache and delegating content to the nameless
    /// base.
    /// </summary>
    internal class Response31Serializer : XmlSerializerBase< Response31> {
        private ResponseSerializer baseSerializer;
        public static Response31Serializer GetInstance(string name, string ns) {
            Response31Serializer serializer = SerializerCache.Find<Response31Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response31Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response31Serializer(string name, string ns) : base(name, ns) {
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response31 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // No Response31-specific children are written; the element contains only the shared
            // content.
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Serializes Response32 values inside an optional element of their own.
    /// </summary>
    internal class Response32Serializer : XmlSerializerBase< Response32> {
        private ResponseSerializer baseSerializer;
        public static Response32Serializer GetInstance(string name, string ns) {
            Response32Serializer serializer = SerializerCache.Find<Response32Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response32Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response32Serializer(string name, string ns) : base(name, ns) {
            // The base uses the same ns as this Response32Serializer but a null name, so its cache
            // key ends in "/".
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response32 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Response33 wrapper that adds only its element around the shared content.
    /// </summary>
    internal class Response33Serializer : XmlSerializerBase< Response33> {
        private ResponseSerializer baseSerializer;
        public static Response33Serializer GetInstance(string name, string ns) {
            Response33Serializer serializer = SerializerCache.Find<Response33Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response33Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response33Serializer(string name, string ns) : base(name, ns) {
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response33 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // A null value throws from within this delegation, leaving the Response33 start tag
            // unclosed in the writer.
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a Response34 around the ResponseMessages content from ResponseSerializer.
    /// </summary>
    internal class Response34Serializer : XmlSerializerBase< Response34> {
        private ResponseSerializer baseSerializer;
        public static Response34Serializer GetInstance(string name, string ns) {
            Response34Serializer serializer = SerializerCache.Find<Response34Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response34Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response34Serializer(string name, string ns) : base(name, ns) {
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response34 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // The Response34 element is the parent of the ResponseMessages element written here.
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Response35 serializer, cached per name and namespace, with content delegated to the base.
    /// </summary>
    internal class Response35Serializer : XmlSerializerBase< Response35> {
        private ResponseSerializer baseSerializer;
        public static Response35Serializer GetInstance(string name, string ns) {
            Response35Serializer serializer = SerializerCache.Find<Response35Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response35Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response35Serializer(string name, string ns) : base(name, ns) {
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response35 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // Output for a Response35 with ElementName set: start tag, the shared content if its
            // list is non-null, end tag.
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Serializes Response36 values as an optional element around the shared ResponseMessages
    /// content.
    /// </summary>
    internal class Response36Serializer : XmlSerializerBase< Response36> {
        private ResponseSerializer baseSerializer;
        public static Response36Serializer GetInstance(string name, string ns) {
            Response36Serializer serializer = SerializerCache.Find<Response36Serializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new Response36Serializer(name, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public Response36Serializer(string name, string ns) : base(name, ns) {
            // The constructor ends once this nameless base is in place; Serialize relies on it
            // being set.
            baseSerializer = ResponseSerializer.GetInstance(null, ns);
        }
        public override void Serialize(XmlWriter writer, Response36 value) {
            if ( ElementName != null  ) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // The Response36 content comes entirely from the base serializer, written between the
            // paired ElementName checks.
            baseSerializer.Serialize(writer, value);
            if ( ElementName != null  ) {
                writer.WriteEndElement();
            }
        }
    }
}
