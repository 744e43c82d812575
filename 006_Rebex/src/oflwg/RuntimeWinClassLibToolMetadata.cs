/*
 * Builds a new ppckq from fixed constructor arguments and returns it.
 */
namespace oflwg {
    internal static class RuntimeWinClassLibToolMetadata {
        //METADATA
        public static ppckq Create() {
#pragma warning disable 0618
            // Warning 0618, about obsolete members, is switched off only around this construction.
            ppckq rt = new ppckq(ftjgx.WinClassLibTool,"FileTransfer",9272,"R5.18",".NET Compact Framework 3.9",ryivn.CS);
#pragma warning restore 0618
            return rt;
        }
    }
}
