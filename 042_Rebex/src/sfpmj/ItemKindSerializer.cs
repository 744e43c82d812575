/*
 * Maps twelve ywnao values to fixed item-kind names. Write emits the chosen name as text through
 * an XmlWriter, and ToText returns the same name for callers that place it themselves. The two
 * switches list the same members in the same order with the same strings, and a member added to
 * one must be added to both, or the two methods will disagree.
 */
using System.Xml;

namespace sfpmj
{
    internal class ItemKindSerializer
    {
        /// <summary>
        /// The text goes to the writer's current position, so the caller must have opened the
        /// element or attribute that holds it.
        /// </summary>
        public static void Write(XmlWriter writer, ywnao value)
        {
            switch (value)
            {
                case ywnao.ptdjo:
                    writer.WriteValue("Email"); break;
                case ywnao.axtzt:
                    writer.WriteValue("Meetings"); break;
                case ywnao.kpyhk:
                    writer.WriteValue("Tasks"); break;
                case ywnao.nrind:
                    writer.WriteValue("Notes"); break;
                case ywnao.gkrms:
                    writer.WriteValue("Docs"); break;
                case ywnao.otuum:
                    writer.WriteValue("Journals"); break;
                case ywnao.zvojv:
                    // "Contacts" is also produced by ResolveNamesScopeSerializer and
                    // SharingFolderTypeSerializer, so the text alone does not identify the source
                    // type.
                    writer.WriteValue("Contacts"); break;
                case ywnao.zaxpn:
                    // The strings are emitted exactly as spelled, including the casing of "Im" and
                    // "Rssfeeds". XML text is case-sensitive, so a change of case changes the
                    // output.
                    writer.WriteValue("Im"); break;
                case ywnao.trixv:
                    writer.WriteValue("Voicemail"); break;
                case ywnao.hwapg:
                    writer.WriteValue("Faxes"); break;
                case ywnao.zytja:
                    writer.WriteValue("Posts"); break;
                case ywnao.rcdrv:
                    writer.WriteValue("Rssfeeds"); break;
                default:
                    // Any value not among the twelve throws before the writer is used.
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        public static string ToText(ywnao value)
        {
            switch (value)
            {
                case ywnao.ptdjo:
                    return "Email";
                case ywnao.axtzt:
                    return "Meetings";
                case ywnao.kpyhk:
                    return "Tasks";
                case ywnao.nrind:
                    return "Notes";
                case ywnao.gkrms:
                    return "Docs";
                case ywnao.otuum:
                    return "Journals";
                case ywnao.zvojv:
                    return "Contacts";
                case ywnao.zaxpn:
                    return "Im";
                case ywnao.trixv:
                    return "Voicemail";
                case ywnao.hwapg:
                    return "Faxes";
                case ywnao.zytja:
                    return "Posts";
                case ywnao.rcdrv:
                    return "Rssfeeds";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
