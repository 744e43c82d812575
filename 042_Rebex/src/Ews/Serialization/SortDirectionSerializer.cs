/*
 * Converts SortDirection, Ascending or Descending, to fixed XML text, either through an XmlWriter
 * or as a returned string; both methods must list the same two cases.
 */
namespace Ews.Serialization {
    using System;
    using System.Xml;

    internal class SortDirectionSerializer {
        public static void Write(XmlWriter writer, SortDirection value) {
            SortDirection current;
            current = value;
            // Write adds text to whatever element or attribute the caller has open and leaves
            // closing it to the caller.
            switch (current)
            {
                case SortDirection.Ascending:
                    writer.WriteValue("Ascending");
                    break;
                case SortDirection.Descending:
                    writer.WriteValue("Descending");
                    break;
                // A cast integer outside the two cases throws before writing.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((SortDirection) (value))));;
            }
        }

        public static string ToXmlString(SortDirection value) {
            SortDirection current;
            current = value;
            switch (current)
            {
                case SortDirection.Ascending:
                    return "Ascending";
                case SortDirection.Descending:
                    return "Descending";
                // Unmatched values throw rather than defaulting to either direction.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((SortDirection) (value))));;
            }
        }
    }
}
