/*
 * Writes the operand list of a JJP value for And and Or: the output of a UYD instance first, then
 * one child element per entry of value.Z, in list order. Each entry is dispatched on its exact
 * runtime type to a matching serializer; these include AndSerializer, OrSerializer and
 * NotSerializer, so nested expressions recurse back into this class. Wrapper tags appear only when
 * ElementName is not null, and AndSerializer and OrSerializer request this class with null, so
 * their own element is the only wrapper.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class MultipleOperandExpressionSerializer : UTY
    {
        /// <summary>
        /// Fetched with a null element name; its output comes before any expression children.
        /// </summary>
        private UYD baseSerializer;
        /// <summary>
        /// Each child serializer field is assigned on demand inside WriteExpressions and holds only
        /// the most recent GetInstance or YT result.
        /// </summary>
        private ExcludesSerializer excludesSerializer;
        private IsNotEqualToSerializer isNotEqualToSerializer;
        private IsLessThanOrEqualToSerializer isLessThanOrEqualToSerializer;
        private IsEqualToSerializer isEqualToSerializer;
        private IsGreaterThanSerializer isGreaterThanSerializer;
        private NotSerializer notSerializer;
        private OrSerializer orSerializer;
        /// <summary>
        /// Unlike the other fields, this is a UYD instance fetched under the element name
        /// "SearchExpression", used for entries whose type is exactly FJP.
        /// </summary>
        private UYD searchExpressionSerializer;
        private IsGreaterThanOrEqualToSerializer isGreaterThanOrEqualToSerializer;
        private IsLessThanSerializer isLessThanSerializer;
        private AndSerializer andSerializer;
        private ContainsSerializer containsSerializer;
        private ExistsSerializer existsSerializer;

        public MultipleOperandExpressionSerializer(String elementName, String xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = UYD.YT(null, xmlNamespace);
        }

        public static MultipleOperandExpressionSerializer GetInstance(String elementName, String xmlNamespace)
        {
            MultipleOperandExpressionSerializer serializer = CW.I<MultipleOperandExpressionSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new MultipleOperandExpressionSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }

        public void WriteExpressions(XmlWriter writer, JJP value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.ZT(writer, value);
            // A null list writes only the base output; an empty list does the same, and duplicate
            // entries are each written in turn.
            if (value.Z != null)
            {
                // The ifs below are independent, but GetType yields one type per entry, so at most
                // one branch runs; an entry whose type is unlisted, or a subclass of a listed
                // type, is skipped without output.
                foreach (FJP expression in value.Z)
                {
                    if (expression.GetType() == typeof(WJP))
                    {
                        // The names passed here become the child element names; an entry of exact
                        // type WJP, for example, is written as an "Excludes" element in the types
                        // namespace.
                        excludesSerializer = ExcludesSerializer.GetInstance("Excludes",
                            "http://schemas.microsoft.com/exchange/services/2006/types");
                        // Casting through object lets the cast compile whatever the static
                        // relation between FJP and WJP; the GetType test above makes it succeed.
                        excludesSerializer.ZT(writer, (WJP)(object)expression);
                    }
                    if (expression.GetType() == typeof(UJP))
                    {
                        this.isNotEqualToSerializer = IsNotEqualToSerializer.GetInstance("IsNotEqualTo",
                            "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.isNotEqualToSerializer.ZT(writer, (UJP)(object)expression);
                    }
                    if (expression.GetType() == typeof(AJP))
                    {
                        isLessThanOrEqualToSerializer = IsLessThanOrEqualToSerializer.GetInstance("IsLessThanOrEqualTo",
                            "http://schemas.microsoft.com/exchange/services/2006/types");
                        isLessThanOrEqualToSerializer.ZT(writer, (AJP)(object)expression);
                    }
                    if (expression.GetType() == typeof(TJP))
                    {
                        isEqualToSerializer = IsEqualToSerializer.GetInstance("IsEqualTo",
                            "http://schemas.microsoft.com/exchange/services/2006/types");
                        isEqualToSerializer.ZT(writer, (TJP)(object)expression);
                    }
                    if (expression.GetType() == typeof(NJP))
                    {
                        this.isGreaterThanSerializer = IsGreaterThanSerializer.GetInstance("IsGreaterThan",
                            "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.isGreaterThanSerializer.ZT(writer, (NJP)(object)expression);
                    }
                    if (expression.GetType() == typeof(IJP))
                    {
                        // A Not entry is handed to NotSerializer, which dispatches its single
                        // operand over the same set of types.
                        notSerializer = NotSerializer.GetInstance("Not",
                            "http://schemas.microsoft.com/exchange/services/2006/types");
                        notSerializer.ZT(writer, (IJP)(object)expression);
                    }
                    if (expression.GetType() == typeof(VJP))
                    {
                        this.orSerializer = OrSerializer.GetInstance("Or",
                            "http://schemas.microsoft.com/exchange/services/2006/types");
                        // Or and And entries re-enter this class through OrSerializer and
                        // AndSerializer, so nesting depth follows the value tree;
                        // And(Or(IsEqualTo)) writes three nested elements, And, Or and IsEqualTo,
                        // before the operands.
                        this.orSerializer.ZT(writer, (VJP)(object)expression);
                    }
                    if (expression.GetType() == typeof(FJP))
                    {
                        // An entry that is exactly FJP is written through UYD under
                        // "SearchExpression" without any cast.
                        this.searchExpressionSerializer = UYD.YT("SearchExpression",
                            "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.searchExpressionSerializer.ZT(writer, expression);
                    }
                    if (expression.GetType() == typeof(QJP))
                    {
                        isGreaterThanOrEqualToSerializer = IsGreaterThanOrEqualToSerializer.GetInstance("IsGreaterThanOrEqualTo",
                            "http://schemas.microsoft.com/exchange/services/2006/types");
                        isGreaterThanOrEqualToSerializer.ZT(writer, (QJP)(object)expression);
                    }
                    if (expression.GetType() == typeof(EJP))
                    {
                        isLessThanSerializer = IsLessThanSerializer.GetInstance("IsLessThan",
                            "http://schemas.microsoft.com/exchange/services/2006/types");
                        isLessThanSerializer.ZT(writer, (EJP)(object)expression);
                    }
                    if (expression.GetType() == typeof(KJP))
                    {
                        andSerializer = AndSerializer.GetInstance("And", "http://schemas.microsoft.com/exchange/services/2006/types");
                        andSerializer.ZT(writer, (KJP)(object)expression);
                    }
                    if (expression.GetType() == typeof(HJP))
                    {
                        containsSerializer = ContainsSerializer.GetInstance("Contains",
                            "http://schemas.microsoft.com/exchange/services/2006/types");
                        containsSerializer.ZT(writer, (HJP)(object)expression);
                    }
                    if (expression.GetType() == typeof(LJP))
                    {
                        existsSerializer = ExistsSerializer.GetInstance("Exists", "http://schemas.microsoft.com/exchange/services/2006/types");
                        existsSerializer.ZT(writer, (LJP)(object)expression);
                    }
                }
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
