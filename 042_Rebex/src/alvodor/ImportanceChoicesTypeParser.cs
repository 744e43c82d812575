/*
 * Turns importance text into an alvodor.odzwd member through one static switch.
 */
using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps importance to alvodor.odzwd. Only Low, Normal and High are accepted.
    /// </summary>
    internal class ImportanceChoicesTypeParser
    {

        public static alvodor.odzwd Parse(string value)
        {
            switch (value)
            {
                case "Low":
                    return alvodor.odzwd.hygqj;
                case "Normal":
                    return alvodor.odzwd.nvrlv;
                case "High":
                    return alvodor.odzwd.muyza;
                // Other levels such as "Urgent" or "Medium", numeric text and lower-case names
                // like "high" all throw rather than fall back to "Normal".
                default:
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'ImportanceChoicesType'.", value));
            }
        }
    }
}
