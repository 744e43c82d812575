/*
 * Two members, tzoop as 0 and trwcg as 1; default(zzjff) equals tzoop.
 */
namespace cnfbi;

public enum zzjff : int
{
    tzoop,
    trwcg,
}
