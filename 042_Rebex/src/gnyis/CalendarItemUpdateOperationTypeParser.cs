/*
 * Maps five send-mode strings to drauu members. Unlike the create-or-delete parser, it also
 * accepts the two "Changed" variants.
 */
using System;

namespace gnyis
{
    internal class CalendarItemUpdateOperationTypeParser
    {
        public static drauu Parse(string value)
        {
            switch (value)
            {
                case "SendToNone":
                    return drauu.hlfbn;
                case "SendOnlyToAll":
                    return drauu.qwdfw;
                case "SendOnlyToChanged":
                    return drauu.ltshh;
                case "SendToAllAndSaveCopy":
                    return drauu.wshtg;
                case "SendToChangedAndSaveCopy":
                    return drauu.qgkey;
                // Unrecognized text, including null or a value with different casing such as
                // "sendtonone", is passed to gliwq.golsa with a format string, and the result
                // becomes the InvalidOperationException message.
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'CalendarItemUpdateOperationType'.", value));
            }
        }
    }
}
