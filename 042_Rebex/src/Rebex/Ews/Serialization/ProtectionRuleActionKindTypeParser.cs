/*
 * Accepts a single value, "RightsProtectMessage", and returns
 * ProtectionRuleActionKindType.RightsProtectMessage. Every other string, null included, throws
 * InvalidOperationException.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class ProtectionRuleActionKindTypeParser
    {
        public static ProtectionRuleActionKindType Parse(string p0) { switch (p0) { case "RightsProtectMessage": return ProtectionRuleActionKindType.RightsProtectMessage; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'ProtectionRuleActionKindType\'.", p0)); }
    }
}
