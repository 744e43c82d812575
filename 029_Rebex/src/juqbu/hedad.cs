/*
 * Public enum with two values, 1 and 2.
 */
namespace juqbu
{
    public enum hedad
    {
        rjeet = 0x0001,
        wpmni = 0x0002,
    }
}
