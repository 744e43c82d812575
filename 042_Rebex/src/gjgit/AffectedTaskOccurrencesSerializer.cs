/*
 * Maps the two lxeon members handled here to their XML text tokens, either writing the token
 * straight into an XmlWriter or returning it as a string. WriteValue and GetText hold identical
 * mappings, so a token changed in one must be changed in the other, or the two paths will produce
 * different text for the same value.
 */
using System;
using System.Xml;

namespace gjgit {
    internal class AffectedTaskOccurrencesSerializer {
        public static void WriteValue(XmlWriter writer, lxeon value) {
            switch (value) {
                case lxeon.zxyqe:
                    writer.WriteValue("SpecifiedOccurrenceOnly");
                    break;
                case lxeon.assow:
                    writer.WriteValue("AllOccurrences");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string GetText(lxeon value) {
            switch (value) {
                case lxeon.zxyqe:
                    return "SpecifiedOccurrenceOnly";
                case lxeon.assow:
                    return "AllOccurrences";
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
