/*
 * Integer enum with values 1 to 4, 6 to 11 and 14 to 16; 5, 12 and 13 have no member.
 */
namespace juqbu
{
    enum SshDisconnectReason
    {
        mqore = 1,
        omyxh = 2,
        yvpkn = 3,
        dndgs = 4,
        pkeyi = 0x0006,
        uatxv = 0x0007,
        hzqbs = 0x0008,
        yypjv = 0x0009,
        poxfx = 0x000A,
        nnmka = 0x000B,
        hynkw = 14,
        lovbm = 0x000F,
        ozdrm = 0x0010,
    }
}
