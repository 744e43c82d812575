/*
 * Exposes a wqmsy through lsxrp, a cjebi through xddxv, and two ghsrh.
 */
namespace aymjo
{
    internal interface tyzyh
    {
        wqmsy lsxrp();
        cjebi xddxv { get; }

        ghsrh ezoli();
        ghsrh cccbr();
    }
}
