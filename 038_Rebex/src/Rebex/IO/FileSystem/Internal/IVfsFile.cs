// Written from its callers (IVfsDirectory.GetFiles, IVfsNodeFactory.MakeNewFileNode): no file declares IVfsFile.
namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// Defines an interface for nodes of type <see cref="NodeType.File"/>.
	/// </summary>
	internal interface IVfsFile : IVfsNode
	{
	}
}
