/*
 * Accepts the same five strings as ItemChoiceTypeParser but returns ItemsChoiceType3 members.
 * "True" is matched as text, so "true" throws InvalidOperationException like any other unknown
 * value.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class ItemsChoiceType3Parser
    {
        public static ItemsChoiceType3 Parse(string p0) { switch (p0) { case "AllInternal": return ItemsChoiceType3.AllInternal; case "And": return ItemsChoiceType3.And; case "RecipientIs": return ItemsChoiceType3.RecipientIs; case "SenderDepartments": return ItemsChoiceType3.SenderDepartments; case "True": return ItemsChoiceType3.True; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'ItemsChoiceType3\'.", p0)); }
    }
}
