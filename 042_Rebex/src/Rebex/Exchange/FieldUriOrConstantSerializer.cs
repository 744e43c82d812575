/*
 * Writes an MJP value as XML by choosing one child serializer from the exact runtime type of
 * value.Z: Path for FVD, ExtendedFieldURI for JVD, IndexedFieldURI for HVD, FieldURI for CVD, or
 * Constant for CJP. TwoOperandExpressionSerializer uses it under the element name
 * "FieldURIOrConstant" for the second operand. It writes no base output first, so the chosen child
 * is the only thing inside its element.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class FieldUriOrConstantSerializer : VTY<MJP>
    {
        private UAY pathSerializer;
        private VAY extendedFieldUriSerializer;
        private OAY indexedFieldUriSerializer;
        private RAY fieldUriSerializer;
        private ConstantValueSerializer constantSerializer;

        /// <summary>
        /// No base serializer is fetched; construction only passes the name and namespace to the
        /// base constructor.
        /// </summary>
        public FieldUriOrConstantSerializer(String elementName, String xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public static FieldUriOrConstantSerializer GetInstance(String elementName, String xmlNamespace)
        {
            FieldUriOrConstantSerializer serializer = CW.I<FieldUriOrConstantSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new FieldUriOrConstantSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }

        public override void ZT(XmlWriter writer, MJP value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            // A null value.Z gives an empty element when ElementName is set, or no output at all
            // when it is null.
            if (value.Z != null)
            {
                if (value.Z.GetType() == typeof(FVD))
                {
                    pathSerializer = UAY.YT("Path", "http://schemas.microsoft.com/exchange/services/2006/types");
                    // These casts skip the detour through object used elsewhere, so value.Z's
                    // declared type must allow a direct cast to each of the five target types for
                    // this to compile.
                    pathSerializer.ZT(writer, (FVD)value.Z);
                }
                if (value.Z.GetType() == typeof(JVD))
                {
                    extendedFieldUriSerializer = VAY.YT("ExtendedFieldURI",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldUriSerializer.ZT(writer, (JVD)value.Z);
                }
                if (value.Z.GetType() == typeof(HVD))
                {
                    indexedFieldUriSerializer = OAY.YT("IndexedFieldURI",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldUriSerializer.ZT(writer, (HVD)value.Z);
                }
                if (value.Z.GetType() == typeof(CVD))
                {
                    fieldUriSerializer = RAY.YT("FieldURI",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldUriSerializer.ZT(writer, (CVD)value.Z);
                }
                if (value.Z.GetType() == typeof(CJP))
                {
                    constantSerializer = ConstantValueSerializer.GetInstance("Constant", "http://schemas.microsoft.com/exchange/services/2006/types");
                    constantSerializer.ZT(writer, (CJP)value.Z);
                }
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
