/*
 * Converts the strings Install, Uninstall and Configure into the SetClientExtensionActionIdType
 * member of the same name.
 */
using System;

namespace Rebex.Ews.Internal
{
    internal class SetClientExtensionActionIdTypeParser
    {
        public static SetClientExtensionActionIdType Parse(string p0)
        {
            switch (p0)
            {
                case "Install":
                    return SetClientExtensionActionIdType.Install;
                case "Uninstall":
                    return SetClientExtensionActionIdType.Uninstall;
                case "Configure":
                    return SetClientExtensionActionIdType.Configure;
                // Any other value, such as "install" in lower case or an empty string, throws
                // InvalidOperationException whose message names the target enum type.
                default:
                    throw new InvalidOperationException(StringFormatter.Format("Could not parse string enum value '{0}' to enum type 'SetClientExtensionActionIdType'.", new object[] { p0 }));
            }
        }
    }
}
