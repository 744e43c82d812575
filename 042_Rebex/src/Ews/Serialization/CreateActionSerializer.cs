/*
 * Turns a CreateAction into the XML text CreateNew, Update or UpdateOrCreate, written into an
 * XmlWriter or returned as a string, with one hard-coded table repeated in both methods.
 */
namespace Ews.Serialization {
    using System;
    using System.Xml;

    internal class CreateActionSerializer {
        public static void Write(XmlWriter writer, CreateAction value) {
            // Each case writes exactly one string and returns, so a single call adds one text
            // token to the open element or attribute.
            switch (value) {
                case CreateAction.CreateNew:
                    writer.WriteValue("CreateNew");
                    return;
                case CreateAction.Update:
                    writer.WriteValue("Update");
                    return;
                case CreateAction.UpdateOrCreate:
                    writer.WriteValue("UpdateOrCreate");
                    return;
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((CreateAction) (value))));;
            }
        }

        public static string ToXmlString(CreateAction value) {
            switch (value) {
                case CreateAction.CreateNew:
                    return "CreateNew";
                case CreateAction.Update:
                    return "Update";
                case CreateAction.UpdateOrCreate:
                    return "UpdateOrCreate";
                // Unmatched values throw ArgumentOutOfRangeException with the value in the
                // message.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((CreateAction) (value))));;
            }
        }
    }
}
