/*
 * Byte-backed enum of three consecutive values, zero through two.
 */
namespace xrrxl {

    internal enum pclid : byte {

        ntsdp = 0,

        dnynv = 1,

        galtz = 2,
    }
}
