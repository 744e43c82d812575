/*
 * Maps "AllInternal", "And", "RecipientIs", "SenderDepartments" and "True" to ItemChoiceType.
 * ItemsChoiceType3Parser accepts the same five strings for its own enum. Other input throws
 * InvalidOperationException.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class ItemChoiceTypeParser
    {
        public static ItemChoiceType Parse(string p0) { switch (p0) { case "AllInternal": return ItemChoiceType.AllInternal; case "And": return ItemChoiceType.And; case "RecipientIs": return ItemChoiceType.RecipientIs; case "SenderDepartments": return ItemChoiceType.SenderDepartments; case "True": return ItemChoiceType.True; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'ItemChoiceType\'.", p0)); }
    }
}
