/*
 * Enumerates the 16-bit codes passed as the curve argument in mrpgp and pnuoh; zero is the default
 * value.
 */
namespace xrrxl {

    internal enum ndmwx : ushort {

        ilyuc = 0,

        ddrbi = 0x0017,

        ggeje = 0x0018,

        inljd = 0x0019,

        iwwru = 0x001D,

        oocga = 0x001E,

        tavif = 0x0100,

        ccidi = 0x0101,

        rmnza = 0x0102,

        kitek = 0x0103,

        vobcf = 0x0104,

    }
}
