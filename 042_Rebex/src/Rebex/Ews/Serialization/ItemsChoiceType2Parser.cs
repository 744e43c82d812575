/*
 * Maps "Create", "Delete", "ReadFlagChange" and "Update" to ItemsChoiceType2, which is the
 * ItemsChoiceType1Parser set plus ReadFlagChange. Other text throws InvalidOperationException.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class ItemsChoiceType2Parser
    {
        public static ItemsChoiceType2 Parse(string p0) { switch (p0) { case "Create": return ItemsChoiceType2.Create; case "Delete": return ItemsChoiceType2.Delete; case "ReadFlagChange": return ItemsChoiceType2.ReadFlagChange; case "Update": return ItemsChoiceType2.Update; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'ItemsChoiceType2\'.", p0)); }
    }
}
