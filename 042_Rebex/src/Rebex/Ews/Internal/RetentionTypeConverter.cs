/*
 * Maps the two RetentionType values, Delete and Archive, to text that Write emits into an
 * XmlWriter and GetName returns as a string.
 */
namespace Rebex.Ews.Internal;

using System;
using System.Xml;

internal class RetentionTypeConverter {

    public static void Write(XmlWriter writer, RetentionType value) {
        switch(value) {
        case RetentionType.Delete:
            writer.WriteValue("Delete");
            return;
        case RetentionType.Archive:
            writer.WriteValue("Archive");
            return;
        }
        // Values other than these two throw here before any output. GetName below applies the same
        // rule.
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

    public static String GetName(RetentionType value) {
        switch(value) {
        case RetentionType.Delete:
            return "Delete";
        case RetentionType.Archive:
            return "Archive";
        }
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

}
