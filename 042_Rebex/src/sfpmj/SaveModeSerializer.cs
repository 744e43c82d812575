/*
 * Gives each of the three dyzmc values a fixed save-mode name. Write sends the name into an
 * XmlWriter, and ToText returns it. The two switches hold the same three pairs.
 */
using System.Xml;

namespace sfpmj
{
    internal class SaveModeSerializer
    {
        public static void Write(XmlWriter writer, dyzmc value)
        {
            switch (value)
            {
                case dyzmc.xupve:
                    writer.WriteValue("CreateNew"); break;
                case dyzmc.ikbzd:
                    // ModificationActionSerializer also produces "Update", for wgipo.fcfgu, so the
                    // text alone does not show which type it came from.
                    writer.WriteValue("Update"); break;
                case dyzmc.kcbbv:
                    writer.WriteValue("UpdateOrCreate"); break;
                default:
                    // A value outside the three cases throws here before the writer is touched.
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        public static string ToText(dyzmc value)
        {
            switch (value)
            {
                case dyzmc.xupve:
                    return "CreateNew";
                case dyzmc.ikbzd:
                    return "Update";
                case dyzmc.kcbbv:
                    return "UpdateOrCreate";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
