/*
 * Serializes a single-choice condition object to XML. The enum tag v.A picks the element name and
 * the converter for the payload v.O, and the payload's runtime type must match that tag. String
 * choices go straight to ValueWriter.A, while And, RecipientIs and SenderDepartments are handed to
 * the IYA, CYA and VYA converters, each fetched through its NV just before use. Every branch
 * targets the types namespace, and the outer element is written only when this converter has an
 * element name.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace Rebex.Exchange {
    internal class BYA : GVA<MXX> {
        /// <summary>
        /// Holds whichever VYA was fetched last; it is reassigned before each use, so no earlier
        /// value is relied on.
        /// </summary>
        private VYA departmentsSerializer;

        private IYA andSerializer;

        private CYA recipientSerializer;

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public BYA(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }
        /// <summary>
        /// Looks up a converter under the key namespace + "/" + element name (for example
        /// &lt;namespace&gt;/Condition); when EZ.R returns null, a new one is built and passed to
        /// EZ.Q before it is returned.
        /// </summary>
        public static BYA NV(string elementName,  string xmlNamespace) {
            BYA converter = (BYA)Rebex.Exchange.EZ.R<BYA>(xmlNamespace + "/" + elementName);
            if (converter == null) {
                converter = new BYA(elementName, xmlNamespace);
                Rebex.Exchange.EZ.Q(converter);
            }
            return converter;
        }
        public override void AV(XmlWriter writer, MXX v) {
            if (ElementName != null)
                writer.WriteStartElement(YVA.L(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            // A null payload skips the switch, which leaves only the wrapper, or nothing at all
            // when ElementName is null.
            if (v.O != null) {
                switch (v.A) {
                    case ItemChoiceType.AllInternal:
                    {
                        // Guards the tag and type pairing: the AllInternal tag with a non-string
                        // payload throws InvalidOperationException instead of writing a mismatched
                        // element.
                        if (!(v.O is string))
                            throw new System.InvalidOperationException("Element name does not match its type.");
                         ValueWriter.A(writer, (string)v.O, "AllInternal", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.O);
                        break;
                    }
                    case ItemChoiceType.And:
                    {
                        if (!(v.O is GXX))
                            throw new System.InvalidOperationException("Element name does not match its type.");
                         andSerializer = IYA.NV("And", "http://schemas.microsoft.com/exchange/services/2006/types");
                        andSerializer.AV(writer, (GXX)v.O);
                        break;
                    }
                    case ItemChoiceType.RecipientIs:
                    {
                        if (!(v.O is DXX))
                            throw new System.InvalidOperationException("Element name does not match its type.");
                         recipientSerializer = CYA.NV("RecipientIs", "http://schemas.microsoft.com/exchange/services/2006/types");
                        recipientSerializer.AV(writer, (DXX)v.O);
                        break;
                    }
                    case ItemChoiceType.SenderDepartments:
                    {
                        if (!(v.O is SXX))
                            throw new System.InvalidOperationException("Element name does not match its type.");
                         departmentsSerializer = VYA.NV("SenderDepartments", "http://schemas.microsoft.com/exchange/services/2006/types");
                        departmentsSerializer.AV(writer, (SXX)v.O);
                        break;
                    }
                    case ItemChoiceType.True:
                    {
                        if (!(v.O is string))
                            throw new System.InvalidOperationException("Element name does not match its type.");
                         ValueWriter.A(writer, (string)v.O, "True", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.O);
                        break;
                    }
                    // Any tag not listed above writes no child, so the wrapper is left empty.
                    default: {
                        break;
                    }
                }
            }
            // Mirrors the start check above; both must test the same condition or the writer's
            // elements would not balance.
            if (ElementName != null)
                writer.WriteEndElement();
        }  
    }
}
