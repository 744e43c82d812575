/*
 * An int-backed enum of 0 through 2, exposed by ldfvi.nzeft.
 */
namespace ityul
{
    internal enum lqlmg : int
    {
        ztuyz = 0,
        kzrrm = 1,
        nhsxf = 2
    }
}
