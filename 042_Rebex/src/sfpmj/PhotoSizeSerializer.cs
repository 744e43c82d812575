/*
 * Maps nine zhnia values to fixed size names. Write emits the name as text through an XmlWriter,
 * and ToText returns the same string. Each name is a literal, not built from a number, so a new
 * size needs a new case with its full text in both switches.
 */
using System.Xml;

namespace sfpmj
{
    internal class PhotoSizeSerializer
    {
        /// <summary>
        /// For example, zhnia.bshqr makes Write emit "HR240x240" at the writer's current position,
        /// and ToText returns that same string.
        /// </summary>
        public static void Write(XmlWriter writer, zhnia value)
        {
            switch (value)
            {
                case zhnia.zegyt:
                    writer.WriteValue("HR48x48"); break;
                case zhnia.wflcy:
                    writer.WriteValue("HR64x64"); break;
                case zhnia.xjrfu:
                    writer.WriteValue("HR96x96"); break;
                case zhnia.utset:
                    writer.WriteValue("HR120x120"); break;
                case zhnia.bshqr:
                    writer.WriteValue("HR240x240"); break;
                case zhnia.tspqk:
                    writer.WriteValue("HR360x360"); break;
                case zhnia.kmqvv:
                    writer.WriteValue("HR432x432"); break;
                case zhnia.nyjbn:
                    writer.WriteValue("HR504x504"); break;
                case zhnia.gjcyh:
                    writer.WriteValue("HR648x648"); break;
                default:
                    // Any value outside the nine cases throws here before the writer is used.
                    // Unlike the other cases, this path writes nothing.
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        /// <summary>
        /// ToText must keep the same nine pairs as Write. If the two switches differ, the string a
        /// caller builds will not match what Write emits for the same value.
        /// </summary>
        public static string ToText(zhnia value)
        {
            switch (value)
            {
                case zhnia.zegyt:
                    return "HR48x48";
                case zhnia.wflcy:
                    return "HR64x64";
                case zhnia.xjrfu:
                    return "HR96x96";
                case zhnia.utset:
                    return "HR120x120";
                case zhnia.bshqr:
                    return "HR240x240";
                case zhnia.tspqk:
                    return "HR360x360";
                case zhnia.kmqvv:
                    return "HR432x432";
                case zhnia.nyjbn:
                    return "HR504x504";
                case zhnia.gjcyh:
                    return "HR648x648";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
