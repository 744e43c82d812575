/*
 * Each call to O builds a new SO from fixed constant arguments.
 */
namespace Rebex {
    internal static class RIM {
        public static SO O() { return new SO(KO.FileTransfer, "FileTransfer", 6586, "2017 R6.3", ".NET 4.0-4.7", default(WO)); }
    }
}
