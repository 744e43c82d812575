/*
 * Gives each of the three blngt values a fixed filter name. Write emits the name through an
 * XmlWriter, and ToText returns it. The two switches list the same pairs.
 */
using System.Xml;

namespace sfpmj
{
    internal class VersionFilterSerializer
    {
        public static void Write(XmlWriter writer, blngt value)
        {
            switch (value)
            {
                case blngt.crzjc:
                    // "All" is also the text for wsjel.xlqis and ccpqy.ilxyx in other serializers,
                    // so this output is not unique to blngt.
                    writer.WriteValue("All"); break;
                case blngt.wfiys:
                    writer.WriteValue("Current"); break;
                case blngt.mpwxp:
                    writer.WriteValue("Old"); break;
                default:
                    // Any value outside the three cases throws here, and the writer is left
                    // unchanged.
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        public static string ToText(blngt value)
        {
            switch (value)
            {
                case blngt.crzjc:
                    return "All";
                case blngt.wfiys:
                    return "Current";
                case blngt.mpwxp:
                    return "Old";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
