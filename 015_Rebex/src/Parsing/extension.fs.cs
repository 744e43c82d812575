/*
 * Converts a list of strings to an F# option of ints, succeeding only when every element parses as
 * an int; one bad element makes the whole result None, which is null here.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using static Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Collections.FSharpList<int>>;

namespace Parsing
{
    internal static class IntListParser
    {
        internal static FSharpOption<FSharpList<int>> ParseIntList(FSharpList<string> xs)
        {
            // Empty input gives Some of an empty list, which ends the recursion.
            if (xs.IsEmpty)
            {
                return Some(FSharpList<int>.Empty);
            }

            FSharpList<string> current = xs;
            FSharpList<string> rest;
            rest = current.TailOrNull;
            string x = current.HeadOrDefault;
            int num = 0;
            
            if (int.TryParse(x, out num))
            {
                // Parses the tail first, so ["1","x"] fails on "x" and null propagates up.
                FSharpOption<FSharpList<int>> restParsed = ParseIntList(rest);

                if (restParsed == null)
                {
                    return null;
                }

                FSharpOption<FSharpList<int>> parsed = restParsed;
                FSharpList<int> ns = parsed.Value;
                // Prepending keeps input order: ["1","2"] gives [1;2].
                return Some(FSharpList<int>.Cons(num, ns));
            }

            return null;
        }
    }
}
