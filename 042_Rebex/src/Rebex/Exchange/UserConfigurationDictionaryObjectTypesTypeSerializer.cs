/*
 * Maps the ten named UserConfigurationDictionaryObjectTypesType members to their XML text. Write
 * sends the text to an XmlWriter and ToXmlString returns it. The two switches must list the same
 * members and literals. A value with no case throws ArgumentOutOfRangeException before any output.
 */
namespace Rebex.Exchange {
    #pragma warning disable 1591
    /// <summary>
    /// Stateless, with only its static methods in use.
    /// </summary>
    internal class UserConfigurationDictionaryObjectTypesTypeSerializer {
        
        public UserConfigurationDictionaryObjectTypesTypeSerializer() {
        }
        
        /// <summary>
        /// Writes only the member's name as text, not a value of that kind. DateTime becomes the
        /// string DateTime rather than a formatted date, because WriteValue receives a string
        /// literal.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, UserConfigurationDictionaryObjectTypesType value) {
            UserConfigurationDictionaryObjectTypesType current = value;
            switch (current) {
                case UserConfigurationDictionaryObjectTypesType.DateTime:
                    writer.WriteValue("DateTime");
                    return;
                case UserConfigurationDictionaryObjectTypesType.Boolean:
                    writer.WriteValue("Boolean");
                    return;
                case UserConfigurationDictionaryObjectTypesType.Byte:
                    writer.WriteValue("Byte");
                    return;
                case UserConfigurationDictionaryObjectTypesType.String:
                    writer.WriteValue("String");
                    return;
                // The width is part of the literal, so Integer32 and Integer64 produce different
                // text, and each is a separate case.
                case UserConfigurationDictionaryObjectTypesType.Integer32:
                    writer.WriteValue("Integer32");
                    return;
                case UserConfigurationDictionaryObjectTypesType.UnsignedInteger32:
                    writer.WriteValue("UnsignedInteger32");
                    return;
                case UserConfigurationDictionaryObjectTypesType.Integer64:
                    writer.WriteValue("Integer64");
                    return;
                case UserConfigurationDictionaryObjectTypesType.UnsignedInteger64:
                    writer.WriteValue("UnsignedInteger64");
                    return;
                // Array members are separate literals as well, so StringArray is not built by
                // combining String with anything.
                case UserConfigurationDictionaryObjectTypesType.StringArray:
                    writer.WriteValue("StringArray");
                    return;
                case UserConfigurationDictionaryObjectTypesType.ByteArray:
                    writer.WriteValue("ByteArray");
                    return;
                // Thrown before writing, so the writer is left unchanged, and the message shows
                // value as string.Format renders it.
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
        
        /// <summary>
        /// Returns the text Write would emit; for example, UnsignedInteger64 yields
        /// UnsignedInteger64.
        /// </summary>
        public static string ToXmlString(UserConfigurationDictionaryObjectTypesType value) {
            UserConfigurationDictionaryObjectTypesType current = value;
            switch (current) {
                case UserConfigurationDictionaryObjectTypesType.DateTime:
                    return "DateTime";
                case UserConfigurationDictionaryObjectTypesType.Boolean:
                    return "Boolean";
                case UserConfigurationDictionaryObjectTypesType.Byte:
                    return "Byte";
                case UserConfigurationDictionaryObjectTypesType.String:
                    return "String";
                case UserConfigurationDictionaryObjectTypesType.Integer32:
                    return "Integer32";
                case UserConfigurationDictionaryObjectTypesType.UnsignedInteger32:
                    return "UnsignedInteger32";
                case UserConfigurationDictionaryObjectTypesType.Integer64:
                    return "Integer64";
                case UserConfigurationDictionaryObjectTypesType.UnsignedInteger64:
                    return "UnsignedInteger64";
                case UserConfigurationDictionaryObjectTypesType.StringArray:
                    return "StringArray";
                case UserConfigurationDictionaryObjectTypesType.ByteArray:
                    return "ByteArray";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }
    #pragma warning restore 1591
}
