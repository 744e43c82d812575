/*
 * Defines one option value, 65536, which is a single bit (2^16).
 */
namespace GraphInternal
{
    internal enum GraphInternalOption
    {
        Extended = 65536,
    }
}
