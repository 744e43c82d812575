/*
 * Small helpers for the Graph code: copying and converting header collections, taking substrings
 * at long positions, testing flag combinations, writing ASCII text to a stream, and mapping
 * Graph's importance and flag-status strings to enums. Both header helpers walk the source through
 * its per-pair callback and add each pair to a new collection.
 */
using System;
using System.Text;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
using System.Net;
using qnjee.csrte.gwpve;

namespace olruh {
    internal static class GraphExtensions {
        /// <summary>
        /// Builds a new collection and adds each name/value pair that the source reports, so adding
        /// to the copy does not change the source.
        /// </summary>
        public static iszim Clone(this iszim headers) {
            var copy = new iszim();
            headers.fqbkp((name, value) => copy.vkgjm(name, value));
            return copy;
        }

        /// <summary>
        /// Accepts long positions but throws OverflowException when offset or count exceeds
        /// int.MaxValue. Without the check, the unchecked casts would wrap to negative values.
        /// </summary>
        public static string SubstringLong(this string text, long offset, long count) {
            if (offset > int.MaxValue) {
                throw new OverflowException("Offset is too big.");
            }
            if (count > int.MaxValue) {
                throw new OverflowException("Count is too big.");
            }
            return text.Substring((int)offset, (int)count);
        }

        /// <summary>
        /// True only when every bit of flags is set. For example, Subject|Body tested for Body
        /// gives true, while Body tested for Subject|Body gives false.
        /// </summary>
        public static bool HasFlags(this GraphMessageFields fields, GraphMessageFields flags) {
            return (fields & flags) == flags;
        }

        public static void WriteAscii(this bngex stream, string text) {
            dwixe.vxdwd(stream, EncodingTools.ASCII.GetBytes(text));
        }

        public static WebHeaderCollection ToWebHeaderCollection(this iszim headers, bool ignoreInvalid = true) {
            var collection = new WebHeaderCollection();
            headers.fqbkp((name, value) => {
                // With ignoreInvalid, a header that WebHeaderCollection rejects with
                // ArgumentException is dropped and the remaining headers are still copied.
                // Otherwise the first rejected header throws.
                if (ignoreInvalid) {
                    try {
                        collection.Add(name, value);
                    }
                    catch (ArgumentException) {}
                }
                else {
                    collection.Add(name, value);
                }
            });
            return collection;
        }
    }

    internal static class GraphValueParser {
        /// <summary>
        /// The comparison ignores case, and null or any value other than low or high gives Normal.
        /// </summary>
        public static GraphImportance ParseImportance(string value) {
            if (value == null) {
                return GraphImportance.Normal;
            }
            if (value.Equals("low", StringComparison.OrdinalIgnoreCase)) {
                return GraphImportance.Low;
            }
            if (value.Equals("high", StringComparison.OrdinalIgnoreCase)) {
                return GraphImportance.High;
            }
            return GraphImportance.Normal;
        }

        /// <summary>
        /// The comparison ignores case. The word 'complete' maps to Completed and 'flagged' to
        /// Flagged, while null or any other text gives None.
        /// </summary>
        public static GraphFlagStatus ParseFlagStatus(string value) {
            if (value == null) {
                return GraphFlagStatus.None;
            }
            if (value.Equals("complete", StringComparison.OrdinalIgnoreCase)) {
                return GraphFlagStatus.Completed;
            }
            if (value.Equals("flagged", StringComparison.OrdinalIgnoreCase)) {
                return GraphFlagStatus.Flagged;
            }
            return GraphFlagStatus.None;
        }
    }

}
