/*
 * Update extent: None, Partial or Full, with None as zero.
 */
namespace jidgw
{
    internal enum UpdateKind
    {
        None,
        Partial,
        Full
    }
}
