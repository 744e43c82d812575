/*
 * Converts PagingDirection, Previous or Next, to its XML spelling, either through an XmlWriter or
 * as a returned string, keeping the same two cases in both methods.
 */
namespace Ews.Serialization {
    using System;
    using System.Xml;

    internal class PagingDirectionSerializer {
        public static void Write(XmlWriter writer, PagingDirection value) {
            PagingDirection current;
            current = value;
            // The switch tests a local copy; the written text is hard-coded, not taken from the
            // enum name.
            switch (current)
            {
                case PagingDirection.Previous:
                    writer.WriteValue("Previous");
                    break;
                case PagingDirection.Next:
                    writer.WriteValue("Next");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((PagingDirection) (value))));;
            }
        }

        public static string ToXmlString(PagingDirection value) {
            PagingDirection current;
            current = value;
            switch (current)
            {
                case PagingDirection.Previous:
                    return "Previous";
                case PagingDirection.Next:
                    return "Next";
                // Unmatched values throw ArgumentOutOfRangeException rather than returning a
                // default direction.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((PagingDirection) (value))));;
            }
        }
    }
}
