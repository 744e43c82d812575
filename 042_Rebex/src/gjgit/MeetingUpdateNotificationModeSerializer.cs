/*
 * Serializes the five ojwjb values handled here to their update-notification tokens in two ways:
 * WriteValue writes the token through an XmlWriter, and GetText returns it. Both switches pair
 * each member with the same string, and the five strings are distinct. A member added to one
 * switch must be added to the other, or it will serialize in one path and throw in the other.
 */
using System;
using System.Xml;

namespace gjgit {
    internal class MeetingUpdateNotificationModeSerializer {
        public static void WriteValue(XmlWriter writer, ojwjb value) {
            switch (value) {
                case ojwjb.bjmrp:
                    writer.WriteValue("SendOnlyToChanged");
                    break;
                case ojwjb.kfnbr:
                    writer.WriteValue("SendToAllAndSaveCopy");
                    break;
                case ojwjb.oqjwo:
                    writer.WriteValue("SendToNone");
                    break;
                case ojwjb.gpkgj:
                    writer.WriteValue("SendOnlyToAll");
                    break;
                case ojwjb.xinkq:
                    writer.WriteValue("SendToChangedAndSaveCopy");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Gives the same string WriteValue would write, for example "SendToChangedAndSaveCopy" for
        /// ojwjb.xinkq, for callers that need the token outside an XmlWriter.
        /// </summary>
        public static string GetText(ojwjb value) {
            switch (value) {
                case ojwjb.bjmrp:
                    return "SendOnlyToChanged";
                case ojwjb.kfnbr:
                    return "SendToAllAndSaveCopy";
                case ojwjb.oqjwo:
                    return "SendToNone";
                case ojwjb.gpkgj:
                    return "SendOnlyToAll";
                case ojwjb.xinkq:
                    return "SendToChangedAndSaveCopy";
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
