/*
 * Maps "None", "Owned" and "All" to the PermissionActionType members of the same name. Other
 * input, including any difference in casing, throws InvalidOperationException.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class PermissionActionTypeParser
    {
        public static PermissionActionType Parse(string p0) { switch (p0) { case "None": return PermissionActionType.None; case "Owned": return PermissionActionType.Owned; case "All": return PermissionActionType.All; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'PermissionActionType\'.", p0)); }
    }
}
