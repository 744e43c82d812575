namespace Rebex.Ews.Expression
{
    using System;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal enum AggregateType
    {
        [XmlEnum("Maximum")]
        Maximum,
        [XmlEnum("Minimum")]
        Minimum
    }

    internal class AggregateTypeParser
    {
        public static AggregateType Parse(string value)
        {
            switch (value)
            {
                case "Minimum":
                    return AggregateType.Minimum;
                case "Maximum":
                    return AggregateType.Maximum;
            }
            // Anything else, for example "Max", raises InvalidOperationException.
            throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'AggregateType'.", new object[] { value }));
        }
    }
}
