/*
 * Wraps a jktmd file system for one FileServer session and user. Most operations first ask the
 * server for permission, then run inside the session's icfox context, then log their outcome
 * through the ppmwp host. Paths resolve through a yscyv built from the root path and the inner
 * file system. CheckAccess turns a denial, or any exception while checking, into an AccessDenied
 * FilesystemException. Directory listings and streams are wrapped in tracking classes that count
 * items or bytes, log when closed, and send read and written totals back to the server after the
 * inner close.
 */
using System;
using System.Net.Sockets;
using Rebex;
using Rebex.IO;
using Rebex.Net.Servers;

namespace idwzl
{
	internal partial class cmkdc : gpjnw
	{
		private readonly FileServer server;

		private readonly ServerSession session;

		private readonly yscyv fileSystem;

		private readonly FileServerUser user;

		private readonly ppmwp host;

		/// <summary>
		/// Read once from the server settings. When false, TrackedDirectory.evktn skips entries
		/// that have the hidden bit set.
		/// </summary>
		private readonly bool showHiddenItems;

		/// <summary>
		/// The permission checked before engex. It is List when GetItemInfoRequiresListPermission
		/// is on and Read otherwise, and it is fixed when the object is constructed.
		/// </summary>
		private readonly FileSystemOperation itemInfoOperation;

		public cmkdc(FileServer fileServer, ServerSession serverSession, jktmd innerFileSystem, string rootPath, FileServerUser fileServerUser, ppmwp owner)
		{
			server = fileServer;
			session = serverSession;
			user = fileServerUser;
			host = owner;
			showHiddenItems = fileServer.Settings.ShowHiddenItems;
			itemInfoOperation = (fileServer.Settings.GetItemInfoRequiresListPermission ? FileSystemOperation.List : FileSystemOperation.Read);
			// The yscyv is constructed inside the session context, as are the later file-system
			// calls.
			using (session.icfox())
			{
				fileSystem = new yscyv(rootPath, innerFileSystem);
			}
		}

		/// <summary>
		/// Turns an outcome flag into the word used in this class's log lines: false gives
		/// "failure" and true gives "success".
		/// </summary>
		internal static string xqvyf(bool p0)
		{
			if (!p0)
			{
				return "failure";
			}
			return "success";
		}

		/// <summary>
		/// Resolves the path to a node and asks the server whether the user may perform the
		/// operation as the given action. An exception from path resolution or from a custom
		/// handler is logged at Error and counted as a denial. Every denial ends as AccessDenied
		/// instead of a different exception type.
		/// </summary>
		private void CheckAccess(string path, FileSystemOperation operation, FileServerAction action)
		{
			bool allowed;
			try
			{
				vytsj node = fileSystem.hjgjt(path);
				allowed = server.vbanc(session, user, node, operation, action);
			}
			catch (Exception error)
			{
				host.wnrlr(LogLevel.Error, "Error inside custom event handler: {0}.", error);
				allowed = false;
			}
			if (!allowed)
			{
				throw new FilesystemException(FilesystemExceptionStatus.AccessDenied);
			}
		}

		/// <summary>
		/// Sends the number of bytes read to the server; completed is false for an aborted
		/// transfer. Exceptions are logged and swallowed, so a reporting error never fails the
		/// close that triggered it.
		/// </summary>
		private void ReportRead(string path, long bytes, bool completed)
		{
			try
			{
				vytsj node = fileSystem.hjgjt(path);
				server.ryrqd(session, user, node, bytes, completed);
			}
			catch (Exception error)
			{
				host.wnrlr(LogLevel.Error, "Error inside custom event handler: {0}.", error);
			}
		}

		/// <summary>
		/// Works like ReportRead, but sends the written total through vkazh.
		/// </summary>
		private void ReportWritten(string path, long bytes, bool completed)
		{
			try
			{
				vytsj node = fileSystem.hjgjt(path);
				server.vkazh(session, user, node, bytes, completed);
			}
			catch (Exception error)
			{
				host.wnrlr(LogLevel.Error, "Error inside custom event handler: {0}.", error);
			}
		}

		/// <summary>
		/// Works out the permission set and the overwrite hint for opening a file. The access value
		/// picks Read, Write or both, and the mode then adds bits. For example, Input with
		/// CreateOrOverwrite gives Read|Write|Create with overwrite true. OverwriteOrFail adds no
		/// bits and sets overwrite to false. OpenOrCreate, and any mode not listed, leave overwrite
		/// null.
		/// </summary>
		private static void GetOpenOperation(eeazz mode, rtchs access, out FileSystemOperation operation, out bool? overwrite)
		{
			operation = default(FileSystemOperation);
			switch (access)
			{
			case rtchs.Input:
				operation = FileSystemOperation.Read;
				break;
			case rtchs.Output:
				operation = FileSystemOperation.Write;
				break;
			case rtchs.InputOutput:
				operation = FileSystemOperation.Read | FileSystemOperation.Write;
				break;
			}
			overwrite = null;
			switch (mode)
			{
			case eeazz.CreateNew:
				operation |= FileSystemOperation.Create;
				overwrite = true;
				break;
			case eeazz.CreateOrOverwrite:
				operation |= FileSystemOperation.Write | FileSystemOperation.Create;
				overwrite = true;
				break;
			case eeazz.OverwriteOrFail:
				overwrite = false;
				break;
			case eeazz.OpenOrCreate:
				operation |= FileSystemOperation.Create;
				break;
			case eeazz.OpenWithOverwrite:
				operation |= FileSystemOperation.Write;
				overwrite = true;
				break;
			}
		}

		/// <summary>
		/// Opens a listing after a List check and wraps it in TrackedDirectory, so hidden-item
		/// filtering and item counting apply.
		/// </summary>
		jnykj jktmd.vhewv(string path, string pattern)
		{
			using (session.icfox())
			{
				// Set only after the inner call returns, so the finally logs failure when
				// CheckAccess or the inner call throws.
				bool success = false;
				try
				{
					CheckAccess(path, FileSystemOperation.List, FileServerAction.OpenDirectory);
					jnykj directory = fileSystem.vhewv(path, pattern);
					success = true;
					return new TrackedDirectory(this, directory, path);
				}
				finally
				{
					host.svfey(LogLevel.Info, "Opening directory '{0}': {1}.", path, xqvyf(success));
				}
			}
		}

		void jktmd.cdxmh(string path)
		{
			using (session.icfox())
			{
				bool success = false;
				try
				{
					CheckAccess(path, FileSystemOperation.Create, FileServerAction.CreateDirectory);
					fileSystem.cdxmh(path);
					success = true;
				}
				finally
				{
					host.svfey(LogLevel.Info, "Creating directory '{0}': {1}.", path, xqvyf(success));
				}
			}
		}

		void jktmd.jjvoc(string path)
		{
			using (session.icfox())
			{
				bool success = false;
				try
				{
					CheckAccess(path, FileSystemOperation.Delete, FileServerAction.DeleteDirectory);
					fileSystem.jjvoc(path);
					success = true;
				}
				finally
				{
					host.svfey(LogLevel.Info, "Removing directory '{0}': {1}.", path, xqvyf(success));
				}
			}
		}

		void jktmd.gvysg(string path)
		{
			using (session.icfox())
			{
				bool success = false;
				try
				{
					CheckAccess(path, FileSystemOperation.Delete, FileServerAction.DeleteFile);
					fileSystem.gvysg(path);
					success = true;
				}
				finally
				{
					host.svfey(LogLevel.Info, "Deleting file '{0}': {1}.", path, xqvyf(success));
				}
			}
		}

		/// <summary>
		/// Returns the item, or null when the path does not exist.
		/// </summary>
		cscfr jktmd.engex(string path)
		{
			using (session.icfox())
			{
				cscfr item = null;
				bool success = false;
				string result;
				try
				{
					CheckAccess(path, itemInfoOperation, FileServerAction.GetItemInfo);
					item = fileSystem.engex(path);
					success = true;
					return item;
				}
				finally
				{
					// A successful call that returns no item is logged as "not found" rather than
					// "success".
					result = ((success && item == null) ? "not found" : xqvyf(success));
					host.svfey(LogLevel.Info, "Getting item info on '{0}': {1}.", path, result);
				}
			}
		}

		void jktmd.dpjol(string path, cscfr info)
		{
			using (session.icfox())
			{
				bool success = false;
				try
				{
					CheckAccess(path, FileSystemOperation.Write, FileServerAction.SetItemInfo);
					fileSystem.dpjol(path, info);
					success = true;
				}
				finally
				{
					host.svfey(LogLevel.Info, "Setting item info on '{0}': {1}.", path, xqvyf(success));
				}
			}
		}

		/// <summary>
		/// Checks Write|Create on the target before Read on the source, so a denied target is
		/// reported before the source is checked. Both checks use the OpenFile action.
		/// </summary>
		void jktmd.mflsh(string sourcePath, string targetPath)
		{
			using (session.icfox())
			{
				bool success = false;
				try
				{
					CheckAccess(targetPath, FileSystemOperation.Write | FileSystemOperation.Create, FileServerAction.OpenFile);
					CheckAccess(sourcePath, FileSystemOperation.Read, FileServerAction.OpenFile);
					fileSystem.mflsh(sourcePath, targetPath);
					success = true;
				}
				finally
				{
					host.lopff(LogLevel.Info, "Copying '{0}' to '{1}': {2}.", sourcePath, targetPath, xqvyf(success));
				}
			}
		}

		/// <summary>
		/// Permission checks run only when server.eczej is set; otherwise the rename goes straight
		/// to the file system. A directory source needs Create on the target and Delete on the
		/// source. Any other source, including a missing one (null item), is checked as a file:
		/// Write|Create on the target and Read|Delete on the source.
		/// </summary>
		void jktmd.unyqj(string sourcePath, string targetPath)
		{
			using (session.icfox())
			{
				bool success = false;
				try
				{
					if (server.eczej)
					{
						cscfr item = fileSystem.engex(sourcePath);
						if (item != null && item.dxjes == ItemType.Directory)
						{
							CheckAccess(targetPath, FileSystemOperation.Create, FileServerAction.CreateDirectory);
							CheckAccess(sourcePath, FileSystemOperation.Delete, FileServerAction.DeleteDirectory);
						}
						else
						{
							CheckAccess(targetPath, FileSystemOperation.Write | FileSystemOperation.Create, FileServerAction.OpenFile);
							CheckAccess(sourcePath, FileSystemOperation.Read | FileSystemOperation.Delete, FileServerAction.DeleteFile);
						}
					}
					fileSystem.unyqj(sourcePath, targetPath);
					success = true;
				}
				finally
				{
					host.lopff(LogLevel.Info, "Renaming '{0}' to '{1}': {2}.", sourcePath, targetPath, xqvyf(success));
				}
			}
		}

		/// <summary>
		/// Passes the call straight through, with no access check, no session context and no
		/// logging.
		/// </summary>
		fwlfx jktmd.jkkrf()
		{
			return fileSystem.jkkrf();
		}

		private IDisposable EnterContext()
		{
			return session.icfox();
		}

		private void Log(LogLevel level, string format, params object[] args)
		{
			host.lsvyo(level, format, args);
		}

		/// <summary>
		/// Synchronous stream wrapper. Each call runs inside the session context, and the byte
		/// totals it keeps are reported once, in onnun.
		/// </summary>
		private class TrackedStream : vrneg, klxfn
		{
			private cmkdc owner;

			private readonly vrneg inner;

			private readonly string path;

			private long bytesWritten;

			/// <summary>
			/// Null until the first uujvi call, so a stream that is never read reports no read
			/// total. A read that returns 0 still makes this non-null, and a total of 0 is then
			/// reported.
			/// </summary>
			private long? bytesRead;

			/// <summary>
			/// When true, the written total is reported even when it is zero.
			/// </summary>
			private readonly bool alwaysReportWrite;

			public TrackedStream(cmkdc owner, vrneg inner, string path, bool alwaysReportWrite)
			{
				this.owner = owner;
				this.inner = inner;
				this.path = path;
				this.alwaysReportWrite = alwaysReportWrite;
			}

			public int uujvi(byte[] buffer, int offset, int count)
			{
				using (owner.EnterContext())
				{
					count = inner.uujvi(buffer, offset, count);
					bytesRead = bytesRead.GetValueOrDefault() + count;
					return count;
				}
			}

			public void cibco(byte[] buffer, int offset, int count)
			{
				using (owner.EnterContext())
				{
					inner.cibco(buffer, offset, count);
					bytesWritten += count;
				}
			}

			public long oczuv(uztbq origin, long offset)
			{
				using (owner.EnterContext())
				{
					return inner.oczuv(origin, offset);
				}
			}

			public void yloag(cscfr info)
			{
				using (owner.EnterContext())
				{
					bool success = false;
					try
					{
						((klxfn)inner).yloag(info);
						success = true;
					}
					finally
					{
						owner.Log(LogLevel.Info, "Setting item info on '{0}': {1}.", path, xqvyf(success));
					}
				}
			}

			/// <summary>
			/// Closes the inner object and logs the outcome, then reports the totals with completed
			/// set to !aborted. If the inner close throws, the finally still logs failure, but the
			/// exception skips the reporting block, so no totals are sent.
			/// </summary>
			public void onnun(bool aborted)
			{
				bool success = false;
				try
				{
					using (owner.EnterContext())
					{
						((klxfn)inner).onnun(aborted);
					}
					success = true;
				}
				finally
				{
					owner.Log(LogLevel.Info, "Closing file '{0}': {1}.", path, xqvyf(success));
				}
				using (owner.EnterContext())
				{
					if (bytesRead.HasValue)
					{
						owner.ReportRead(path, bytesRead.Value, !aborted);
					}
					if (alwaysReportWrite || bytesWritten > 0L)
					{
						owner.ReportWritten(path, bytesWritten, !aborted);
					}
				}
			}

			public void wiriv()
			{
				using (owner.EnterContext())
				{
					inner.wiriv();
				}
			}
		}

		/// <summary>
		/// Asynchronous version of TrackedStream. Only starting the inner task happens inside the
		/// session context; the await and the counter updates happen after that context has been
		/// disposed.
		/// </summary>
		private class TrackedAsyncStream : yxezf, mpret
		{
			private cmkdc owner;

			private readonly yxezf inner;

			private readonly string path;

			private long bytesWritten;

			private long? bytesRead;

			private readonly bool alwaysReportWrite;

			public TrackedAsyncStream(cmkdc owner, yxezf inner, string path, bool alwaysReportWrite)
			{
				this.owner = owner;
				this.inner = inner;
				this.path = path;
				this.alwaysReportWrite = alwaysReportWrite;
			}

			long yxezf.ktxve(uztbq origin, long offset)
			{
				using (owner.EnterContext())
				{
					return inner.ktxve(origin, offset);
				}
			}

			public async uybxl<int> esiqx(byte[] buffer, int offset, int count)
			{
				uybxl<int> task;
				using (owner.EnterContext())
				{
					task = inner.esiqx(buffer, offset, count);
				}
				// Totals change only after the inner task finishes; if the task faults, the
				// exception is raised here and bytesRead stays as it was.
				count = await cibgh.gkcfi(task, false);
				bytesRead = bytesRead.GetValueOrDefault() + count;
				return count;
			}

			public async uasit kiuwf(byte[] buffer, int offset, int count)
			{
				uasit task;
				using (owner.EnterContext())
				{
					task = inner.kiuwf(buffer, offset, count);
				}
				await cibgh.qxheh(task, false);
				// Adds the requested count, because the inner write does not return a length.
				bytesWritten += count;
			}

			public void qpdmc(cscfr info)
			{
				bool success = false;
				try
				{
					using (owner.EnterContext())
					{
						((mpret)inner).qpdmc(info);
					}
					success = true;
				}
				finally
				{
					owner.Log(LogLevel.Info, "Setting item info on '{0}': {1}.", path, xqvyf(success));
				}
			}

			/// <summary>
			/// Follows the same order as TrackedStream.onnun. A failed inner close is logged, and
			/// the reporting block is skipped.
			/// </summary>
			public async uasit edkoi(bool aborted)
			{
				bool success = false;
				try
				{
					uasit task;
					using (owner.EnterContext())
					{
						task = ((mpret)inner).edkoi(aborted);
					}
					await cibgh.qxheh(task, false);
					success = true;
				}
				finally
				{
					owner.Log(LogLevel.Info, "Closing file '{0}': {1}.", path, xqvyf(success));
				}
				using (owner.EnterContext())
				{
					if (bytesRead.HasValue)
					{
						owner.ReportRead(path, bytesRead.Value, !aborted);
					}
					if (alwaysReportWrite || bytesWritten > 0L)
					{
						owner.ReportWritten(path, bytesWritten, !aborted);
					}
				}
			}

			public uasit vjyco()
			{
				using (owner.EnterContext())
				{
					return inner.vjyco();
				}
			}
		}

		/// <summary>
		/// Wraps a directory listing. It filters hidden entries and logs how many entries were
		/// handed out when the listing is closed.
		/// </summary>
		private class TrackedDirectory : jnykj, klxfn
		{
			/// <summary>
			/// Bit tested in an entry's qjhpv value to decide whether evktn skips it.
			/// </summary>
			private const int HiddenAttribute = 2;

			private readonly cmkdc owner;

			private readonly jnykj inner;

			private readonly string path;

			private int enumeratedCount;

			public TrackedDirectory(cmkdc owner, jnykj inner, string path)
			{
				this.owner = owner;
				this.inner = inner;
				this.path = path;
			}

			public void yloag(cscfr info)
			{
				using (owner.EnterContext())
				{
					bool success = false;
					try
					{
						((klxfn)inner).yloag(info);
						success = true;
					}
					finally
					{
						owner.Log(LogLevel.Info, "Setting item info on '{0}': {1}.", path, xqvyf(success));
					}
				}
			}

			/// <summary>
			/// Returns the next entry and skips those with the HiddenAttribute bit when hidden
			/// items are not shown; null ends the listing. Only returned entries are counted, so
			/// three visible and two hidden entries log 3 items.
			/// </summary>
			public cscfr evktn()
			{
				bool showHidden = owner.showHiddenItems;
				using (owner.EnterContext())
				{
					cscfr item;
					do
					{
						item = inner.evktn();
						if (item == null)
						{
							return null;
						}
					}
					while (!showHidden && ((int)item.qjhpv & HiddenAttribute) != 0);
					enumeratedCount++;
					return item;
				}
			}

			public void onnun(bool aborted)
			{
				bool success = false;
				try
				{
					using (owner.EnterContext())
					{
						((klxfn)inner).onnun(aborted);
					}
					success = true;
				}
				finally
				{
					// One gives "item", and 0 or 2 give "items".
					owner.Log(LogLevel.Info, "Closing directory '{0}': {1} ({2} item{3} enumerated).", path, xqvyf(success), enumeratedCount, (enumeratedCount == 1) ? "" : "s");
				}
			}
		}
	}
}
