/*
 * Turns "Install", "Uninstall" or "Configure" into zjkyc members.
 */
using System;

namespace gnyis
{
    internal class SetClientExtensionActionIdTypeParser
    {
        public static zjkyc Parse(string value)
        {
            switch (value)
            {
                case "Install":
                    return zjkyc.ipxmc;
                case "Uninstall":
                    return zjkyc.kumje;
                case "Configure":
                    return zjkyc.zzbiy;
                default:
                    // Other action ids, null included, throw InvalidOperationException rather than
                    // being treated as a no-op.
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'SetClientExtensionActionIdType'.", value));
            }
        }
    }
}
