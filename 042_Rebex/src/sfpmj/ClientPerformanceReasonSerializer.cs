/*
 * Maps the four vyynt values to fixed names. Write emits the name as text through the given
 * XmlWriter, and ToText returns the same name. The two methods carry identical tables and must
 * change together.
 */
using System.Xml;

namespace sfpmj
{
    internal class ClientPerformanceReasonSerializer
    {
        /// <summary>
        /// WriteValue puts the name at the writer's current position, so the caller must already
        /// have opened the element or attribute that is to hold it.
        /// </summary>
        public static void Write(XmlWriter writer, vyynt value)
        {
            switch (value)
            {
                case vyynt.krono:
                    writer.WriteValue("NoReason"); break;
                case vyynt.gobqd:
                    writer.WriteValue("OutlookClientPerformance"); break;
                case vyynt.tcgyq:
                    writer.WriteValue("OWAClientPerformance"); break;
                case vyynt.xuchf:
                    writer.WriteValue("MobileClientPerformance"); break;
                default:
                    // The switch checks the value before any call on writer, so an unlisted value
                    // with a null writer gives ArgumentOutOfRangeException, not
                    // NullReferenceException.
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        public static string ToText(vyynt value)
        {
            switch (value)
            {
                case vyynt.krono:
                    return "NoReason";
                case vyynt.gobqd:
                    return "OutlookClientPerformance";
                case vyynt.tcgyq:
                    return "OWAClientPerformance";
                case vyynt.xuchf:
                    return "MobileClientPerformance";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
