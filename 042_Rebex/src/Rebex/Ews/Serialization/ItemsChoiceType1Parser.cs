/*
 * Returns ItemsChoiceType1.Create, Delete or Update for the matching string and throws
 * InvalidOperationException otherwise. "ReadFlagChange" is not accepted here.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class ItemsChoiceType1Parser
    {
        public static ItemsChoiceType1 Parse(string p0) { switch (p0) { case "Create": return ItemsChoiceType1.Create; case "Delete": return ItemsChoiceType1.Delete; case "Update": return ItemsChoiceType1.Update; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'ItemsChoiceType1\'.", p0)); }
    }
}
