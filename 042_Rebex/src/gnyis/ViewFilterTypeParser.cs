/*
 * Maps ten view-filter strings to rwbqb members through an exact, case-sensitive switch.
 */
using System;

namespace gnyis
{
    internal class ViewFilterTypeParser
    {
        public static rwbqb Parse(string value)
        {
            switch (value)
            {
                case "All":
                    return rwbqb.pxmje;
                case "Flagged":
                    return rwbqb.fwmeo;
                case "HasAttachment":
                    return rwbqb.otwby;
                case "ToOrCcMe":
                    return rwbqb.umdxw;
                case "Unread":
                    return rwbqb.ntoze;
                case "TaskActive":
                    return rwbqb.nhdcx;
                case "TaskOverdue":
                    return rwbqb.aijxt;
                case "TaskCompleted":
                    return rwbqb.dvhii;
                // "NoClutter" and "Clutter" are distinct keys that return dtetz and alabk.
                // Matching is on the whole string, so neither is read as the other.
                case "NoClutter":
                    return rwbqb.dtetz;
                case "Clutter":
                    return rwbqb.alabk;
                // An unlisted filter, or null, throws InvalidOperationException rather than
                // defaulting to the member returned for "All".
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'ViewFilterType'.", value));
            }
        }
    }
}
