/*
 * A byte-backed enum of 1 through 3; 0, the default, has no name.
 */
namespace ityul
{
    internal enum hufyg : byte
    {
        yopmh = 1,
        tyvpo = 2,
        emcmb = 3
    }
}
