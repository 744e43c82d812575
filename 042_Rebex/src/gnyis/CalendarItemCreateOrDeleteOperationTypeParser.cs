/*
 * Translates three send-mode strings into ttnor members and throws InvalidOperationException for
 * any other text.
 */
using System;

namespace gnyis
{
    internal class CalendarItemCreateOrDeleteOperationTypeParser
    {
        public static ttnor Parse(string value)
        {
            switch (value)
            {
                case "SendToNone":
                    return ttnor.xggme;
                case "SendOnlyToAll":
                    return ttnor.zybyh;
                case "SendToAllAndSaveCopy":
                    return ttnor.sugjz;
                // A null value matches no case in a C# string switch, so it also throws here
                // rather than causing a NullReferenceException.
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'CalendarItemCreateOrDeleteOperationType'.", value));
            }
        }
    }
}
