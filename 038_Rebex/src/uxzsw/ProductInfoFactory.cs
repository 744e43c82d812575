namespace uxzsw {
    internal static class ProductInfoFactory {
        /// <summary>
        /// Each call builds a new ugjbc from fixed arguments, with no caching.
        /// </summary>
        public static ugjbc Create() {
            return new ugjbc(lwdwv.fddsa, bc.cg(10996), 9230, bc.cg(11005), bc.cg(10884), jygav.hpmzp);
        }
    }
}
