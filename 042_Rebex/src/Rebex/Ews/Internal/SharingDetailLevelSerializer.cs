/*
 * Writes or returns the XML text for the two SharingDetailLevel members, None and FullDetails. Any
 * other value throws ArgumentOutOfRangeException in both methods.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Internal
{
	internal class SharingDetailLevelSerializer
	{
        public static void Write(XmlWriter writer, SharingDetailLevel value)
        {
            switch (value) {
            case SharingDetailLevel.None:
                writer.WriteValue("None");
                return;
            case SharingDetailLevel.FullDetails:
                writer.WriteValue("FullDetails");
                return;
            // Catches values with no named case before the writer receives anything.
            default:
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string ToXmlString(SharingDetailLevel value)
        {
            switch (value) {
            case SharingDetailLevel.None:
                return "None";
            case SharingDetailLevel.FullDetails:
                return "FullDetails";
            default:
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
	}
}
