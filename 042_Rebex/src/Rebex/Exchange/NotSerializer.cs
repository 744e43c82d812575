/*
 * Writes an IJP value as XML: the output of a UYD instance, then its single operand value.D,
 * written by the serializer that matches value.D's exact runtime type. It covers the same thirteen
 * types as the And and Or entries, and a nested IJP recurses into NotSerializer itself. Everything
 * sits inside an element named by ElementName when that is set, and a null or unmatched operand
 * leaves only the base output.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class NotSerializer : VTY<IJP>
    {
        /// <summary>
        /// Fetched once in the constructor with a null element name; every write starts with its
        /// output.
        /// </summary>
        private UYD baseSerializer;
        private IsEqualToSerializer isEqualToSerializer;
        private OrSerializer orSerializer;
        private UYD searchExpressionSerializer;
        private ContainsSerializer containsSerializer;
        private AndSerializer andSerializer;
        private IsGreaterThanSerializer isGreaterThanSerializer;
        /// <summary>
        /// A field of this class's own type, set only when the operand is itself an IJP.
        /// </summary>
        private NotSerializer notSerializer;
        private ExcludesSerializer excludesSerializer;
        private ExistsSerializer existsSerializer;
        private IsGreaterThanOrEqualToSerializer isGreaterThanOrEqualToSerializer;
        private IsLessThanSerializer isLessThanSerializer;
        private IsLessThanOrEqualToSerializer isLessThanOrEqualToSerializer;
        private IsNotEqualToSerializer isNotEqualToSerializer;

        public NotSerializer(String elementName, String xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = UYD.YT(null, xmlNamespace);
        }

        public static NotSerializer GetInstance(String elementName, String xmlNamespace)
        {
            NotSerializer serializer = CW.I<NotSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new NotSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Branch order does not affect the output, because only one branch can match a given
        /// operand.
        /// </summary>
        public override void ZT(XmlWriter writer, IJP value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.ZT(writer, value);
            // Only one operand is written, unlike WriteExpressions, which loops over a list.
            if (value.D != null)
            {
                // Exact type tests: at most one of the thirteen branches matches, and a subclass
                // of any listed type matches none.
                if (value.D.GetType() == typeof(TJP))
                {
                    isEqualToSerializer = IsEqualToSerializer.GetInstance("IsEqualTo",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    isEqualToSerializer.ZT(writer, (TJP)(object)value.D);
                }
                if (value.D.GetType() == typeof(VJP))
                {
                    this.orSerializer = OrSerializer.GetInstance("Or", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.orSerializer.ZT(writer, (VJP)(object)value.D);
                }
                // A plain FJP operand goes to UYD under "SearchExpression" and is passed as
                // declared, without a cast.
                if (value.D.GetType() == typeof(FJP))
                {
                    this.searchExpressionSerializer = UYD.YT("SearchExpression",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.searchExpressionSerializer.ZT(writer, value.D);
                }
                if (value.D.GetType() == typeof(HJP))
                {
                    containsSerializer = ContainsSerializer.GetInstance("Contains",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    containsSerializer.ZT(writer, (HJP)(object)value.D);
                }
                if (value.D.GetType() == typeof(KJP))
                {
                    // And operands pass through AndSerializer into
                    // MultipleOperandExpressionSerializer, which can reach NotSerializer again for
                    // a nested Not entry.
                    andSerializer = AndSerializer.GetInstance("And", "http://schemas.microsoft.com/exchange/services/2006/types");
                    andSerializer.ZT(writer, (KJP)(object)value.D);
                }
                if (value.D.GetType() == typeof(NJP))
                {
                    this.isGreaterThanSerializer = IsGreaterThanSerializer.GetInstance("IsGreaterThan",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.isGreaterThanSerializer.ZT(writer, (NJP)(object)value.D);
                }
                if (value.D.GetType() == typeof(IJP))
                {
                    // The unqualified GetInstance is this class's own static method, so a Not
                    // inside a Not is written by a NotSerializer as an inner "Not" element; the
                    // recursion ends when an operand is null or not an IJP.
                    notSerializer = GetInstance("Not", "http://schemas.microsoft.com/exchange/services/2006/types");
                    notSerializer.ZT(writer, (IJP)(object)value.D);
                }
                // The remaining branches mirror the list in MultipleOperandExpressionSerializer,
                // each pairing a type with its element name, for example WJP with "Excludes".
                if (value.D.GetType() == typeof(WJP))
                {
                    excludesSerializer = ExcludesSerializer.GetInstance("Excludes",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    excludesSerializer.ZT(writer, (WJP)(object)value.D);
                }
                // Exists writes a field reference only; no constant or bitmask follows it.
                if (value.D.GetType() == typeof(LJP))
                {
                    existsSerializer = ExistsSerializer.GetInstance("Exists", "http://schemas.microsoft.com/exchange/services/2006/types");
                    existsSerializer.ZT(writer, (LJP)(object)value.D);
                }
                if (value.D.GetType() == typeof(QJP))
                {
                    isGreaterThanOrEqualToSerializer = IsGreaterThanOrEqualToSerializer.GetInstance("IsGreaterThanOrEqualTo",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    isGreaterThanOrEqualToSerializer.ZT(writer, (QJP)(object)value.D);
                }
                if (value.D.GetType() == typeof(EJP))
                {
                    isLessThanSerializer = IsLessThanSerializer.GetInstance("IsLessThan",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    isLessThanSerializer.ZT(writer, (EJP)(object)value.D);
                }
                if (value.D.GetType() == typeof(AJP))
                {
                    isLessThanOrEqualToSerializer = IsLessThanOrEqualToSerializer.GetInstance("IsLessThanOrEqualTo",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    isLessThanOrEqualToSerializer.ZT(writer, (AJP)(object)value.D);
                }
                if (value.D.GetType() == typeof(UJP))
                {
                    this.isNotEqualToSerializer = IsNotEqualToSerializer.GetInstance("IsNotEqualTo",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.isNotEqualToSerializer.ZT(writer, (UJP)(object)value.D);
                }
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
