namespace Rebex.Ews.Expression
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Members take implicit values in declaration order, so HardDelete is 0 and is also
    /// default(DisposalType). Reordering the members changes those numbers but not the XML names.
    /// </summary>
    [XmlType(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal enum DisposalType
    {
        [XmlEnum("HardDelete")]
        HardDelete,
        [XmlEnum("MoveToDeletedItems")]
        MoveToDeletedItems,
        [XmlEnum("SoftDelete")]
        SoftDelete
    }

    internal class DisposalTypeParser
    {
        public static DisposalType Parse(string value)
        {
            switch (value)
            {
                case "HardDelete":
                    return DisposalType.HardDelete;
                case "SoftDelete":
                    return DisposalType.SoftDelete;
                case "MoveToDeletedItems":
                    return DisposalType.MoveToDeletedItems;
            }
            // Unmatched input ends here as an InvalidOperationException.
            throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'DisposalType'.", new object[] { value }));
        }
    }
}
