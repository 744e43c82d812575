/*
 * Maps the three wgipo values to fixed action names. Write emits the name through an XmlWriter,
 * and ToText returns it. Both switches use the same three pairs.
 */
using System.Xml;

namespace sfpmj
{
    internal class ModificationActionSerializer
    {
        public static void Write(XmlWriter writer, wgipo value)
        {
            switch (value)
            {
                case wgipo.yftpu:
                    writer.WriteValue("Create"); break;
                case wgipo.fcfgu:
                    // SaveModeSerializer also emits "Update" for dyzmc.ikbzd, so this text is
                    // shared across two value types.
                    writer.WriteValue("Update"); break;
                case wgipo.istuy:
                    writer.WriteValue("Remove"); break;
                default:
                    // Values outside the three cases throw with nothing written.
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        public static string ToText(wgipo value)
        {
            switch (value)
            {
                case wgipo.yftpu:
                    return "Create";
                case wgipo.fcfgu:
                    return "Update";
                case wgipo.istuy:
                    return "Remove";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
