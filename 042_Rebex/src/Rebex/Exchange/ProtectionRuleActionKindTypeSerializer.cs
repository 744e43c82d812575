/*
 * Converts a ProtectionRuleActionKindType to XML text but handles only RightsProtectMessage. Both
 * methods test for that one member with an if and throw ArgumentOutOfRangeException for anything
 * else.
 */
namespace Rebex.Exchange {
    #pragma warning disable 1591
    internal class ProtectionRuleActionKindTypeSerializer {
        
        public ProtectionRuleActionKindTypeSerializer() {
        }
        
        /// <summary>
        /// Writes RightsProtectMessage and returns; any other value falls through to the throw with
        /// nothing written.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, ProtectionRuleActionKindType value) {
            ProtectionRuleActionKindType current = value;
            if ((current == ProtectionRuleActionKindType.RightsProtectMessage)) {
                writer.WriteValue("RightsProtectMessage");
                return;
            }
            throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
        }
        
        /// <summary>
        /// Gives the same single mapping in string form.
        /// </summary>
        public static string ToXmlString(ProtectionRuleActionKindType value) {
            ProtectionRuleActionKindType current = value;
            if ((current == ProtectionRuleActionKindType.RightsProtectMessage)) {
                return "RightsProtectMessage";
            }
            throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
        }
    }
    #pragma warning restore 1591
}
