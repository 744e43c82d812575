/*
 * Maps each UserConfigurationProperties value, Id, Dictionary, XmlData, BinaryData or All, to one
 * XML token, either written through an XmlWriter or returned as a string. Both methods repeat the
 * same five cases and must be changed together.
 */
namespace Ews.Serialization {
    using System;
    using System.Xml;

    internal class UserConfigurationPropertiesSerializer {
        public static void Write(XmlWriter writer, UserConfigurationProperties value) {
            UserConfigurationProperties current;
            current = value;
            // Each case is an exact equality test, and All is written as the single token All
            // rather than expanded into the other four.
            switch (current)
            {
                case UserConfigurationProperties.Id:
                    writer.WriteValue("Id");
                    break;
                case UserConfigurationProperties.Dictionary:
                    writer.WriteValue("Dictionary");
                    break;
                case UserConfigurationProperties.XmlData:
                    writer.WriteValue("XmlData");
                    break;
                case UserConfigurationProperties.BinaryData:
                    writer.WriteValue("BinaryData");
                    break;
                case UserConfigurationProperties.All:
                    writer.WriteValue("All");
                    break;
                // Any value not equal to one of the five members throws before the writer is
                // touched.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((UserConfigurationProperties) (value))));;
            }
        }

        /// <summary>
        /// Returns the same token Write would emit, for example XmlData for
        /// UserConfigurationProperties.XmlData.
        /// </summary>
        public static string ToXmlString(UserConfigurationProperties value) {
            UserConfigurationProperties current;
            current = value;
            switch (current)
            {
                case UserConfigurationProperties.Id:
                    return "Id";
                case UserConfigurationProperties.Dictionary:
                    return "Dictionary";
                case UserConfigurationProperties.XmlData:
                    return "XmlData";
                case UserConfigurationProperties.BinaryData:
                    return "BinaryData";
                case UserConfigurationProperties.All:
                    return "All";
                // Unmatched values throw here as well.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((UserConfigurationProperties) (value))));;
            }
        }
    }
}
