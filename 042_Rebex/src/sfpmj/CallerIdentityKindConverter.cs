/*
 * Turns caller identity kind values into fixed names such as "ScopedToken" for XML output, with
 * Write passing the result of ToText to the writer.
 */
using System;
using System.Xml;

using Rebex.Net;

namespace sfpmj {
    /// <summary class='internal'>
    /// Converts caller identity kinds to their XML text form.
    /// </summary>
    internal class CallerIdentityKindConverter {
        /// <exclude />
        public static void Write(XmlWriter writer, rvbth value) {
            writer.WriteValue(ToText(value));
        }

        /// <exclude />
        public static string ToText(rvbth value) {
            switch (value) {
                case rvbth.rvebe: return "CallerIdentity";
                case rvbth.lerbu: return "ExtensionCallback";
                case rvbth.kovre: return "ScopedToken";
                default:
                    // Any value without a case here, such as an integer cast to rvbth, ends in an
                    // ArgumentOutOfRangeException naming the "value" parameter.
                    throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] { value }));
            }
        }
    }
}
