/*
 * Accepts only "None" and "FullDetails", returning the PermissionReadAccessType member of the same
 * name. "TimeOnly", null or anything else throws InvalidOperationException.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class PermissionReadAccessTypeParser
    {
        public static PermissionReadAccessType Parse(string p0) { switch (p0) { case "None": return PermissionReadAccessType.None; case "FullDetails": return PermissionReadAccessType.FullDetails; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'PermissionReadAccessType\'.", p0)); }
    }
}
