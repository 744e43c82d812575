namespace Rebex.Ews.Expression
{
    using System;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal enum SortDirectionType
    {
        [XmlEnum("Ascending")]
        Ascending,
        [XmlEnum("Descending")]
        Descending
    }

    internal class SortDirectionTypeParser
    {
        public static SortDirectionType Parse(string value)
        {
            switch (value)
            {
                case "Ascending":
                    return SortDirectionType.Ascending;
                case "Descending":
                    return SortDirectionType.Descending;
            }
            // Abbreviations such as "Asc", and null input, match no case and throw.
            throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'SortDirectionType'.", new object[] { value }));
        }
    }
}
