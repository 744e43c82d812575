/*
 * Gives each of the four cqtxb values a fixed sort-order name. Write emits that name through an
 * XmlWriter, and ToText returns it. The two switches pair the same members with the same names.
 */
using System.Xml;

namespace sfpmj
{
    internal class ConversationSortOrderSerializer
    {
        /// <summary>
        /// Each case writes exactly one text value and breaks, so a single call adds one name to
        /// the output and leaves the writer positioned after it.
        /// </summary>
        public static void Write(XmlWriter writer, cqtxb value)
        {
            switch (value)
            {
                case cqtxb.rjycv:
                    writer.WriteValue("TreeOrderAscending"); break;
                case cqtxb.bppbe:
                    writer.WriteValue("TreeOrderDescending"); break;
                case cqtxb.fpsgl:
                    writer.WriteValue("DateOrderAscending"); break;
                case cqtxb.temjt:
                    writer.WriteValue("DateOrderDescending"); break;
                default:
                    // Reached only when value matches none of the four members, and in that case
                    // nothing has been written.
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        public static string ToText(cqtxb value)
        {
            switch (value)
            {
                case cqtxb.rjycv:
                    return "TreeOrderAscending";
                case cqtxb.bppbe:
                    return "TreeOrderDescending";
                case cqtxb.fpsgl:
                    return "DateOrderAscending";
                case cqtxb.temjt:
                    return "DateOrderDescending";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
