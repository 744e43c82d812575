/*
 * Maps four configuration-name strings to irsqi members by exact match; anything else raises
 * InvalidOperationException.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class ServiceConfigurationTypeParser {
        
        public static irsqi Parse(string value) {
            string text;
            // Each call parses one name; a combined value such as "MailTips ProtectionRules" is
            // not split and throws.
            if ((text = value) != null) {
                switch (text) {
                case "MailTips":
                    return irsqi.hxdvs;
                case "UnifiedMessagingConfiguration":
                    return irsqi.nxzdg;
                case "ProtectionRules":
                    return irsqi.iyzfo;
                case "PolicyNudges":
                    return irsqi.hcjkz;
                }
            }
            // Null, empty and unknown names all end at this throw.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'ServiceConfigurationType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
