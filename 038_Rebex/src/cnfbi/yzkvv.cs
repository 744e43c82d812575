/*
 * Three members numbered 0 to 2; default(yzkvv) equals mpdcg.
 */
namespace cnfbi;

internal enum yzkvv : int
{
    mpdcg,
    bfkks,
    xmiin,
}
