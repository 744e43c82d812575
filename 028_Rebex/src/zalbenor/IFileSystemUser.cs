/*
 * Declares an nxrrz extension that creates a kmekp from a path.
 */
namespace zalbenor
{
	internal interface IFileSystemUser : nxrrz
	{
		kmekp CreateFileSystem(string path, cmifg options, wtmdu settings);
	}
}
