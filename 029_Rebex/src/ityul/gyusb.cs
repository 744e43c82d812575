/*
 * An int-backed enum of 0, 2 and 4; 1 and 3 have no name.
 */
namespace ityul
{
    internal enum gyusb : int
    {
        fjmvm = 0,
        ihzcd = 2,
        scztv = 4
    }
}
