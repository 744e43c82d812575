/*
 * Wraps a file system rooted at a path, surrounding each operation with the server session scope,
 * a permission check and an info log line. Path operations call CheckAccess first; it asks
 * FileServer.IsOperationAllowed and turns a refusal or a handler exception into an access-denied
 * FileSystemException before the inner call runs. Directory handles returned by OpenDirectory are
 * wrapped so listings skip hidden items unless the server settings show them. The nested
 * FileHandle counts bytes and, on a completed close, reports the download and upload totals back
 * to the server.
 */
using System;
using Rebex.IO;
using Rebex.Net.Protocols;

namespace Rebex.Net.Servers
{
	internal partial class AuthorizingFileSystem : IFileSystem
	{
		private readonly FileServer server;

		private readonly ServerSession serverSession;

		private readonly RootedFileSystem fileSystem;

		private readonly FileServerUser user;

		private readonly ISessionContext session;

		/// <summary>
		/// Copied from the server settings at construction, so later changes to the setting do not
		/// affect this instance.
		/// </summary>
		private readonly bool showHiddenItems;

		/// <summary>
		/// Permission needed by GetItemInfo: List when GetItemInfoRequiresListPermission is set,
		/// otherwise Read.
		/// </summary>
		private readonly FileSystemOperation itemInfoOperation;

		public AuthorizingFileSystem(FileServer server, ServerSession serverSession, IFileSystem fileSystem, string rootPath, FileServerUser user, ISessionContext session)
		{
			this.server = server;
			this.serverSession = serverSession;
			this.user = user;
			this.session = session;
			this.showHiddenItems = server.Settings.ShowHiddenItems;
			if (!server.Settings.GetItemInfoRequiresListPermission)
			{
				this.itemInfoOperation = FileSystemOperation.Read;
			}
			else
			{
				this.itemInfoOperation = FileSystemOperation.List;
			}
			using (this.serverSession.EnterScope())
			{
				this.fileSystem = new RootedFileSystem(rootPath, fileSystem);
			}
		}

		/// <summary>
		/// Maps an outcome to the word used in log lines.
		/// </summary>
		internal static string FormatResult(bool success)
		{
			if (!success)
			{
				return "failure";
			}
			return "success";
		}

		/// <summary>
		/// Resolves the path through the rooted file system and asks the server for permission. An
		/// exception from either step is logged and counts as a refusal, so a throwing handler
		/// denies access. A refusal throws FileSystemException with AccessDenied.
		/// </summary>
		private void CheckAccess(string path, FileSystemOperation operation)
		{
			bool allowed;
			try
			{
				FileSystemPath pathInfo = this.fileSystem.GetPathInfo(path);
				allowed = this.server.IsOperationAllowed(this.serverSession, this.user, pathInfo, operation);
			}
			catch (Exception ex)
			{
				this.session.Log(LogLevel.Error, "Error inside custom event handler: {0}.", new object[] { ex });
				allowed = false;
			}
			if (!allowed)
			{
				throw new FileSystemException(FileSystemErrorCode.AccessDenied, "Access denied.");
			}
		}

		/// <summary>
		/// Tells the server a download finished. Handler exceptions are logged and swallowed, so
		/// they do not propagate out of Close.
		/// </summary>
		private void ReportDownload(string path, long bytes)
		{
			try
			{
				FileSystemPath pathInfo = this.fileSystem.GetPathInfo(path);
				this.server.OnFileDownloaded(this.serverSession, this.user, pathInfo, bytes);
			}
			catch (Exception ex)
			{
				this.session.Log(LogLevel.Error, "Error inside custom event handler: {0}.", new object[] { ex });
			}
		}

		/// <summary>
		/// Does the same as ReportDownload, for uploads.
		/// </summary>
		private void ReportUpload(string path, long bytes)
		{
			try
			{
				FileSystemPath pathInfo = this.fileSystem.GetPathInfo(path);
				this.server.OnFileUploaded(this.serverSession, this.user, pathInfo, bytes);
			}
			catch (Exception ex)
			{
				this.session.Log(LogLevel.Error, "Error inside custom event handler: {0}.", new object[] { ex });
			}
		}

		/// <summary>
		/// Needs List permission. The inner handle is wrapped, so reads skip hidden items and
		/// closes are logged.
		/// </summary>
		IDirectoryHandle IFileSystem.OpenDirectory(string path, string pattern)
		{
			using (this.serverSession.EnterScope())
			{
				bool success = false;
				try
				{
					this.CheckAccess(path, FileSystemOperation.List);
					IDirectoryHandle handle = ((IFileSystemProvider)this.fileSystem).OpenDirectory(path, pattern);
					success = true;
					return new DirectoryHandle(this, handle, path);
				}
				finally
				{
					this.session.Log(LogLevel.Info, "Opening directory '{0}': {1}.", new object[] { path, FormatResult(success) });
				}
			}
		}

		/// <summary>
		/// Needs Create permission on the new directory's path.
		/// </summary>
		void IFileSystem.CreateDirectory(string path)
		{
			using (this.serverSession.EnterScope())
			{
				bool success = false;
				try
				{
					this.CheckAccess(path, FileSystemOperation.Create);
					((IFileSystemProvider)this.fileSystem).CreateDirectory(path);
					success = true;
				}
				finally
				{
					this.session.Log(LogLevel.Info, "Creating directory '{0}': {1}.", new object[] { path, FormatResult(success) });
				}
			}
		}

		/// <summary>
		/// Needs Delete permission on the directory.
		/// </summary>
		void IFileSystem.RemoveDirectory(string path)
		{
			using (this.serverSession.EnterScope())
			{
				bool success = false;
				try
				{
					this.CheckAccess(path, FileSystemOperation.Delete);
					((IFileSystemProvider)this.fileSystem).RemoveDirectory(path);
					success = true;
				}
				finally
				{
					this.session.Log(LogLevel.Info, "Removing directory '{0}': {1}.", new object[] { path, FormatResult(success) });
				}
			}
		}

		/// <summary>
		/// Needs Delete permission on the file.
		/// </summary>
		void IFileSystem.DeleteFile(string path)
		{
			using (this.serverSession.EnterScope())
			{
				bool success = false;
				try
				{
					this.CheckAccess(path, FileSystemOperation.Delete);
					((IFileSystemProvider)this.fileSystem).DeleteFile(path);
					success = true;
				}
				finally
				{
					this.session.Log(LogLevel.Info, "Deleting file '{0}': {1}.", new object[] { path, FormatResult(success) });
				}
			}
		}

		/// <summary>
		/// The required permission comes from itemInfoOperation. A null item from the inner file
		/// system is returned as is and logged as "not found" rather than "failure".
		/// </summary>
		ItemInfo IFileSystem.GetItemInfo(string path)
		{
			using (this.serverSession.EnterScope())
			{
				ItemInfo item = null;
				bool success = false;
				try
				{
					this.CheckAccess(path, this.itemInfoOperation);
					item = ((IFileSystemProvider)this.fileSystem).GetItemInfo(path);
					success = true;
				}
				finally
				{
					string result = (success && item == null) ? "not found" : FormatResult(success);
					this.session.Log(LogLevel.Info, "Getting item info on '{0}': {1}.", new object[] { path, result });
				}
				return item;
			}
		}

		/// <summary>
		/// Unlike the other operations, the access check runs before the try block, so a denied
		/// request throws without a log line.
		/// </summary>
		void IFileSystem.SetItemInfo(string path, ItemInfo info)
		{
			using (this.serverSession.EnterScope())
			{
				this.CheckAccess(path, FileSystemOperation.Write);
				bool success = false;
				try
				{
					((IFileSystemProvider)this.fileSystem).SetItemInfo(path, info);
					success = true;
				}
				finally
				{
					this.session.Log(LogLevel.Info, "Setting item info on '{0}': {1}.", new object[] { path, FormatResult(success) });
				}
			}
		}

		/// <summary>
		/// The source is checked for Read first, then the target for the combined Write | Create
		/// flags; a denied source throws before the target is resolved.
		/// </summary>
		void IFileSystem.CopyFile(string sourcePath, string targetPath)
		{
			using (this.serverSession.EnterScope())
			{
				bool success = false;
				try
				{
					this.CheckAccess(sourcePath, FileSystemOperation.Read);
					this.CheckAccess(targetPath, FileSystemOperation.Write | FileSystemOperation.Create);
					((IFileSystemProvider)this.fileSystem).CopyFile(sourcePath, targetPath);
					success = true;
				}
				finally
				{
					this.session.Log(LogLevel.Info, "Copying '{0}' to '{1}': {2}.", new object[] { sourcePath, targetPath, FormatResult(success) });
				}
			}
		}

		/// <summary>
		/// The source is checked for the combined Read | Delete flags, and the target for Write |
		/// Create.
		/// </summary>
		void IFileSystem.Rename(string sourcePath, string targetPath)
		{
			using (this.serverSession.EnterScope())
			{
				bool success = false;
				try
				{
					this.CheckAccess(sourcePath, FileSystemOperation.Read | FileSystemOperation.Delete);
					this.CheckAccess(targetPath, FileSystemOperation.Write | FileSystemOperation.Create);
					((IFileSystemProvider)this.fileSystem).Rename(sourcePath, targetPath);
					success = true;
				}
				finally
				{
					this.session.Log(LogLevel.Info, "Renaming '{0}' to '{1}': {2}.", new object[] { sourcePath, targetPath, FormatResult(success) });
				}
			}
		}

		/// <summary>
		/// Passes straight through, with no scope, access check or log line.
		/// </summary>
		FileSystemInformation IFileSystem.GetFileSystemInfo()
		{
			return ((IFileSystemProvider)this.fileSystem).GetFileSystemInfo();
		}

		/// <summary>
		/// Lets the nested handles enter the server session scope around their inner calls.
		/// </summary>
		private IDisposable EnterScope()
		{
			return this.serverSession.EnterScope();
		}

		private void Log(LogLevel level, string format, params object[] args)
		{
			this.session.Log(level, format, args);
		}

		/// <summary>
		/// Wraps an inner file handle, running each call inside the session scope and counting
		/// bytes for the server's transfer reports.
		/// </summary>
		private class FileHandle : IFileHandle, IFileSystemHandle
		{
			private AuthorizingFileSystem owner;

			private readonly IFileHandle inner;

			private readonly string path;

			private long bytesWritten;

			/// <summary>
			/// Null until the first Read, so a file that was never read produces no download
			/// report. A read that returns 0 bytes still sets it to 0, which does get reported.
			/// </summary>
			private long? bytesRead;

			/// <summary>
			/// When true, a completed close reports an upload even if 0 bytes were written.
			/// </summary>
			private readonly bool reportUpload;

			public FileHandle(AuthorizingFileSystem owner, IFileHandle inner, string path, bool reportUpload)
			{
				this.owner = owner;
				this.inner = inner;
				this.path = path;
				this.reportUpload = reportUpload;
			}

			public IFileHandle Inner
			{
				get
				{
					return this.inner;
				}
			}

			public string Path
			{
				get
				{
					return this.path;
				}
			}

			public int Read(byte[] buffer, int offset, int count)
			{
				using (this.owner.EnterScope())
				{
					count = this.inner.Read(buffer, offset, count);
					// GetValueOrDefault treats null as 0, so reads of 100 and then 50 bytes leave
					// 150.
					this.bytesRead = new long?(this.bytesRead.GetValueOrDefault() + count);
					return count;
				}
			}

			public void Write(byte[] buffer, int offset, int count)
			{
				using (this.owner.EnterScope())
				{
					this.inner.Write(buffer, offset, count);
					this.bytesWritten += count;
				}
			}

			public long Seek(FileSeekOrigin origin, long offset)
			{
				using (this.owner.EnterScope())
				{
					return this.inner.Seek(origin, offset);
				}
			}

			public void SetItemInfo(ItemInfo info)
			{
				using (this.owner.EnterScope())
				{
					bool success = false;
					try
					{
						((IFileSystemHandle)this.inner).SetItemInfo(info);
						success = true;
					}
					finally
					{
						this.owner.Log(LogLevel.Info, "Setting item info on '{0}': {1}.", new object[] { this.path, AuthorizingFileSystem.FormatResult(success) });
					}
				}
			}

			/// <summary>
			/// Closes the inner handle inside the scope and logs the outcome; transfers are
			/// reported only when completed is true. If the inner close throws, the exception
			/// propagates after the log line and no report is made.
			/// </summary>
			public void Close(bool completed)
			{
				bool success = false;
				try
				{
					using (this.owner.EnterScope())
					{
						((IFileSystemHandle)this.inner).Close(completed);
					}
					success = true;
				}
				finally
				{
					this.owner.Log(LogLevel.Info, "Closing file '{0}': {1}.", new object[] { this.path, AuthorizingFileSystem.FormatResult(success) });
				}
				if (completed)
				{
					if (this.bytesRead.HasValue)
					{
						this.owner.ReportDownload(this.path, this.bytesRead.Value);
					}
					// For example, 0 bytes written with reportUpload false sends no upload report,
					// while 10 bytes written always sends one.
					if (this.reportUpload || this.bytesWritten > 0L)
					{
						this.owner.ReportUpload(this.path, this.bytesWritten);
					}
				}
			}
		}

		/// <summary>
		/// Wraps a directory listing handle, filtering hidden entries and logging item info changes
		/// and closes.
		/// </summary>
		private class DirectoryHandle : IDirectoryHandle, IFileSystemHandle
		{
			private readonly AuthorizingFileSystem owner;

			private readonly IDirectoryHandle inner;

			private readonly string path;

			public DirectoryHandle(AuthorizingFileSystem owner, IDirectoryHandle inner, string path)
			{
				this.owner = owner;
				this.inner = inner;
				this.path = path;
			}

			public string Path
			{
				get
				{
					return this.path;
				}
			}

			public void SetItemInfo(ItemInfo info)
			{
				using (this.owner.EnterScope())
				{
					bool success = false;
					try
					{
						((IFileSystemHandle)this.inner).SetItemInfo(info);
						success = true;
					}
					finally
					{
						this.owner.Log(LogLevel.Info, "Setting item info on '{0}': {1}.", new object[] { this.path, AuthorizingFileSystem.FormatResult(success) });
					}
				}
			}

			/// <summary>
			/// Skips entries with the Hidden attribute unless showHiddenItems is set, and returns
			/// null at the end of the listing just as the inner handle does. For example, entries
			/// A, B marked Hidden, then C yield A and then C.
			/// </summary>
			public ItemInfo ReadNext()
			{
				bool showHidden = this.owner.showHiddenItems;
				using (this.owner.EnterScope())
				{
					ItemInfo item;
					do
					{
						item = this.inner.ReadNext();
					}
					while (item != null && !showHidden && (item.Attributes & ItemAttributes.Hidden) != 0);
					return item;
				}
			}

			/// <summary>
			/// Logs the close outcome; an exception from the inner close still propagates after the
			/// log line.
			/// </summary>
			public void Close(bool completed)
			{
				bool success = false;
				try
				{
					using (this.owner.EnterScope())
					{
						((IFileSystemHandle)this.inner).Close(completed);
					}
					success = true;
				}
				finally
				{
					this.owner.Log(LogLevel.Info, "Closing directory '{0}': {1}.", new object[] { this.path, AuthorizingFileSystem.FormatResult(success) });
				}
			}
		}
	}
}
