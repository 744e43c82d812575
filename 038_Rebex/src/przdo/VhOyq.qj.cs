/*
 * Checks a path string for a given tefis kind and throws ArgumentException naming paramName when
 * it fails. afkuo uses the default separators xrpcj.bbpja, while emqiq takes separators from the
 * caller; both forward to Validate. A null or empty path always passes.
 */
using System;

using Rebex.IO;

namespace przdo
{
    internal static class noipx
    {
        public static void afkuo(string path, tefis kind, string paramName)
        {
            Validate(path, kind, xrpcj.bbpja, paramName);
        }

        public static void emqiq(string path, tefis kind, char[] separators, string paramName)
        {
            Validate(path, kind, separators, paramName);
        }

        private static void Validate(string path, tefis kind, char[] separators, string paramName)
        {
            if (string.IsNullOrEmpty(path)) {
                return;
            }

            // IndexOfAny gives the first character from xrpcj.mbdhb. The path is rejected only if
            // that character comes before the index roihn.kjmud returns, so a negative result from
            // kjmud disables this check.
            int n = path.IndexOfAny(xrpcj.mbdhb);

            if (n >= 0 && n < roihn.kjmud(path, separators)) {
                throw new ArgumentException(bg.ck(40603), paramName);
            }

            // For kinds qipsu and dhhqe, the path may not end in a separator, be "." or "..", or
            // end in a separator followed by "." or "..". With '/' as a separator, "a/.." fails,
            // while "a.b." and "ab.." pass.
            if (kind == tefis.qipsu || kind == tefis.dhhqe) {
                bool invalid = false;
                int index = path.Length - 1;
                if (Contains(separators, path[index])) {
                    invalid = true;
                }
                else if (path[index] == '.') {
                    index--;
                    if (path.Length == 1) {
                        invalid = true;
                    }
                    else if (path.Length == 2) {
                        if (path[index] == '.' || Contains(separators, path[index])) {
                            invalid = true;
                        }
                    }
                    else {
                        if (Contains(separators, path[index])) {
                            invalid = true;
                        }
                        else if (path[index] == '.') {
                            // path.Length is at least 3 here, so index is at least 1 and index - 1
                            // stays in range.
                            invalid = Contains(separators, path[index - 1]);
                        }
                    }
                }

                if (invalid) {
                    throw new ArgumentException(bg.ck(40648), paramName);
                }
            }
        }

        private static bool Contains<T>(T[] array, T value)
        {
            return Array.IndexOf(array, value) >= 0;
        }
    }
}
