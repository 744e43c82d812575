/*
 * Handles a single member, RightsProtectMessage, writing its text to an XmlWriter or returning it
 * as a string. Every other value throws ArgumentOutOfRangeException.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Internal
{
	internal class ProtectionActionSerializer
	{
        public static void Write(XmlWriter writer, ProtectionAction value)
        {
            switch (value)
            {
                case ProtectionAction.RightsProtectMessage: writer.WriteValue("RightsProtectMessage"); return;
                // Any value other than RightsProtectMessage, such as an integer cast to the enum,
                // throws here before anything is written.
                default: throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string ToXmlString(ProtectionAction value)
        {
            switch (value)
            {
                case ProtectionAction.RightsProtectMessage: return "RightsProtectMessage";
                default: throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
	}
}
