using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps a meeting response text to alvodor.qdkue. "Unknown" is a real, accepted value, not the
    /// fallback for unmatched text.
    /// </summary>
    internal class ResponseTypeTypeParser
    {

        /// <summary>
        /// Exact, case-sensitive match. Null reaches the default branch.
        /// </summary>
        public static alvodor.qdkue Parse(string value)
        {
            switch (value)
            {
                case "Unknown":
                    return alvodor.qdkue.hdnrm;
                case "Organizer":
                    return alvodor.qdkue.wexho;
                case "Tentative":
                    return alvodor.qdkue.vksdk;
                case "Accept":
                    return alvodor.qdkue.sjhqv;
                case "Decline":
                    return alvodor.qdkue.osbgr;
                case "NoResponseReceived":
                    return alvodor.qdkue.menev;
                // Unmatched text throws, even though an "Unknown" member exists.
                default:
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'ResponseTypeType'.", value));
            }
        }
    }
}
