/*
 * Exposes a read-only property collection through one property.
 */
namespace gejbz
{
    internal interface IHasProperties
    {
        IReadOnlyPropertyCollection Properties { get; }
    }
}
