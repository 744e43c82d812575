/*
 * Declares three pairwise boolean comparisons, each given a caller-supplied comparer.
 */
namespace jidgw
{
    interface IEqualityChecker
    {
        bool ItemsEqual(psbea x, psbea y, ghsur comparer);
        bool EntriesEqual(wlxqz x, wlxqz y, ghsur comparer);
        bool EntriesMatch(wlxqz x, wlxqz y, rgbrz comparer);
    }
}
