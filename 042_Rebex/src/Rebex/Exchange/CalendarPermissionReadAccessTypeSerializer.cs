/*
 * Maps the four named CalendarPermissionReadAccessType members to their XML text, which Write
 * sends to an XmlWriter and ToXmlString returns. The two switches carry the same list and must
 * change together, and any other value throws ArgumentOutOfRangeException.
 */
namespace Rebex.Exchange {
    #pragma warning disable 1591
    internal class CalendarPermissionReadAccessTypeSerializer {
        
        public CalendarPermissionReadAccessTypeSerializer() {
        }
        
        /// <summary>
        /// Writes exactly one value at the writer's current position and then returns; for example,
        /// TimeOnly becomes the text TimeOnly.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, CalendarPermissionReadAccessType value) {
            CalendarPermissionReadAccessType current = value;
            switch (current) {
                case CalendarPermissionReadAccessType.None:
                    writer.WriteValue("None");
                    return;
                case CalendarPermissionReadAccessType.TimeOnly:
                    writer.WriteValue("TimeOnly");
                    return;
                case CalendarPermissionReadAccessType.TimeAndSubjectAndLocation:
                    writer.WriteValue("TimeAndSubjectAndLocation");
                    return;
                case CalendarPermissionReadAccessType.FullDetails:
                    writer.WriteValue("FullDetails");
                    return;
                // Throws before writing, so the writer is left as it was when the value has no
                // case.
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
        
        /// <summary>
        /// Returns the text Write would emit for the same value; TimeAndSubjectAndLocation comes
        /// back with its spelling and case unchanged.
        /// </summary>
        public static string ToXmlString(CalendarPermissionReadAccessType value) {
            CalendarPermissionReadAccessType current = value;
            switch (current) {
                case CalendarPermissionReadAccessType.None:
                    return "None";
                case CalendarPermissionReadAccessType.TimeOnly:
                    return "TimeOnly";
                case CalendarPermissionReadAccessType.TimeAndSubjectAndLocation:
                    return "TimeAndSubjectAndLocation";
                case CalendarPermissionReadAccessType.FullDetails:
                    return "FullDetails";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }
    #pragma warning restore 1591
}
