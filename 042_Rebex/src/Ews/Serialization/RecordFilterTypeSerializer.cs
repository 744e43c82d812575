/*
 * Converts RecordFilterType, FilterByUser or FilterByDate, into fixed XML text, written through an
 * XmlWriter or returned as a string; the two methods must list the same cases.
 */
namespace Ews.Serialization {
    using System;
    using System.Xml;

    internal class RecordFilterTypeSerializer {
        public static void Write(XmlWriter writer, RecordFilterType value) {
            RecordFilterType current;
            current = value;
            // WriteValue supplies text only, so the caller must have an element or attribute open
            // before calling.
            switch (current)
            {
                case RecordFilterType.FilterByUser:
                    writer.WriteValue("FilterByUser");
                    break;
                case RecordFilterType.FilterByDate:
                    writer.WriteValue("FilterByDate");
                    break;
                // Values outside the two cases throw before the writer is touched.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((RecordFilterType) (value))));;
            }
        }

        public static string ToXmlString(RecordFilterType value) {
            RecordFilterType current;
            current = value;
            switch (current)
            {
                case RecordFilterType.FilterByUser:
                    return "FilterByUser";
                case RecordFilterType.FilterByDate:
                    return "FilterByDate";
                // The string form rejects the same values.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((RecordFilterType) (value))));;
            }
        }
    }
}
