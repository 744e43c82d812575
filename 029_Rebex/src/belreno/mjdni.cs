/*
 * Byte values from 0 to 2; jspja is the default.
 */
namespace belreno
{
    enum mjdni : byte
    {
        jspja = 0x00,

        vieoc = 0x01,

        lodol = 0x02
    }
}
