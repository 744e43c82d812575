/*
 * Maps the two named members of rjcrs to Calendar and Task. WriteValue writes the token to an
 * XmlWriter, and ToValueString returns it. Any other value throws ArgumentOutOfRangeException.
 */
using System;
namespace alvodor
{
    using System.Xml;
    using System.CodeDom.Compiler;
    class ReminderGroupSerializer
    {
        /// <summary>
        /// Example: rjcrs.xgyrq writes Task. When the value is rejected, nothing is written.
        /// </summary>
        public static void WriteValue(XmlWriter writer, rjcrs value)
        {
            switch (value)
            {
                case rjcrs.vnhap:
                    writer.WriteValue("Calendar");
                    break;
                case rjcrs.xgyrq:
                    writer.WriteValue("Task");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same token as WriteValue, such as "Calendar" for rjcrs.vnhap.
        /// </summary>
        public static string ToValueString(rjcrs value)
        {
            switch (value)
            {
                case rjcrs.vnhap:
                    return "Calendar";
                case rjcrs.xgyrq:
                    return "Task";
                default:
                    throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
