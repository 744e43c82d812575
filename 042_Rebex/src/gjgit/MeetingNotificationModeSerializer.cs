/*
 * Turns an hdlke value into one of three notification-mode tokens for XML, using the same switch
 * in both methods: WriteValue passes the token to XmlWriter.WriteValue, and GetText returns it.
 */
using System;
using System.Xml;

namespace gjgit {
    internal class MeetingNotificationModeSerializer {
        public static void WriteValue(XmlWriter writer, hdlke value) {
            switch (value) {
                case hdlke.mzdbr:
                    writer.WriteValue("SendToAllAndSaveCopy");
                    break;
                case hdlke.lsirr:
                    writer.WriteValue("SendToNone");
                    break;
                case hdlke.bvdwv:
                    writer.WriteValue("SendOnlyToAll");
                    break;
                default:
                    // The default branch throws before the writer is used, so a bad value leaves
                    // the output unchanged, and even a null writer surfaces as
                    // ArgumentOutOfRangeException rather than a null reference.
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string GetText(hdlke value) {
            switch (value) {
                case hdlke.mzdbr:
                    return "SendToAllAndSaveCopy";
                case hdlke.lsirr:
                    return "SendToNone";
                case hdlke.bvdwv:
                    return "SendOnlyToAll";
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
