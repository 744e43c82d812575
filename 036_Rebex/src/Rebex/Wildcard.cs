/*
 * Checks a transfer path and throws ArgumentException, naming the caller's parameter, when the
 * path misuses wildcards. A wildcard is rejected if it sits before the item-name offset, that is,
 * in the directory part of the path. For first-level and recursive traversal, a path that ends in
 * a separator, or in "." or ".." as a whole path or after a separator, is also rejected. Null or
 * empty paths pass without any check.
 */
using System;
using Rebex.IO;

namespace Rebex
{
    /// <summary>
    /// Wildcard path checking.
    /// </summary>
    internal static class Wildcard
    {
        /// <summary>
        /// Uses the directory separator characters as the set of chars that split the path.
        /// </summary>
        public static void ProcessTransferTreePaths(string path, TraversalMode traversalMode, string stateLocalName)
        {
            ProcessTransferTreePaths(path, traversalMode, ZipConstants.DirectorySeparatorChars, stateLocalName);
        }

        public static void ProcessTransferTreePaths(string path, TraversalMode traversalMode, char[] invalidChars, string stateLocalName)
        {
            if (string.IsNullOrEmpty(path))
                return;

            int wildcardPos = path.IndexOfAny(ZipConstants.WildcardChars);
            if (wildcardPos >= 0)
            {
                int prefixLength = ZipUtil.GetItemNameOffset(path, invalidChars);
                if (wildcardPos < prefixLength)
                    throw new ArgumentException(SR.InvalidWildcards, stateLocalName);
            }
            if (traversalMode == TraversalMode.FirstLevel
                || traversalMode == TraversalMode.Recursive)
            {
                bool isWildcarded = false;
                int len = path.Length - 1;

                // A path ending in a separator, such as "dir/", names a whole directory, which
                // these traversal modes reject.
                if (ContainsChar(invalidChars, path[len]))
                {
                    isWildcarded = true;
                }
                else if (path[len] == '.')
                {
                    len--;
                    // The switch on length guards the lookback. Lengths 1 and 2 cover "." and ".."
                    // (or "/."), and the default case can read path[len - 1] safely because the
                    // length is at least 3. For example, "a/.." gets past the check on path[2],
                    // and the separator at path[1] triggers the throw.
                    switch (path.Length)
                    {
                        case 1:
                            isWildcarded = true;
                            break;
                        case 2:
                            if (path[len] == '.' || ContainsChar(invalidChars, path[len]))
                                isWildcarded = true;
                            break;
                        default:
                            if (ContainsChar(invalidChars, path[len]))
                                isWildcarded = true;
                            else if (path[len] == '.')
                                isWildcarded = ContainsChar(invalidChars, path[len - 1]);
                            break;
                    }
                }

                if (isWildcarded == true)
                {
                    throw new ArgumentException(SR.NoWildcardForRecursion, stateLocalName);
                }
            }
        }

        /// <summary>
        /// Works for any element type through Array.IndexOf, and is used here to test whether a
        /// char is among the separator characters.
        /// </summary>
        private static bool ContainsChar<T>(T[] charray, T ch)
        {
            return Array.IndexOf<T>(charray, ch) >= 0;
        }
    }
}
