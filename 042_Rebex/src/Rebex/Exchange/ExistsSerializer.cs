/*
 * Writes an LJP value as XML: the output of a UYD instance, followed by at most one field
 * reference chosen by the exact runtime type of value.D, all inside an element named by
 * ElementName when that is set. Unlike Contains and Excludes, nothing follows the field reference.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class ExistsSerializer : VTY<LJP>
    {
        private UYD baseSerializer;
        private VAY extendedFieldUriSerializer;
        private RAY fieldUriSerializer;
        private OAY indexedFieldUriSerializer;

        public ExistsSerializer(String elementName, String xmlNamespace) : base(elementName, xmlNamespace)
        {
            // Fetched with a null element name; the same instance serves every later write by this
            // object.
            baseSerializer = UYD.YT(null, xmlNamespace);
        }

        public static ExistsSerializer GetInstance(String elementName, String xmlNamespace)
        {
            ExistsSerializer serializer = CW.I<ExistsSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new ExistsSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }

        public override void ZT(XmlWriter writer, LJP value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.ZT(writer, value);
            if (value.D != null)
            {
                // Only JVD, CVD and HVD are handled, each matched by exact type; a null value.D or
                // any other type leaves only the base output inside the element.
                if (value.D.GetType() == typeof(JVD))
                {
                    // The serializer is fetched again on each matching write and stored, so the
                    // field holds only the result of the latest call.
                    extendedFieldUriSerializer = VAY.YT("ExtendedFieldURI",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldUriSerializer.ZT(writer, (JVD)(object)value.D);
                }
                if (value.D.GetType() == typeof(CVD))
                {
                    fieldUriSerializer = RAY.YT("FieldURI",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldUriSerializer.ZT(writer, (CVD)(object)value.D);
                }
                if (value.D.GetType() == typeof(HVD))
                {
                    indexedFieldUriSerializer = OAY.YT("IndexedFieldURI",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldUriSerializer.ZT(writer, (HVD)(object)value.D);
                }
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
