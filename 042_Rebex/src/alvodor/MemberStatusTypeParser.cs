/*
 * Converts member status text into an alvodor.qepck member with one static switch.
 */
using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps a group member status to alvodor.qepck. "Unrecognized" is an accepted value.
    /// </summary>
    internal class MemberStatusTypeParser
    {

        public static alvodor.qepck Parse(string value)
        {
            switch (value)
            {
                case "Unrecognized":
                    return alvodor.qepck.bsgqy;
                case "Normal":
                    return alvodor.qepck.cookk;
                case "Demoted":
                    return alvodor.qepck.lpxnd;
                // Text the switch does not know throws; it is never mapped to the "Unrecognized"
                // member, which needs that exact word.
                default:
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'MemberStatusType'.", value));
            }
        }
    }
}
