/*
 * Converts each of five wsjel values into a fixed name. Write hands the name to an XmlWriter as
 * text, and ToText returns it to callers that place the string themselves. Both switches list the
 * same five pairs.
 */
using System.Xml;

namespace sfpmj
{
    internal class ConfigurationPropertiesSerializer
    {
        public static void Write(XmlWriter writer, wsjel value)
        {
            switch (value)
            {
                case wsjel.kcxdp:
                    writer.WriteValue("Id"); break;
                case wsjel.zguyv:
                    writer.WriteValue("Dictionary"); break;
                case wsjel.xmnwc:
                    writer.WriteValue("BinaryData"); break;
                case wsjel.dwrio:
                    writer.WriteValue("XmlData"); break;
                // Matching is on exact values: only xlqis yields "All", and any value not equal to
                // one of the five listed cases falls to the exception below.
                case wsjel.xlqis:
                    writer.WriteValue("All"); break;
                default:
                    // The exception names the parameter "value", and its message is built by
                    // njxjd.gdgwo from the template and the rejected value.
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        public static string ToText(wsjel value)
        {
            switch (value)
            {
                case wsjel.kcxdp:
                    return "Id";
                case wsjel.zguyv:
                    return "Dictionary";
                case wsjel.xmnwc:
                    return "BinaryData";
                case wsjel.dwrio:
                    return "XmlData";
                case wsjel.xlqis:
                    return "All";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
