/*
 * Implemented by types that expose their wflct options as a read-only property.
 */
namespace ojdnq;
internal interface IHasOptions
{
    wflct Options { get; }
}
