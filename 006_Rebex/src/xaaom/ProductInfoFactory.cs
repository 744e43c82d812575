namespace xaaom {
    internal static class ProductInfoFactory {
        /// <summary>
        /// Each call returns a new wenrl built from constant arguments; 9820 matches the last part
        /// of "8.0.9820".
        /// </summary>
        public static wenrl Create() {
            return new wenrl(zsjzo.HPlRf, "FileTransfer",
     9820, "8.0.9820", ".NET 7", nfcgd.eTTqc);
        }
    }
}
