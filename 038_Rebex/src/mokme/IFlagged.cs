/*
 * Declares a single read-only flag reporting whether something is set.
 */
namespace mokme;

internal interface IFlagged
{
    bool IsSet { get; }
}
