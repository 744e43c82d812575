/*
 * Converts "None", "Private", "Secret" or "Public" to FederatedDirectoryGroupTypeType. Any other
 * value reaches the throw after the switch, an InvalidOperationException whose message carries the
 * rejected text and the enum name.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class FederatedDirectoryGroupTypeTypeParser
    {
        public static FederatedDirectoryGroupTypeType Parse(string p0) { switch (p0) { case "None": return FederatedDirectoryGroupTypeType.None; case "Private": return FederatedDirectoryGroupTypeType.Private; case "Secret": return FederatedDirectoryGroupTypeType.Secret; case "Public": return FederatedDirectoryGroupTypeType.Public; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'FederatedDirectoryGroupTypeType\'.", p0)); }
    }
}
