/*
 * Maps ten ccpqy values to fixed view-filter names. Write emits the chosen name as text through an
 * XmlWriter, and ToText returns the same name. Each case is an exact match, so the order of cases
 * does not affect the result, but both switches must hold the same ten pairs.
 */
using System.Xml;

namespace sfpmj
{
    internal class ViewFilterSerializer
    {
        /// <summary>
        /// The name goes to the writer's current position, so the caller must already have opened
        /// the element or attribute that holds it.
        /// </summary>
        public static void Write(XmlWriter writer, ccpqy value)
        {
            switch (value)
            {
                case ccpqy.ilxyx:
                    // "All" is shared with ConfigurationPropertiesSerializer and
                    // VersionFilterSerializer, so the text alone does not identify the type.
                    writer.WriteValue("All"); break;
                case ccpqy.icaad:
                    writer.WriteValue("Flagged"); break;
                case ccpqy.hqvmc:
                    writer.WriteValue("HasAttachment"); break;
                case ccpqy.kwyas:
                    writer.WriteValue("ToOrCcMe"); break;
                case ccpqy.laotr:
                    writer.WriteValue("Unread"); break;
                case ccpqy.ipeyl:
                    writer.WriteValue("TaskActive"); break;
                case ccpqy.lowed:
                    writer.WriteValue("TaskOverdue"); break;
                case ccpqy.cvlou:
                    writer.WriteValue("TaskCompleted"); break;
                case ccpqy.lvjmx:
                    // "NoClutter" and "Clutter" are distinct literals, so each of lvjmx and audvq
                    // maps to its own text.
                    writer.WriteValue("NoClutter"); break;
                case ccpqy.audvq:
                    writer.WriteValue("Clutter"); break;
                default:
                    // Any value outside the ten cases throws before the writer is used, for
                    // example an integer cast to ccpqy that matches no member.
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        /// <summary>
        /// ToText must return what Write emits for the same value. If a case is changed in only one
        /// switch, the two methods will disagree.
        /// </summary>
        public static string ToText(ccpqy value)
        {
            switch (value)
            {
                case ccpqy.ilxyx:
                    return "All";
                case ccpqy.icaad:
                    return "Flagged";
                case ccpqy.hqvmc:
                    return "HasAttachment";
                case ccpqy.kwyas:
                    return "ToOrCcMe";
                case ccpqy.laotr:
                    return "Unread";
                case ccpqy.ipeyl:
                    return "TaskActive";
                case ccpqy.lowed:
                    return "TaskOverdue";
                case ccpqy.cvlou:
                    return "TaskCompleted";
                case ccpqy.lvjmx:
                    return "NoClutter";
                case ccpqy.audvq:
                    return "Clutter";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
