/*
 * Maps "None", "Known" and "All" to the ExternalAudience member of the same name, requiring exact
 * casing, and throws InvalidOperationException for anything else.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class ExternalAudienceParser
    {
        public static ExternalAudience Parse(string p0) { switch (p0) { case "None": return ExternalAudience.None; case "Known": return ExternalAudience.Known; case "All": return ExternalAudience.All; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'ExternalAudience\'.", p0)); }
    }
}
