/*
 * Builds a vssdn descriptor from fixed values: a name, a number and its matching version string.
 */
using Rebex;
using jawgz.zubjg;

namespace idwzl
{
    internal static class uxqvv
    {
        public static vssdn fkecx()
        {
            return new vssdn(
                fhzbe.jxedv, "Terminal", 9820, "8.0.9820",
                ".NET Compact Framework 3.9", gklzx.peula);
        }
    }
}
