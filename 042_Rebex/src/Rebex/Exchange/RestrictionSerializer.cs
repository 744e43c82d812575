/*
 * Writes an XJP value as XML by dispatching its one expression, value.Z, on exact runtime type to
 * the matching serializer, over the same thirteen types that Not and the multiple-operand writer
 * handle. It writes no base output first, so the chosen expression element is the only child. The
 * outer element is named by ElementName when set, and a null value.Z or an unmatched type leaves
 * it empty.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class RestrictionSerializer : VTY<XJP>
    {
        /// <summary>
        /// Each field is assigned in ZT only when its type matches, holding the last instance
        /// GetInstance or YT returned; the constructor sets none of them.
        /// </summary>
        private OrSerializer orSerializer;
        private IsEqualToSerializer isEqualToSerializer;
        private NotSerializer notSerializer;
        private IsGreaterThanSerializer isGreaterThanSerializer;
        private UYD searchExpressionSerializer;
        private IsGreaterThanOrEqualToSerializer isGreaterThanOrEqualToSerializer;
        private IsNotEqualToSerializer isNotEqualToSerializer;
        private AndSerializer andSerializer;
        private ContainsSerializer containsSerializer;
        private ExcludesSerializer excludesSerializer;
        private ExistsSerializer existsSerializer;
        private IsLessThanSerializer isLessThanSerializer;
        private IsLessThanOrEqualToSerializer isLessThanOrEqualToSerializer;

        /// <summary>
        /// No base serializer is fetched, matching the lack of any base-output call in ZT.
        /// </summary>
        public RestrictionSerializer(String elementName, String xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        /// <summary>
        /// The lookup key is namespace + "/" + element name; a null result from CW.I leads to a new
        /// instance and a CW.W call.
        /// </summary>
        public static RestrictionSerializer GetInstance(String elementName, String xmlNamespace)
        {
            RestrictionSerializer serializer = CW.I<RestrictionSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new RestrictionSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }

        public override void ZT(XmlWriter writer, XJP value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            // With both ElementName and value.Z null, this call writes nothing at all.
            if (value.Z != null)
            {
                // These are independent ifs with exact type equality: at most one branch runs, and
                // a subclass of a listed type matches none, so nothing is written inside the
                // element.
                if (value.Z.GetType() == typeof(VJP))
                {
                    this.orSerializer = OrSerializer.GetInstance("Or", "http://schemas.microsoft.com/exchange/services/2006/types");
                    // Casting through object lets the cast compile whatever value.Z's declared
                    // type is; the GetType check before it makes it succeed at runtime.
                    this.orSerializer.ZT(writer, (VJP)(object)value.Z);
                }
                if (value.Z.GetType() == typeof(TJP))
                {
                    isEqualToSerializer = IsEqualToSerializer.GetInstance("IsEqualTo",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    isEqualToSerializer.ZT(writer, (TJP)(object)value.Z);
                }
                // A Not here starts a chain that can nest further Not, And and Or elements, each
                // dispatched over the same types.
                if (value.Z.GetType() == typeof(IJP))
                {
                    notSerializer = NotSerializer.GetInstance("Not",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    notSerializer.ZT(writer, (IJP)(object)value.Z);
                }
                if (value.Z.GetType() == typeof(NJP))
                {
                    this.isGreaterThanSerializer = IsGreaterThanSerializer.GetInstance("IsGreaterThan",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.isGreaterThanSerializer.ZT(writer, (NJP)(object)value.Z);
                }
                // An expression of exactly type FJP is written as "SearchExpression" by UYD and
                // passed uncast.
                if (value.Z.GetType() == typeof(FJP))
                {
                    this.searchExpressionSerializer = UYD.YT("SearchExpression",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.searchExpressionSerializer.ZT(writer, value.Z);
                }
                if (value.Z.GetType() == typeof(QJP))
                {
                    isGreaterThanOrEqualToSerializer = IsGreaterThanOrEqualToSerializer.GetInstance("IsGreaterThanOrEqualTo",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    isGreaterThanOrEqualToSerializer.ZT(writer, (QJP)(object)value.Z);
                }
                if (value.Z.GetType() == typeof(UJP))
                {
                    this.isNotEqualToSerializer = IsNotEqualToSerializer.GetInstance("IsNotEqualTo",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.isNotEqualToSerializer.ZT(writer, (UJP)(object)value.Z);
                }
                // And and Or write their operand lists through
                // MultipleOperandExpressionSerializer, so And(IsEqualTo, Exists) yields an And
                // element holding an IsEqualTo element and then an Exists element, in list order.
                if (value.Z.GetType() == typeof(KJP))
                {
                    andSerializer = AndSerializer.GetInstance("And", "http://schemas.microsoft.com/exchange/services/2006/types");
                    andSerializer.ZT(writer, (KJP)(object)value.Z);
                }
                // Contains adds optional ContainmentMode and ContainmentComparison values, and a
                // Constant, around its field reference.
                if (value.Z.GetType() == typeof(HJP))
                {
                    containsSerializer = ContainsSerializer.GetInstance("Contains",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    containsSerializer.ZT(writer, (HJP)(object)value.Z);
                }
                // Excludes writes a Bitmask after its field reference.
                if (value.Z.GetType() == typeof(WJP))
                {
                    excludesSerializer = ExcludesSerializer.GetInstance("Excludes",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    excludesSerializer.ZT(writer, (WJP)(object)value.Z);
                }
                if (value.Z.GetType() == typeof(LJP))
                {
                    existsSerializer = ExistsSerializer.GetInstance("Exists", "http://schemas.microsoft.com/exchange/services/2006/types");
                    existsSerializer.ZT(writer, (LJP)(object)value.Z);
                }
                if (value.Z.GetType() == typeof(EJP))
                {
                    isLessThanSerializer = IsLessThanSerializer.GetInstance("IsLessThan",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    isLessThanSerializer.ZT(writer, (EJP)(object)value.Z);
                }
                if (value.Z.GetType() == typeof(AJP))
                {
                    isLessThanOrEqualToSerializer = IsLessThanOrEqualToSerializer.GetInstance("IsLessThanOrEqualTo",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    isLessThanOrEqualToSerializer.ZT(writer, (AJP)(object)value.Z);
                }
            }
            // Paired with the start check above, so the writer's open elements stay balanced.
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
