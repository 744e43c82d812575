/*
 * Sealed record that passes bpbmn to zinsk and builds one string from its members.
 */
namespace bhchn;
public sealed record ahjml(edltl uhbli, ibhbv julyp, fsslv bpbmn) : zinsk(bpbmn)
{
    public string bjail 
    { 
        // Rebuilt on each read; nothing is cached.
        get => $"{af.av(184)}{uhbli.mzzbz}{af.av(7608)}{uhbli.dfbbn}{af.av(7608)}{julyp.aeotx.kqzyf}"; 
    }
}
