/*
 * Parses a Graph message-list response and converts each item of its value array with bribv.kfdvr,
 * using the requested fields.
 */
namespace alvodor
{
    /// <summary>
    /// Responses converted into POCOs.
    /// </summary>
    internal static class obodo
    {
        public static ikyxi hbicc(string response, Rebex.Net.GraphMessageFields fields)
        {
            byflf json;
            try
            {
                json = byflf.jmcvy(response);
            }
            catch (miney err)
            {
                // Parse failures are rewrapped as a GraphException that carries the raw response
                // text.
                throw Rebex.Net.GraphException.qmvyr("Invalid Graph API response.", err, response);
            }

            ikyxi collection = new ikyxi();
            // Items are added in response order.
            foreach (aiojf message in ((aiojf)json)["value"])
            {
                collection.hfuug.Add(alvodor.bribv.kfdvr(message, fields));
            }
            return collection;

        }
    }
}
