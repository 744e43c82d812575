/*
 * Writes objects to XML through an XmlWriter, with one serializer class per object type, each
 * deriving from sqdeb and overriding mrrhq. Every class is obtained through a static GetOrCreate.
 * It looks in zisuh under the key of namespace, a slash and the element name, and when that lookup
 * returns null it builds a new instance and hands it to zisuh.gbcdu. mrrhq may wrap its output in
 * an element named by zimpc, then writes child elements in a fixed order, fetching the serializers
 * for nested objects through GetOrCreate at the point of use. Shared parts are written by helpers
 * created in constructors with a null element name, and every field-path class writes a common
 * base part through yhrar.oqgfx before its own fields.
 */
using System;
using System.Xml;

namespace xxeeh {

    /// <summary>
    /// Writes a wespe as a flat run of child elements, all in the types namespace, with no nested
    /// serializers.
    /// </summary>
    internal class RetentionPolicyTagSerializer : sqdeb<wespe> {
        
        /// <summary>
        /// A null result means nothing came back for this key, so a new instance is built and
        /// passed to zisuh.gbcdu before it is returned.
        /// </summary>
        public static RetentionPolicyTagSerializer GetOrCreate(string elementName, string xmlNamespace) {
            RetentionPolicyTagSerializer serializer = zisuh.wrqqn<RetentionPolicyTagSerializer>((xmlNamespace + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new RetentionPolicyTagSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        public RetentionPolicyTagSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        /// <summary>
        /// The wrapper element is written only when zimpc is non-null; when it is null, the
        /// children go straight into whatever element the caller has open. xhyby.ddnpf supplies the
        /// prefix for namespace xtwsz, matching the XmlWriter overload that takes prefix, local
        /// name and namespace.
        /// </summary>
        public override void mrrhq(XmlWriter w, wespe o) {
            // Start element tag 
            if ((zimpc != null)) {
                w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // The order of these calls is the order of the child elements in the output, so
            // reordering them reorders the XML. The helper method differs by value (zvqnb, kivny,
            // rjvsn, qazrt), and all of these calls pass psgpe.yshws.
            ylrii.zvqnb(w, o.xnxhr, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(w, o.fcgoo, "RetentionId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.kivny(w, o.jubus, "RetentionPeriod", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.rjvsn(w, o.sxhiy, "Type", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.rjvsn(w, o.wrvqp, "RetentionAction", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(w, o.cjywo, "Description", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.qazrt(w, o.wwkfq, "IsVisible", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.qazrt(w, o.tqklr, "OptedInto", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.qazrt(w, o.senqv, "IsArchive", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            // End element tag 
            if ((zimpc != null)) {
                // Guarded by the same test as the start tag, so the writer's open and close calls
                // stay paired in both cases.
                w.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes an nwnqb by emitting the optional wrapper and handing the whole object to a shared
    /// hyhzx helper; this class adds no fields of its own.
    /// </summary>
    internal class ResponseMessageSerializerA : sqdeb<nwnqb> {
        
        private hyhzx responseSerializer;
        
        public static ResponseMessageSerializerA GetOrCreate(string elementName, string xmlNamespace) {
            ResponseMessageSerializerA serializer = zisuh.wrqqn<ResponseMessageSerializerA>((xmlNamespace + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new ResponseMessageSerializerA(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        public ResponseMessageSerializerA(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            // The helper is fetched once per instance with a null element name and this
            // serializer's namespace. Its output is written between this class's optional start
            // and end tags.
            responseSerializer = hyhzx.rhrqq(null, xmlNamespace);
        }
        
        public override void mrrhq(XmlWriter w, nwnqb o) {
            // Start element tag 
            if ((zimpc != null)) {
                w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // The same hyhzx helper also takes ksyop, tktsh, wukpi, mbrpx and nzdtd in the sibling
            // classes, so all of these objects go through one shared writing path.
            responseSerializer.mrrhq(w, o);
            // End element tag 
            if ((zimpc != null)) {
                w.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Same shape as ResponseMessageSerializerA, but for ksyop: optional wrapper around the shared
    /// response helper.
    /// </summary>
    internal class ResponseMessageSerializerB : sqdeb<ksyop> {
        
        private hyhzx responseSerializer;
        
        public static ResponseMessageSerializerB GetOrCreate(string elementName, string xmlNamespace) {
            ResponseMessageSerializerB serializer = zisuh.wrqqn<ResponseMessageSerializerB>((xmlNamespace + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new ResponseMessageSerializerB(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        public ResponseMessageSerializerB(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            responseSerializer = hyhzx.rhrqq(null, xmlNamespace);
        }
        
        public override void mrrhq(XmlWriter w, ksyop o) {
            // Start element tag 
            if ((zimpc != null)) {
                w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            responseSerializer.mrrhq(w, o);
            // End element tag 
            if ((zimpc != null)) {
                w.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Same shape as ResponseMessageSerializerA, for tktsh.
    /// </summary>
    internal class ResponseMessageSerializerC : sqdeb<tktsh> {
        
        private hyhzx responseSerializer;
        
        public static ResponseMessageSerializerC GetOrCreate(string elementName, string xmlNamespace) {
            ResponseMessageSerializerC serializer = zisuh.wrqqn<ResponseMessageSerializerC>((xmlNamespace + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new ResponseMessageSerializerC(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        public ResponseMessageSerializerC(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            responseSerializer = hyhzx.rhrqq(null, xmlNamespace);
        }
        
        public override void mrrhq(XmlWriter w, tktsh o) {
            // Start element tag 
            if ((zimpc != null)) {
                w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            responseSerializer.mrrhq(w, o);
            // End element tag 
            if ((zimpc != null)) {
                w.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Same shape as ResponseMessageSerializerA, for wukpi.
    /// </summary>
    internal class ResponseMessageSerializerD : sqdeb<wukpi> {
        
        private hyhzx responseSerializer;
        
        public static ResponseMessageSerializerD GetOrCreate(string elementName, string xmlNamespace) {
            ResponseMessageSerializerD serializer = zisuh.wrqqn<ResponseMessageSerializerD>((xmlNamespace + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new ResponseMessageSerializerD(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        public ResponseMessageSerializerD(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            responseSerializer = hyhzx.rhrqq(null, xmlNamespace);
        }
        
        public override void mrrhq(XmlWriter w, wukpi o) {
            // Start element tag 
            if ((zimpc != null)) {
                w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            responseSerializer.mrrhq(w, o);
            // End element tag 
            if ((zimpc != null)) {
                w.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Same shape as ResponseMessageSerializerA, for mbrpx.
    /// </summary>
    internal class ResponseMessageSerializerE : sqdeb<mbrpx> {
        
        private hyhzx responseSerializer;
        
        public static ResponseMessageSerializerE GetOrCreate(string elementName, string xmlNamespace) {
            ResponseMessageSerializerE serializer = zisuh.wrqqn<ResponseMessageSerializerE>((xmlNamespace + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new ResponseMessageSerializerE(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        public ResponseMessageSerializerE(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            responseSerializer = hyhzx.rhrqq(null, xmlNamespace);
        }
        
        public override void mrrhq(XmlWriter w, mbrpx o) {
            // Start element tag 
            if ((zimpc != null)) {
                w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            responseSerializer.mrrhq(w, o);
            // End element tag 
            if ((zimpc != null)) {
                w.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes an nzdtd: the shared response part first, then, when present, an ImItemList child.
    /// </summary>
    internal class ImItemListResponseSerializer : sqdeb<nzdtd> {
        
        private hyhzx responseSerializer;
        
        /// <summary>
        /// Holds only the serializer last fetched in mrrhq; it is reassigned just before each use.
        /// </summary>
        private ImItemListSerializer imItemListSerializer;
        
        public static ImItemListResponseSerializer GetOrCreate(string elementName, string xmlNamespace) {
            ImItemListResponseSerializer serializer = zisuh.wrqqn<ImItemListResponseSerializer>((xmlNamespace + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new ImItemListResponseSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        public ImItemListResponseSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            responseSerializer = hyhzx.rhrqq(null, xmlNamespace);
        }
        
        public override void mrrhq(XmlWriter w, nzdtd o) {
            // Start element tag 
            if ((zimpc != null)) {
                w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // The response fields come first, so the list always follows them in the output.
            responseSerializer.mrrhq(w, o);
            // When nttpb is null, ImItemList is left out entirely, with no empty element in its
            // place.
            if ((o.nttpb != null)) {
                // The list element is keyed and written in the messages namespace, while its own
                // children use the types namespace.
                imItemListSerializer = ImItemListSerializer.GetOrCreate("ImItemList", "http://schemas.microsoft.com/exchange/services/2006/messages");
                imItemListSerializer.mrrhq(w, o.nttpb);
            }
            // End element tag 
            if ((zimpc != null)) {
                w.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes an sgmpq as two optional collections, Groups and then Personas, each wrapped in an
    /// element with the hard-coded prefix t in the types namespace.
    /// </summary>
    internal class ImItemListSerializer : sqdeb<sgmpq> {
        
        private ImGroupSerializer imGroupSerializer;
        
        private quedc personaSerializer;
        
        public static ImItemListSerializer GetOrCreate(string elementName, string xmlNamespace) {
            ImItemListSerializer serializer = zisuh.wrqqn<ImItemListSerializer>((xmlNamespace + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new ImItemListSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        public ImItemListSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public override void mrrhq(XmlWriter w, sgmpq o) {
            // Start element tag 
            if ((zimpc != null)) {
                w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // A null array writes no Groups element. An empty array still writes an empty Groups
            // element, because the wrapper is opened before the loop. With two groups, the output
            // is Groups containing two ImGroup elements.
            if ((o.ijwag != null)) {
                w.WriteStartElement("t", "Groups", "http://schemas.microsoft.com/exchange/services/2006/types");
                gvaao[] groups = o.ijwag;
                int i = 0;
                for (; (i < groups.Length); i = (i + 1)) {
                    gvaao group = groups[i];
                    // Fetched again on every pass with the same name and namespace, so each group
                    // is written by whatever instance GetOrCreate returns for that key.
                    imGroupSerializer = ImGroupSerializer.GetOrCreate("ImGroup", "http://schemas.microsoft.com/exchange/services/2006/types");
                    imGroupSerializer.mrrhq(w, group);
                }
                w.WriteEndElement();
            }
            // Same null and empty rules as Groups; each entry goes through the serializer
            // quedc.gcard returns for the element name Persona.
            if ((o.yesgs != null)) {
                w.WriteStartElement("t", "Personas", "http://schemas.microsoft.com/exchange/services/2006/types");
                vkqrh[] personas = o.yesgs;
                int j = 0;
                for (; (j < personas.Length); j = (j + 1)) {
                    vkqrh persona = personas[j];
                    personaSerializer = quedc.gcard("Persona", "http://schemas.microsoft.com/exchange/services/2006/types");
                    personaSerializer.mrrhq(w, persona);
                }
                w.WriteEndElement();
            }
            // End element tag 
            if ((zimpc != null)) {
                // Closes the optional wrapper only after both collections have been written, so
                // Groups and Personas stay inside it.
                w.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes a gvaao in this order: display name, group type, an optional store id, an optional
    /// list of member keys, optional extended properties, and the SMTP address.
    /// </summary>
    internal class ImGroupSerializer : sqdeb<gvaao> {
        
        private rnnuv itemIdSerializer;
        
        private ExtendedPropertiesSerializer extendedPropertiesSerializer;
        
        /// <summary>
        /// For the call in ImItemListSerializer, the key is the types namespace followed by
        /// /ImGroup.
        /// </summary>
        public static ImGroupSerializer GetOrCreate(string elementName, string xmlNamespace) {
            ImGroupSerializer serializer = zisuh.wrqqn<ImGroupSerializer>((xmlNamespace + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new ImGroupSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        public ImGroupSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public override void mrrhq(XmlWriter w, gvaao o) {
            // Start element tag 
            if ((zimpc != null)) {
                w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            ylrii.zvqnb(w, o.hixga, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(w, o.bxyhl, "GroupType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            // The store id and each member key both go through rnnuv.wlalw, under different
            // element names, so the single itemIdSerializer field is overwritten between them.
            if ((o.kowoj != null)) {
                itemIdSerializer = rnnuv.wlalw("ExchangeStoreId", "http://schemas.microsoft.com/exchange/services/2006/types");
                itemIdSerializer.mrrhq(w, o.kowoj);
            }
            // A null array leaves out MemberCorrelationKey, while an empty one writes it empty.
            // Each rollb key is written as an ItemId element inside it.
            if ((o.etqmy != null)) {
                w.WriteStartElement("t", "MemberCorrelationKey", "http://schemas.microsoft.com/exchange/services/2006/types");
                rollb[] keys = o.etqmy;
                int i = 0;
                for (; (i < keys.Length); i = (i + 1)) {
                    rollb key = keys[i];
                    itemIdSerializer = rnnuv.wlalw("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    itemIdSerializer.mrrhq(w, key);
                }
                w.WriteEndElement();
            }
            // The extended properties are delegated only when eungs is non-null; otherwise nothing
            // is written between the member keys and the SMTP address.
            if ((o.eungs != null)) {
                extendedPropertiesSerializer = ExtendedPropertiesSerializer.GetOrCreate("ExtendedProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
                extendedPropertiesSerializer.mrrhq(w, o.eungs);
            }
            // SmtpAddress is written last, after any extended properties.
            ylrii.zvqnb(w, o.mslgc, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            // End element tag 
            if ((zimpc != null)) {
                w.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes each entry of a zkzll's npofo array as an ExtendedProperty element. The array has no
    /// element of its own beyond the optional wrapper.
    /// </summary>
    internal class ExtendedPropertiesSerializer : sqdeb<zkzll> {
        
        private ExtendedPropertySerializer extendedPropertySerializer;
        
        public static ExtendedPropertiesSerializer GetOrCreate(string elementName, string xmlNamespace) {
            ExtendedPropertiesSerializer serializer = zisuh.wrqqn<ExtendedPropertiesSerializer>((xmlNamespace + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new ExtendedPropertiesSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        public ExtendedPropertiesSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public override void mrrhq(XmlWriter w, zkzll o) {
            // Start element tag 
            if ((zimpc != null)) {
                w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // A null array writes nothing between the optional wrapper tags.
            if ((o.yfuee != null)) {
                npofo[] properties = o.yfuee;
                int i = 0;
                for (; (i < properties.Length); i = (i + 1)) {
                    npofo property = properties[i];
                    // The exact-type test means an entry whose runtime type derives from npofo is
                    // skipped, not written. Entries must be non-null, since GetType is called on
                    // each one.
                    if ((property.GetType() == typeof(npofo))) {
                        extendedPropertySerializer = ExtendedPropertySerializer.GetOrCreate("ExtendedProperty", "http://schemas.microsoft.com/exchange/services/2006/types");
                        extendedPropertySerializer.mrrhq(w, property);
                    }
                }
            }
            // End element tag 
            if ((zimpc != null)) {
                w.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes an npofo as an optional field URI followed by either a single value or a set of
    /// values, chosen by the runtime type of luckb.
    /// </summary>
    internal class ExtendedPropertySerializer : sqdeb<npofo> {
        
        private ExtendedFieldUriSerializer extendedFieldUriSerializer;
        
        private oauxr valuesSerializer;
        
        public static ExtendedPropertySerializer GetOrCreate(string elementName, string xmlNamespace) {
            ExtendedPropertySerializer serializer = zisuh.wrqqn<ExtendedPropertySerializer>((xmlNamespace + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new ExtendedPropertySerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        public ExtendedPropertySerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public override void mrrhq(XmlWriter w, npofo o) {
            // Start element tag 
            if ((zimpc != null)) {
                w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // The field URI part is written first, and only when zhmtj is non-null.
            if ((o.zhmtj != null)) {
                extendedFieldUriSerializer = ExtendedFieldUriSerializer.GetOrCreate("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                extendedFieldUriSerializer.mrrhq(w, o.zhmtj);
            }
            // luckb is tested against exact runtime types. A string becomes a single Value
            // element, a snufu becomes a Values element through oauxr, and any other type,
            // including subclasses of snufu, writes nothing. Null writes neither.
            if ((o.luckb != null)) {
                if ((o.luckb.GetType() == typeof(string))) {
                    ylrii.zvqnb(w, ((string)(o.luckb)), "Value", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
                }
                // Checked separately from the string case, but both tests compare exact types, so
                // a value matches at most one of them.
                if ((o.luckb.GetType() == typeof(snufu))) {
                    valuesSerializer = oauxr.ldtyl("Values", "http://schemas.microsoft.com/exchange/services/2006/types");
                    valuesSerializer.mrrhq(w, ((snufu)(o.luckb)));
                }
            }
            // End element tag 
            if ((zimpc != null)) {
                w.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes an sxplq field path: the base part from the yhrar helper, then its own property
    /// elements, with each call passing psgpe.bsajy as every field-path class in this file does.
    /// </summary>
    internal class ExtendedFieldUriSerializer : sqdeb<sxplq> {
        
        private yhrar basePathSerializer;
        
        public static ExtendedFieldUriSerializer GetOrCreate(string elementName, string xmlNamespace) {
            ExtendedFieldUriSerializer serializer = zisuh.wrqqn<ExtendedFieldUriSerializer>((xmlNamespace + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new ExtendedFieldUriSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        public ExtendedFieldUriSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            // Built once per instance with a null element name, like the response helpers above.
            basePathSerializer = yhrar.ryryz(null, xmlNamespace);
        }
        
        public override void mrrhq(XmlWriter w, sxplq o) {
            // Start element tag 
            if ((zimpc != null)) {
                w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // Calls oqgfx on the helper rather than mrrhq, and writes the base part before the
            // fields below, as every field-path class in this file does.
            basePathSerializer.oqgfx(w, o);
            // fkomv alone decides whether DistinguishedPropertySetId is written. When it is false,
            // lalqx is left out whatever it holds.
            if ((o.fkomv == true)) {
                ylrii.rjvsn(w, o.lalqx, "DistinguishedPropertySetId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            }
            ylrii.zvqnb(w, o.qoghz, "PropertySetId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            ylrii.zvqnb(w, o.mivsc, "PropertyTag", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            ylrii.zvqnb(w, o.luccq, "PropertyName", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            // Same gating: PropertyId is written only when oaoon is true, whatever atkns holds.
            if ((o.oaoon == true)) {
                ylrii.kivny(w, o.atkns, "PropertyId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            }
            // PropertyType is written every time and comes last, after the optional PropertyId.
            ylrii.rjvsn(w, o.bmonk, "PropertyType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            // End element tag 
            if ((zimpc != null)) {
                w.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes a gwnfq as the shared base path part followed by its FieldURI value.
    /// </summary>
    internal class UnindexedFieldPathSerializer : sqdeb<gwnfq> {
        
        private yhrar basePathSerializer;
        
        public static UnindexedFieldPathSerializer GetOrCreate(string elementName, string xmlNamespace) {
            UnindexedFieldPathSerializer serializer = zisuh.wrqqn<UnindexedFieldPathSerializer>((xmlNamespace + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new UnindexedFieldPathSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        public UnindexedFieldPathSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            basePathSerializer = yhrar.ryryz(null, xmlNamespace);
        }
        
        public override void mrrhq(XmlWriter w, gwnfq o) {
            // Start element tag 
            if ((zimpc != null)) {
                w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // The base part must come before FieldURI so the output keeps the same child order as
            // the other field paths.
            basePathSerializer.oqgfx(w, o);
            ylrii.rjvsn(w, o.tbskq, "FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            // End element tag 
            if ((zimpc != null)) {
                w.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes a psjto like the unindexed form, then adds FieldIndex after FieldURI.
    /// </summary>
    internal class IndexedFieldPathSerializer : sqdeb<psjto> {
        
        private yhrar basePathSerializer;
        
        public static IndexedFieldPathSerializer GetOrCreate(string elementName, string xmlNamespace) {
            IndexedFieldPathSerializer serializer = zisuh.wrqqn<IndexedFieldPathSerializer>((xmlNamespace + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new IndexedFieldPathSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        public IndexedFieldPathSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            basePathSerializer = yhrar.ryryz(null, xmlNamespace);
        }
        
        public override void mrrhq(XmlWriter w, psjto o) {
            // Start element tag 
            if ((zimpc != null)) {
                w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            basePathSerializer.oqgfx(w, o);
            ylrii.rjvsn(w, o.beynb, "FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            // FieldIndex is written after FieldURI; swapping the two calls would swap the child
            // elements in the output.
            ylrii.zvqnb(w, o.orpcq, "FieldIndex", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            // End element tag 
            if ((zimpc != null)) {
                w.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Same output shape as UnindexedFieldPathSerializer, but for a pncat, with FieldURI taken from
    /// rrtjm.
    /// </summary>
    internal class AlternateFieldPathSerializer : sqdeb<pncat> {
        
        private yhrar basePathSerializer;
        
        public static AlternateFieldPathSerializer GetOrCreate(string elementName, string xmlNamespace) {
            AlternateFieldPathSerializer serializer = zisuh.wrqqn<AlternateFieldPathSerializer>((xmlNamespace + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new AlternateFieldPathSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        public AlternateFieldPathSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            basePathSerializer = yhrar.ryryz(null, xmlNamespace);
        }
        
        public override void mrrhq(XmlWriter w, pncat o) {
            // Start element tag 
            if ((zimpc != null)) {
                w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            basePathSerializer.oqgfx(w, o);
            ylrii.rjvsn(w, o.rrtjm, "FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            // End element tag 
            if ((zimpc != null)) {
                w.WriteEndElement();
            }
        }
    }
}
