/*
 * Declares one static dictionary from strings to integers, left unassigned here.
 */
using System.Collections.Generic;

internal class ULB
{
    internal static Dictionary<string, int> A;
}
