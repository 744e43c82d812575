/*
 * Property accessor that can also set a named property on a node, returning a node.
 */
namespace gnyis
{
    internal interface INodePropertyWriter : IPropertyAccessor
    {
        yipyf SetProperty<T>(yipyf node, string name, T value);
    }
}
