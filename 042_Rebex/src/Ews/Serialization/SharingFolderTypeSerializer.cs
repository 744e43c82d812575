/*
 * Converts SharingFolderType, Calendar or Contacts, to its XML text, either written into an
 * XmlWriter or returned as a string, with one two-case mapping repeated in both methods.
 */
namespace Ews.Serialization {
    using System;
    using System.Xml;

    internal class SharingFolderTypeSerializer {
        public static void Write(XmlWriter writer, SharingFolderType value) {
            SharingFolderType current;
            current = value;
            // The switch reads a local copy of value; the strings are literal and do not follow
            // enum renames.
            switch (current)
            {
                case SharingFolderType.Calendar:
                    writer.WriteValue("Calendar");
                    break;
                case SharingFolderType.Contacts:
                    writer.WriteValue("Contacts");
                    break;
                // Other values throw before anything is written.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((SharingFolderType) (value))));;
            }
        }

        public static string ToXmlString(SharingFolderType value) {
            SharingFolderType current;
            current = value;
            switch (current)
            {
                case SharingFolderType.Calendar:
                    return "Calendar";
                case SharingFolderType.Contacts:
                    return "Contacts";
                // The string form throws on the same values.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((SharingFolderType) (value))));;
            }
        }
    }
}
