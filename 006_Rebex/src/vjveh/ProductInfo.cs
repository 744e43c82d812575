namespace vjveh {
    internal static class ProductInfo {
        /// <summary>
        /// Each call builds a new zolpz from fixed literal values.
        /// </summary>
        public static zolpz Create() {
            // The number 9709 also ends the version string "8.0.9709".
            return new zolpz(
                (waxes)8,
                "FileTransfer",
                9709,
                "8.0.9709",
                ".NET Standard 2.0",
                (pxhsy)1);
        }
    }
}
