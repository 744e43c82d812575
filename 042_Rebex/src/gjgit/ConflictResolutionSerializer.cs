/*
 * Converts each of the three namtv members listed here to the fixed text the XML output expects.
 * WriteValue emits the token at the writer's current position, so the caller must already have
 * opened the element or attribute it belongs in. GetText yields the same token for callers that
 * build the text themselves.
 */
using System;
using System.Xml;

namespace gjgit {
    internal class ConflictResolutionSerializer {
        public static void WriteValue(XmlWriter writer, namtv value) {
            switch (value) {
                case namtv.jtoqi:
                    writer.WriteValue("AlwaysOverwrite");
                    break;
                case namtv.qqvks:
                    writer.WriteValue("NeverOverwrite");
                    break;
                case namtv.jwyjs:
                    writer.WriteValue("AutoResolve");
                    break;
                default:
                    // Any value not matched above, such as an integer cast to namtv, lands here
                    // before the writer is touched, so nothing is written.
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string GetText(namtv value) {
            switch (value) {
                case namtv.jtoqi:
                    return "AlwaysOverwrite";
                case namtv.qqvks:
                    return "NeverOverwrite";
                case namtv.jwyjs:
                    return "AutoResolve";
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
