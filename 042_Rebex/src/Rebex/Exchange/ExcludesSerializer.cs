/*
 * Writes a WJP value as XML: the output of a UYD instance, then one field reference chosen by the
 * exact runtime type of value.D (IndexedFieldURI, FieldURI or ExtendedFieldURI), then a Bitmask
 * element built from value.B. All of it goes inside an element named by ElementName when that is
 * not null, and any part whose source is null is left out.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class ExcludesSerializer : VTY<WJP>
    {
        private UYD baseSerializer;
        private OAY indexedFieldUriSerializer;
        private RAY fieldUriSerializer;
        private VAY extendedFieldUriSerializer;
        private BitmaskSerializer bitmaskSerializer;

        public ExcludesSerializer(String elementName, String xmlNamespace) : base(elementName, xmlNamespace)
        {
            // Fetched once with a null element name; its output comes first inside this element on
            // every write.
            baseSerializer = UYD.YT(null, xmlNamespace);
        }

        public static ExcludesSerializer GetInstance(String elementName, String xmlNamespace)
        {
            ExcludesSerializer serializer = CW.I<ExcludesSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new ExcludesSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }

        public override void ZT(XmlWriter writer, WJP value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.ZT(writer, value);
            if (value.D != null)
            {
                // A null value.D writes no field reference, and so does any runtime type other
                // than exactly HVD, CVD or JVD, because subclasses fail these equality checks.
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
                if (value.D.GetType() == typeof(JVD))
                {
                    extendedFieldUriSerializer = VAY.YT("ExtendedFieldURI",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldUriSerializer.ZT(writer, (JVD)(object)value.D);
                }
            }
            if (value.B != null)
            {
                // Requested with the non-null name "Bitmask", so BitmaskSerializer wraps
                // value.B.Z, written as "Value", in its own Bitmask element.
                bitmaskSerializer = BitmaskSerializer.GetInstance("Bitmask", "http://schemas.microsoft.com/exchange/services/2006/types");
                bitmaskSerializer.ZT(writer, value.B);
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
