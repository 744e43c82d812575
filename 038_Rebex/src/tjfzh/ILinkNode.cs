// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// Node with a Target node; Resolve returns an IFileSystemNode, and both Enumerate methods
	/// return wrfap.
	/// </summary>
	internal interface ILinkNode : IFileSystemNode
	{
		IFileSystemNode Target { get; }
		IFileSystemNode Resolve();
		wrfap Enumerate();

		wrfap EnumerateAll();
	}
}
