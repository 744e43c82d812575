using System;

namespace dfxzw
{
    /// <summary>
    /// Version details.
    /// </summary>
    internal static class ComponentVersion
    {
        /// <summary>
        /// Builds version details.
        /// </summary>
        public static wpjgk GetVersionInfo()
        {
            // Build number 9709 and the text "8.0.9709" are passed separately and must be changed
            // together.
            return new wpjgk(pedhc.ujtww, "Common", 9709, "8.0.9709", ".NET 8", knrlb.ecgpw);
        }
    }
}
