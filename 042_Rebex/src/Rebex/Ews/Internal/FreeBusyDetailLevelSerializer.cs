/*
 * Converts the four FreeBusyDetailLevel members to their XML text, either by writing into an open
 * XmlWriter node or by returning a string. Each literal is the member name unchanged. Both
 * switches must list the same members, since anything unlisted throws ArgumentOutOfRangeException.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Internal
{
	internal class FreeBusyDetailLevelSerializer
	{
        /// <summary>
        /// The caller must have the target element or attribute open; only the literal text is
        /// written.
        /// </summary>
        public static void Write(XmlWriter writer, FreeBusyDetailLevel value)
        {
            switch (value) {
            case FreeBusyDetailLevel.None:
                writer.WriteValue("None");
                return;
            case FreeBusyDetailLevel.TimeOnly:
                writer.WriteValue("TimeOnly");
                return;
            case FreeBusyDetailLevel.TimeAndSubjectAndLocation:
                writer.WriteValue("TimeAndSubjectAndLocation");
                return;
            case FreeBusyDetailLevel.FullDetails:
                writer.WriteValue("FullDetails");
                return;
            default:
                // Reached by values with no matching case; the writer receives nothing before the
                // throw.
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Same mapping and the same exception as Write, but returns the text instead of writing
        /// it.
        /// </summary>
        public static string ToXmlString(FreeBusyDetailLevel value)
        {
            switch (value) {
            case FreeBusyDetailLevel.None:
                return "None";
            case FreeBusyDetailLevel.TimeOnly:
                return "TimeOnly";
            case FreeBusyDetailLevel.TimeAndSubjectAndLocation:
                return "TimeAndSubjectAndLocation";
            case FreeBusyDetailLevel.FullDetails:
                return "FullDetails";
            default:
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
	}
}
