/*
 * Maps the two ljbzh values to fixed filter names. Write sends the name into an XmlWriter, and
 * ToText returns it as a string. Both use the same pairs.
 */
using System.Xml;

namespace sfpmj
{
    internal class FilterTypeSerializer
    {
        public static void Write(XmlWriter writer, ljbzh value)
        {
            switch (value)
            {
                case ljbzh.diabc:
                    writer.WriteValue("FilterByUser"); break;
                case ljbzh.mmlyy:
                    writer.WriteValue("FilterByDate"); break;
                default:
                    // Any other value, for example an integer cast to ljbzh, throws here before
                    // the writer is used.
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        public static string ToText(ljbzh value)
        {
            switch (value)
            {
                case ljbzh.diabc:
                    return "FilterByUser";
                case ljbzh.mmlyy:
                    return "FilterByDate";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
