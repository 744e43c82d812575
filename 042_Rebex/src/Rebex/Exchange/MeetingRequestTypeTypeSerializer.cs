/*
 * Converts a MeetingRequestTypeType to its XML token, one of seven names from None through
 * PrincipalWantsCopy, each spelled like the enum member. Write emits the token through
 * XmlWriter.WriteValue into whatever element or attribute the writer has open, and Format returns
 * it as a string. The switches in both methods list the same seven cases, and any value outside
 * them makes either method throw ArgumentOutOfRangeException.
 */
namespace Rebex.Exchange
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml;

    internal class MeetingRequestTypeTypeSerializer
    {
        public static void Write(System.Xml.XmlWriter writer, Rebex.Exchange.MeetingRequestTypeType value)
        {
            switch (value)
            {
                // None is a real member with its own token, "None". It is written like the others,
                // not skipped, so a caller that wants to omit the element must check for None
                // before calling.
                case Rebex.Exchange.MeetingRequestTypeType.None:
                    writer.WriteValue("None");
                    break;

                case Rebex.Exchange.MeetingRequestTypeType.FullUpdate:
                    writer.WriteValue("FullUpdate");
                    break;

                case Rebex.Exchange.MeetingRequestTypeType.InformationalUpdate:
                    writer.WriteValue("InformationalUpdate");
                    break;

                case Rebex.Exchange.MeetingRequestTypeType.NewMeetingRequest:
                    writer.WriteValue("NewMeetingRequest");
                    break;

                case Rebex.Exchange.MeetingRequestTypeType.Outdated:
                    writer.WriteValue("Outdated");
                    break;

                case Rebex.Exchange.MeetingRequestTypeType.SilentUpdate:
                    writer.WriteValue("SilentUpdate");
                    break;

                case Rebex.Exchange.MeetingRequestTypeType.PrincipalWantsCopy:
                    writer.WriteValue("PrincipalWantsCopy");
                    break;

                // The throw comes before WriteValue, so an unlisted value leaves no partial text
                // in the writer.
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string Format(Rebex.Exchange.MeetingRequestTypeType value)
        {
            switch (value)
            {
                case Rebex.Exchange.MeetingRequestTypeType.None:
                    return "None";

                case Rebex.Exchange.MeetingRequestTypeType.FullUpdate:
                    return "FullUpdate";

                case Rebex.Exchange.MeetingRequestTypeType.InformationalUpdate:
                    return "InformationalUpdate";

                case Rebex.Exchange.MeetingRequestTypeType.NewMeetingRequest:
                    return "NewMeetingRequest";

                case Rebex.Exchange.MeetingRequestTypeType.Outdated:
                    return "Outdated";

                case Rebex.Exchange.MeetingRequestTypeType.SilentUpdate:
                    return "SilentUpdate";

                case Rebex.Exchange.MeetingRequestTypeType.PrincipalWantsCopy:
                    return "PrincipalWantsCopy";
            }
            // Reached only when no case returned, for example for a value cast from an integer
            // that the enum does not define.
            throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
        }
    }
}
