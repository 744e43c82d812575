/*
 * Public enum of nine consecutive values, 0 through 8.
 */
namespace juqbu
{
    public enum hktxz
    {
        sfxhv = 0,

        bcjzg = 1,

        oladf = 2,

        tcgje = 3,

        xeicx = 4,

        xhinh = 5,

        fizpp = 6,

        sfjxt = 7,

        ylnbu = 8,
    }
}
