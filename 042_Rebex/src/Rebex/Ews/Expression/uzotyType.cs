namespace Rebex.Ews.Expression
{
    using System;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal enum MeetingAttendeeType
    {
        /// <summary>
        /// The declaration is alphabetical, giving Optional 0, Organizer 1, Required 2, Resource 3
        /// and Room 4. Parse lists them in a different order, which has no effect.
        /// </summary>
        [XmlEnum("Optional")]
        Optional,
        [XmlEnum("Organizer")]
        Organizer,
        [XmlEnum("Required")]
        Required,
        [XmlEnum("Resource")]
        Resource,
        [XmlEnum("Room")]
        Room
    }

    internal class MeetingAttendeeTypeParser
    {
        public static MeetingAttendeeType Parse(string value)
        {
            switch (value)
            {
                case "Organizer":
                    return MeetingAttendeeType.Organizer;
                case "Required":
                    return MeetingAttendeeType.Required;
                case "Optional":
                    return MeetingAttendeeType.Optional;
                case "Room":
                    return MeetingAttendeeType.Room;
                case "Resource":
                    return MeetingAttendeeType.Resource;
            }
            // Null or unlisted roles end here with InvalidOperationException rather than a default
            // member.
            throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'MeetingAttendeeType'.", new object[] { value }));
        }
    }
}
