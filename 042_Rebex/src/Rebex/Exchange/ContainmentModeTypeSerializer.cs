/*
 * Maps the five named ContainmentModeType members to their XML text, which Write sends to an
 * XmlWriter and ToXmlString returns. Both switches hold the same list, and a value without a case
 * throws ArgumentOutOfRangeException.
 */
namespace Rebex.Exchange {
    #pragma warning disable 1591
    internal class ContainmentModeTypeSerializer {
        
        public ContainmentModeTypeSerializer() {
        }
        
        /// <summary>
        /// Writes one value per call at the writer's current position; for example, PrefixOnWords
        /// becomes the text PrefixOnWords. A rejected value writes nothing, because the throw in
        /// the default branch comes before any output.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, ContainmentModeType value) {
            ContainmentModeType current = value;
            switch (current) {
                case ContainmentModeType.FullString:
                    writer.WriteValue("FullString");
                    return;
                case ContainmentModeType.Prefixed:
                    writer.WriteValue("Prefixed");
                    return;
                case ContainmentModeType.Substring:
                    writer.WriteValue("Substring");
                    return;
                case ContainmentModeType.PrefixOnWords:
                    writer.WriteValue("PrefixOnWords");
                    return;
                case ContainmentModeType.ExactPhrase:
                    writer.WriteValue("ExactPhrase");
                    return;
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
        
        /// <summary>
        /// Gives the same mapping in string form. Keep its cases identical to Write's so that both
        /// paths produce the same text for each member.
        /// </summary>
        public static string ToXmlString(ContainmentModeType value) {
            ContainmentModeType current = value;
            switch (current) {
                case ContainmentModeType.FullString:
                    return "FullString";
                case ContainmentModeType.Prefixed:
                    return "Prefixed";
                case ContainmentModeType.Substring:
                    return "Substring";
                case ContainmentModeType.PrefixOnWords:
                    return "PrefixOnWords";
                case ContainmentModeType.ExactPhrase:
                    return "ExactPhrase";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }
    #pragma warning restore 1591
}
