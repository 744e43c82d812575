/*
 * Public enum holding zero, the negatives −1 to −5, and the positive values 42 to 46, 48 and 112;
 * gokdw.vlovk returns it.
 */
namespace juqbu
{
    public enum fasqz
    {
        jahiu = 0x00000000,
        jyitg = -1,
        fwfji = -2,
        uxfer = -3,
        efjaf = -4,
        vgchy = -5,
        alhga = 42,
        uaqjp = 43,
        jbrfk = 44,
        hkscf = 45,
        bjzsc = 48,
        ssmxd = 112,
        dkjru = 46,
    }
}
