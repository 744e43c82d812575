/*
 * Exposes one IFileSystem through a property.
 */
namespace velmetor
{
	internal interface IFileSystemHost
	{
		IFileSystem FileSystem { get; }
	}
}
