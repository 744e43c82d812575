/*
 * Adds a read-only IsActive flag to axwvb.
 */
namespace ojdnq;
internal interface IToggleable : axwvb
{
    bool IsActive { get; }
}
