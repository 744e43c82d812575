/*
 * Sparse int codes written in hexadecimal. The largest, jpiab at 0x10B (267), exceeds 255, so not
 * all values fit in a byte.
 */
namespace xaaom;

internal enum hxgta
{
    eccbo = 0x2,

    vrmuq = 0x3,

    pvxgi = 0x5,

    hngit = 0x6,

    dudgh = 0x12,

    enest = 0x19,

    qhypp = 0x1D,

    aqyqs = 0x1E,

    llkvu = 0x20,

    ixslj = 0x27,

    rvkpb = 0x50,

    qoxgh = 0x57,

    pleex = 0x6E,

    bzgzs = 0x70,

    gqrnv = 0x7B,

    nagly = 0x91,

    rsgir = 0xB7,

    qxmxw = 0xCE,

    jpiab = 0x10B
}
