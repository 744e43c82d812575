namespace Rebex.Ews.Expression
{
    using System;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal enum DefaultShapeNamesType
    {
        /// <summary>
        /// AllProperties is declared first, so it is value 0 and default(DefaultShapeNamesType),
        /// while Default is 1.
        /// </summary>
        [XmlEnum("AllProperties")]
        AllProperties,
        [XmlEnum("Default")]
        Default,
        [XmlEnum("IdOnly")]
        IdOnly
    }

    internal class DefaultShapeNamesTypeParser
    {
        public static DefaultShapeNamesType Parse(string value)
        {
            switch (value)
            {
                case "IdOnly":
                    return DefaultShapeNamesType.IdOnly;
                case "Default":
                    return DefaultShapeNamesType.Default;
                case "AllProperties":
                    return DefaultShapeNamesType.AllProperties;
            }
            // Other text throws InvalidOperationException.
            throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'DefaultShapeNamesType'.", new object[] { value }));
        }
    }
}
