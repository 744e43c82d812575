/*
 * Writes the two operands of a BJP value for the comparison serializers: the output of a UYD
 * instance, then a field reference chosen by the exact runtime type of value.D, then a
 * "FieldURIOrConstant" element for value.T. Each comparison serializer obtains it with a null
 * element name, so it writes no wrapper of its own and the operands sit inside the comparison
 * element.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class TwoOperandExpressionSerializer : UTY
    {
        private UYD baseSerializer;
        private RAY fieldUriSerializer;
        private OAY indexedFieldUriSerializer;
        private VAY extendedFieldUriSerializer;
        private FieldUriOrConstantSerializer fieldUriOrConstantSerializer;

        public TwoOperandExpressionSerializer(String elementName, String xmlNamespace) : base(elementName, xmlNamespace)
        {
            // Created once with a null element name; its call comes before both operands.
            baseSerializer = UYD.YT(null, xmlNamespace);
        }

        public static TwoOperandExpressionSerializer GetInstance(String elementName, String xmlNamespace)
        {
            TwoOperandExpressionSerializer serializer = CW.I<TwoOperandExpressionSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new TwoOperandExpressionSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }

        public void WriteOperands(XmlWriter writer, BJP value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.ZT(writer, value);
            // A null value.D, or a type other than exactly CVD, HVD or JVD, writes no first
            // operand, but the second operand is still written if value.T is set.
            if (value.D != null)
            {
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
                if (value.D.GetType() == typeof(JVD))
                {
                    extendedFieldUriSerializer = VAY.YT("ExtendedFieldURI",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldUriSerializer.ZT(writer, (JVD)(object)value.D);
                }
            }
            if (value.T != null)
            {
                // FieldUriOrConstantSerializer then picks Path, a field reference or Constant for
                // value.T through its own exact type test.
                fieldUriOrConstantSerializer = FieldUriOrConstantSerializer.GetInstance("FieldURIOrConstant",
                    "http://schemas.microsoft.com/exchange/services/2006/types");
                fieldUriOrConstantSerializer.ZT(writer, value.T);
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
