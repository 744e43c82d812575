/*
 * Turns a BaseShape into its text form: "IdOnly", "Default" or "AllProperties". Write sends it to
 * an XmlWriter and GetName returns it as a plain string, so the two methods hold the same table
 * and must be changed together.
 */
namespace Rebex.Ews.Internal;

using System;
using System.Xml;

internal class BaseShapeConverter {

    public static void Write(XmlWriter writer, BaseShape value) {
        switch(value) {
        case BaseShape.IdOnly:
            writer.WriteValue("IdOnly");
            return;
        case BaseShape.Default:
            writer.WriteValue("Default");
            return;
        case BaseShape.AllProperties:
            writer.WriteValue("AllProperties");
            return;
        }
        // Any value outside the three cases ends here before the writer is touched, so a failed
        // call leaves the XML output unchanged.
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

    public static String GetName(BaseShape value) {
        switch(value) {
        case BaseShape.IdOnly:
            return "IdOnly";
        case BaseShape.Default:
            return "Default";
        case BaseShape.AllProperties:
            return "AllProperties";
        }
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

}
