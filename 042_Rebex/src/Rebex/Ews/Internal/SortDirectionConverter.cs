/*
 * Converts a SortDirection, Ascending or Descending, into its text for XML, via Write or as a
 * string via GetName. Anything else raises ArgumentOutOfRangeException.
 */
namespace Rebex.Ews.Internal;

using System;
using System.Xml;

internal class SortDirectionConverter {

    /// <summary>
    /// The caller opens the element or attribute first. This method writes only its content and
    /// never closes anything.
    /// </summary>
    public static void Write(XmlWriter writer, SortDirection value) {
        switch(value) {
        case SortDirection.Ascending:
            writer.WriteValue("Ascending");
            return;
        case SortDirection.Descending:
            writer.WriteValue("Descending");
            return;
        }
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

    public static String GetName(SortDirection value) {
        switch(value) {
        case SortDirection.Ascending:
            return "Ascending";
        case SortDirection.Descending:
            return "Descending";
        }
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

}
