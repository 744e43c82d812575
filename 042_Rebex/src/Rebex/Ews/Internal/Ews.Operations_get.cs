/*
 * Holds ReminderGroupSerializer, which maps Calendar and Task to their XML text either through an
 * XmlWriter or as a returned string. Every other value throws ArgumentOutOfRangeException in both
 * methods.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Internal
{
	internal class ReminderGroupSerializer
	{
        public static void Write(XmlWriter writer, ReminderGroup value)
        {
            switch (value)
            {
                case ReminderGroup.Calendar: writer.WriteValue("Calendar"); return;
                case ReminderGroup.Task: writer.WriteValue("Task"); return;
                // The exception is raised before any output is written, so the writer is left
                // where it was.
                default: throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string ToXmlString(ReminderGroup value)
        {
            switch (value)
            {
                case ReminderGroup.Calendar: return "Calendar";
                case ReminderGroup.Task: return "Task";
                default: throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
	}
}
