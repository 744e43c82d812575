/*
 * Maps the eight named ContainmentComparisonType members to their XML text. Write sends that text
 * to an XmlWriter and ToXmlString returns it. Both keep the same list in separate switches that
 * have to be edited together. A value with no case throws ArgumentOutOfRangeException before any
 * output.
 */
namespace Rebex.Exchange {
    #pragma warning disable 1591
    /// <summary>
    /// Stateless, with only static methods in use.
    /// </summary>
    internal class ContainmentComparisonTypeSerializer {
        
        public ContainmentComparisonTypeSerializer() {
        }
        
        /// <summary>
        /// Emits exactly one value per call at the writer's current position; for example, Loose
        /// becomes the text Loose.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, ContainmentComparisonType value) {
            ContainmentComparisonType current = value;
            switch (current) {
                case ContainmentComparisonType.Exact:
                    writer.WriteValue("Exact");
                    return;
                case ContainmentComparisonType.IgnoreCase:
                    writer.WriteValue("IgnoreCase");
                    return;
                case ContainmentComparisonType.IgnoreNonSpacingCharacters:
                    writer.WriteValue("IgnoreNonSpacingCharacters");
                    return;
                case ContainmentComparisonType.Loose:
                    writer.WriteValue("Loose");
                    return;
                // Combined members are separate cases with their own literal rather than being
                // built from parts, so IgnoreCaseAndNonSpacingCharacters is written as one fixed
                // string.
                case ContainmentComparisonType.IgnoreCaseAndNonSpacingCharacters:
                    writer.WriteValue("IgnoreCaseAndNonSpacingCharacters");
                    return;
                case ContainmentComparisonType.LooseAndIgnoreCase:
                    writer.WriteValue("LooseAndIgnoreCase");
                    return;
                // This literal uses NonSpace, which is shorter than the IgnoreNonSpacingCharacters
                // spelling above. Each text is emitted exactly as it stands, so the two spellings
                // produce different output.
                case ContainmentComparisonType.LooseAndIgnoreNonSpace:
                    writer.WriteValue("LooseAndIgnoreNonSpace");
                    return;
                case ContainmentComparisonType.LooseAndIgnoreCaseAndIgnoreNonSpace:
                    writer.WriteValue("LooseAndIgnoreCaseAndIgnoreNonSpace");
                    return;
                // Thrown before any write, leaving the writer unchanged, and the message carries
                // value as string.Format renders it.
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
        
        /// <summary>
        /// Returns the string Write would emit for the same member, so its cases must match Write's
        /// one for one.
        /// </summary>
        public static string ToXmlString(ContainmentComparisonType value) {
            ContainmentComparisonType current = value;
            switch (current) {
                case ContainmentComparisonType.Exact:
                    return "Exact";
                case ContainmentComparisonType.IgnoreCase:
                    return "IgnoreCase";
                case ContainmentComparisonType.IgnoreNonSpacingCharacters:
                    return "IgnoreNonSpacingCharacters";
                case ContainmentComparisonType.Loose:
                    return "Loose";
                case ContainmentComparisonType.IgnoreCaseAndNonSpacingCharacters:
                    return "IgnoreCaseAndNonSpacingCharacters";
                case ContainmentComparisonType.LooseAndIgnoreCase:
                    return "LooseAndIgnoreCase";
                case ContainmentComparisonType.LooseAndIgnoreNonSpace:
                    return "LooseAndIgnoreNonSpace";
                case ContainmentComparisonType.LooseAndIgnoreCaseAndIgnoreNonSpace:
                    return "LooseAndIgnoreCaseAndIgnoreNonSpace";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }
    #pragma warning restore 1591
}
