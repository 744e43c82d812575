// Written from its callers (the SFTP subsystem LFM and the SCP command ZNA open files through
// MPA.C): the partial class DAM in InternalIOProvider.cs holds every MPA member but this one. It
// authorizes the open as FileSystemEventProxy.OpenFile does for IFileStorage, and wraps the handle
// like MPA.O.
using Rebex.IO;

namespace Rebex.Net.Servers
{
	internal partial class DAM
	{
		/// <summary>
		/// Create with Read access is authorized as Read | Write | Create; OpenOrCreate adds only
		/// Create. A file opened to be created or truncated is reported as an upload on close.
		/// </summary>
		BPA MPA.C(string path, StorageMode mode, HPA access)
		{
			FileSystemOperation operation = 0;
			if ((access & HPA.I) != 0)
				operation |= FileSystemOperation.Read;
			if ((access & HPA.D) != 0)
				operation |= FileSystemOperation.Write;

			bool isUpload = false;
			switch (mode)
			{
				case StorageMode.CreateNew:
					operation |= FileSystemOperation.Create;
					isUpload = true;
					break;
				case StorageMode.Create:
					operation |= FileSystemOperation.Write | FileSystemOperation.Create;
					isUpload = true;
					break;
				case StorageMode.OpenOrCreate:
					operation |= FileSystemOperation.Create;
					break;
				case StorageMode.Truncate:
					operation |= FileSystemOperation.Write;
					isUpload = true;
					break;
			}

			bool success = false;
			try
			{
				Authorize(path, operation);
				BPA handle = fileSystem.C(path, mode, access);
				success = true;
				return new IAM(handle, path, isUpload);
			}
			finally
			{
				host.FD(LogLevel.Debug, "Opening file '{0}' ({1}, {2}): {3}.", new object[4]
				{
					path,
					mode,
					access,
					FormatResult(success)
				});
			}
		}
	}
}
