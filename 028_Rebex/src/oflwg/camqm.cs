/*
 * Creates a fresh ppckq from fixed constant values on each call.
 */
namespace oflwg
{
    internal static class camqm
    {
        public static ppckq pgnys()
        {
            return new ppckq(ftjgx.lruso, "FileServer", 9272, "R5.18", ".NET Compact Framework 3.9", ryivn.aontd);
        }
    }
}
