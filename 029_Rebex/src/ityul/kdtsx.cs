/*
 * An int-backed enum of fifteen consecutive members, 1 through 15. default(kdtsx) is 0, which has
 * no name.
 */
namespace ityul
{
    internal enum kdtsx : int
    {
        icdkz = 1,
        zlkpe = 2,
        xotvf = 3,
        rckqv = 4,
        sxqge = 5,
        gybam = 6,
        dwqmg = 7,
        fyzmq = 8,
        rocdp = 9,
        tbbbi = 10,
        smufa = 11,
        wjwzm = 12,
        wjqir = 13,
        sctni = 14,
        ckube = 15
    }
}
