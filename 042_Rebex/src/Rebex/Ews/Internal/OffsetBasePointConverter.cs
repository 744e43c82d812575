/*
 * Maps the two OffsetBasePoint values, Beginning and End, to their text for XML. Write sends the
 * text to an XmlWriter and GetName returns it. Any other value raises ArgumentOutOfRangeException.
 */
namespace Rebex.Ews.Internal;

using System;
using System.Xml;

internal class OffsetBasePointConverter {

    /// <summary>
    /// The caller must have opened the element or attribute for this value first, since WriteValue
    /// writes only content.
    /// </summary>
    public static void Write(XmlWriter writer, OffsetBasePoint value) {
        switch(value) {
        case OffsetBasePoint.Beginning:
            writer.WriteValue("Beginning");
            return;
        case OffsetBasePoint.End:
            writer.WriteValue("End");
            return;
        }
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

    public static String GetName(OffsetBasePoint value) {
        switch(value) {
        case OffsetBasePoint.Beginning:
            return "Beginning";
        case OffsetBasePoint.End:
            return "End";
        }
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

}
