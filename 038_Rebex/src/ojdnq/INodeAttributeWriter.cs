/*
 * Adds to IPropertyAccessor a generic attribute setter that returns an sjvxd node.
 */
namespace ojdnq;
internal interface INodeAttributeWriter : IPropertyAccessor
{
    sjvxd SetAttribute<T>(sjvxd node, string name, T value);
}
