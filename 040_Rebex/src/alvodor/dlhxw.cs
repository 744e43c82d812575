using System;

namespace alvodor
{
    internal static class dlhxw
    {
        // == public API ==================================================================================================

        public static bool lnbyd(string contentType)
        {
            if (string.IsNullOrEmpty(contentType))
                return true;

            // allow leading whitespace(s)
            contentType = contentType.TrimStart();

            // compared with OrdinalIgnoreCase
            if (!contentType.StartsWith(dlhxw.jmbih, StringComparison.OrdinalIgnoreCase))
                return false;

            // length ensures there is no space before ';'
            if (contentType.Length == dlhxw.jmbih.Length || contentType[dlhxw.jmbih.Length] == ';' ||
                char.IsWhiteSpace(contentType[dlhxw.jmbih.Length]))
            {
                return true;
            }

            return false;
        }

        // == internals ===================================================================================================

        // json content type
        private const string jmbih = "application/json";

        /// <summary>
        /// Null or empty gives one shared empty array that callers must not change.
        /// </summary>
        internal static byte[] hwktn(string base64)
        {
            if (string.IsNullOrEmpty(base64))
                return xpvcd;

            return System.Convert.FromBase64String(base64);
        }

        // empty result for missing data
        private static readonly byte[] xpvcd = new byte[0];
    }
}
