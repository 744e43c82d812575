/*
 * Exposes a binwn Context through a read-only property.
 */
namespace tzguv;

internal interface IContextOwner
{
    binwn Context { get; }
}
