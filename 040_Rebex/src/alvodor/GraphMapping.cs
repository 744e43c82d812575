/*
 * Translates between the Rebex Graph enums and the strings the Graph API uses for body content
 * type, importance and follow-up flag. Each enum has a Try method that reports whether a value is
 * one of its known members, plus conversions in one or both directions. String-to-enum conversions
 * fall back to a default for null or unknown text. Enum-to-string conversions fall back to a
 * default string, except for the body content type, which throws.
 */
namespace alvodor
{
    using Rebex.Net;

    /// <summary>
    /// Mail Body Content-Type, Importance and Flag Status.
    /// </summary>
    internal static class GraphMapping
    {
        // Mail Body Content-Type.

        public static bool TryMapBodyContentType(Rebex.Net.GraphBodyContentType contentType)
        {
            // True only for Default, Text and Html; any other numeric value cast to the enum is
            // rejected.
            switch (contentType)
            {
                case GraphBodyContentType.Default:
                case GraphBodyContentType.Text:
                case GraphBodyContentType.Html:
                    return true;

                default:
                    return false;
            }
        }

        public static string MapBodyContentType(GraphBodyContentType contentType)
        {
            // Builds a preference of the form outlook.body-content-type="text"; only Text and Html
            // produce a value, so Default also reaches the throwing branch.
            switch (contentType)
            {
                case GraphBodyContentType.Text:
                    return string.Format("{0}=\"text\"", "outlook.body-content-type");

                case GraphBodyContentType.Html:
                    return string.Format("{0}=\"html\"", "outlook.body-content-type");

                default:
                    throw new System.InvalidOperationException("Invalid Body Type");
            }
        }

        // Mail Importance.

        public static Rebex.Net.GraphImportance MapImportance(string importance)
        {
            // Null maps to Normal, as does any unrecognized text below.
            if (importance == null)
            {
                return Rebex.Net.GraphImportance.Normal;
            }

            // The comparison ignores case, so "LOW" and "Low" both give Low.
            if (importance.Equals("low", System.StringComparison.OrdinalIgnoreCase))
            {
                return Rebex.Net.GraphImportance.Low;
            }

            if (importance.Equals("high", System.StringComparison.OrdinalIgnoreCase))
            {
                return Rebex.Net.GraphImportance.High;
            }

            return Rebex.Net.GraphImportance.Normal;
        }

        public static string MapMailPriority(Rebex.Net.GraphImportance importance)
        {
            // This reverses MapImportance: each of the three strings returned here maps back to
            // the same value there.
            switch (importance)
            {
                case GraphImportance.Low:
                    return "low";

                case GraphImportance.High:
                    return "high";

                case GraphImportance.Normal:
                default:
                    return "normal";
            }
        }

        /// <summary>
        /// Accepts only the three defined levels, although MapMailPriority turns any value into a
        /// string.
        /// </summary>
        public static bool TryMapImportance(Rebex.Net.GraphImportance importance)
        {
            switch (importance)
            {
                case GraphImportance.Normal:
                case GraphImportance.Low:
                case GraphImportance.High:
                    return true;

                default:
                    return false;
            }
        }

        // Mail Flag Status.

        public static Rebex.Net.GraphFlagStatus MapFlagStatus(string followUpFlag)
        {
            // Null or unmatched text, including "notFlagged", gives None.
            if (followUpFlag == null)
            {
                return Rebex.Net.GraphFlagStatus.None;
            }

            if (followUpFlag.Equals("complete", System.StringComparison.OrdinalIgnoreCase))
            {
                return Rebex.Net.GraphFlagStatus.Completed;
            }

            if (followUpFlag.Equals("flagged", System.StringComparison.OrdinalIgnoreCase))
            {
                return Rebex.Net.GraphFlagStatus.Flagged;
            }

            return Rebex.Net.GraphFlagStatus.None;
        }

        /// <summary>
        /// Produces "complete", "flagged" or "notFlagged", and MapFlagStatus turns each back into
        /// the same status.
        /// </summary>
        public static string MapFollowUpFlag(Rebex.Net.GraphFlagStatus status)
        {
            switch (status)
            {
                case GraphFlagStatus.Completed:
                    return "complete";

                case GraphFlagStatus.Flagged:
                    return "flagged";

                case GraphFlagStatus.None:
                default:
                    return "notFlagged";
            }
        }

        public static bool TryMapFlagStatus(Rebex.Net.GraphFlagStatus flagStatus)
        {
            // True only for the three defined flag states.
            switch (flagStatus)
            {
                case GraphFlagStatus.None:
                case GraphFlagStatus.Completed:
                case GraphFlagStatus.Flagged:
                    return true;

                default:
                    return false;
            }
        }
    }
}
