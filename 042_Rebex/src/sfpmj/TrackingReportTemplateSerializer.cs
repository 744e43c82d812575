/*
 * Maps the two skkba values to fixed template names. Write emits the name through an XmlWriter,
 * and ToText returns it. Both switches must hold the same pairs.
 */
using System.Xml;

namespace sfpmj
{
    internal class TrackingReportTemplateSerializer
    {
        public static void Write(XmlWriter writer, skkba value)
        {
            switch (value)
            {
                case skkba.pqezp:
                    writer.WriteValue("Summary"); break;
                case skkba.alxpq:
                    writer.WriteValue("RecipientPath"); break;
                default:
                    // A value matching neither case throws with nothing written, for example an
                    // integer cast to skkba.
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        public static string ToText(skkba value)
        {
            switch (value)
            {
                case skkba.pqezp:
                    return "Summary";
                case skkba.alxpq:
                    return "RecipientPath";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
