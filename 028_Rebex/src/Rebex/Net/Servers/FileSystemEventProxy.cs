/*
 * Sits between the shell or file server and an IFileStorage. Each path-based operation first asks
 * the server to authorize the path and the operation, then forwards the call and logs success or
 * failure at debug level. Opened items are returned as StorageHandle wrappers, and every handle
 * operation unwraps them. Reads and writes add to counters on the wrapper, and closing the wrapper
 * raises download and upload events. Exceptions from custom event handlers are logged rather than
 * rethrown, and hidden directory entries are skipped unless the server setting shows them.
 */
using System;
using Rebex.IO;
using Rebex.Net.Protocols;

namespace Rebex.Net.Servers
{
	// Proxy to the underlying file system that authorizes access and fires
	// the file server's custom events.
	internal class FileSystemEventProxy : IShellFileStorage, IFileStorage
	{
		private readonly FileServer server;
		private readonly IFileStorage storage;
		private readonly string sessionInfo;
		private readonly FileServerUser user;
		private readonly IShellHost host;
		/// <summary>
		/// Read once from the server settings at construction, so later changes to the setting do
		/// not affect this proxy.
		/// </summary>
		private readonly bool showHiddenItems;

		public FileSystemEventProxy(FileServer server, IFileStorage storage, string sessionInfo, FileServerUser user, IShellHost host)
		{
			this.server = server;
			this.storage = storage;
			this.sessionInfo = sessionInfo;
			this.user = user;
			this.host = host;
			showHiddenItems = server.Settings.ShowHiddenItems;
		}

		/// <summary>
		/// Rejects anything that is not a StorageHandle, including null, with VBC InvalidHandle;
		/// otherwise it returns the inner handle for the wrapped storage.
		/// </summary>
		private static SSC Unwrap(SSC handle, out StorageHandle wrapper)
		{
			wrapper = handle as StorageHandle;
			if (wrapper == null)
			{
				throw new VBC(StorageError.InvalidHandle, "Invalid handle.");
			}
			return wrapper.Inner;
		}

		private static SSC Unwrap(SSC handle)
		{
			SSC result;
			StorageHandle wrapper;
			result = Unwrap(handle, out wrapper);
			return result;
		}

		private static String ResultText(bool success)
		{
			if (!success)
			{
				return "failure";
			}
			return "success";
		}

		/// <summary>
		/// Raises the authorization hook through server.VW; if a handler throws, the exception is
		/// only logged, and unless args.J is true a VBC AccessDenied is thrown.
		/// </summary>
		private void Authorize(string path, FileSystemOperation operation)
		{
			PathAccessAuthorizationEventArgs args = new PathAccessAuthorizationEventArgs(user, path, operation);
			try
			{
				server.VW(args);
			}
			catch (Exception ex)
			{
				host.Log(LogLevel.Error, "Error inside custom event handler: {0}.", ex);
			}
			if (!args.J)
			{
				throw new VBC(StorageError.AccessDenied, "Access denied.");
			}
		}

		/// <summary>
		/// If the event handler throws, the exception is logged and not propagated, so a failing
		/// handler never makes the close fail.
		/// </summary>
		private void RaiseFileDownloaded(string path, long bytes)
		{
			FileTransferredEventArgs args = new FileTransferredEventArgs(user, path, sessionInfo, bytes);
			try
			{
				server.MW(args);
			}
			catch (Exception ex)
			{
				host.Log(LogLevel.Error, "Error inside custom event handler: {0}.", ex);
			}
		}

		private void RaiseFileUploaded(string path, long bytes)
		{
			FileTransferredEventArgs args = new FileTransferredEventArgs(user, path, sessionInfo, bytes);
			try
			{
				server.OW(args);
			}
			catch (Exception ex)
			{
				host.Log(LogLevel.Error, "Error inside custom event handler: {0}.", ex);
			}
		}

		/// <summary>
		/// flag is set only after the inner open returns, so an authorization failure is logged as
		/// "failure" and still propagates; directory handles are never marked new.
		/// </summary>
		SSC IFileStorage.OpenDirectory(string path, string pattern)
		{
			bool flag = false;
			SSC result;
			try
			{
				Authorize(path, FileSystemOperation.List);
				SSC handle = storage.OpenDirectory(path, pattern);
				flag = true;
				result = new StorageHandle(handle, path, false);
			}
			finally
			{
				host.Log(LogLevel.Debug, "Opening directory '{0}': {1}.", path, ResultText(flag));
			}
			return result;
		}

		SSC IFileStorage.OpenFile(string path, StorageMode mode, StorageAccess access)
		{
			FileSystemOperation operation = default(FileSystemOperation);
			switch (access)
			{
			case StorageAccess.Read:
				operation = FileSystemOperation.Read;
				break;
			case StorageAccess.Write:
				operation = FileSystemOperation.Write;
				break;
			case StorageAccess.ReadWrite:
				operation = (FileSystemOperation.Read | FileSystemOperation.Write);
				break;
			}
			// newFile stays null only for OpenOrCreate; it becomes the wrapper's IsNew flag, which
			// later decides whether closing raises an upload event.
			bool? newFile = null;
			// The mode adds to the access-based operation; for example, Create with Read access is
			// authorized as Read|Write|Create and marks the file new.
			switch (mode)
			{
			case StorageMode.CreateNew:
				operation |= FileSystemOperation.Create;
				newFile = true;
				break;
			case StorageMode.Create:
				operation |= (FileSystemOperation.Write | FileSystemOperation.Create);
				newFile = true;
				break;
			case StorageMode.Open:
				newFile = false;
				break;
			case StorageMode.OpenOrCreate:
				operation |= FileSystemOperation.Create;
				break;
			case StorageMode.Truncate:
				operation |= FileSystemOperation.Write;
				newFile = true;
				break;
			}
			bool flag = false;
			SSC result;
			try
			{
				Authorize(path, operation);
				// Only when server.CH is set does OpenOrCreate check for the file before opening
				// it; otherwise null becomes false, so a file created by OpenOrCreate counts as
				// not new.
				if (server.CH)
				{
					if (newFile == null)
					{
						MBC info = storage.GetItemInfo(path);
						newFile = (info == null);
					}
				}
				SSC handle = storage.OpenFile(path, mode, access);
				flag = true;
				result = new StorageHandle(handle, path, newFile.GetValueOrDefault());
			}
			finally
			{
				host.Log(LogLevel.Debug, "Opening file '{0}' ({1}, {2}): {3}.", path, mode, access, ResultText(flag));
			}
			return result;
		}

		void IFileStorage.Close(SSC handle)
		{
			CloseFile(handle, true);
		}

		void IShellFileStorage.Close(SSC handle, bool notify)
		{
			CloseFile(handle, notify);
		}

		/// <summary>
		/// Logging happens even if the inner close throws, but the events are raised only after a
		/// successful close, because an exception skips the notify block.
		/// </summary>
		private void CloseFile(SSC handle, bool notify)
		{
			StorageHandle wrapper;
			handle = Unwrap(handle, out wrapper);
			string fullPath = wrapper.FullPath;
			bool flag = false;
			try
			{
				storage.Close(handle);
				flag = true;
			}
			finally
			{
				host.Log(LogLevel.Debug, "Closing file '{0}': {1}.", fullPath, ResultText(flag));
			}
			if (notify)
			{
				// A handle can raise both events; a directory handle raises neither, since
				// BytesRead stays null, IsNew is false and BytesWritten is 0.
				if (wrapper.BytesRead.HasValue)
				{
					RaiseFileDownloaded(fullPath, wrapper.BytesRead.Value);
				}
				if (wrapper.IsNew || wrapper.BytesWritten > 0L)
				{
					RaiseFileUploaded(fullPath, wrapper.BytesWritten);
				}
			}
		}

		/// <summary>
		/// Repeats inner reads until it gets a non-hidden entry or null; when showHiddenItems is
		/// set, the first result is returned as it is.
		/// </summary>
		MBC IFileStorage.ReadDirectory(SSC handle)
		{
			handle = Unwrap(handle);
			MBC item;
			StorageAttributes attributes;
			do
			{
				item = storage.ReadDirectory(handle);
				if (item == null || showHiddenItems)
				{
					break;
				}
				attributes = item.T;
			}
			while ((attributes & StorageAttributes.Hidden) != 0);
			return item;
		}

		int IFileStorage.Read(SSC handle, byte[] buffer, int offset, int count)
		{
			StorageHandle wrapper;
			handle = Unwrap(handle, out wrapper);
			count = storage.Read(handle, buffer, offset, count);
			// BytesRead becomes non-null on the first Read, even one that returns 0, and that is
			// what later marks the handle as downloaded.
			wrapper.BytesRead = wrapper.BytesRead.GetValueOrDefault(0L) + (long)count;
			return count;
		}

		void IFileStorage.Write(SSC handle, byte[] buffer, int offset, int count)
		{
			StorageHandle wrapper;
			handle = Unwrap(handle, out wrapper);
			storage.Write(handle, buffer, offset, count);
			// Adds the requested count only after the inner write returns, so a write that throws
			// adds nothing.
			wrapper.BytesWritten += (long)count;
		}

		/// <summary>
		/// Only unwraps the handle; there is no authorization and no logging.
		/// </summary>
		long IFileStorage.Seek(SSC handle, StorageSeekOrigin origin, long offset)
		{
			handle = Unwrap(handle);
			return storage.Seek(handle, origin, offset);
		}

		void IFileStorage.CreateDirectory(string path)
		{
			bool flag = false;
			try
			{
				Authorize(path, FileSystemOperation.Create);
				storage.CreateDirectory(path);
				flag = true;
			}
			finally
			{
				host.Log(LogLevel.Debug, "Creating directory '{0}': {1}.", path, ResultText(flag));
			}
		}

		void IFileStorage.RemoveDirectory(string path)
		{
			bool flag = false;
			try
			{
				Authorize(path, FileSystemOperation.Delete);
				storage.RemoveDirectory(path);
				flag = true;
			}
			finally
			{
				host.Log(LogLevel.Debug, "Removing directory '{0}': {1}.", path, ResultText(flag));
			}
		}

		void IFileStorage.DeleteFile(string path)
		{
			bool flag = false;
			try
			{
				Authorize(path, FileSystemOperation.Delete);
				storage.DeleteFile(path);
				flag = true;
			}
			finally
			{
				host.Log(LogLevel.Debug, "Deleting file '{0}': {1}.", path, ResultText(flag));
			}
		}

		/// <summary>
		/// Authorized as a Read; the inner result, which is null for a missing item, is passed
		/// through unchanged.
		/// </summary>
		MBC IFileStorage.GetItemInfo(string path)
		{
			bool flag = false;
			MBC result;
			try
			{
				Authorize(path, FileSystemOperation.Read);
				MBC info = storage.GetItemInfo(path);
				flag = true;
				result = info;
			}
			finally
			{
				host.Log(LogLevel.Debug, "Getting item info on '{0}': {1}.", path, ResultText(flag));
			}
			return result;
		}

		/// <summary>
		/// The handle form calls no Authorize and logs the path stored in the wrapper.
		/// </summary>
		void IFileStorage.SetItemInfo(SSC handle, MBC info)
		{
			StorageHandle wrapper;
			handle = Unwrap(handle, out wrapper);
			string fullPath = wrapper.FullPath;
			bool flag = false;
			try
			{
				storage.SetItemInfo(handle, info);
				flag = true;
			}
			finally
			{
				host.Log(LogLevel.Debug, "Setting item info on '{0}': {1}.", fullPath, ResultText(flag));
			}
		}

		void IFileStorage.SetItemInfo(string path, MBC info)
		{
			// Authorize runs outside the try, so an access denial here is thrown without a debug
			// log line, unlike the other path operations.
			Authorize(path, FileSystemOperation.Write);
			bool flag = false;
			try
			{
				storage.SetItemInfo(path, info);
				flag = true;
			}
			finally
			{
				host.Log(LogLevel.Debug, "Setting item info on '{0}': {1}.", path, ResultText(flag));
			}
		}

		void IFileStorage.Rename(string sourcePath, string targetPath)
		{
			bool flag = false;
			try
			{
				// The source needs Read|Delete and the target needs Write|Create; the target is
				// checked only after the source passes, and either denial skips the rename.
				Authorize(sourcePath, FileSystemOperation.Read | FileSystemOperation.Delete);
				Authorize(targetPath, FileSystemOperation.Write | FileSystemOperation.Create);
				storage.Rename(sourcePath, targetPath);
				flag = true;
			}
			finally
			{
				host.Log(LogLevel.Debug, "Renaming '{0}' to '{1}': {2}.", sourcePath, targetPath, ResultText(flag));
			}
		}

		LBC IFileStorage.GetStorageInfo()
		{
			// GetStorageInfo, NormalizePath and CombinePath forward directly, without
			// authorization or logging.
			return storage.GetStorageInfo();
		}

		string IFileStorage.NormalizePath(string path)
		{
			return storage.NormalizePath(path);
		}

		string IFileStorage.CombinePath(string basePath, string path)
		{
			return storage.CombinePath(basePath, path);
		}
	}
}
