/*
 * Three access levels ordered by value: none, read-only and full.
 */
namespace gnyis
{
    internal enum AccessLevel
    {
        None = 0,

        ReadOnly = 1,

        Full = 2,
    }
}
