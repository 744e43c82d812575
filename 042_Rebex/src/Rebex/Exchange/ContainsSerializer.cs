/*
 * Writes an HJP value as XML in a fixed order: the output of a UYD instance, then value.C and
 * value.W passed to ValueWriter.D as ContainmentMode and ContainmentComparison, then one field
 * reference chosen by the exact runtime type of value.D, then a Constant element for value.J. Each
 * piece is skipped when its flag is false or its source is null, and everything goes inside an
 * element named by ElementName when that is set.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class ContainsSerializer : VTY<HJP>
    {
        /// <summary>
        /// Obtained once in the constructor with a null element name and reused for every write.
        /// </summary>
        private UYD baseSerializer;
        /// <summary>
        /// These fields are assigned from YT or GetInstance during each write that needs them, not
        /// in the constructor.
        /// </summary>
        private VAY extendedFieldUriSerializer;
        private OAY indexedFieldUriSerializer;
        private RAY fieldUriSerializer;
        private ConstantValueSerializer constantSerializer;

        public ContainsSerializer(String elementName, String xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = UYD.YT(null, xmlNamespace);
        }

        public static ContainsSerializer GetInstance(String elementName, String xmlNamespace)
        {
            ContainsSerializer serializer = CW.I<ContainsSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new ContainsSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }

        public override void ZT(XmlWriter writer, HJP value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.ZT(writer, value);
            // value.I and value.L act as presence flags: when one is false, its value is left out
            // entirely rather than written with a default.
            if (value.I)
            {
                ValueWriter.D(writer, value.C, "ContainmentMode", "http://schemas.microsoft.com/exchange/services/2006/types", STY.D);
            }
            if (value.L)
            {
                ValueWriter.D(writer, value.W, "ContainmentComparison", "http://schemas.microsoft.com/exchange/services/2006/types", STY.D);
            }
            if (value.D != null)
            {
                // These are exact type comparisons, so a subclass of JVD, HVD or CVD matches none
                // of the three branches and no field reference is written; at most one branch can
                // match.
                if (value.D.GetType() == typeof(JVD))
                {
                    extendedFieldUriSerializer = VAY.YT("ExtendedFieldURI",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    // Casting through object lets the cast compile whatever value.D's declared
                    // type is; the GetType check above makes it succeed at runtime.
                    extendedFieldUriSerializer.ZT(writer, (JVD)(object)value.D);
                }
                if (value.D.GetType() == typeof(HVD))
                {
                    indexedFieldUriSerializer = OAY.YT("IndexedFieldURI",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldUriSerializer.ZT(writer, (HVD)(object)value.D);
                }
                if (value.D.GetType() == typeof(CVD))
                {
                    fieldUriSerializer = RAY.YT("FieldURI",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldUriSerializer.ZT(writer, (CVD)(object)value.D);
                }
            }
            if (value.J != null)
            {
                constantSerializer = ConstantValueSerializer.GetInstance("Constant", "http://schemas.microsoft.com/exchange/services/2006/types");
                constantSerializer.ZT(writer, value.J);
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
