/*
 * Returns true for sfwwr values numbered 0 through 2, or kiiio.
 */
namespace grcdc;

internal static class fyciy
{
    public static bool eaeqx(this sfwwr value)
    {
        if ((uint)value <= 2u || value == sfwwr.kiiio)
        {
            return true;
        }

        return false;
    }
}
