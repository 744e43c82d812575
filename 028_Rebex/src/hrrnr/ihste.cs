/*
 * Maps a set of flag values of tdadx to and from text, one fixed name for each of the five single
 * members listed in lshwo. kbvpi parses a semicolon-separated list into combined flags. yuxsd,
 * nvcod and nfduc turn flags back into name lists, and hnfwk is the membership test they share.
 * The two dictionaries hold the same five pairs in opposite directions, so a name added to one
 * must be added to the other, and to lshwo, or parsing and printing disagree.
 */
namespace hrrnr;

using System;
using System.Collections.Generic;
using System.Text;

static class ihste
{
    public static readonly tdadx bmbvw = (tdadx)15;

    public static readonly tdadx[] lshwo = new tdadx[]
    {
        tdadx.elbio,
        tdadx.skhic,
        tdadx.ihuht,
        tdadx.svfau,
        tdadx.bvpgm,
    };

    private static readonly Dictionary<string, tdadx> membersByName = new Dictionary<string, tdadx>(StringComparer.OrdinalIgnoreCase)
    {
        { cf.cu(491), tdadx.elbio } ,
        { cf.cu(486), tdadx.skhic } ,
        { cf.cu(415), tdadx.ihuht } ,
        { cf.cu(404), tdadx.bvpgm } ,
        { cf.cu(399), tdadx.svfau } ,
    };

    private static readonly Dictionary<tdadx, string> namesByMember = new Dictionary<tdadx, string>()
    {
        { tdadx.elbio, cf.cu(491) } ,
        { tdadx.skhic, cf.cu(486) } ,
        { tdadx.ihuht, cf.cu(415) } ,
        { tdadx.bvpgm, cf.cu(404) } ,
        { tdadx.svfau, cf.cu(399) } ,
    };

    /// <summary>
    /// True only when every bit of member is set in members, so a member value of 0 always passes.
    /// </summary>
    public static bool hnfwk(tdadx members, tdadx member) => (members & member) == member;

    /// <summary>
    /// Unknown, empty or repeated pieces are skipped or merged by OR, so "a;;A" gives the same
    /// flags as "a" because the lookup ignores case; a null text throws when Split is called on it.
    /// </summary>
    public static tdadx kbvpi(string text)
    {
        tdadx result = 0;

        foreach (string s in text.Split(';'))
        {
            if (membersByName.TryGetValue(s, out tdadx member))
                result |= member;
        }

        return result;
    }

    public static string yuxsd(tdadx members)
    {
        StringBuilder sb = new StringBuilder();

        // Every known name is written, each followed by ';', with '*' marking the names that are
        // set in members.
        foreach (KeyValuePair<string, tdadx> pair in membersByName)
        {
            sb.Append(pair.Key);
            if (hnfwk(members, pair.Value))
                sb.Append('*');
            sb.Append(';');
        }

        return sb.ToString();
    }

    public static string nvcod(tdadx members)
    {
        // Output is a fixed prefix, then a space only when some flag is set, then each set name
        // followed by ';' in lshwo order.
        StringBuilder sb = new StringBuilder(cf.cu(455));

        if (members != 0)
        {
            sb.Append(' ');
        }

        foreach (tdadx member in lshwo)
        {
            if (!hnfwk(members, member))
                continue;

            sb.Append(nfduc(member));
            sb.Append(';');
        }

        return sb.ToString();
    }

    /// <summary>
    /// Only single members have names, so a combined value or 0 falls to the NotSupportedException,
    /// whose message carries the numeric value.
    /// </summary>
    public static string nfduc(tdadx member)
    {
        if (namesByMember.TryGetValue(member, out string? result))
        {
            return result;
        }
        else
        {
            throw new NotSupportedException($"{cf.cu(505)}{(int)member}{cf.cu(18788)}");
        }
    }
}
