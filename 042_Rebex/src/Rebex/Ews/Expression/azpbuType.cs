namespace Rebex.Ews.Expression
{
    using System;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal enum IndexBasePointType
    {
        [XmlEnum("Beginning")]
        Beginning,
        [XmlEnum("End")]
        End
    }

    internal class IndexBasePointTypeParser
    {
        public static IndexBasePointType Parse(string value)
        {
            switch (value)
            {
                case "Beginning":
                    return IndexBasePointType.Beginning;
                case "End":
                    return IndexBasePointType.End;
            }
            // Any other text, including null or "end" in lower case, throws
            // InvalidOperationException instead of returning a default.
            throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'IndexBasePointType'.", new object[] { value }));
        }
    }
}
