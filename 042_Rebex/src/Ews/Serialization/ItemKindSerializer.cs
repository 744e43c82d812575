/*
 * Maps each of the twelve ItemKind values to its XML spelling, either writing it into the element
 * or attribute an XmlWriter has open or returning it as a string. Both methods hold the same
 * twelve-case table in the same order; adding a member to the enum means adding a case to each, or
 * that member will throw.
 */
namespace Ews.Serialization {
    using System;
    using System.Xml;

    internal class ItemKindSerializer {
        public static void Write(XmlWriter writer, ItemKind value) {
            ItemKind current;
            current = value;
            // Spellings are literal and keep their exact casing, so Im and Rssfeeds go out as
            // written here and do not follow any later rename of the enum members.
            switch (current)
            {
                // Each case writes one string and breaks out, leaving the writer ready for the
                // caller to close the element or attribute.
                case ItemKind.Email:
                    writer.WriteValue("Email");
                    break;
                case ItemKind.Meetings:
                    writer.WriteValue("Meetings");
                    break;
                case ItemKind.Tasks:
                    writer.WriteValue("Tasks");
                    break;
                case ItemKind.Notes:
                    writer.WriteValue("Notes");
                    break;
                case ItemKind.Docs:
                    writer.WriteValue("Docs");
                    break;
                case ItemKind.Journals:
                    writer.WriteValue("Journals");
                    break;
                case ItemKind.Contacts:
                    writer.WriteValue("Contacts");
                    break;
                case ItemKind.Im:
                    writer.WriteValue("Im");
                    break;
                case ItemKind.Voicemail:
                    writer.WriteValue("Voicemail");
                    break;
                case ItemKind.Faxes:
                    writer.WriteValue("Faxes");
                    break;
                case ItemKind.Posts:
                    writer.WriteValue("Posts");
                    break;
                case ItemKind.Rssfeeds:
                    writer.WriteValue("Rssfeeds");
                    break;
                // A value with no case, such as an integer cast to ItemKind, throws before
                // anything is written.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((ItemKind) (value))));;
            }
        }

        /// <summary>
        /// Returns the same text Write would emit, for example Voicemail for ItemKind.Voicemail.
        /// </summary>
        public static string ToXmlString(ItemKind value) {
            ItemKind current;
            current = value;
            switch (current)
            {
                case ItemKind.Email:
                    return "Email";
                case ItemKind.Meetings:
                    return "Meetings";
                case ItemKind.Tasks:
                    return "Tasks";
                case ItemKind.Notes:
                    return "Notes";
                case ItemKind.Docs:
                    return "Docs";
                case ItemKind.Journals:
                    return "Journals";
                case ItemKind.Contacts:
                    return "Contacts";
                case ItemKind.Im:
                    return "Im";
                case ItemKind.Voicemail:
                    return "Voicemail";
                case ItemKind.Faxes:
                    return "Faxes";
                case ItemKind.Posts:
                    return "Posts";
                case ItemKind.Rssfeeds:
                    return "Rssfeeds";
                // Unmatched values throw with the rejected value in the message.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((ItemKind) (value))));;
            }
        }
    }
}
