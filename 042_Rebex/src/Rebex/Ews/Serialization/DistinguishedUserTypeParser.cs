/*
 * Returns DistinguishedUserType.Default for "Default" and Anonymous for "Anonymous". Every other
 * string, null included, throws InvalidOperationException.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class DistinguishedUserTypeParser
    {
        public static DistinguishedUserType Parse(string p0) { switch (p0) { case "Default": return DistinguishedUserType.Default; case "Anonymous": return DistinguishedUserType.Anonymous; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'DistinguishedUserType\'.", p0)); }
    }
}
