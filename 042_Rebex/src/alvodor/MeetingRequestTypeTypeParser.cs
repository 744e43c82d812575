/*
 * Turns meeting request type text into an alvodor.nekvj member through a single static switch of
 * exact cases.
 */
using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps the meeting request kind to alvodor.nekvj. "None" is an accepted value, separate from
    /// failure.
    /// </summary>
    internal class MeetingRequestTypeTypeParser
    {

        public static alvodor.nekvj Parse(string value)
        {
            switch (value)
            {
                case "None":
                    return alvodor.nekvj.itumb;
                case "FullUpdate":
                    return alvodor.nekvj.qwydz;
                case "InformationalUpdate":
                    return alvodor.nekvj.attbz;
                case "NewMeetingRequest":
                    return alvodor.nekvj.pgnfp;
                // "Outdated" and "PrincipalWantsCopy" are ordinary accepted names like the update
                // kinds around them, each with its own member.
                case "Outdated":
                    return alvodor.nekvj.azxgb;
                case "SilentUpdate":
                    return alvodor.nekvj.xldhh;
                case "PrincipalWantsCopy":
                    return alvodor.nekvj.zkzep;
                // Anything else throws here, such as null, empty text or "none" in lower case.
                default:
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'MeetingRequestTypeType'.", value));
            }
        }
    }
}
