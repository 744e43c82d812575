/*
 * Maps the two AggregateType values to fixed text. Write puts the text straight into an XmlWriter
 * and GetName returns it as a string.
 */
namespace Rebex.Ews.Internal;

using System;
using System.Xml;

internal class AggregateTypeConverter {

    public static void Write(XmlWriter writer, AggregateType value) {
        switch(value) {
        case AggregateType.Minimum:
            writer.WriteValue("Minimum");
            return;
        case AggregateType.Maximum:
            writer.WriteValue("Maximum");
            return;
        }
        // Reached only when no case returned, for example for a number cast to AggregateType that
        // matches neither member. Nothing has been written by then.
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

    public static String GetName(AggregateType value) {
        switch(value) {
        case AggregateType.Minimum:
            return "Minimum";
        case AggregateType.Maximum:
            return "Maximum";
        }
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

}
