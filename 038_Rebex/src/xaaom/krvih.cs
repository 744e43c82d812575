/*
 * Distinct 32-bit codes with quafs as zero. mylbh equals exolq shifted right by 8 bits.
 */
namespace xaaom;

internal enum krvih
{
    quafs = 0,

    dpmqo = 0x45435300,

    exolq = 0x45434B00,

    uxzir = 0x45434450,

    jxwsr = 0x45434456,

    eeccw = 0x45434B50,

    ztjsb = 0x45434B56,

    wmrjm = 0x45434400,

    mylbh = 0x45434B
}
