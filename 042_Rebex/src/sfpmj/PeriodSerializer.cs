/*
 * Gives each of the three dslwe values a fixed period name. Write sends the name into an XmlWriter
 * as text, and ToText returns it. The two switches must list the same pairs.
 */
using System.Xml;

namespace sfpmj
{
    internal class PeriodSerializer
    {
        public static void Write(XmlWriter writer, dslwe value)
        {
            switch (value)
            {
                case dslwe.dniru:
                    writer.WriteValue("Day"); break;
                case dslwe.qhfbf:
                    writer.WriteValue("Month"); break;
                case dslwe.jiogp:
                    writer.WriteValue("Total"); break;
                default:
                    // A value matching none of dniru, qhfbf or jiogp throws here, for example an
                    // integer cast to dslwe, and the output is left unchanged.
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        public static string ToText(dslwe value)
        {
            switch (value)
            {
                case dslwe.dniru:
                    return "Day";
                case dslwe.qhfbf:
                    return "Month";
                case dslwe.jiogp:
                    return "Total";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
