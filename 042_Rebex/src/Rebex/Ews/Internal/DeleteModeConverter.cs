/*
 * Converts a DeleteMode into "HardDelete", "SoftDelete" or "MoveToDeletedItems", either for XML
 * output via Write or as a string via GetName.
 */
namespace Rebex.Ews.Internal;

using System;
using System.Xml;

internal class DeleteModeConverter {

    /// <summary>
    /// The text goes into whatever element or attribute the caller has opened on the writer. For an
    /// unmatched value the method throws before writing anything.
    /// </summary>
    public static void Write(XmlWriter writer, DeleteMode value) {
        switch(value) {
        case DeleteMode.HardDelete:
            writer.WriteValue("HardDelete");
            return;
        case DeleteMode.SoftDelete:
            writer.WriteValue("SoftDelete");
            return;
        case DeleteMode.MoveToDeletedItems:
            writer.WriteValue("MoveToDeletedItems");
            return;
        }
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

    /// <summary>
    /// Uses the same table as Write but returns the string. The two switches must list identical
    /// cases to give the same answer for every value.
    /// </summary>
    public static String GetName(DeleteMode value) {
        switch(value) {
        case DeleteMode.HardDelete:
            return "HardDelete";
        case DeleteMode.SoftDelete:
            return "SoftDelete";
        case DeleteMode.MoveToDeletedItems:
            return "MoveToDeletedItems";
        }
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

}
