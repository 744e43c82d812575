/*
 * Storage operations addressed either by path or by SSC handles. OpenFile or OpenDirectory returns
 * a handle that Read, Write, Seek, ReadDirectory and SetItemInfo use until Close.
 * FileSystemEventProxy implements it by wrapping another IFileStorage, so a handle must go back to
 * the same proxy that returned it.
 */
using Rebex.Security.Cryptography;

namespace Rebex.IO
{
	// Provides subset of filesystem storage operations.
	internal interface IFileStorage
	{
		SSC OpenDirectory(string path, string pattern);

		SSC OpenFile(string path, StorageMode mode, StorageAccess access);

		void Close(SSC handle);

		MBC ReadDirectory(SSC handle);

		int Read(SSC handle, byte[] buffer, int offset, int count);

		void Write(SSC handle, byte[] buffer, int offset, int count);

		long Seek(SSC handle, StorageSeekOrigin origin, long offset);

		void CreateDirectory(string path);

		void RemoveDirectory(string path);

		void DeleteFile(string path);

		MBC GetItemInfo(string path);

		void SetItemInfo(SSC handle, MBC info);

		void SetItemInfo(string path, MBC info);

		void Rename(string sourcePath, string targetPath);

		LBC GetStorageInfo();

		string NormalizePath(string path);

		string CombinePath(string basePath, string path);
	}
}
