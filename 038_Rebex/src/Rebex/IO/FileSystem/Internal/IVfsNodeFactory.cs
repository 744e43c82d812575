/*
 * Creates new link, file or directory nodes, each given a name, the parent directory it goes
 * under, and its extended properties.
 */
using ExtendedProperties = przdo.VirtualExtendedProperties;

namespace Rebex.IO.FileSystem.Internal
{
	internal interface IVfsNodeFactory
	{
		IVfsLink MakeNewLinkNode(string name, IVfsDirectory parentNode, ExtendedProperties extendedProperties);

		IVfsFile MakeNewFileNode(string name, IVfsDirectory parentNode, ExtendedProperties extendedProperties);

		IVfsDirectory MakeNewDirectoryNode(string name, IVfsDirectory parentNode, ExtendedProperties extendedProperties);
	}
}
