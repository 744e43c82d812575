/*
 * Three completion levels with implicit values: None 0, Partial 1, Full 2.
 */
namespace snsrg
{
    internal enum CompletionMode
    {
        None,

        Partial,

        Full
    }
}
