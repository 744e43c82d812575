/*
 * Public enum with values 0, 1, 2, 4 and 5; 3 has no member.
 */
namespace juqbu
{
    public enum ipimw
    {
        vvrsw = 0,
        embjw = 1,
        raext = 2,
        unory = 4,
        xsdaq = 5,
    }
}
