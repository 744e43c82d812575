/*
 * Parses a user JSON response and copies its id, userPrincipalName, mail and displayName strings
 * into a new qzjau.
 */
namespace alvodor
{
    /// <summary>
    /// Responses converted into POCOs.
    /// </summary>
    internal static class drikw
    {
        public static qzjau bclki(string response)
        {
            // Parse failures from jmcvy propagate to the caller unchanged.
            byflf json = byflf.jmcvy(response);

            qzjau user = new qzjau();
            user.igkwe = (string)((aiojf)json)["id"];
            user.emglr = (string)((aiojf)json)["userPrincipalName"];
            user.bvwok = (string)((aiojf)json)["mail"];
            user.adusm = (string)((aiojf)json)["displayName"];

            return user;
        }
    }
}
