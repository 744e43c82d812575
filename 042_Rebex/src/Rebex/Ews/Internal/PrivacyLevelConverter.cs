/*
 * Converts a PrivacyLevel into one of four fixed strings, either for XML output through Write or
 * as a plain string through GetName.
 */
namespace Rebex.Ews.Internal;

using System;
using System.Xml;

internal class PrivacyLevelConverter {

    public static void Write(XmlWriter writer, PrivacyLevel value) {
        switch(value) {
        // None is a real value here and is written as the text "None", not skipped. Callers that
        // want no output for it must not call Write.
        case PrivacyLevel.None:
            writer.WriteValue("None");
            return;
        case PrivacyLevel.Private:
            writer.WriteValue("Private");
            return;
        case PrivacyLevel.Secret:
            writer.WriteValue("Secret");
            return;
        case PrivacyLevel.Public:
            writer.WriteValue("Public");
            return;
        }
        // Only values outside the four cases arrive here, and the writer has not been used yet.
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

    public static String GetName(PrivacyLevel value) {
        switch(value) {
        case PrivacyLevel.None:
            return "None";
        case PrivacyLevel.Private:
            return "Private";
        case PrivacyLevel.Secret:
            return "Secret";
        case PrivacyLevel.Public:
            return "Public";
        }
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

}
