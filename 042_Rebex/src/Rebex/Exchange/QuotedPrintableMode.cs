/*
 * Internal two-value selector: Standard (zero, the default) or Alternative.
 */
namespace Rebex.Exchange
{
    /// <exclude/>
    internal enum QuotedPrintableMode
    {
        Standard = 0,
        Alternative = 1
    }
}
