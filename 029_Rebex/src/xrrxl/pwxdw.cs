/*
 * Byte-backed enum with the values 0, 1, 2 and 255.
 */
namespace xrrxl {

    internal enum pwxdw : byte {

        tgisx = 0,

        wpzqz = 1,

        vndrc = 2,

        duzik = 255,
    }
}
