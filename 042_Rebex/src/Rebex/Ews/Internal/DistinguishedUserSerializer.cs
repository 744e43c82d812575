/*
 * Writes or returns the XML text for the two DistinguishedUser members, Default and Anonymous. Any
 * other value throws ArgumentOutOfRangeException in both methods.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Internal
{
	internal class DistinguishedUserSerializer
	{
        public static void Write(XmlWriter writer, DistinguishedUser value)
        {
            switch (value) {
            case DistinguishedUser.Default:
                writer.WriteValue("Default");
                return;
            case DistinguishedUser.Anonymous:
                writer.WriteValue("Anonymous");
                return;
            // Catches values with no named member, such as an integer cast to the enum, before
            // anything reaches the writer.
            default:
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string ToXmlString(DistinguishedUser value)
        {
            switch (value) {
            case DistinguishedUser.Default:
                return "Default";
            case DistinguishedUser.Anonymous:
                return "Anonymous";
            default:
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
	}
}
