/*
 * Converts AggregateType values to their XML spellings, Minimum or Maximum, through a writer or as
 * a returned string; both methods share one mapping that must stay identical.
 */
namespace Ews.Serialization {
    using System;
    using System.Xml;

    internal class AggregateTypeSerializer {
        public static void Write(XmlWriter writer, AggregateType value) {
            AggregateType current;
            current = value;
            // The strings are spelled out by hand rather than taken from the enum name, so
            // renaming a member does not change what is sent.
            switch (current)
            {
                case AggregateType.Minimum:
                    writer.WriteValue("Minimum");
                    break;
                case AggregateType.Maximum:
                    writer.WriteValue("Maximum");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((AggregateType) (value))));;
            }
        }

        public static string ToXmlString(AggregateType value) {
            AggregateType current;
            current = value;
            switch (current)
            {
                case AggregateType.Minimum:
                    return "Minimum";
                case AggregateType.Maximum:
                    return "Maximum";
                // Unmatched values throw, naming the parameter value and embedding the rejected
                // value in the message.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((AggregateType) (value))));;
            }
        }
    }
}
