using System;
using Rebex.IO.FileSystem;

namespace Rebex.Net.Servers
{
	/// <summary>
	/// File system that refuses every operation with an unsupported-for-protocol error and only
	/// reports the root as an empty directory.
	/// </summary>
	internal class ExceptionFileSystem : IFileSystem
	{
		private static Exception CreateExceptionForProtocol()
		{
			return new FileSystemException(FileException.UnsupportedWithProtocol);
		}

		IDirectory IFileSystem.GetDirectory(string virtualPath, string realPath)
		{
			throw CreateExceptionForProtocol();
		}

		FileThreadHandle IFileSystem.CreateFile(string virtualPath, FileAccess fileAccess, SetFileMode fileMode)
		{
			throw CreateExceptionForProtocol();
		}

		void IFileSystem.CreateDirectory(string virtualPath)
		{
			throw CreateExceptionForProtocol();
		}

		void IFileSystem.Delete(string virtualPath)
		{
			throw CreateExceptionForProtocol();
		}

		void IFileSystem.DeleteDirectory(string virtualPath)
		{
			throw CreateExceptionForProtocol();
		}

		ItemData IFileSystem.GetItemData(string virtualPath)
		{
			// The root must resolve so a session can still start and list it; every other path
			// fails.
			if (virtualPath == "/")
			{
				return new ItemData(Rebex.IO.ItemType.Directory, null, "/", null, null, null, null);
			}
			throw CreateExceptionForProtocol();
		}

		void IFileSystem.SetItemData(string virtualPath, ItemData itemData)
		{
			throw CreateExceptionForProtocol();
		}

		void IFileSystem.Move(string sourceVirtualPath, string targetVirtualPath)
		{
			throw CreateExceptionForProtocol();
		}

		void IFileSystem.Copy(string sourceVirtualPath, string targetVirtualPath)
		{
			throw CreateExceptionForProtocol();
		}

		PathConvention IFileSystem.GetPathConvention()
		{
			// Uses '/' as every separator on a single root, so virtual paths look the same on
			// every platform.
			return new PathConvention('/', '/', '/', true, false, new char[0], false);
		}
	}
}
