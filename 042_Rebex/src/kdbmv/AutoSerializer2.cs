/*
 * Builds objects from XML by walking an XmlReader, with one serializer class for each element
 * shape: a group, a list of extended properties, a single extended property, several kinds of
 * field URI, and a list of string values. Each class is obtained through a static GetOrCreate that
 * asks kyvmi.pzgoh for an instance with the given element name and, when that gives null,
 * constructs one and passes it to kyvmi.dzxae. Every acrsd method uses the same loop: an optional
 * yvdwq step when jxunj holds, then a do/while that is driven by mnarx and checks yqwke after each
 * node. Nested elements are handed to another serializer's weocm on reader.ReadSubtree(), followed
 * by fwmup with that element's name. The chain runs group, then extended properties, then each
 * extended property, which reaches its field URI and its values.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;

namespace kdbmv
{
    /// <summary>
    /// Fills a ctjik from a group element: it copies text children into string fields and sends the
    /// store id, the correlation keys and the extended properties to the nested serializers.
    /// </summary>
    internal class GroupSerializer : wmkpm<ctjik>
    {
        /// <summary>
        /// These two are instance fields that acrsd reassigns every time the matching element
        /// appears, so a value obtained during one read is still held by the instance afterwards.
        /// </summary>
        private czfdu itemIdSerializer;
        private ExtendedPropertiesSerializer extendedPropertiesSerializer;

        /// <summary>
        /// Returns the instance kyvmi.pzgoh finds for elementName, and only builds and registers a
        /// new one when that lookup gives null.
        /// </summary>
        public static GroupSerializer GetOrCreate(string elementName)
        {
            GroupSerializer serializer = kyvmi.pzgoh<GroupSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new GroupSerializer(elementName);
                kyvmi.dzxae(serializer);
            }
            return serializer;
        }

        public GroupSerializer(string elementName) : base(elementName) { }

        /// <summary>
        /// Maps child element names onto target fields. Names not listed in the switch are passed
        /// over without error, and the fields for elements that never appear keep the values they
        /// had before the call.
        /// </summary>
        public override void acrsd(XmlReader reader, ctjik target)
        {
            // This runs once before the loop, so the first node the switch sees is whatever yvdwq
            // leaves the reader on.
            if (this.jxunj(reader))
            {
                this.yvdwq(reader);
            }

            do
            {
                // Only element and attribute nodes are matched by name. Text, whitespace and end
                // tags go straight to the yqwke check and the next mnarx.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "DisplayName":
                            // A self-closing <DisplayName/> has no text child, so the break leaves
                            // lvuza unchanged instead of setting it to an empty string.
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            // Read moves from the start tag onto its first child. For
                            // <DisplayName>Sales</DisplayName> that child is the text node, so
                            // Value gives "Sales".
                            reader.Read();
                            string displayName = reader.Value;
                            target.lvuza = displayName;
                            break;
                        case "GroupType":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string groupType = reader.Value;
                            target.jvprl = groupType;
                            break;
                        case "ExchangeStoreId":
                            // The ItemId-style serializer is looked up under this element's name.
                            // The subtree reader confines weocm to this element, and fwmup is then
                            // called on the outer reader with the same name.
                            itemIdSerializer = czfdu.aflis("ExchangeStoreId");
                            target.elkxc = itemIdSerializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "ExchangeStoreId");
                            break;
                        case "MemberCorrelationKey":
                            // A fresh list is built here, so kbbnj is replaced on every read
                            // rather than extended. When the element has no ItemId children, kbbnj
                            // ends up as an empty array.
                            XmlReader subtree = reader.ReadSubtree();
                            List<sanba> keys = new List<sanba>();
                            // biwiw advances the subtree reader. Each ItemId child is parsed
                            // through its own nested subtree, and yvdwq is called on the subtree
                            // after every pass.
                            while (this.biwiw(subtree))
                            {
                                if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "ItemId")
                                {
                                    this.itemIdSerializer = czfdu.aflis("ItemId");
                                    keys.Add(this.itemIdSerializer.weocm(subtree.ReadSubtree()));
                                    this.fwmup(reader, "ItemId");
                                }
                                this.yvdwq(subtree);
                            }
                            target.kbbnj = keys.ToArray();
                            break;
                        case "ExtendedProperties":
                            // The extended-property list is parsed by
                            // ExtendedPropertiesSerializer, and its result replaces ewfhh.
                            extendedPropertiesSerializer = ExtendedPropertiesSerializer.GetOrCreate("ExtendedProperties");
                            target.ewfhh = extendedPropertiesSerializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "ExtendedProperties");
                            break;
                        // This follows the same empty-element rule as DisplayName and GroupType:
                        // <SmtpAddress/> leaves digiw as it was.
                        case "SmtpAddress":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            string smtpAddress = reader.Value;
                            target.digiw = smtpAddress;
                            break;
                    }
                }
                // This runs after every node, matched or not, so it applies to every iteration and
                // not only to known elements.
                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            } while (this.mnarx(reader));
        }
    }

    /// <summary>
    /// Collects every ExtendedProperty child into the rbzcg array on a zgnvj.
    /// </summary>
    internal class ExtendedPropertiesSerializer : wmkpm<zgnvj>
    {
        private ExtendedPropertySerializer extendedPropertySerializer;

        public static ExtendedPropertiesSerializer GetOrCreate(string elementName)
        {
            ExtendedPropertiesSerializer serializer = kyvmi.pzgoh<ExtendedPropertiesSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new ExtendedPropertiesSerializer(elementName);
                kyvmi.dzxae(serializer);
            }
            return serializer;
        }

        public ExtendedPropertiesSerializer(string elementName) : base(elementName) { }

        public override void acrsd(XmlReader reader, zgnvj target)
        {
            if (this.jxunj(reader))
            {
                this.yvdwq(reader);
            }
            // The list is seeded from any existing jnnae, so parsed properties are appended rather
            // than replacing it. For example, a target that already holds 2 properties, read
            // against XML with 3 ExtendedProperty elements, ends with 5.
            List<rbzcg> list = ((target.jnnae != null) ? new List<rbzcg>(target.jnnae) : new List<rbzcg>());
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "ExtendedProperty")
                    {
                        // Each property is parsed inside its own subtree. Other child names are
                        // ignored.
                        this.extendedPropertySerializer = ExtendedPropertySerializer.GetOrCreate("ExtendedProperty");
                        list.Add(this.extendedPropertySerializer.weocm(reader.ReadSubtree()));
                        this.fwmup(reader, "ExtendedProperty");
                    }
                }
                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            } while (this.mnarx(reader));
            // The array is written back only after the loop finishes. If the XML has no
            // ExtendedProperty children, jnnae is left with the same entries it started with,
            // copied into a new array.
            target.jnnae = list.ToArray();
        }
    }

    /// <summary>
    /// Fills one rbzcg. ExtendedFieldURI goes to vgtpe, and either a single Value or a Values list
    /// goes to qlino.
    /// </summary>
    internal class ExtendedPropertySerializer : wmkpm<rbzcg>
    {
        private ExtendedFieldUriSerializer extendedFieldUriSerializer;
        private ValuesSerializer valuesSerializer;

        public static ExtendedPropertySerializer GetOrCreate(string elementName)
        {
            ExtendedPropertySerializer serializer = kyvmi.pzgoh<ExtendedPropertySerializer>(elementName);
            if (serializer == null)
            {
                serializer = new ExtendedPropertySerializer(elementName);
                kyvmi.dzxae(serializer);
            }
            return serializer;
        }

        public ExtendedPropertySerializer(string elementName) : base(elementName) { }

        public override void acrsd(XmlReader reader, rbzcg target)
        {
            if (this.jxunj(reader))
            {
                this.yvdwq(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // The field URI is parsed by ExtendedFieldUriSerializer inside a subtree
                        // of this element.
                        case "ExtendedFieldURI":
                            this.extendedFieldUriSerializer = ExtendedFieldUriSerializer.GetOrCreate("ExtendedFieldURI");
                            target.vgtpe = this.extendedFieldUriSerializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "ExtendedFieldURI");
                            break;
                        // A non-empty Value stores its first child's text in qlino. An empty
                        // <Value/> leaves qlino untouched.
                        case "Value":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                target.qlino = value;
                            }
                            break;
                        // Value and Values both write qlino, so if an element holds both,
                        // whichever comes later in the XML decides the result.
                        case "Values":
                            this.valuesSerializer = ValuesSerializer.GetOrCreate("Values");
                            target.qlino = this.valuesSerializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "Values");
                            break;
                    }
                }
                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            } while (this.mnarx(reader));
        }
    }

    /// <summary>
    /// A reader for the common part of a path element. The field-URI serializers call it for any
    /// child name they do not handle themselves.
    /// </summary>
    internal class BasePathSerializer : vfxam
    {
        public static BasePathSerializer GetOrCreate(string elementName)
        {
            BasePathSerializer serializer = kyvmi.pzgoh<BasePathSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new BasePathSerializer(elementName);
                kyvmi.dzxae(serializer);
            }
            return serializer;
        }

        public BasePathSerializer(string elementName) : base(elementName) { }

        /// <summary>
        /// It runs the same jxunj, yqwke and mnarx steps as the acrsd loops but assigns nothing on
        /// target.
        /// </summary>
        public void ReadBasePath(XmlReader reader, gtqal target)
        {
            if (this.jxunj(reader))
            {
                this.yvdwq(reader);
            }
            do
            {
                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            } while (this.mnarx(reader));
        }
    }

    /// <summary>
    /// Fills a vqmwn from an ExtendedFieldURI, reading its property set, tag, name, id and type.
    /// </summary>
    internal class ExtendedFieldUriSerializer : wmkpm<vqmwn>
    {
        private BasePathSerializer basePathSerializer;

        public static ExtendedFieldUriSerializer GetOrCreate(string elementName)
        {
            ExtendedFieldUriSerializer serializer = kyvmi.pzgoh<ExtendedFieldUriSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new ExtendedFieldUriSerializer(elementName);
                kyvmi.dzxae(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Each field-URI serializer gets its base-path reader from GetOrCreate with a null name.
        /// </summary>
        public ExtendedFieldUriSerializer(string elementName) : base(elementName) => this.basePathSerializer = BasePathSerializer.GetOrCreate(null);

        public override void acrsd(XmlReader reader, vqmwn target)
        {
            if (this.jxunj(reader))
            {
                this.yvdwq(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // ReadContentAsString returns the value when the reader is on an
                        // attribute, which the loop allows. The text goes through mithz.zodcb, and
                        // emmbq is set alongside hdzrn.
                        case "DistinguishedPropertySetId":
                            string propertySetId = reader.ReadContentAsString();
                            target.hdzrn = mithz.zodcb(propertySetId);
                            target.emmbq = true;
                            break;
                        case "PropertySetId":
                            // PropertySetId, PropertyTag and PropertyName are stored as the raw
                            // strings read, with no conversion.
                            target.yplyo = reader.ReadContentAsString();
                            break;
                        case "PropertyTag":
                            target.sghnk = reader.ReadContentAsString();
                            break;
                        case "PropertyName":
                            target.qkyhu = reader.ReadContentAsString();
                            break;
                        case "PropertyId":
                            // ReadContentAsInt parses the value as an integer and throws if the
                            // text is not one. ubwju is set only after it succeeds, so the flag
                            // stays false whenever lzxik was not read.
                            target.lzxik = reader.ReadContentAsInt();
                            target.ubwju = true;
                            break;
                        case "PropertyType":
                            string propertyType = reader.ReadContentAsString();
                            // The type text is converted by khzfn.gtklh before it is stored in
                            // fahad.
                            target.fahad = khzfn.gtklh(propertyType);
                            break;
                        default:
                            // Any other name goes to the base-path reader on the same reader
                            // position, and yqwke and mnarx then continue from wherever it stops.
                            this.basePathSerializer.ReadBasePath(reader, target);
                            break;
                    }
                }
                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            } while (this.mnarx(reader));
        }
    }

    /// <summary>
    /// Fills a glhkw. The FieldURI value is converted by lnfur.ruxyf, and every other name goes to
    /// the base-path reader.
    /// </summary>
    internal class FieldUriSerializer : wmkpm<glhkw>
    {
        private BasePathSerializer basePathSerializer;

        public static FieldUriSerializer GetOrCreate(string elementName)
        {
            FieldUriSerializer serializer = kyvmi.pzgoh<FieldUriSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new FieldUriSerializer(elementName);
                kyvmi.dzxae(serializer);
            }
            return serializer;
        }

        public FieldUriSerializer(string elementName) : base(elementName) => this.basePathSerializer = BasePathSerializer.GetOrCreate(null);

        public override void acrsd(XmlReader reader, glhkw target)
        {
            if (this.jxunj(reader))
            {
                this.yvdwq(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // The name is matched against the reader's current node, so a FieldURI
                    // attribute is read here through ReadContentAsString.
                    if (reader.LocalName == "FieldURI")
                    {
                        string fieldUri = reader.ReadContentAsString();
                        target.mxfeh = lnfur.ruxyf(fieldUri);
                    }
                    else
                    {
                        this.basePathSerializer.ReadBasePath(reader, target);
                    }
                }
                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            } while (this.mnarx(reader));
        }
    }

    /// <summary>
    /// Fills an lznqt from an indexed field URI: FieldURI is converted through jckaz.pxwzj, and
    /// FieldIndex is kept as a string.
    /// </summary>
    internal class IndexedFieldUriSerializer : wmkpm<lznqt>
    {
        private BasePathSerializer basePathSerializer;

        public static IndexedFieldUriSerializer GetOrCreate(string elementName)
        {
            IndexedFieldUriSerializer serializer = kyvmi.pzgoh<IndexedFieldUriSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new IndexedFieldUriSerializer(elementName);
                kyvmi.dzxae(serializer);
            }
            return serializer;
        }

        public IndexedFieldUriSerializer(string elementName) : base(elementName) => this.basePathSerializer = BasePathSerializer.GetOrCreate(null);

        public override void acrsd(XmlReader reader, lznqt target)
        {
            if (this.jxunj(reader))
            {
                this.yvdwq(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "FieldURI":
                            string fieldUri = reader.ReadContentAsString();
                            target.fxwev = jckaz.pxwzj(fieldUri);
                            break;
                        case "FieldIndex":
                            // The index is stored as the text read, with no conversion to a
                            // number.
                            target.fhgiq = reader.ReadContentAsString();
                            break;
                        default:
                            this.basePathSerializer.ReadBasePath(reader, target);
                            break;
                    }
                }
                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            } while (this.mnarx(reader));
        }
    }

    /// <summary>
    /// Fills an oeofj. It has the same structure as FieldUriSerializer, but the FieldURI value is
    /// converted by sbarq.eiiwy into kauqv.
    /// </summary>
    internal class ExceptionFieldUriSerializer : wmkpm<oeofj>
    {
        private BasePathSerializer basePathSerializer;

        public static ExceptionFieldUriSerializer GetOrCreate(string elementName)
        {
            ExceptionFieldUriSerializer serializer = kyvmi.pzgoh<ExceptionFieldUriSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new ExceptionFieldUriSerializer(elementName);
                kyvmi.dzxae(serializer);
            }
            return serializer;
        }

        public ExceptionFieldUriSerializer(string elementName) : base(elementName) => this.basePathSerializer = BasePathSerializer.GetOrCreate(null);

        public override void acrsd(XmlReader reader, oeofj target)
        {
            if (this.jxunj(reader))
            {
                this.yvdwq(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "FieldURI")
                    {
                        string fieldUri = reader.ReadContentAsString();
                        target.kauqv = sbarq.eiiwy(fieldUri);
                    }
                    else
                    {
                        this.basePathSerializer.ReadBasePath(reader, target);
                    }
                }
                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            } while (this.mnarx(reader));
        }
    }

    /// <summary>
    /// Collects the Value children of a Values element into the string array vchvw on an rfgwf.
    /// </summary>
    internal class ValuesSerializer : wmkpm<rfgwf>
    {
        public static ValuesSerializer GetOrCreate(string elementName)
        {
            ValuesSerializer serializer = kyvmi.pzgoh<ValuesSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new ValuesSerializer(elementName);
                kyvmi.dzxae(serializer);
            }
            return serializer;
        }

        public ValuesSerializer(string elementName) : base(elementName) { }

        public override void acrsd(XmlReader reader, rfgwf target)
        {
            if (this.jxunj(reader))
            {
                this.yvdwq(reader);
            }
            // As with the extended properties, the list starts from any existing vchvw, so values
            // are appended. Two existing strings plus three Value children give five.
            List<string> list = ((target.vchvw != null) ? new List<string>(target.vchvw) : new List<string>());
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "Value")
                    {
                        // Unlike the single Value case above, an empty Value element is not
                        // skipped here: it adds an empty string, and Read moves onto the text
                        // node only of a non-empty element.
                        string value = string.Empty;
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value = reader.Value;
                        }
                        list.Add(value);
                    }
                }
                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            } while (this.mnarx(reader));
            // The array is assigned once the loop ends, so the new entries appear on target only
            // after the whole element has been read.
            target.vchvw = list.ToArray();
        }
    }
}
