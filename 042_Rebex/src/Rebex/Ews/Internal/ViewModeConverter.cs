/*
 * Turns a ViewMode, Default or Compact, into the text that Write puts in an XmlWriter or GetName
 * returns. Other values raise ArgumentOutOfRangeException.
 */
namespace Rebex.Ews.Internal;

using System;
using System.Xml;

internal class ViewModeConverter {

    public static void Write(XmlWriter writer, ViewMode value) {
        switch(value) {
        case ViewMode.Default:
            writer.WriteValue("Default");
            return;
        case ViewMode.Compact:
            writer.WriteValue("Compact");
            return;
        }
        // Reached only when neither case matched, and nothing has been written to the writer at
        // that point.
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

    public static String GetName(ViewMode value) {
        switch(value) {
        case ViewMode.Default:
            return "Default";
        case ViewMode.Compact:
            return "Compact";
        }
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

}
