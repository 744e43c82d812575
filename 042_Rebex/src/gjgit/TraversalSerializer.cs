/*
 * Converts the three lkiou values handled here to the traversal tokens "Shallow", "SoftDeleted"
 * and "Deep" used in XML. WriteValue writes the chosen token through the given XmlWriter, and
 * GetText returns it. Any other value throws ArgumentOutOfRangeException naming the parameter
 * "value".
 */
using System;
using System.Xml;

namespace gjgit {
    internal class TraversalSerializer {
        public static void WriteValue(XmlWriter writer, lkiou value) {
            switch (value) {
                case lkiou.dhnqp:
                    writer.WriteValue("Shallow");
                    break;
                case lkiou.iwjry:
                    writer.WriteValue("SoftDeleted");
                    break;
                case lkiou.pmmmw:
                    writer.WriteValue("Deep");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Kept in step with WriteValue, so the text produced here equals what the writer path
        /// emits for the same lkiou value.
        /// </summary>
        public static string GetText(lkiou value) {
            switch (value) {
                case lkiou.dhnqp:
                    return "Shallow";
                case lkiou.iwjry:
                    return "SoftDeleted";
                case lkiou.pmmmw:
                    return "Deep";
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
