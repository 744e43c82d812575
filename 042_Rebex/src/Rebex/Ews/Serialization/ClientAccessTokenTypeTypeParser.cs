/*
 * Turns "CallerIdentity", "ExtensionCallback" or "ScopedToken" into the ClientAccessTokenTypeType
 * member of the same name. Matching is exact and case-sensitive, and any other string throws
 * InvalidOperationException.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class ClientAccessTokenTypeTypeParser
    {
        public static ClientAccessTokenTypeType Parse(string p0) { switch (p0) { case "CallerIdentity": return ClientAccessTokenTypeType.CallerIdentity; case "ExtensionCallback": return ClientAccessTokenTypeType.ExtensionCallback; case "ScopedToken": return ClientAccessTokenTypeType.ScopedToken; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'ClientAccessTokenTypeType\'.", p0)); }
    }
}
