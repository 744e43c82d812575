/*
 * Returns a new kilvs built only from constants: the component name "FileSystem", build number
 * 8816 with its matching version string, and a target framework range.
 */
using System.Runtime.CompilerServices;
using aymjo;

namespace Rebex.FileSystem
{
    internal static class ProductInfo
    {
        /// <exclude/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static kilvs Get()
        {
            return new kilvs(
                (gzzli)0x80000,
                "FileSystem",
                8816,
                "7.0.8816",
                ".NET Framework 4.6-4.8",
                (knejg)2
            );
        }
    }
}
