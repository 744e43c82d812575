using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps the search result kind to alvodor.jedja. Only the two "Only" forms exist.
    /// </summary>
    internal class SearchResultTypeParser
    {

        /// <summary>
        /// Ordinal, case-sensitive comparison.
        /// </summary>
        public static alvodor.jedja Parse(string value)
        {
            switch (value)
            {
                case "StatisticsOnly":
                    return alvodor.jedja.qrdgb;
                case "PreviewOnly":
                    return alvodor.jedja.qelav;
                // Unlisted kinds throw with SearchResultType in the message.
                default:
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'SearchResultType'.", value));
            }
        }
    }
}
