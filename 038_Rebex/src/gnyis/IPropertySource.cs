/*
 * Exposes a read-only property bag for its owner.
 */
namespace gnyis
{
    internal interface IPropertySource
    {
        IReadOnlyPropertyBag Properties { get; }
    }
}
