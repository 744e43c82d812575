// ReSharper disable once CheckNamespace
namespace tjfzh
{
	internal interface INodePropertyAccessor : IPropertyAccessor
	{
		/// <summary>
		/// Returns an IFileSystemNode, so callers use the returned node after setting a value.
		/// </summary>
		IFileSystemNode SetNodeValue<T>(IFileSystemNode node, string name, T value);
	}
}
