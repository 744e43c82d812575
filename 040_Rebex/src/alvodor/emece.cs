namespace alvodor
{
    using Rebex.Net;

    /// <summary>
    /// Mail Body Content-Type, Importance and Flag Status.
    /// </summary>
    internal static class emece
    {
        // Mail Body Content-Type.

        public static bool uhqyl(Rebex.Net.GraphBodyContentType contentType)
        {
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

        /// <summary>
        /// Builds a Prefer header value; Default has no value and throws, so callers must resolve
        /// it first.
        /// </summary>
        public static string ckbbt(GraphBodyContentType contentType)
        {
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

        public static Rebex.Net.GraphImportance mqeyt(string str)
        {
            if (str == null)
            {
                return Rebex.Net.GraphImportance.Normal;
            }

            if (str.Equals("low", System.StringComparison.OrdinalIgnoreCase))
            {
                return Rebex.Net.GraphImportance.Low;
            }

            if (str.Equals("high", System.StringComparison.OrdinalIgnoreCase))
            {
                return Rebex.Net.GraphImportance.High;
            }

            return Rebex.Net.GraphImportance.Normal;
        }

        /// <summary>
        /// Values outside the enum are written as "normal".
        /// </summary>
        public static string jzanm(Rebex.Net.GraphImportance importance)
        {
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

        public static bool pepbt(Rebex.Net.GraphImportance importance)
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

        public static Rebex.Net.GraphFlagStatus yetnw(string str)
        {
            if (str == null)
            {
                return Rebex.Net.GraphFlagStatus.None;
            }

            if (str.Equals("complete", System.StringComparison.OrdinalIgnoreCase))
            {
                return Rebex.Net.GraphFlagStatus.Completed;
            }

            if (str.Equals("flagged", System.StringComparison.OrdinalIgnoreCase))
            {
                return Rebex.Net.GraphFlagStatus.Flagged;
            }

            return Rebex.Net.GraphFlagStatus.None;
        }

        /// <summary>
        /// None and unknown values are written as "notFlagged".
        /// </summary>
        public static string numtp(Rebex.Net.GraphFlagStatus readStatus)
        {
            switch (readStatus)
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

        public static bool bmukc(Rebex.Net.GraphFlagStatus flagStatus)
        {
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
