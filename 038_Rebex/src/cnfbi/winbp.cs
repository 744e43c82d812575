/*
 * Public enum with six members implicitly numbered 0 through 5, starting from toajz.
 */
namespace cnfbi;

public enum winbp
{
    toajz,
    itphj,
    nbjet,
    cwwmr,
    qgowm,
    sqxpu,
}
