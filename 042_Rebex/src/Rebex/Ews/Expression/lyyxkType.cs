namespace Rebex.Ews.Expression
{
    using System;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal enum RetentionType
    {
        [XmlEnum("Archive")]
        Archive,
        [XmlEnum("Delete")]
        Delete
    }

    internal class RetentionTypeParser
    {
        public static RetentionType Parse(string value)
        {
            switch (value)
            {
                case "Delete":
                    return RetentionType.Delete;
                case "Archive":
                    return RetentionType.Archive;
            }
            // Matching is case-sensitive, so "delete" or null ends here with
            // InvalidOperationException.
            throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'RetentionType'.", new object[] { value }));
        }
    }
}
