/*
 * Converts IndexBasePoint, Beginning or End, to fixed XML text, either writing it through an
 * XmlWriter or returning it as a string, with the same two cases in both methods.
 */
namespace Ews.Serialization {
    using System;
    using System.Xml;

    internal class IndexBasePointSerializer {
        public static void Write(XmlWriter writer, IndexBasePoint value) {
            IndexBasePoint current;
            current = value;
            // The switch reads a local copy of value; the exception below still reports the
            // parameter name value.
            switch (current)
            {
                case IndexBasePoint.Beginning:
                    writer.WriteValue("Beginning");
                    break;
                case IndexBasePoint.End:
                    writer.WriteValue("End");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((IndexBasePoint) (value))));;
            }
        }

        public static string ToXmlString(IndexBasePoint value) {
            IndexBasePoint current;
            current = value;
            switch (current)
            {
                case IndexBasePoint.Beginning:
                    return "Beginning";
                case IndexBasePoint.End:
                    return "End";
                // Unmatched values throw, so no call returns null or empty text.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((IndexBasePoint) (value))));;
            }
        }
    }
}
