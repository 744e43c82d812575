/*
 * Converts a ConfigurationAction to the XML text Create, Update or Remove, either writing it to an
 * XmlWriter or returning it. Each matched case returns at once, so exactly one value is written
 * per call.
 */
namespace Ews.Serialization {
    using System;
    using System.Xml;

    internal class ConfigurationActionSerializer {
        public static void Write(XmlWriter writer, ConfigurationAction value) {
            // The writer must already be inside an element or attribute, since WriteValue only
            // supplies text content.
            switch (value) {
                case ConfigurationAction.Create:
                    writer.WriteValue("Create");
                    return;
                case ConfigurationAction.Update:
                    writer.WriteValue("Update");
                    return;
                case ConfigurationAction.Remove:
                    writer.WriteValue("Remove");
                    return;
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((ConfigurationAction) (value))));;
            }
        }

        public static string ToXmlString(ConfigurationAction value) {
            switch (value) {
                case ConfigurationAction.Create:
                    return "Create";
                case ConfigurationAction.Update:
                    return "Update";
                case ConfigurationAction.Remove:
                    return "Remove";
                // A value outside the three cases throws ArgumentOutOfRangeException instead of
                // returning a default string.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((ConfigurationAction) (value))));;
            }
        }
    }
}
