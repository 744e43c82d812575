/*
 * Maps a ReminderGroupType to its XML text, Calendar or Task, which Write sends to an XmlWriter
 * and ToXmlString returns; other values throw ArgumentOutOfRangeException.
 */
namespace Rebex.Exchange {
    #pragma warning disable 1591
    internal class ReminderGroupTypeSerializer {
        
        public ReminderGroupTypeSerializer() {
        }
        
        /// <summary>
        /// Writes one literal at the writer's current position; nothing is written on the throw
        /// path.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, ReminderGroupType value) {
            ReminderGroupType current = value;
            switch (current) {
                case ReminderGroupType.Calendar:
                    writer.WriteValue("Calendar");
                    return;
                case ReminderGroupType.Task:
                    writer.WriteValue("Task");
                    return;
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
        
        /// <summary>
        /// Returns what Write would emit, so keep the two switches identical.
        /// </summary>
        public static string ToXmlString(ReminderGroupType value) {
            ReminderGroupType current = value;
            switch (current) {
                case ReminderGroupType.Calendar:
                    return "Calendar";
                case ReminderGroupType.Task:
                    return "Task";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }
    #pragma warning restore 1591
}
