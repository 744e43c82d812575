/*
 * Builds one eigwy value from fixed constant arguments, using no input or shared state.
 */
namespace shcnf {
    internal static class ProductVersionInfo {
        /// <summary>
        /// Each call constructs a new eigwy instance instead of reusing a cached one.
        /// </summary>
        public static eigwy Create() =>
            new eigwy(
                isbtf.FileTransfer,
                "FileTransfer",
                7620,
                "2020 R5",
                ".NET 4.6-4.8",
                klxpv.None
            );
    }
}
