/*
 * Enum of seven consecutive values, 0 through 6.
 */
namespace juqbu
{
    enum axfej
    {
        qtqje = 0,
        kupyk = 1,
        odcbi = 2,
        sggrs = 3,
        kviuh = 4,
        yjofz = 5,
        rrcpd = 6,
    }
}
