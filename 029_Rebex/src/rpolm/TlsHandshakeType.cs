/*
 * Byte-backed handshake message types with gaps: named values run from 0 to 24, then 111 to 118
 * and 254.
 */
namespace rpolm
{
    internal enum TlsHandshakeType : byte
    {
        hhtaa = 0,
        aknoy = 1,
        ojmek = 2,
        lovos = 4,
        pnjpo = 5,
        rjwhy = 8,
        ozdan = 11,
        xrtdr = 13,
        oukwg = 15,
        tbxwz = 20,
        irbil = 24,
        /// <summary>
        /// Declaration order does not matter; each member carries an explicit value, so 254 sorts
        /// after 118.
        /// </summary>
        uaxcx = 254,
        aepvs = 111,
        pvxvc = 112,
        xoqto = 113,
        emrvp = 114,
        ucsrs = 115,
        oikde = 116,
        wires = 117,
        ywafr = 118
    }
}
