/*
 * Int enumeration of seven consecutive members, 0 through 6.
 */
namespace jmfbx
{
    internal enum xeclf : int
    {
        xhhbo = 0,
        ewvmf = 1,
        aubxk = 2,
        ekuad = 3,
        rszkv = 4,
        okgom = 5,
        kuhsx = 6,
    }
}
