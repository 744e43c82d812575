/*
 * Three consecutive values from zero; giwtr is the default.
 */
namespace fenronix
{
    internal enum kunou
    {
        giwtr = 0,
        oqvgk = 1,
        xmoep = 2,
    }
}
