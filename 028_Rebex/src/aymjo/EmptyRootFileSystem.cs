/*
 * Presents a file system that holds nothing but its root. Asking for the info of "/" returns a
 * directory entry named ".". Every other path-based operation fails with a permission-denied
 * error, and so does an info request for any other path.
 */
using System;
using Rebex.IO;
using Rebex.Net.Servers;
using Rebex.Security.Cryptography;

namespace aymjo
{
	internal class EmptyRootFileSystem : jpgys
	{
		private static Exception PermissionDenied()
		{
			return new vkudl(zuewr.PermissionDenied);
		}

		private static Exception Failure()
		{
			return new vkudl(zuewr.Failure);
		}

		zmfow jpgys.hmade(string path, string mode)
		{
			throw EmptyRootFileSystem.PermissionDenied();
		}

		ssnce jpgys.ruyvs(string path, ktcge mode, somoe access)
		{
			throw EmptyRootFileSystem.PermissionDenied();
		}

		void jpgys.luwwd(string path)
		{
			throw EmptyRootFileSystem.PermissionDenied();
		}

		void jpgys.ixaiq(string path)
		{
			throw EmptyRootFileSystem.PermissionDenied();
		}

		void jpgys.rwwpk(string path)
		{
			throw EmptyRootFileSystem.PermissionDenied();
		}

		godus jpgys.nzndc(string path)
		{
			// Only the exact string "/" matches, so paths such as "" or "/." fall through to the
			// permission error.
			if (path == "/")
			{
				// Only the item type and the name "." are filled in; every other field of the
				// entry is left null.
				return new godus(new ItemType?(ItemType.Directory), null, ".", null, null, null, null);
			}
			throw EmptyRootFileSystem.PermissionDenied();
		}

		void jpgys.tiyiu(string path, godus info)
		{
			throw EmptyRootFileSystem.PermissionDenied();
		}

		void jpgys.dncym(string sourcePath, string targetPath)
		{
			throw EmptyRootFileSystem.PermissionDenied();
		}

		void jpgys.vysca(string path, string targetPath)
		{
			throw EmptyRootFileSystem.PermissionDenied();
		}

		dwxmd jpgys.tmiuu()
		{
			return new dwxmd('/', '/', '/', true, false, new char[0], false);
		}
	}
}
