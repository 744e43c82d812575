/*
 * Byte-backed enumeration of four consecutive codes, 20 through 23.
 */
namespace xrrxl {

    internal enum ContentType : byte {

        bvotq = 20,

        sbvij = 21,

        urrjc = 22,

        eyahk = 23,
    }
}
