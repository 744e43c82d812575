/*
 * Adds a generic setter that takes a node, a key and a value and returns a node.
 */
namespace Rebex.IO.FileSystem.Internal
{
	internal interface IVfsNodeExtendedPropertyAccessor : IExtendedPropertyAccessor
	{
		IVfsNode SetPropertyValue<T>(IVfsNode node, string key, T value);
	}
}
