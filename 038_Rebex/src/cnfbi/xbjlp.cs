/*
 * Three members numbered 0, 1 and 2; xwtwb.sftho takes one as its origin argument.
 */
namespace cnfbi;

internal enum xbjlp : int
{
    bptyb,
    unjnl,
    oqiju,
}
