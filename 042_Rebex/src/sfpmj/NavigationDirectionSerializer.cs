/*
 * Maps the two fcgix values to fixed direction names. Write emits the name through an XmlWriter,
 * and ToText returns it. Both switches use the same pairs.
 */
using System.Xml;

namespace sfpmj
{
    internal class NavigationDirectionSerializer
    {
        public static void Write(XmlWriter writer, fcgix value)
        {
            switch (value)
            {
                case fcgix.ztkgf:
                    writer.WriteValue("Previous"); break;
                case fcgix.fsxxj:
                    writer.WriteValue("Next"); break;
                default:
                    // Any value other than ztkgf or fsxxj throws before the writer is touched.
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        public static string ToText(fcgix value)
        {
            switch (value)
            {
                case fcgix.ztkgf:
                    return "Previous";
                case fcgix.fsxxj:
                    return "Next";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
