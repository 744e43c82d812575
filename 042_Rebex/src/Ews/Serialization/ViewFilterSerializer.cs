/*
 * Maps each of the ten ViewFilter values to its XML spelling, either writing it through an
 * XmlWriter into the element or attribute the caller has open, or returning it as a string. Both
 * methods repeat the same ten-case table and must be updated together.
 */
namespace Ews.Serialization {
    using System;
    using System.Xml;

    internal class ViewFilterSerializer {
        public static void Write(XmlWriter writer, ViewFilter value) {
            // Spellings are literal with their exact casing, so ToOrCcMe and HasAttachment go out
            // as written here regardless of enum renames.
            switch (value) {
                case ViewFilter.All:
                    writer.WriteValue("All");
                    return;
                case ViewFilter.Flagged:
                    writer.WriteValue("Flagged");
                    return;
                case ViewFilter.HasAttachment:
                    writer.WriteValue("HasAttachment");
                    return;
                case ViewFilter.ToOrCcMe:
                    writer.WriteValue("ToOrCcMe");
                    return;
                case ViewFilter.Unread:
                    writer.WriteValue("Unread");
                    return;
                case ViewFilter.TaskActive:
                    writer.WriteValue("TaskActive");
                    return;
                case ViewFilter.TaskOverdue:
                    writer.WriteValue("TaskOverdue");
                    return;
                case ViewFilter.TaskCompleted:
                    writer.WriteValue("TaskCompleted");
                    return;
                // NoClutter and Clutter are distinct cases with distinct strings; neither falls
                // through to the other.
                case ViewFilter.NoClutter:
                    writer.WriteValue("NoClutter");
                    return;
                case ViewFilter.Clutter:
                    writer.WriteValue("Clutter");
                    return;
                // A value with no case, such as a cast integer, throws before anything is written.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((ViewFilter) (value))));;
            }
        }

        /// <summary>
        /// Returns the same text Write emits, for example TaskOverdue for ViewFilter.TaskOverdue.
        /// </summary>
        public static string ToXmlString(ViewFilter value) {
            switch (value) {
                case ViewFilter.All:
                    return "All";
                case ViewFilter.Flagged:
                    return "Flagged";
                case ViewFilter.HasAttachment:
                    return "HasAttachment";
                case ViewFilter.ToOrCcMe:
                    return "ToOrCcMe";
                case ViewFilter.Unread:
                    return "Unread";
                case ViewFilter.TaskActive:
                    return "TaskActive";
                case ViewFilter.TaskOverdue:
                    return "TaskOverdue";
                case ViewFilter.TaskCompleted:
                    return "TaskCompleted";
                case ViewFilter.NoClutter:
                    return "NoClutter";
                case ViewFilter.Clutter:
                    return "Clutter";
                // Unmatched values throw with the rejected value in the message.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((ViewFilter) (value))));;
            }
        }
    }
}
