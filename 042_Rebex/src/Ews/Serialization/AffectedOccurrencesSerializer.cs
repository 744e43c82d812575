/*
 * Maps each AffectedOccurrences value to fixed XML text, either writing it into an XmlWriter or
 * returning it as a string. The two methods carry the same hard-coded table, so a new case must be
 * added to both.
 */
namespace Ews.Serialization {
    using System;
    using System.Xml;

    internal class AffectedOccurrencesSerializer {
        /// <summary>
        /// Emits the text as content of the element or attribute the writer currently has open; the
        /// caller opens and closes it.
        /// </summary>
        public static void Write(XmlWriter writer, AffectedOccurrences value) {
            AffectedOccurrences current;
            current = value;
            switch (current)
            {
                case AffectedOccurrences.AllOccurrences:
                    writer.WriteValue("AllOccurrences");
                    break;
                case AffectedOccurrences.SpecifiedOccurrenceOnly:
                    writer.WriteValue("SpecifiedOccurrenceOnly");
                    break;
                // Values with no case, such as a number cast to the enum, throw here before
                // anything is written.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((AffectedOccurrences) (value))));;
            }
        }

        public static string ToXmlString(AffectedOccurrences value) {
            AffectedOccurrences current;
            current = value;
            switch (current)
            {
                case AffectedOccurrences.AllOccurrences:
                    return "AllOccurrences";
                case AffectedOccurrences.SpecifiedOccurrenceOnly:
                    return "SpecifiedOccurrenceOnly";
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((AffectedOccurrences) (value))));;
            }
        }
    }
}
