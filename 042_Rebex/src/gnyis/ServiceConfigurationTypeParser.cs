/*
 * Translates one configuration name at a time into a ymakw member. A combined value such as
 * "MailTips ProtectionRules" is a single string that matches no case, so it throws.
 */
using System;

namespace gnyis
{
    internal class ServiceConfigurationTypeParser
    {
        public static ymakw Parse(string value)
        {
            switch (value)
            {
                case "MailTips":
                    return ymakw.xqqqe;
                case "UnifiedMessagingConfiguration":
                    return ymakw.bsqhi;
                case "ProtectionRules":
                    return ymakw.wtsbg;
                case "PolicyNudges":
                    return ymakw.bdamw;
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'ServiceConfigurationType'.", value));
            }
        }
    }
}
