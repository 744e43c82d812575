/*
 * Turns a MeetingAttendeeType into one of five text forms for use in XML: Organizer, Required,
 * Optional, Room or Resource. Write emits it through an XmlWriter and GetName returns it. Both
 * throw ArgumentOutOfRangeException for any other value.
 */
namespace Rebex.Ews.Internal;

using System;
using System.Xml;

internal class MeetingAttendeeTypeConverter {

    /// <summary>
    /// Each case writes its text and returns, so a successful call writes exactly one string. The
    /// throw after the switch runs only for unmatched values.
    /// </summary>
    public static void Write(XmlWriter writer, MeetingAttendeeType value) {
        switch(value) {
        case MeetingAttendeeType.Organizer:
            writer.WriteValue("Organizer");
            return;
        case MeetingAttendeeType.Required:
            writer.WriteValue("Required");
            return;
        case MeetingAttendeeType.Optional:
            writer.WriteValue("Optional");
            return;
        case MeetingAttendeeType.Room:
            writer.WriteValue("Room");
            return;
        case MeetingAttendeeType.Resource:
            writer.WriteValue("Resource");
            return;
        }
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

    /// <summary>
    /// Mirrors Write case for case. A member added to one switch and not the other would work in
    /// that method but fail in the other.
    /// </summary>
    public static String GetName(MeetingAttendeeType value) {
        switch(value) {
        case MeetingAttendeeType.Organizer:
            return "Organizer";
        case MeetingAttendeeType.Required:
            return "Required";
        case MeetingAttendeeType.Optional:
            return "Optional";
        case MeetingAttendeeType.Room:
            return "Room";
        case MeetingAttendeeType.Resource:
            return "Resource";
        }
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

}
