/*
 * Maps a vmlkb algorithm description to a vcffw. Each of the seven methods wraps the given vmlkb
 * in a different new vcffw implementation. vmlkb stores one of these method groups as its factory
 * and calls it from yqnxn.
 */
namespace swhhl
{
    internal static class gnfli
    {
        public static vcffw lkaxo(vmlkb cipher)
        {
            return new pxfov(cipher);
        }

        public static vcffw zvimr(vmlkb cipher)
        {
            return new jpuia(cipher);
        }

        public static vcffw salnh(vmlkb cipher)
        {
            return new mpmgm(cipher);
        }

        public static vcffw rnddh(vmlkb cipher)
        {
            return new hhudi(cipher);
        }

        public static vcffw rqrhz(vmlkb cipher)
        {
            return new srtlx(cipher);
        }

        public static vcffw lqilh(vmlkb cipher)
        {
            return new rcwtw(cipher);
        }

        public static vcffw wwnds(vmlkb cipher)
        {
            return new ccfqr(cipher);
        }
    }
}
