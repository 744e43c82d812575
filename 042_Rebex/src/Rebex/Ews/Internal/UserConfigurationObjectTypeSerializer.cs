/*
 * Maps the ten UserConfigurationObjectType members to XML text naming a data type, writing it
 * through an XmlWriter or returning it as a string. The output is always the type's name as text;
 * no value of that type is converted or written. Each literal equals its member name. Both
 * switches must list the same ten members, since each throws ArgumentOutOfRangeException for
 * anything it does not match.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Internal
{
	internal class UserConfigurationObjectTypeSerializer
	{
        /// <summary>
        /// Writes only the literal into the element or attribute the caller has open, using the
        /// string overload of WriteValue.
        /// </summary>
        public static void Write(XmlWriter writer, UserConfigurationObjectType value)
        {
            switch (value) {
            // The string "DateTime" is written as plain text. No date value is involved, and the
            // writer applies no date formatting.
            case UserConfigurationObjectType.DateTime:
                writer.WriteValue("DateTime");
                return;
            case UserConfigurationObjectType.Boolean:
                writer.WriteValue("Boolean");
                return;
            case UserConfigurationObjectType.Byte:
                writer.WriteValue("Byte");
                return;
            case UserConfigurationObjectType.String:
                writer.WriteValue("String");
                return;
            case UserConfigurationObjectType.Integer32:
                writer.WriteValue("Integer32");
                return;
            case UserConfigurationObjectType.UnsignedInteger32:
                writer.WriteValue("UnsignedInteger32");
                return;
            case UserConfigurationObjectType.Integer64:
                writer.WriteValue("Integer64");
                return;
            case UserConfigurationObjectType.UnsignedInteger64:
                writer.WriteValue("UnsignedInteger64");
                return;
            // The array kinds, StringArray here and ByteArray next, are separate members with
            // their own labels, distinct from String and Byte.
            case UserConfigurationObjectType.StringArray:
                writer.WriteValue("StringArray");
                return;
            case UserConfigurationObjectType.ByteArray:
                writer.WriteValue("ByteArray");
                return;
            // A value with no named case throws before anything is written, and the message
            // includes the offending value.
            default:
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same ten literals Write emits, under the same out-of-range rule.
        /// </summary>
        public static string ToXmlString(UserConfigurationObjectType value)
        {
            switch (value) {
            case UserConfigurationObjectType.DateTime:
                return "DateTime";
            case UserConfigurationObjectType.Boolean:
                return "Boolean";
            case UserConfigurationObjectType.Byte:
                return "Byte";
            case UserConfigurationObjectType.String:
                return "String";
            case UserConfigurationObjectType.Integer32:
                return "Integer32";
            case UserConfigurationObjectType.UnsignedInteger32:
                return "UnsignedInteger32";
            case UserConfigurationObjectType.Integer64:
                return "Integer64";
            case UserConfigurationObjectType.UnsignedInteger64:
                return "UnsignedInteger64";
            case UserConfigurationObjectType.StringArray:
                return "StringArray";
            case UserConfigurationObjectType.ByteArray:
                return "ByteArray";
            default:
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
	}
}
