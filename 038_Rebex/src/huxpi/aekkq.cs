/*
 * Enum with values 0 to 3 and 5 to 7; the value 4 has no named member.
 */
namespace huxpi
{
    internal enum aekkq
    {
        frzxs = 0,
        mrbqe = 1,
        lyzon = 2,
        texlk = 3,
        xcrou = 5,
        lmoxj = 6,
        ymxbr = 7,
    }
}
