/*
 * Decides whether a Content-Type value denotes JSON and decodes Base64 text into bytes, mapping
 * empty input to a permissive default in both cases.
 */
using System;

namespace alvodor
{
    internal static class GraphContentUtils
    {
        // == public API ==================================================================================================

        public static bool IsJsonContentType(string contentType)
        {
            // A missing or empty content type counts as JSON.
            if (string.IsNullOrEmpty(contentType))
                return true;

            // allow leading whitespace(s)
            contentType = contentType.TrimStart();

            // compared with OrdinalIgnoreCase
            if (!contentType.StartsWith(GraphContentUtils.JsonContentType, StringComparison.OrdinalIgnoreCase))
                return false;

            // length ensures there is no space before ';'
            if (contentType.Length == GraphContentUtils.JsonContentType.Length ||
                contentType[GraphContentUtils.JsonContentType.Length] == ';' ||
                char.IsWhiteSpace(contentType[GraphContentUtils.JsonContentType.Length]))
            {
                // The prefix must end the value or be followed by ';' or whitespace, so
                // "application/json; charset=utf-8" passes.
                return true;
            }

            // Any other next character fails, so "application/jsonp" is rejected.
            return false;
        }

        // == internals ===================================================================================================

        // json content type
        private const string JsonContentType = "application/json";

        internal static byte[] FromBase64String(string base64)
        {
            // Null or empty input yields the shared zero-length array instead of reaching Convert,
            // which throws FormatException on malformed text.
            if (string.IsNullOrEmpty(base64))
                return EmptyByteArray;

            return System.Convert.FromBase64String(base64);
        }

        // empty result for missing data
        private static readonly byte[] EmptyByteArray = new byte[0];
    }
}
