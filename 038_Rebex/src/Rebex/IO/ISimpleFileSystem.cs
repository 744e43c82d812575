/*
 * Path-based file system operations: opening directories with a mask and files with open and
 * access modes; creating, deleting, copying and renaming items; and reading or writing item info.
 */
namespace Rebex.IO
{
	internal interface ISimpleFileSystem
	{
		IDirectory OpenDirectory(string path, string mask);
		IFile OpenFile(string path, FileOpenMode openMode, FileAccessMode accessMode);
		void CreateDirectory(string path);
		void DeleteDirectory(string path);
		void DeleteFile(string path);
		ItemInfo GetItemInfo(string path);
		void SetItemInfo(string path, ItemInfo info);
		void Copy(string sourcePath, string targetPath);
		void Rename(string sourcePath, string targetPath);
		FilesystemInfo CreateFilesystemInfo();
	}
}
