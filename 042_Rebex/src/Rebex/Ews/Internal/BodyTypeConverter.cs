/*
 * Converts a BodyType into its text for XML, either through Write into an XmlWriter or through
 * GetName as a string, and throws for values with no case.
 */
namespace Rebex.Ews.Internal;

using System;
using System.Xml;

internal class BodyTypeConverter {

    public static void Write(XmlWriter writer, BodyType value) {
        switch(value) {
        case BodyType.Best:
            writer.WriteValue("Best");
            return;
        // The Html member is written as upper-case "HTML", so its text is not the member name.
        // GetName returns the same spelling, and both must stay matched.
        case BodyType.Html:
            writer.WriteValue("HTML");
            return;
        case BodyType.Text:
            writer.WriteValue("Text");
            return;
        }
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

    public static String GetName(BodyType value) {
        switch(value) {
        case BodyType.Best:
            return "Best";
        case BodyType.Html:
            return "HTML";
        case BodyType.Text:
            return "Text";
        }
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

}
