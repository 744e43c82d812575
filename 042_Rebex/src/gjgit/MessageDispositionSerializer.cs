/*
 * Maps the three cufvw values handled here to their message-disposition tokens for XML. WriteValue
 * emits the token as text in whatever element or attribute the writer has open, and GetText
 * returns the bare string. For any other value, both throw ArgumentOutOfRangeException, with a
 * message built by vrqrg.uygol from a template and the value.
 */
using System;
using System.Xml;

namespace gjgit {
    internal class MessageDispositionSerializer {
        public static void WriteValue(XmlWriter writer, cufvw value) {
            switch (value) {
                case cufvw.gxfzh:
                    writer.WriteValue("SendAndSaveCopy");
                    break;
                case cufvw.dystk:
                    writer.WriteValue("SaveOnly");
                    break;
                case cufvw.ssctp:
                    writer.WriteValue("SendOnly");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string GetText(cufvw value) {
            switch (value) {
                case cufvw.gxfzh:
                    return "SendAndSaveCopy";
                case cufvw.dystk:
                    return "SaveOnly";
                case cufvw.ssctp:
                    return "SendOnly";
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
