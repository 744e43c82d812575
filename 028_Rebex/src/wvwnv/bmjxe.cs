/*
 * Unsigned bit flags. fbtlz and pskeb share the value 8, and qrmft is the top bit.
 */
namespace wvwnv {
    internal enum bmjxe : uint {
        zqkdi = (uint)1,
        omlef = (uint)2,
        jtshn = (uint)4,
        fbtlz = (uint)8,
        pskeb = (uint)8,
        aigie = (uint)16,
        vkjot = (uint)32,
        mpowq = (uint)64,
        yekkd = (uint)128,
        ojkib = (uint)256,
        trcbk = (uint)512,
        qrmft = 2147483648,
        /// <summary>
        /// Combines seven flags: 1+4+8+16+32+128+256 = 445.
        /// </summary>
        dtpkb = zqkdi | jtshn | pskeb | aigie | vkjot | yekkd | ojkib,
    }
}
