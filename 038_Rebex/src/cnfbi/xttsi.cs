/*
 * Two bit values, 1 and 2; ryywr combines both, giving 3.
 */
namespace cnfbi;

public enum xttsi : int
{
    espwt = 1 << 0,
    pbygl = 1 << 1,
    ryywr = espwt | pbygl,
}
