/*
 * Returns a new vssdn built from fixed constant values each time jmibc is called.
 */
namespace idwzl
{
    /// <summary>
    /// Product version information.
    /// </summary>
    internal static class kccbq
    {
        public static vssdn jmibc()
        {
            return new vssdn(fhzbe.FileServer, "FileServer", 9820, "8.0.9820", ".NET Compact Framework 3.9", gklzx.Release);
        }
    }
}
