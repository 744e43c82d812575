/*
 * Gives each of the four vsqvl values a fixed status name. Write sends the name through an
 * XmlWriter, and ToText returns it. The two switches keep identical pairs and must be edited
 * together.
 */
using System.Xml;

namespace sfpmj
{
    internal class LinkStatusSerializer
    {
        /// <summary>
        /// Exactly one WriteValue call runs per valid value, adding one status name at the writer's
        /// current position.
        /// </summary>
        public static void Write(XmlWriter writer, vsqvl value)
        {
            switch (value)
            {
                case vsqvl.vxyoo:
                    writer.WriteValue("Active"); break;
                case vsqvl.fhyxx:
                    writer.WriteValue("Closed"); break;
                case vsqvl.hjtuv:
                    writer.WriteValue("Unlinked"); break;
                case vsqvl.cuqja:
                    writer.WriteValue("PendingDelete"); break;
                default:
                    // An unlisted value throws here before the writer is touched.
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        public static string ToText(vsqvl value)
        {
            switch (value)
            {
                case vsqvl.vxyoo:
                    return "Active";
                case vsqvl.fhyxx:
                    return "Closed";
                case vsqvl.hjtuv:
                    return "Unlinked";
                case vsqvl.cuqja:
                    return "PendingDelete";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
