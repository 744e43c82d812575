/*
 * Turns each of the two rulpb values into a fixed text. Write sends the text to an XmlWriter and
 * ToText returns it as a string. Both switches hold the same pairs, so a member added to one must
 * also be added to the other.
 */
using System.Xml;

namespace sfpmj
{
    internal class AffectedOccurrencesSerializer
    {
        public static void Write(XmlWriter writer, rulpb value)
        {
            switch (value)
            {
                case rulpb.eoxhx:
                    writer.WriteValue("AllOccurrences"); break;
                case rulpb.jdqlz:
                    writer.WriteValue("SpecifiedOccurrenceOnly"); break;
                default:
                    // Any value not listed, such as an integer cast to rulpb, ends here before the
                    // writer is touched, so nothing partial is written.
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        public static string ToText(rulpb value)
        {
            switch (value)
            {
                case rulpb.eoxhx:
                    return "AllOccurrences";
                case rulpb.jdqlz:
                    return "SpecifiedOccurrenceOnly";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
